/*
 * Runs a Windows Forms dialog that lets the user build a text formula for the grid cell held by a
 * ZalvovexCalcManager, then check it or apply it. On Load it shows any Formula already stored in
 * the cell's Tag and fills an operand tree from the column keys and the global keys. Operator
 * buttons and double-clicks on tree leaves append tokens to the formula text box. The check and
 * apply buttons wrap that text in a new Formula and ask the manager to validate it; the apply
 * buttons also confirm it for the cell or the whole column and close the form. The manager must be
 * passed to the constructor, and OperandosGlobales must be set before the form is shown, because
 * the Load path reads both.
 */
#region DirectivasDeUso
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
#endregion

namespace WelriTor.CalcManager
{
	/// <summary>
	/// The dialog keeps no formula state besides the editor text; each check or apply builds a
	/// fresh Formula from that text.
	/// </summary>
	public class FormEditorFormulas: Form
	{
		#region MiembrosPrivabosPublicos

		#region "Propiedades"

		/// <summary>
		/// Propiedad: OperandoColumnas
		/// 
		/// Define el array de columnas diponibles para su uso en una fórmula.
		/// </summary>
		public List<string> OperandosColumnas
		{
			// The ZalvovexCalcManager constructor starts this as an empty list; each key must name
			// a cell in the manager's current row, since the tree builder reads that cell's column
			// caption.
			get{ return(this.aOperandosColumnas);}
			set{ this.aOperandosColumnas = value;}
		}

		
		/// <summary>
		/// Propiedad: OperandosGlobales
		/// 
		/// Define el array de operandos globales (mapeado de clave-valor).  Se utilizan para manejar más coas en el interior de una
		/// fórmula.
		/// </summary>
		internal Hashtable OperandosGlobales
		{
			// Only the keys are used, each becoming a tree leaf whose key and label are the same
			// string; the values are only counted to decide whether the global branch appears.
			get{ return(this.aOperandosGlobales);}
			set{ this.aOperandosGlobales			= value;}
		}

		internal string ComentarioLibre
		{
			// Passes straight through to the label, which is AutoSize with a zero designer size,
			// so it takes up no room until text is set.
			set{ this.objZalvovexLabelComentarioLibre.Text	= value;}
			get{ return(this.objZalvovexLabelComentarioLibre.Text);}
		}
		#endregion

		#endregion


		#region MiembrosProtegidos

		#region Atributos privados necesarios

		/// <summary>
		/// Lista para almacenar los operandos disponibles de columnas disponibles antes de construr el ultra tree.
		/// </summary>
		private List<string>	aOperandosColumnas;

		/// <summary>
		/// Array de asociado para los operandos globales a la fórmula a confeccionar
		/// </summary>
		private	Hashtable	aOperandosGlobales;

		/// <summary>
		/// Nodo por el que se ha hecho click en el arbol de selección de operandos.
		/// </summary>
		private	UltraTreeNode  objNodoOperando;

		/// <summary>
		/// Variable para almacenar el objeto zalvovexCalcManager a través de las etapas de la definición de la fórmula
		/// </summary>
		private ZalvovexCalcManager	objZalvovexCalcManager;

		/// <summary>
		/// Variable que almacena la fómrula a través del proceso de confección
		/// </summary>
		private Formula			objFormula;
		#endregion

		#endregion


		#region MiembrosPrivados

		#region "Atributos de Windows Forms"

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ZalvovexTextEditor objZalvovexTextEditorFormula;
		#endregion

		private ZalvovexTabControl ZalvovexTabControlOperandosFunciones;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private ZalvovexUltraTree ZalvovexUltraTreeOperandos;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private ZalvovexButton objZalvovexButtonMas;
		private ZalvovexButton objZalvovexButtonMenos;
		private ZalvovexButton objZalvovexButtonPor;
		private ZalvovexButton objZalvovexButtonDiv;
		private ZalvovexButton objZalvovexButtonPorcent;
		private ZalvovexButton objZalvovexButtonPotencia;
		private ZalvovexButton objZalvovexButtonAnd;
		private ZalvovexButton objZalvovexButtonAbrirParentesis;
		private ZalvovexButton objZalvovexButtonMenor;
		private ZalvovexButton objZalvovexButtonMayor;
		private ZalvovexButton objZalvovexButtonIgualdad;
		private ZalvovexButton objZalvovexButtonCerrarParentesis;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager objUltraToolTipManager;
		private ZalvovexTextEditor objZalvovexTexEditorResultado;
		private ZalvovexButton objZalvovexButtonComprobar;
		private ZalvovexButton objZalvovexButtonCancelar;
		private ZalvovexButton objZalvovexButtonAplicarCelda;
		private ZalvovexButton objZalvovexButtonAplicarColumna;
		private ZalvovexLabel objZalvovexLabelComentarioLibre;
		private ZalvovexButton objZalvovexButtonOR;

		#region constructores y destructores
		#endregion

		#region Métodos Privados
		#endregion

		#endregion
		/// <summary>
		/// Leaves the manager and the column list unset, so showing a form built this way fails
		/// once Load reads the manager.
		/// </summary>
		public FormEditorFormulas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FormEditorFormulas(ZalvovexCalcManager objParamZalvovexCalcManager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Runs after InitializeComponent so the column list exists before the caller fills it.
			InitializeForm();

			// Storing the manager after the controls exist is enough, because nothing reads it
			// until the Load event.
			this.objZalvovexCalcManager	= objParamZalvovexCalcManager;
		}

		private void InitializeForm()
		{
			OperandosColumnas = new List<string>();
		}


		/// <summary>
		/// Método para establecer la estructura de operandos disponibles.
		/// </summary>
		private void ConstruirArbolOperandos()
		{
			UltraTreeNode	nodo;
			string	sColText;

			// The "cols" root is always added, even when there are no column keys; the
			// double-click handler skips a node with this key.
			nodo = new UltraTreeNode("cols","Columnas");
			
			//construir nodos de columnas
			foreach(string sColKey in this.OperandosColumnas)
			{
				// Looks the key up in the manager's current row, so a key missing from that row
				// throws here and stops the tree from being built.
				sColText = this.objZalvovexCalcManager.Celda.Row.Cells[sColKey].Column.Header.Caption;

				nodo.Nodes.Add(new UltraTreeNode(sColKey,sColText));
			}


			UltraTreeNode nodoGlobales = new UltraTreeNode("globals","Valores Globales");
			foreach(string sKeyParam in this.OperandosGlobales.Keys)
			{
				nodoGlobales.Nodes.Add(new UltraTreeNode(sKeyParam,sKeyParam));
			}



			// se añaden los nodos padres
			ZalvovexUltraTreeOperandos.Nodes.Add(nodo);
			//se añaden los nodos de las variables globales
			if(OperandosGlobales.Values.Count>0)
			{
				// With an empty table the "Valores Globales" branch is left out, leaving only the
				// columns branch.
				this.ZalvovexUltraTreeOperandos.Nodes.Add(nodoGlobales);
			}
			ZalvovexUltraTreeOperandos.ExpandAll();
		}


		/// <summary>
		/// Método que coloca un determinado elemento en el interior del campo de edición de la fórmula.
		/// </summary>
		/// <param name="sElemento">String con el elemento a insertar, ya debidamente formateado.</param>
		private void InsertarElementoEnFormula(string sElemento)
		{
			// Each token is prefixed with a space, so the text "A" followed by "+" becomes "A +";
			// the first token in an empty editor gets a leading space.
			Control objCtrl = (Control) this.objZalvovexTextEditorFormula;
			objCtrl.Text	= objCtrl.Text +" " +sElemento; 
		}


		/// <summary>
		/// Método que procesa y valida la fórmula seleccionada desde los campos de edición.
		/// </summary>
		/// <param name="bTodaLaColumna">True para aplicar la fórmula a todos los registros de la columna.</param>
		private	void	AplicarFormula(bool bTodaLaColumna)
		{
			// The Formula is rebuilt from the current text before every check, so edits made after
			// an earlier check are included.
			InstanciarFormula();

			if(objZalvovexCalcManager.ComprobarFormula())
			{
				// Confirms and closes only when the check passes; the argument picks the whole
				// column (true) or the single cell (false).
				objZalvovexCalcManager.ConfirmarFormula(bTodaLaColumna);
				Close();
			}
			else
			{
				// The form stays open on failure so the user can correct the text.
				objZalvovexTexEditorResultado.Text = "La fórmula es incorrecta";
			}
		}

		private void FormEditorFormulas_Load(object sender, System.EventArgs e)
		{
			OnFormEditorFormulasLoad();
		}

		/// <summary>
		/// The Click and DoubleClick handlers act on the node saved by the MouseDown handler, since
		/// their event arguments carry no position.
		/// </summary>
		private void objZalvovexUltraTreeOperandos_DoubleClick(object sender, System.EventArgs e)
		{
			OnObjZalvovexUltraTreeOperandosDoubleClick();
		}

		private void objZalvovexUltraTreeOperandos_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexUltraTreeOperandosClick();
		}


		private void objZalvovexUltraTreeOperandos_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OnObjZalvovexUltraTreeOperandosMouseDown(e);
		}



		private void objZalvovexButtonMas_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("+");
		}

		private void objZalvovexButtonMenos_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("-");
		}

		private void objZalvovexButtonPor_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("*");
		}

		private void objZalvovexButtonDiv_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("/");
		}


		private void objZalvovexButtonPotencia_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("^");
		}

		private void objZalvovexButtonPorcent_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("%");
		}

		private void objZalvovexButtonAnd_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("&");
		}

		private void objZalvovexButtonOR_Click(object sender, System.EventArgs e)
		{
		}

		private void objZalvovexButtonIgualdad_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("=");
		}

		private void objZalvovexButtonMayor_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick(">");
		}

		private void objZalvovexButtonMenor_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("<");
		}

		private void objZalvovexButtonAbrirParentesis_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick("(");
		}

		private void objZalvovexButtonCerrarParentesis_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonOperadorClick(")");
		}




		private void objZalvovexButtonComprobar_Click(object sender, System.EventArgs e)
		{

			OnZalvovexButtonComprobarClick();
		}

		private void objZalvovexButtonAplicarCelda_Click(object sender, System.EventArgs e)
		{
			OnZalvovexButtonAplicarCeldaClick();
		}

		private void objZalvovexButtonAplicarColumna_Click(object sender, System.EventArgs e)
		{
			OnObjZalvovexButtonAplicarColumna(sender, e);
		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			// Closes without calling the manager, so nothing typed since opening is kept.
			Close();
		}
		/// <summary>
		/// Evento lanzado cuando se hace click en el botón "Comprobar Fórmula"
		/// </summary>
		protected void OnZalvovexButtonComprobarClick()
		{
			// Shares the rebuild-and-check steps with AplicarFormula but only reports the result
			// and leaves the form open.
			InstanciarFormula();

			if(objZalvovexCalcManager.ComprobarFormula())
			{
				objZalvovexTexEditorResultado.Text = "Fórmula Ok!";
			}
			else
			{
				objZalvovexTexEditorResultado.Text = "La fórmula es incorrecta";
			}
		}


		private void InstanciarFormula()
		{
			// A new object on each call, holding the raw user text and the manager that owns the
			// target cell.
			objFormula					= new Formula();
			objFormula.FormulaDeUsuario = this.objZalvovexTextEditorFormula.Text;
			objFormula.ZalvovexCalcManagerGestor = this.objZalvovexCalcManager;
		}


		/// <summary>
		/// Evento recibido al construir el formulario de edición
		/// </summary>
		protected void OnFormEditorFormulasLoad()
		{
			// Shows an existing formula's text so the user edits from it; a Tag of any other type
			// leaves the editor empty.
			if(	objZalvovexCalcManager.Celda.Tag	!= null && 
				objZalvovexCalcManager.Celda.Tag is Formula)
			{
				//si tiene formula la mostramos
				this.objZalvovexTextEditorFormula.Text = ((Formula)objZalvovexCalcManager.Celda.Tag).FormulaDeUsuario;
			}
			//se construye la estrctura de arbol de operandos disponibles
			ConstruirArbolOperandos();
		}
		
		/// <summary>
		/// Evento que ocurre al recibir el doble click en un elemento del arbol
		/// </summary>
		protected void OnObjZalvovexUltraTreeOperandosDoubleClick()
		{
			// Requires a node under the pointer at MouseDown; clicking empty space leaves it null
			// and the double-click does nothing.
			if(objNodoOperando!=null && objNodoOperando.Key != "cols")
			{
				// The manager's Format turns the raw node key into the token written into the
				// formula; the key, not the visible caption, is what it receives.
				InsertarElementoEnFormula(objZalvovexCalcManager.Format(objNodoOperando.Key));
			}
		}

		/// <summary>
		/// Evento recibido ante un click simple en un elemento del árbol
		/// </summary>
		protected void OnObjZalvovexUltraTreeOperandosClick()
		{
			//abrir - cerrar nodo
			if(objNodoOperando!=null && objNodoOperando.HasNodes)
			{
				// Toggles only nodes with children, so single clicks on leaves do nothing and
				// leaves are inserted only by double-click.
				if(objNodoOperando.Expanded)
				{
					objNodoOperando.Expanded = false;
				}
				else
				{
					objNodoOperando.Expanded = true;
				}
			}
		}

		/// <summary>
		/// Evento recibido antes de recibir el click para sacar la nodo al que se hace referencia.
		/// </summary>
		/// <param name="e"></param>
		protected void OnObjZalvovexUltraTreeOperandosMouseDown(MouseEventArgs e)
		{
			// se determina el nodo en que se pulsa el mouse
			this.objNodoOperando= ZalvovexUltraTreeOperandos.GetNodeFromPoint(e.X, e.Y);
		}

		/// <summary>
		/// Evento causado al recibir el click en cualquier botón con operador simple en su interior
		/// </summary>
		/// <param name="sOperador">string con el operador a colocar en el cuadro de la expresión</param>
		protected void OnObjZalvovexButtonOperadorClick(string sOperador)
		{
			// Operators are appended at the end of the text, not at the caret, with the same space
			// prefix as operands.
			InsertarElementoEnFormula(sOperador);
		}

		/// <summary>
		/// Evento recibido al hacer click en el botón de confirmar los cambios y salir.
		/// </summary>
		protected void OnZalvovexButtonAplicarCeldaClick()
		{
			// Bound to the AcceptButton, so pressing Enter also checks and applies to the single
			// cell.
			AplicarFormula(false);
		}


		/// <summary>
		/// Evento que ocurre al hacer click en el botón de confirmación de los cambios a aplicar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnObjZalvovexButtonAplicarColumna(Object sender, System.EventArgs e)
		{
			AplicarFormula(true); // aplica la fórmula a todas las celdas de la columna.
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Dispose the form and all of it's controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the components container, which holds the tooltip manager; the
			// controls are disposed by the base Form.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support. Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Operadores disponibles", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Editor de fórmulas", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Suma", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Resta", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Producto", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("División", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Porcentaje", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Potencia", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Operador lógico \"AND\"", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Abrir paréntesis", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Menor que", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Mayor que", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Igualdad", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Cerrar Paréntesis", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Resultado de la comporobación de la fórmula", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Comprobar la fórmula", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Confirmar los cambios y salir", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Salir sin confirmar los cambios", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo19 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Confirmar los cambios y salir", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Operador lógico \"AND\"", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ZalvovexUltraTreeOperandos = new WelriTor.ZalvovexUltraTree();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexTextEditorFormula = new WelriTor.ZalvovexTextEditor();
			this.ZalvovexTabControlOperandosFunciones = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexButtonMas = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonMenos = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonPor = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonDiv = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonPorcent = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonPotencia = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAnd = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAbrirParentesis = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonMenor = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonMayor = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonIgualdad = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCerrarParentesis = new WelriTor.ZalvovexButton();
			this.objUltraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.objZalvovexTexEditorResultado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonComprobar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAplicarCelda = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAplicarColumna = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonOR = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelComentarioLibre = new WelriTor.ZalvovexLabel();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexUltraTreeOperandos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormula)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexTabControlOperandosFunciones)).BeginInit();
			this.ZalvovexTabControlOperandosFunciones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTexEditorResultado)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ZalvovexUltraTreeOperandos);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(201, 323);
			// 
			// ZalvovexUltraTreeOperandos
			// 
			this.ZalvovexUltraTreeOperandos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ZalvovexUltraTreeOperandos.Clave = false;
			this.ZalvovexUltraTreeOperandos.ColorDeFondo = System.Drawing.Color.Empty;
			this.ZalvovexUltraTreeOperandos.Location = new System.Drawing.Point(3, 3);
			this.ZalvovexUltraTreeOperandos.ModificableDiseño = true;
			this.ZalvovexUltraTreeOperandos.ModificableHabilitado = true;
			this.ZalvovexUltraTreeOperandos.ModificableVisible = true;
			this.ZalvovexUltraTreeOperandos.Name = "ZalvovexUltraTreeOperandos";
			this.ZalvovexUltraTreeOperandos.ZalvovexVisible = true;
			this.ZalvovexUltraTreeOperandos.Size = new System.Drawing.Size(195, 317);
			this.ZalvovexUltraTreeOperandos.SoloLectura = false;
			this.ZalvovexUltraTreeOperandos.TabIndex = 0;
			ultraToolTipInfo8.ToolTipText = "Operadores disponibles";
			this.objUltraToolTipManager.SetUltraToolTip(this.ZalvovexUltraTreeOperandos, ultraToolTipInfo8);
			this.ZalvovexUltraTreeOperandos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objZalvovexUltraTreeOperandos_MouseDown);
			this.ZalvovexUltraTreeOperandos.Click += new System.EventHandler(this.objZalvovexUltraTreeOperandos_Click);
			this.ZalvovexUltraTreeOperandos.DoubleClick += new System.EventHandler(this.objZalvovexUltraTreeOperandos_DoubleClick);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(201, 323);
			// 
			// objZalvovexTextEditorFormula
			// 
			this.objZalvovexTextEditorFormula.AllowDrop = true;
			this.objZalvovexTextEditorFormula.Clave = false;
			this.objZalvovexTextEditorFormula.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorFormula.Location = new System.Drawing.Point(219, 39);
			this.objZalvovexTextEditorFormula.MaxLength = 500;
			this.objZalvovexTextEditorFormula.ModificableDiseño = true;
			this.objZalvovexTextEditorFormula.ModificableHabilitado = true;
			this.objZalvovexTextEditorFormula.ModificableVisible = true;
			this.objZalvovexTextEditorFormula.Multiline = true;
			this.objZalvovexTextEditorFormula.Name = "objZalvovexTextEditorFormula";
			this.objZalvovexTextEditorFormula.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.objZalvovexTextEditorFormula.ZalvovexVisible = true;
			this.objZalvovexTextEditorFormula.Size = new System.Drawing.Size(538, 216);
			this.objZalvovexTextEditorFormula.SoloLectura = false;
			this.objZalvovexTextEditorFormula.TabIndex = 0;
			ultraToolTipInfo5.ToolTipText = "Editor de fórmulas";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexTextEditorFormula, ultraToolTipInfo5);
			// 
			// ZalvovexTabControlOperandosFunciones
			// 
			this.ZalvovexTabControlOperandosFunciones.Clave = false;
			this.ZalvovexTabControlOperandosFunciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.ZalvovexTabControlOperandosFunciones.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ZalvovexTabControlOperandosFunciones.Controls.Add(this.ultraTabPageControl1);
			this.ZalvovexTabControlOperandosFunciones.Controls.Add(this.ultraTabPageControl2);
			this.ZalvovexTabControlOperandosFunciones.Location = new System.Drawing.Point(10, 12);
			this.ZalvovexTabControlOperandosFunciones.ModificableDiseño = true;
			this.ZalvovexTabControlOperandosFunciones.ModificableHabilitado = true;
			this.ZalvovexTabControlOperandosFunciones.ModificableVisible = true;
			this.ZalvovexTabControlOperandosFunciones.Name = "ZalvovexTabControlOperandosFunciones";
			this.ZalvovexTabControlOperandosFunciones.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ZalvovexTabControlOperandosFunciones.ZalvovexVisible = true;
			this.ZalvovexTabControlOperandosFunciones.Size = new System.Drawing.Size(205, 349);
			this.ZalvovexTabControlOperandosFunciones.SoloLectura = false;
			this.ZalvovexTabControlOperandosFunciones.TabIndex = 1;
			this.ZalvovexTabControlOperandosFunciones.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Operandos";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Funciones";
			this.ZalvovexTabControlOperandosFunciones.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.ZalvovexTabControlOperandosFunciones.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(201, 323);
			// 
			// objZalvovexButtonMas
			// 
			this.objZalvovexButtonMas.Clave = false;
			this.objZalvovexButtonMas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonMas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonMas.Location = new System.Drawing.Point(221, 261);
			this.objZalvovexButtonMas.ModificableDiseño = true;
			this.objZalvovexButtonMas.ModificableHabilitado = true;
			this.objZalvovexButtonMas.ModificableVisible = true;
			this.objZalvovexButtonMas.Name = "objZalvovexButtonMas";
			this.objZalvovexButtonMas.ZalvovexVisible = true;
			this.objZalvovexButtonMas.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonMas.SoloLectura = false;
			this.objZalvovexButtonMas.TabIndex = 1;
			this.objZalvovexButtonMas.Text = "+";
			ultraToolTipInfo2.ToolTipText = "Suma";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonMas, ultraToolTipInfo2);
			this.objZalvovexButtonMas.Click += new System.EventHandler(this.objZalvovexButtonMas_Click);
			// 
			// objZalvovexButtonMenos
			// 
			this.objZalvovexButtonMenos.Clave = false;
			this.objZalvovexButtonMenos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonMenos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonMenos.Location = new System.Drawing.Point(243, 261);
			this.objZalvovexButtonMenos.ModificableDiseño = true;
			this.objZalvovexButtonMenos.ModificableHabilitado = true;
			this.objZalvovexButtonMenos.ModificableVisible = true;
			this.objZalvovexButtonMenos.Name = "objZalvovexButtonMenos";
			this.objZalvovexButtonMenos.ZalvovexVisible = true;
			this.objZalvovexButtonMenos.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonMenos.SoloLectura = false;
			this.objZalvovexButtonMenos.TabIndex = 2;
			this.objZalvovexButtonMenos.Text = "-";
			ultraToolTipInfo16.ToolTipText = "Resta";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonMenos, ultraToolTipInfo16);
			this.objZalvovexButtonMenos.Click += new System.EventHandler(this.objZalvovexButtonMenos_Click);
			// 
			// objZalvovexButtonPor
			// 
			this.objZalvovexButtonPor.Clave = false;
			this.objZalvovexButtonPor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonPor.Location = new System.Drawing.Point(265, 261);
			this.objZalvovexButtonPor.ModificableDiseño = true;
			this.objZalvovexButtonPor.ModificableHabilitado = true;
			this.objZalvovexButtonPor.ModificableVisible = true;
			this.objZalvovexButtonPor.Name = "objZalvovexButtonPor";
			this.objZalvovexButtonPor.ZalvovexVisible = true;
			this.objZalvovexButtonPor.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonPor.SoloLectura = false;
			this.objZalvovexButtonPor.TabIndex = 3;
			this.objZalvovexButtonPor.Text = "*";
			ultraToolTipInfo1.ToolTipText = "Producto";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonPor, ultraToolTipInfo1);
			this.objZalvovexButtonPor.Click += new System.EventHandler(this.objZalvovexButtonPor_Click);
			// 
			// objZalvovexButtonDiv
			// 
			this.objZalvovexButtonDiv.Clave = false;
			this.objZalvovexButtonDiv.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonDiv.Location = new System.Drawing.Point(287, 261);
			this.objZalvovexButtonDiv.ModificableDiseño = true;
			this.objZalvovexButtonDiv.ModificableHabilitado = true;
			this.objZalvovexButtonDiv.ModificableVisible = true;
			this.objZalvovexButtonDiv.Name = "objZalvovexButtonDiv";
			this.objZalvovexButtonDiv.ZalvovexVisible = true;
			this.objZalvovexButtonDiv.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonDiv.SoloLectura = false;
			this.objZalvovexButtonDiv.TabIndex = 4;
			this.objZalvovexButtonDiv.Text = "/";
			ultraToolTipInfo17.ToolTipText = "División";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonDiv, ultraToolTipInfo17);
			this.objZalvovexButtonDiv.Click += new System.EventHandler(this.objZalvovexButtonDiv_Click);
			// 
			// objZalvovexButtonPorcent
			// 
			this.objZalvovexButtonPorcent.Clave = false;
			this.objZalvovexButtonPorcent.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPorcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonPorcent.Location = new System.Drawing.Point(344, 261);
			this.objZalvovexButtonPorcent.ModificableDiseño = true;
			this.objZalvovexButtonPorcent.ModificableHabilitado = true;
			this.objZalvovexButtonPorcent.ModificableVisible = true;
			this.objZalvovexButtonPorcent.Name = "objZalvovexButtonPorcent";
			this.objZalvovexButtonPorcent.ZalvovexVisible = true;
			this.objZalvovexButtonPorcent.Size = new System.Drawing.Size(22, 23);
			this.objZalvovexButtonPorcent.SoloLectura = false;
			this.objZalvovexButtonPorcent.TabIndex = 6;
			this.objZalvovexButtonPorcent.Text = "%";
			ultraToolTipInfo10.ToolTipText = "Porcentaje";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonPorcent, ultraToolTipInfo10);
			this.objZalvovexButtonPorcent.Click += new System.EventHandler(this.objZalvovexButtonPorcent_Click);
			// 
			// objZalvovexButtonPotencia
			// 
			this.objZalvovexButtonPotencia.Clave = false;
			this.objZalvovexButtonPotencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPotencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonPotencia.Location = new System.Drawing.Point(322, 261);
			this.objZalvovexButtonPotencia.ModificableDiseño = true;
			this.objZalvovexButtonPotencia.ModificableHabilitado = true;
			this.objZalvovexButtonPotencia.ModificableVisible = true;
			this.objZalvovexButtonPotencia.Name = "objZalvovexButtonPotencia";
			this.objZalvovexButtonPotencia.ZalvovexVisible = true;
			this.objZalvovexButtonPotencia.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonPotencia.SoloLectura = false;
			this.objZalvovexButtonPotencia.TabIndex = 5;
			this.objZalvovexButtonPotencia.Text = "^ ";
			ultraToolTipInfo18.ToolTipText = "Potencia";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonPotencia, ultraToolTipInfo18);
			this.objZalvovexButtonPotencia.Click += new System.EventHandler(this.objZalvovexButtonPotencia_Click);
			// 
			// objZalvovexButtonAnd
			// 
			this.objZalvovexButtonAnd.Clave = false;
			this.objZalvovexButtonAnd.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonAnd.Location = new System.Drawing.Point(385, 261);
			this.objZalvovexButtonAnd.ModificableDiseño = true;
			this.objZalvovexButtonAnd.ModificableHabilitado = true;
			this.objZalvovexButtonAnd.ModificableVisible = true;
			this.objZalvovexButtonAnd.Name = "objZalvovexButtonAnd";
			this.objZalvovexButtonAnd.ZalvovexVisible = true;
			this.objZalvovexButtonAnd.Size = new System.Drawing.Size(94, 23);
			this.objZalvovexButtonAnd.SoloLectura = false;
			this.objZalvovexButtonAnd.TabIndex = 7;
			this.objZalvovexButtonAnd.Text = "Y (Condic)";
			ultraToolTipInfo9.ToolTipText = "Operador lógico \"AND\"";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonAnd, ultraToolTipInfo9);
			this.objZalvovexButtonAnd.Click += new System.EventHandler(this.objZalvovexButtonAnd_Click);
			// 
			// objZalvovexButtonAbrirParentesis
			// 
			this.objZalvovexButtonAbrirParentesis.Clave = false;
			this.objZalvovexButtonAbrirParentesis.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAbrirParentesis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonAbrirParentesis.Location = new System.Drawing.Point(662, 261);
			this.objZalvovexButtonAbrirParentesis.ModificableDiseño = true;
			this.objZalvovexButtonAbrirParentesis.ModificableHabilitado = true;
			this.objZalvovexButtonAbrirParentesis.ModificableVisible = true;
			this.objZalvovexButtonAbrirParentesis.Name = "objZalvovexButtonAbrirParentesis";
			this.objZalvovexButtonAbrirParentesis.ZalvovexVisible = true;
			this.objZalvovexButtonAbrirParentesis.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonAbrirParentesis.SoloLectura = false;
			this.objZalvovexButtonAbrirParentesis.TabIndex = 11;
			this.objZalvovexButtonAbrirParentesis.Text = "(";
			ultraToolTipInfo7.ToolTipText = "Abrir paréntesis";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonAbrirParentesis, ultraToolTipInfo7);
			this.objZalvovexButtonAbrirParentesis.Click += new System.EventHandler(this.objZalvovexButtonAbrirParentesis_Click);
			// 
			// objZalvovexButtonMenor
			// 
			this.objZalvovexButtonMenor.Clave = false;
			this.objZalvovexButtonMenor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonMenor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonMenor.Location = new System.Drawing.Point(638, 261);
			this.objZalvovexButtonMenor.ModificableDiseño = true;
			this.objZalvovexButtonMenor.ModificableHabilitado = true;
			this.objZalvovexButtonMenor.ModificableVisible = true;
			this.objZalvovexButtonMenor.Name = "objZalvovexButtonMenor";
			this.objZalvovexButtonMenor.ZalvovexVisible = true;
			this.objZalvovexButtonMenor.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonMenor.SoloLectura = false;
			this.objZalvovexButtonMenor.TabIndex = 10;
			this.objZalvovexButtonMenor.Text = "<";
			ultraToolTipInfo6.ToolTipText = "Menor que";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonMenor, ultraToolTipInfo6);
			this.objZalvovexButtonMenor.Click += new System.EventHandler(this.objZalvovexButtonMenor_Click);
			// 
			// objZalvovexButtonMayor
			// 
			this.objZalvovexButtonMayor.Clave = false;
			this.objZalvovexButtonMayor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonMayor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonMayor.Location = new System.Drawing.Point(616, 261);
			this.objZalvovexButtonMayor.ModificableDiseño = true;
			this.objZalvovexButtonMayor.ModificableHabilitado = true;
			this.objZalvovexButtonMayor.ModificableVisible = true;
			this.objZalvovexButtonMayor.Name = "objZalvovexButtonMayor";
			this.objZalvovexButtonMayor.ZalvovexVisible = true;
			this.objZalvovexButtonMayor.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonMayor.SoloLectura = false;
			this.objZalvovexButtonMayor.TabIndex = 9;
			this.objZalvovexButtonMayor.Text = ">";
			ultraToolTipInfo4.ToolTipText = "Mayor que";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonMayor, ultraToolTipInfo4);
			this.objZalvovexButtonMayor.Click += new System.EventHandler(this.objZalvovexButtonMayor_Click);
			// 
			// objZalvovexButtonIgualdad
			// 
			this.objZalvovexButtonIgualdad.Clave = false;
			this.objZalvovexButtonIgualdad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonIgualdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonIgualdad.Location = new System.Drawing.Point(594, 261);
			this.objZalvovexButtonIgualdad.ModificableDiseño = true;
			this.objZalvovexButtonIgualdad.ModificableHabilitado = true;
			this.objZalvovexButtonIgualdad.ModificableVisible = true;
			this.objZalvovexButtonIgualdad.Name = "objZalvovexButtonIgualdad";
			this.objZalvovexButtonIgualdad.ZalvovexVisible = true;
			this.objZalvovexButtonIgualdad.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonIgualdad.SoloLectura = false;
			this.objZalvovexButtonIgualdad.TabIndex = 8;
			this.objZalvovexButtonIgualdad.Text = "=";
			ultraToolTipInfo3.ToolTipText = "Igualdad";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonIgualdad, ultraToolTipInfo3);
			this.objZalvovexButtonIgualdad.Click += new System.EventHandler(this.objZalvovexButtonIgualdad_Click);
			// 
			// objZalvovexButtonCerrarParentesis
			// 
			this.objZalvovexButtonCerrarParentesis.Clave = false;
			this.objZalvovexButtonCerrarParentesis.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCerrarParentesis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonCerrarParentesis.Location = new System.Drawing.Point(684, 261);
			this.objZalvovexButtonCerrarParentesis.ModificableDiseño = true;
			this.objZalvovexButtonCerrarParentesis.ModificableHabilitado = true;
			this.objZalvovexButtonCerrarParentesis.ModificableVisible = true;
			this.objZalvovexButtonCerrarParentesis.Name = "objZalvovexButtonCerrarParentesis";
			this.objZalvovexButtonCerrarParentesis.ZalvovexVisible = true;
			this.objZalvovexButtonCerrarParentesis.Size = new System.Drawing.Size(16, 23);
			this.objZalvovexButtonCerrarParentesis.SoloLectura = false;
			this.objZalvovexButtonCerrarParentesis.TabIndex = 12;
			this.objZalvovexButtonCerrarParentesis.Text = ")";
			ultraToolTipInfo13.ToolTipText = "Cerrar Paréntesis";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonCerrarParentesis, ultraToolTipInfo13);
			this.objZalvovexButtonCerrarParentesis.Click += new System.EventHandler(this.objZalvovexButtonCerrarParentesis_Click);
			// 
			// objUltraToolTipManager
			// 
			this.objUltraToolTipManager.ContainingControl = this;
			// 
			// objZalvovexTexEditorResultado
			// 
			appearance10.BackColorDisabled = System.Drawing.Color.White;
			this.objZalvovexTexEditorResultado.Appearance = appearance10;
			this.objZalvovexTexEditorResultado.Clave = false;
			this.objZalvovexTexEditorResultado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTexEditorResultado.Location = new System.Drawing.Point(221, 290);
			this.objZalvovexTexEditorResultado.ModificableDiseño = true;
			this.objZalvovexTexEditorResultado.ModificableHabilitado = true;
			this.objZalvovexTexEditorResultado.ModificableVisible = true;
			this.objZalvovexTexEditorResultado.Multiline = true;
			this.objZalvovexTexEditorResultado.Name = "objZalvovexTexEditorResultado";
			this.objZalvovexTexEditorResultado.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.objZalvovexTexEditorResultado.ZalvovexVisible = true;
			this.objZalvovexTexEditorResultado.Size = new System.Drawing.Size(538, 67);
			this.objZalvovexTexEditorResultado.SoloLectura = false;
			this.objZalvovexTexEditorResultado.TabIndex = 14;
			ultraToolTipInfo15.ToolTipText = "Resultado de la comporobación de la fórmula";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexTexEditorResultado, ultraToolTipInfo15);
			// 
			// objZalvovexButtonComprobar
			// 
			this.objZalvovexButtonComprobar.Clave = false;
			this.objZalvovexButtonComprobar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonComprobar.Location = new System.Drawing.Point(242, 363);
			this.objZalvovexButtonComprobar.ModificableDiseño = true;
			this.objZalvovexButtonComprobar.ModificableHabilitado = true;
			this.objZalvovexButtonComprobar.ModificableVisible = true;
			this.objZalvovexButtonComprobar.Name = "objZalvovexButtonComprobar";
			this.objZalvovexButtonComprobar.ZalvovexVisible = true;
			this.objZalvovexButtonComprobar.Size = new System.Drawing.Size(158, 23);
			this.objZalvovexButtonComprobar.SoloLectura = false;
			this.objZalvovexButtonComprobar.TabIndex = 13;
			this.objZalvovexButtonComprobar.Text = "Comprobar Fórmula";
			ultraToolTipInfo11.ToolTipText = "Comprobar la fórmula";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonComprobar, ultraToolTipInfo11);
			this.objZalvovexButtonComprobar.Click += new System.EventHandler(this.objZalvovexButtonComprobar_Click);
			// 
			// objZalvovexButtonAplicarCelda
			// 
			this.objZalvovexButtonAplicarCelda.Clave = false;
			this.objZalvovexButtonAplicarCelda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAplicarCelda.Location = new System.Drawing.Point(406, 363);
			this.objZalvovexButtonAplicarCelda.ModificableDiseño = true;
			this.objZalvovexButtonAplicarCelda.ModificableHabilitado = true;
			this.objZalvovexButtonAplicarCelda.ModificableVisible = true;
			this.objZalvovexButtonAplicarCelda.Name = "objZalvovexButtonAplicarCelda";
			this.objZalvovexButtonAplicarCelda.ZalvovexVisible = true;
			this.objZalvovexButtonAplicarCelda.Size = new System.Drawing.Size(133, 23);
			this.objZalvovexButtonAplicarCelda.SoloLectura = false;
			this.objZalvovexButtonAplicarCelda.TabIndex = 15;
			this.objZalvovexButtonAplicarCelda.Text = "Aplicar a la Celda";
			ultraToolTipInfo14.ToolTipText = "Confirmar los cambios y salir";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonAplicarCelda, ultraToolTipInfo14);
			this.objZalvovexButtonAplicarCelda.Click += new System.EventHandler(this.objZalvovexButtonAplicarCelda_Click);
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(684, 363);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 17;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			ultraToolTipInfo12.ToolTipText = "Salir sin confirmar los cambios";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonCancelar, ultraToolTipInfo12);
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAplicarColumna
			// 
			this.objZalvovexButtonAplicarColumna.Clave = false;
			this.objZalvovexButtonAplicarColumna.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAplicarColumna.Location = new System.Drawing.Point(545, 363);
			this.objZalvovexButtonAplicarColumna.ModificableDiseño = true;
			this.objZalvovexButtonAplicarColumna.ModificableHabilitado = true;
			this.objZalvovexButtonAplicarColumna.ModificableVisible = true;
			this.objZalvovexButtonAplicarColumna.Name = "objZalvovexButtonAplicarColumna";
			this.objZalvovexButtonAplicarColumna.ZalvovexVisible = true;
			this.objZalvovexButtonAplicarColumna.Size = new System.Drawing.Size(133, 23);
			this.objZalvovexButtonAplicarColumna.SoloLectura = false;
			this.objZalvovexButtonAplicarColumna.TabIndex = 16;
			this.objZalvovexButtonAplicarColumna.Text = "Aplicar a la Columna";
			ultraToolTipInfo19.ToolTipText = "Confirmar los cambios y salir";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonAplicarColumna, ultraToolTipInfo19);
			this.objZalvovexButtonAplicarColumna.Click += new System.EventHandler(this.objZalvovexButtonAplicarColumna_Click);
			// 
			// objZalvovexButtonOR
			// 
			this.objZalvovexButtonOR.Clave = false;
			this.objZalvovexButtonOR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexButtonOR.Location = new System.Drawing.Point(485, 261);
			this.objZalvovexButtonOR.ModificableDiseño = true;
			this.objZalvovexButtonOR.ModificableHabilitado = true;
			this.objZalvovexButtonOR.ModificableVisible = true;
			this.objZalvovexButtonOR.Name = "objZalvovexButtonOR";
			this.objZalvovexButtonOR.ZalvovexVisible = true;
			this.objZalvovexButtonOR.Size = new System.Drawing.Size(94, 23);
			this.objZalvovexButtonOR.SoloLectura = false;
			this.objZalvovexButtonOR.TabIndex = 19;
			this.objZalvovexButtonOR.Text = "O (Condic)";
			ultraToolTipInfo20.ToolTipText = "Operador lógico \"AND\"";
			this.objUltraToolTipManager.SetUltraToolTip(this.objZalvovexButtonOR, ultraToolTipInfo20);
			this.objZalvovexButtonOR.Click += new System.EventHandler(this.objZalvovexButtonOR_Click);
			// 
			// objZalvovexLabelComentarioLibre
			// 
			appearance11.TextHAlignAsString = "Left";
			appearance11.TextVAlignAsString = "Middle";
			this.objZalvovexLabelComentarioLibre.Appearance = appearance11;
			this.objZalvovexLabelComentarioLibre.AutoSize = true;
			this.objZalvovexLabelComentarioLibre.Clave = false;
			this.objZalvovexLabelComentarioLibre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelComentarioLibre.Location = new System.Drawing.Point(219, 10);
			this.objZalvovexLabelComentarioLibre.ModificableDiseño = true;
			this.objZalvovexLabelComentarioLibre.ModificableHabilitado = true;
			this.objZalvovexLabelComentarioLibre.ModificableVisible = true;
			this.objZalvovexLabelComentarioLibre.Name = "objZalvovexLabelComentarioLibre";
			this.objZalvovexLabelComentarioLibre.ZalvovexVisible = true;
			this.objZalvovexLabelComentarioLibre.Size = new System.Drawing.Size(0, 0);
			this.objZalvovexLabelComentarioLibre.SoloLectura = false;
			this.objZalvovexLabelComentarioLibre.TabIndex = 18;
			// 
			// FormEditorFormulas
			// 
			this.AcceptButton = this.objZalvovexButtonAplicarCelda;
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.objZalvovexButtonCancelar;
			this.ClientSize = new System.Drawing.Size(762, 391);
			this.Controls.Add(this.objZalvovexButtonOR);
			this.Controls.Add(this.objZalvovexLabelComentarioLibre);
			this.Controls.Add(this.objZalvovexButtonAplicarColumna);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAplicarCelda);
			this.Controls.Add(this.objZalvovexButtonComprobar);
			this.Controls.Add(this.objZalvovexTexEditorResultado);
			this.Controls.Add(this.objZalvovexButtonCerrarParentesis);
			this.Controls.Add(this.objZalvovexButtonAbrirParentesis);
			this.Controls.Add(this.objZalvovexButtonMenor);
			this.Controls.Add(this.objZalvovexButtonMayor);
			this.Controls.Add(this.objZalvovexButtonIgualdad);
			this.Controls.Add(this.objZalvovexButtonAnd);
			this.Controls.Add(this.objZalvovexButtonPorcent);
			this.Controls.Add(this.objZalvovexButtonPotencia);
			this.Controls.Add(this.objZalvovexButtonDiv);
			this.Controls.Add(this.objZalvovexButtonPor);
			this.Controls.Add(this.objZalvovexButtonMenos);
			this.Controls.Add(this.objZalvovexButtonMas);
			this.Controls.Add(this.ZalvovexTabControlOperandosFunciones);
			this.Controls.Add(this.objZalvovexTextEditorFormula);
			this.MaximizeBox = false;
			this.Name = "FormEditorFormulas";
			this.Text = "Editor de fórmulas";
			this.Load += new System.EventHandler(this.FormEditorFormulas_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexUltraTreeOperandos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormula)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexTabControlOperandosFunciones)).EndInit();
			this.ZalvovexTabControlOperandosFunciones.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTexEditorResultado)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

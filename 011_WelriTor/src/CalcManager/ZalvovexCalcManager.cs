using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinGrid;


namespace WelriTor.CalcManager
{
    /// <summary>
    /// Clase <c>ZalvovexCalcManager</c>
    /// </summary>
    /// <remarks>
    /// Clase que se encarga de gestionar una lista de celdas que contienen fórmulas
    /// </remarks>
    public class ZalvovexCalcManager : Component
    {
        #region Variables de instancia
        /// <summary>
        /// Evaluation engine; its NamedReferences also hold the global constants.
        /// </summary>
        private UltraCalcManager objUltraCalcManager;
        /// <summary>
        /// Editor used only as a target for CalcSettings, so ComprobarFormula can assign a formula
        /// to something.
        /// </summary>
        private ZalvovexTextEditor objUltraTextEditorTarget;
        private Hashtable objHashTableValoresGlobales;
        private ZalvovexWinGrid objZalvovexWinGridConFormulas;
        private UltraGridCell objUltraGridCellCelda;
        /// <summary>
        /// Cells evaluated by CalcularFormulasEnGrilla; filled by ConfirmarFormula.
        /// </summary>
        private List<UltraGridCell> objListCeldasConFormula;
        private Formula objFormula;
        private FormEditorFormulas objFormEditorFormulas;
        Color objColorCeldaConFormula_1, objColorCeldaConFormula_2;
        private bool bResaltarCeldasConFormulas;
        private String sFormulaCompilada;
        private bool bAplicarATodaLaColumna;
        private String sComentarioLibre;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructores de clase

        public ZalvovexCalcManager()
        {
            this.Inicializar();
        }

        /// <summary>
        /// Inicializar los componentes del calcManager
        /// </summary>
        private void Inicializar()
        {
            InitializeComponent();
            // The settings bind the editor's "Text" property to the engine; this must follow
            // InitializeComponent, which creates both objects.
            this.objUltraCalcManager.SetCalcSettings(objUltraTextEditorTarget, new CalcSettings(null, null, null, "Text",CalcErrorIconAlignment.Default,null));
            this.ValoresGlobales = new Hashtable();
            this.objListCeldasConFormula = new List<UltraGridCell>();
            this.ResaltarCeldasConFormulas = true;
            //Si no han sido inicializados los colores
            //les establecemos un valor por defecto.
            if (this.ColorCeldasConFormulas1 == Color.Empty)
            {
                // Construir passes Color.Empty when no colours are given, so defaults are applied
                // only then.
                this.ColorCeldasConFormulas1 = Color.White;
            }
            if (this.ColorCeldasConFormulas2 == Color.Empty)
            {
                this.ColorCeldasConFormulas2 = Color.Plum;
            }
        }

        /// <summary>
        /// Constructor por defecto de la clase que aceptael parametro container
        /// </summary>
        /// <param name="container">Contenedor de componentes de tipo IContainer</param>
        public ZalvovexCalcManager(System.ComponentModel.IContainer container)
        {
            // Inicializar creates ValoresGlobales, the cell list and the calc settings.
            container.Add(this);
            this.Inicializar();
        }

        /// <summary>
        /// Constructor de la clase ZalvovexCalcManager con un parámetro
        /// </summary>
        /// <param name="objParamUltraGrid">Grilla que contiene el calculmanager</param>
        public ZalvovexCalcManager(ref ZalvovexWinGrid objParamUltraGrid)
        {
            // The grid must be assigned before Inicializar so the colour defaults are applied
            // after the given colours.
            this.Construir(ref objParamUltraGrid, Color.Empty, Color.Empty);
        }

        /// <summary>
        /// Constructor de la clase ZalvovexCalcManager con dos parámetro
        /// </summary>
        /// <param name="objParamUltraGrid">Grilla que contiene el calculmanager</param>
        /// <param name="sParamComentarioLibre">Comentario libre</param>
        public ZalvovexCalcManager(ref ZalvovexWinGrid objParamUltraGrid, String sParamComentarioLibre)
        {
            this.Construir(ref objParamUltraGrid, Color.Empty, Color.Empty);
            this.ComentarioLibre = sParamComentarioLibre;
        }

        /// <summary>
        /// Constructor de la clase ZalvovexCalcManager
        /// </summary>
        /// <param name="objParamUltraGrid">Grilla que contiene el calculmanager</param>
        /// <param name="objParamColorCelda1">Primer color de las celdas que contienen fórmulas</param>
        /// <param name="objParamColorCelda2">Segundo color de las celdas que contienen fórmulas</param>
        public ZalvovexCalcManager(ref ZalvovexWinGrid objParamUltraGrid, Color objParamColorCelda1, Color objParamColorCelda2)
        {
            this.Construir(ref objParamUltraGrid, objParamColorCelda1, objParamColorCelda2);
        }

        /// <summary>
        /// Constructor de la clase ZalvovexCalcManager
        /// </summary>
        /// <param name="objParamUltraGrid">Grilla que contiene el calculmanager</param>
        /// <param name="sParamComentarioLibre">Comentario libre</param>
        /// <param name="objParamColorCelda1">Primer color de las celdas que contienen fórmulas</param>
        /// <param name="objParamColorCelda2">Segundo color de las celdas que contienen fórmulas</param>
        public ZalvovexCalcManager(ref ZalvovexWinGrid objParamUltraGrid, String sParamComentarioLibre, Color objParamColorCelda1, Color objParamColorCelda2)
        {
            this.Construir(ref objParamUltraGrid, objParamColorCelda1, objParamColorCelda2);
            this.ComentarioLibre = sParamComentarioLibre;
        }

        /// <summary>
        /// Método que setea las propiedadesa a partir de los parámetros establecidos
        /// </summary>
        /// <param name="objParamUltraGrid">Grilla que contiene el calculmanager</param>
        /// <param name="objParamColorCelda1">color por defecto de las celdas que contienen formulas</param>
        /// <param name="objParamColorCelda2">color por defecto de las celdas que contienen formulas</param>
        private void Construir(ref ZalvovexWinGrid objParamUltraGrid, Color objParamColorCelda1, Color objParamColorCelda2)
        {
            this.ZalvovexWinGridConFormulas = objParamUltraGrid;
            this.ColorCeldasConFormulas1 = objParamColorCelda1;
            this.ColorCeldasConFormulas2 = objParamColorCelda2;
            this.Inicializar();
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtener o establecer el color de la celda que contiene la fórmula
        /// </summary>
        public Color ColorCeldasConFormulas1
        {
            get { return objColorCeldaConFormula_1; }
            set { objColorCeldaConFormula_1 = value; }
        }

        /// <summary>
        /// Obtener o establecer el color de la celda que contiene la fórmula
        /// </summary>
        public Color ColorCeldasConFormulas2
        {
            get { return objColorCeldaConFormula_2; }
            set { objColorCeldaConFormula_2 = value; }
        }

        /// <summary>
        /// Obtener o establecer el comentario libre
        /// </summary>
        public String ComentarioLibre
        {
            get { return sComentarioLibre; }
            set { sComentarioLibre = value; }
        }

        /// <summary>
        /// Obtener o establecer la fórmula
        /// </summary>
        public Formula Formula
        {
            get { return objFormula; }
            set { objFormula = value; }
        }
        /// <summary>
        /// Obtener la fórmula compilada
        /// </summary>
        public String FormulaCompilada
        {
            get { return sFormulaCompilada; }
            private set { sFormulaCompilada = value; }
        }
        /// <summary>
        /// Obtener o establecer la grilla que contiene al CalcManager
        /// </summary>
        public ZalvovexWinGrid ZalvovexWinGridConFormulas
        {
            get { return this.objZalvovexWinGridConFormulas; }
            protected set { this.objZalvovexWinGridConFormulas = value; }
        }
        /// <summary>
        /// Obtener o establecer la celda en vista
        /// </summary>
        public UltraGridCell Celda
        {
            get { return this.objUltraGridCellCelda; }
            set { this.objUltraGridCellCelda = value; }
        }
        /// <summary>
        /// Obtener o establecer si las celdas que contienen formulas serán resaltadas
        /// </summary>
        public bool ResaltarCeldasConFormulas
        {
            get { return this.bResaltarCeldasConFormulas; }
            set { this.bResaltarCeldasConFormulas = value; }
        }

        /// <summary>
        /// Obtener las referencias externas al calcmanager
        /// </summary>
        internal NamedReferencesCollection ReferenciasExternas
        {
            // Named references added through AgredraroDorGlobal are stored here.
            get { return this.objUltraCalcManager.NamedReferences; }
        }

    
        /// <summary>
        /// Propiedad qué contiene los valores que estarán bloqueados en el editor
        /// </summary>
        private Hashtable ValoresGlobales
        {
            get { return this.objHashTableValoresGlobales; }
            set { this.objHashTableValoresGlobales = value; }
        }
        /// <summary>
        /// Propiedad que representa el contendor del resultado de la fórmula
        /// </summary>
        private ZalvovexTextEditor ContendorResultadoTexto
        {
            get { return this.objUltraTextEditorTarget; }
            set { this.objUltraTextEditorTarget = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método que muestra el Editor de fórmulas
        /// </summary>
        public void MostrarEditor()
        {
            // Does nothing with no grid or active cell; the editor reads Celda when loading column
            // operands.
            if (this.ZalvovexWinGridConFormulas != null && this.ZalvovexWinGridConFormulas.ActiveCell != null)
            {
                this.Celda = this.ZalvovexWinGridConFormulas.ActiveCell;
                this.objFormEditorFormulas = new FormEditorFormulas(this);
                this.CargarOperandosGlobales();
                this.CargarOperandosColumnas();
                this.objFormEditorFormulas.ComentarioLibre = this.ComentarioLibre;
                this.objFormEditorFormulas.Show();
            }
        }
        /// <summary>
        /// Método que comprueba si una fórmula es válida
        /// </summary>
        /// <returns>
        /// true Si la fórmula es correcta sintácticamente, false si no lo es.
        /// </returns>
        public bool ComprobarFormula()
        {
            Boolean bTodoOk = true;
            try
            {
                // A compile error is shown to the user; an evaluation error below is only reported
                // through the return value.
                this.CompilarFormula(this.Celda.Row);
                try
                {//Probamos ejecutar la fórmula
                    ///Atribuimos la fórmula generando la sintaxis adecuada
                    CalcSettings objCalcSettings = objUltraCalcManager.GetCalcSettings(ContendorResultadoTexto);
                    objCalcSettings.Formula = this.FormulaCompilada;
                    // The result is discarded; only whether Calculate throws matters.
                    objUltraCalcManager.Calculate(this.FormulaCompilada);
                }
                catch (Exception)
                {
                    bTodoOk = false;
                }
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.Message); 
                bTodoOk = false;
            }
            return bTodoOk;
        }

        /// <summary>
        /// Confirmar y guardar la creación/modificación de la fórmula
        /// </summary>
        /// <returns>true si la fórmula fue confirmada, false si no</returns>
        public bool ConfirmarFormula(bool bTodaLaColumna)
        {
            // Returns false without a Formula or Celda, and leaves the grid unchanged.
            if (this.Formula != null)
            {
                this.bAplicarATodaLaColumna = bTodaLaColumna;
                if (this.Celda != null)
                {
                    if (this.bAplicarATodaLaColumna)
                    {
                        foreach (UltraGridRow objUltraGridRow in this.ZalvovexWinGridConFormulas.Rows)
                        {
                            // Every row gets the same Formula instance, so all those cells share
                            // one object and one Clave.
                            this.ConfirmarFormula(objUltraGridRow.Cells[this.Celda.Column.Index]);
                        }
                    }
                    else
                    {
                        // Looks the cell up again by index in the top-level rows, so Celda must
                        // belong to that collection.
                        this.ConfirmarFormula(this.ZalvovexWinGridConFormulas.Rows[this.Celda.Row.Index].Cells[this.Celda.Column.Index]);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Método que evalua todas las fórmulas de la grilla
        /// </summary>
        public void CalcularFormulasEnGrilla()
        {
            // Cells are evaluated in the order they were confirmed; Celda and Formula end up
            // pointing at the last one.
            foreach (UltraGridCell objUltraGridCell in objListCeldasConFormula)
            {
                this.CalcularFormulaEnCelda(objUltraGridCell);
            }
        }
        /// <summary>
        /// Método que calcula una fórmula en la celda especificada
        /// </summary>
        /// <param name="objParamUltraGridCell">Celda a calcular</param>
        public void CalcularFormulaEnCelda(UltraGridCell objParamUltraGridCell)
        {
            UltraCalcValue currResult = null;
            this.Celda = objParamUltraGridCell;
            // Cells without a Formula tag are skipped, but Celda is still replaced.
            if (objParamUltraGridCell.Tag != null && objParamUltraGridCell.Tag is Formula)
            {
                this.Formula = (Formula)objParamUltraGridCell.Tag;
                this.CompilarFormula(objParamUltraGridCell.Row);
                currResult = objUltraCalcManager.Calculate(this.FormulaCompilada);
                // The cell receives the engine's UltraCalcValue object itself, not a converted
                // value.
                objParamUltraGridCell.Value = currResult;
            }
        }

        /// <summary>
        /// Método que agrega un nuevo valor global accesible desde el editor de fórmulas
        /// </summary>
        /// <param name="sClave">Clave que referencia el valor</param>
        /// <param name="oValor">Valor </param>
        /// <returns>true si la creación tuvo éxito, false en caso contrario</returns>
        public bool AgredraroDorGlobal(String sClave, Object oValor)
        {
            bool bSePuedeAgregarli = true;
            try
            {
                // Values are kept as strings; null becomes the empty string.
                String sValor = Convert.ToString(oValor);
                // Hashtable.Add throws on a duplicate or null key; the catch turns that into false
                // before the named reference is created.
                ValoresGlobales.Add(sClave, sValor);
                NamedReference oNamed = new NamedReference(sClave, sValor, "Constants", "");
                this.objUltraCalcManager.NamedReferences.Add(oNamed);
            }
            catch
            {
                bSePuedeAgregarli = false;
            }
            return bSePuedeAgregarli;
        }

        /// <summary>
        /// Método que formatea una cadena
        /// </summary>
        /// <param name="sElemento">Texto a formatear</param>
        /// <returns>Cadena formateada</returns>
        public String Format(String sElemento)
        {
            // For example, Precio becomes [\\Precio]: the C# literal holds two backslashes.
            return "[\\\\" + sElemento + "]";
        }

        /// <summary>
        /// Método qué agrega una celda con formula al conjunto de celdas con formula
        /// </summary>
        /// <param name="objParamUltraGridCell">Celda a agregar</param>
        /// <returns>true si la celda pudo ser agregada, false si no</returns>
        internal bool AgregarCeldaConFormula(UltraGridCell objParamUltraGridCell)
        {
            if (!this.objListCeldasConFormula.Contains(objParamUltraGridCell))
            {
                // Checked only for cells not yet in the list; a null cell reaches here because
                // Contains(null) is false.
                if (objParamUltraGridCell == null || !(objParamUltraGridCell.Tag is Formula))
                {
                    throw new Exception("La celda que se intenta referenciar no contiene una fórmula válida");
                }
                objListCeldasConFormula.Add(objParamUltraGridCell);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Método que quita una celda con fórmula del conjunto de celdas con fórmulas
        /// </summary>
        /// <param name="objParamUltraGridCell">Celda a quitar</param>
        /// <returns>true si la celda pudo ser quitada, false si no</returns>
        internal bool QuitarCeldaConFormula(UltraGridCell objParamUltraGridCell)
        {
            if (this.objListCeldasConFormula.Contains(objParamUltraGridCell))
            {
                this.objListCeldasConFormula.Remove(objParamUltraGridCell);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Método que carga los parámetros globales que estarán bloqueados para modificar
        /// </summary>
        private void CargarOperandosGlobales()
        {
            objFormEditorFormulas.OperandosGlobales = this.objHashTableValoresGlobales;
        }

        /// <summary>
        /// Método que carga los parámetros que no están bloqueados para modificar
        /// </summary>
        private void CargarOperandosColumnas()
        {
            foreach (UltraGridColumn objUltraGridColumn in ZalvovexWinGridConFormulas.DisplayLayout.Bands[0].Columns)
            {
                // The edited cell's own column and hidden columns are not offered as operands.
                if (Celda.Column.Key != objUltraGridColumn.Key && !objUltraGridColumn.Hidden)
                {
                    objFormEditorFormulas.OperandosColumnas.Add(objUltraGridColumn.Key);
                }
            }
        }

        /// <summary>
        /// Método que compila una fórmula añadiendo las referencias externas
        /// </summary>
        public void CompilarFormula(UltraGridRow objParamUltraGridRow)
        {
            // Column references become this row's literal values, constants become their formula
            // text; the resulting text is what the engine evaluates.
            this.FormulaCompilada = this.objFormula.RepresentacionInterna();
            foreach (NamedReference objNamed in this.objUltraCalcManager.NamedReferences)
            {
                this.FormulaCompilada = this.FormulaCompilada
                    .Replace(this.Format(objNamed.Key), objNamed.Formula);
            }


            String sValorCelda = String.Empty;
            foreach (UltraGridColumn objUltraGridColumn in this.ZalvovexWinGridConFormulas.DisplayLayout.Bands[0].Columns)
            {
                // A null cell value becomes the empty string.
                sValorCelda = Convert.ToString(objParamUltraGridRow.Cells[objUltraGridColumn].Value);
                if (objParamUltraGridRow.Cells[objUltraGridColumn].Value != null &&
                    (objParamUltraGridRow.Cells[objUltraGridColumn].Value.GetType().ToString().Equals("System.Decimal") ||
                    objParamUltraGridRow.Cells[objUltraGridColumn].Value.GetType().ToString().Equals("System.Double")))
                {
                    // Decimal commas from culture formatting become points; for example 3,5
                    // becomes 3.5.
                    sValorCelda = sValorCelda.Replace(",", ".");
                }

                this.FormulaCompilada = this.FormulaCompilada.Replace(this.Format(objUltraGridColumn.Key),
                sValorCelda);
            }
        }

        /// <summary>
        /// Método que confirma la creación/modificación de la fórmula
        /// </summary>
        /// <param name="objParUltraGridCell">Celda a confirmar</param>
        private void ConfirmarFormula(UltraGridCell objParUltraGridCell)
        {
            // Tag, Clave and the cell list are set in this order: AgregarCeldaConFormula throws
            // unless the Tag is already a Formula.
            objParUltraGridCell.Tag = this.Formula;
            this.Formula.Clave = objParUltraGridCell.Column.Key;
            this.AgregarCeldaConFormula(objParUltraGridCell);
            if (this.ResaltarCeldasConFormulas)
            {
                objParUltraGridCell.Appearance.BackColor = this.ColorCeldasConFormulas1;
                objParUltraGridCell.Appearance.BackColor2 = this.ColorCeldasConFormulas2;
                // Gradient from ColorCeldasConFormulas1 to 2, White to Plum by default.
                objParUltraGridCell.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
            }
        }
     
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objUltraCalcManager = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.objUltraTextEditorTarget = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraCalcManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraTextEditorTarget)).BeginInit();
            // 
            // ZalvovexCalcManager
            // 
            this.objUltraTextEditorTarget.Clave = false;
            this.objUltraTextEditorTarget.ColorDeFondo = System.Drawing.Color.Empty;
            this.objUltraTextEditorTarget.Location = new System.Drawing.Point(0, 0);
            this.objUltraTextEditorTarget.ModificableDiseño = true;
            this.objUltraTextEditorTarget.ModificableHabilitado = true;
            this.objUltraTextEditorTarget.ModificableVisible = true;
            this.objUltraTextEditorTarget.Name = "objUltraTextEditorTarget";
            this.objUltraTextEditorTarget.ZalvovexVisible = true;
            this.objUltraTextEditorTarget.Size = new System.Drawing.Size(100, 20);
            this.objUltraTextEditorTarget.SoloLectura = false;
            this.objUltraTextEditorTarget.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.objUltraCalcManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraTextEditorTarget)).EndInit();

        }
        #endregion
        #endregion
    }
}

/*
 * A dialog that pastes a copied chapter node several times into a budget, giving each copy a
 * consecutive code and a description made of a fixed text plus an optional running number. On load
 * it binds its editors to the notifying properties below. It proposes the next code by
 * incrementing the current-level maximum that the core returns, and derives the largest allowed
 * repetition count from the digits that level permits. Three flags, set by the per-field
 * validators, gate F2. F2 notifies the parent form, runs the paste loop on a worker thread with
 * one parent call per copy, and posts the end notice back through the captured
 * SynchronizationContext.
 */
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Drawing;
    using System.Windows.Forms;
    using WelriTor;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using Zalvovex.WinForms.Util;
    using IxraRex;
    using Infragistics.Win.UltraWinEditors;
    
    /// <summary>
    /// Implements INotifyPropertyChanged so that the bindings created with
    /// DataSourceUpdateMode.OnPropertyChanged can push property values back into the editors.
    /// </summary>
    public class FormPegarCapituloConParametros : FormKey, INotifyPropertyChanged
    {
        /// <summary>
        /// Parent form that receives, in order, the init call, one paste call per copy, and either
        /// the end notice or the error notice.
        /// </summary>
        private FormPresupuesto formPadre;
        /// <summary>
        /// Node that is pasted on every iteration; its Descripcion is overwritten per copy and
        /// restored once the loop finishes.
        /// </summary>
        private NodoPresupuesto nodo;
        /// <summary>
        /// Created lazily by getCore and shared by loadData and every validation call.
        /// </summary>
        private ICore core;
        /// <summary>
        /// Worker thread that runs the paste loop started by F2.
        /// </summary>
        private Thread objThread;
        #region Propiedades de BO
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        
        private Capitulo capitulo;
        
        /// <summary>
        /// Raises no change notification; it is set once in the constructor and read by loadData
        /// and the validators.
        /// </summary>
        public Capitulo Capitulo
        {
            get
            {
                return this.capitulo;
            }
            set
            {
                this.capitulo = value;
            }
        }
        
        private string codigoInicial = string.Empty;

        public string CodigoInicial
        {
            get { return codigoInicial; }
            // Notifies only when the value actually differs, so a bound editor echoing the same
            // text does not trigger another round of updates.
            set {
                if (codigoInicial != value)
                {
                    codigoInicial = value;
                    OnPropertyChanged("CodigoInicial");
                }
            }
        }

        private decimal repeticionesMax;

        /// <summary>
        /// Computed by calcularMaximoIteraciones; it is not bound to any editor and is shown only
        /// through the repetitions label.
        /// </summary>
        public decimal RepeticionesMax
        {
            get { return repeticionesMax; }
            set
            {
                if (repeticionesMax != value)
                {
                    repeticionesMax = value;
                    OnPropertyChanged("RepeticionesMax");
                }
            }
        }
        
        private decimal repeticiones;

        public decimal Repeticiones
        {
            get { return repeticiones; }
            set
            {
                if (repeticiones != value)
                {
                    repeticiones = value;
                    OnPropertyChanged("Repeticiones");
                }
            }
        }

        private string parteFija = string.Empty;
        
        public string ParteFija
        {
            get { return parteFija; }
            set
            {
                if (parteFija != value)
                {
                    parteFija = value;
                    OnPropertyChanged("ParteFija");
                }
            }
        }
        
        private string valorInicial = string.Empty;
        
        public string ValorInicial
        {
            get { return valorInicial; }
            set
            {
                if (valorInicial != value)
                {
                    valorInicial = value;
                    OnPropertyChanged("ValorInicial");
                }
            }
        }
        #endregion Propiedades de BO
        
        /// <summary>
        /// All three start true, and only their validators set them false. A field that is never
        /// validated therefore counts as valid in dataOk.
        /// </summary>
        bool codigoInicialOK = true;
        bool repeticionesOK = true;
        bool valorInicialOK = true;
        
        public FormPegarCapituloConParametros(FormPresupuesto formPadre, NodoPresupuesto nodoCapitulo)
        {
            InitializeComponent();
            
            this.formPadre = formPadre;
            this.nodo      = nodoCapitulo;
            // The as cast yields null when the element is not a Capitulo; loadData and the
            // validators dereference capitulo without checking, so the node must hold a chapter.
            this.Capitulo  = this.nodo.Elemento as Capitulo;
            
            Regionalizar.recorrerControles(this);
        }
        
        /// <summary>
        /// Returns the same core instance on every call after the first.
        /// </summary>
        private ICore getCore()
        {
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }
            return core;
        }
        
        private void disposeCore()
        {
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }
        
        /// <summary>
        /// Asigna las imagenes a los botones
        /// </summary>
        private void iniciarApariencia()
        {
            try
            {
                objZalvovexButton_pegar.Appearance.Image    = Imagenes.GetBotonConfirmar();
                objZalvovexButton_Cancelar.Appearance.Image = Imagenes.GetBotonSalir();

                //bindings
                this.objZalvovexTextEditor_codigoInicial.DataBindings.Add("Text", this, "CodigoInicial", false, DataSourceUpdateMode.OnPropertyChanged);
                // Repetitions are bound through the numeric editor's Value rather than Text, so
                // calcularMaximoIteraciones setting Repeticiones also refreshes the editor.
                this.objZalvovexNumericEditor_repeticiones.DataBindings.Add("Value", this, "Repeticiones", false, DataSourceUpdateMode.OnPropertyChanged);
                this.objZalvovexTextEditor_parteFija.DataBindings.Add("Text", this, "ParteFija", false, DataSourceUpdateMode.OnPropertyChanged);
                this.objZalvovexTextEditor_valorInicial.DataBindings.Add("Text", this, "ValorInicial", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.ShowDialog();
            }
        }
        
        private void clearErrors()
        {
            this.errorProvider_codigoInicial.Clear();
            this.errorProvider_cantidadRepeticiones.Clear();
            this.errorProvider_valorInicial.Clear();
        }
        
        /// <summary>
        /// Fills the read-only code and description, seeds the fixed part with the chapter
        /// description, then proposes a start code. For example, a maximum of "0107" parses to 107,
        /// becomes 108, and is padded back to the original four characters as "0108".
        /// </summary>
        private void loadData()
        {
            this.objZalvovexTextEditor_codigo.Text = this.capitulo.Codigo;
            this.objZalvovexTextEditor_descripcion.Text = this.capitulo.Descripcion;
            // The fixed part of the generated descriptions starts as the copied chapter's own
            // description.
            this.objZalvovexTextEditor_parteFija.Text = this.capitulo.Descripcion;

            string sCodigoInicial = this.getCore().getCodigoCapituloNivelActualMaximo(this.capitulo);
            if (!String.IsNullOrEmpty(sCodigoInicial))
            {
                decimal codigo = 0;
                if (decimal.TryParse(sCodigoInicial, out codigo ))
                {
                    codigo++;
                    sCodigoInicial = codigo.ToString().PadLeft(sCodigoInicial.Length, '0');
                    // Writing the editor text flows through the binding into CodigoInicial, which
                    // F2 later parses as the base code.
                    this.objZalvovexTextEditor_codigoInicial.Text = sCodigoInicial;
                    // When the maximum is non-empty but not numeric, neither this validation nor
                    // the else branch runs, so codigoInicialOK keeps its previous value.
                    validarCodigoInicial(sCodigoInicial);
                }
            }
            else
            {
                this.codigoInicialOK = false;
                this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "Error al calcular código inicial");
            }
            // The repetition limit is only derived from a code that passed validation.
            if (this.codigoInicialOK)
            {
                calcularMaximoIteraciones(sCodigoInicial);
            }
        }
        
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: numeric, exact length, parent
        /// prefix, not already used, and maximal according to the core. Only passing all five sets
        /// the flag true. An exception shows the exception dialog and leaves the flag unchanged.
        /// </summary>
        private void validarCodigoInicial(string sCodigoInicial)
        {
            try
            {
                this.errorProvider_codigoInicial.Clear();
            
                decimal codigo = 0;
                if (!decimal.TryParse(sCodigoInicial, out codigo))
                {
                    this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "El código inicial debe ser solo numérico");
                    this.codigoInicialOK = false;
                    return;
                }
                
                // Niveles is indexed by level and used as a cumulative digit count. With Niveles
                // {2,4} and Nivel 1, a code must have 4 digits.
                int maximosDigitosAdmitidosNivelActual         = this.capitulo.Niveles[this.capitulo.Nivel];
                // The prefix is the first Niveles[Nivel-1] characters of the copied chapter's
                // code. With Codigo "0305" that is "03"; at level 0 the prefix is empty, so
                // StartsWith always passes.
                string codigoCapituloNivelAnteriorAlSeleccionado = this.capitulo.Nivel > 0 ? this.capitulo.Codigo.Substring(0, this.capitulo.Niveles[this.capitulo.Nivel - 1]) : string.Empty;
                
                if (sCodigoInicial.Length != maximosDigitosAdmitidosNivelActual)
                {
                    this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "El código debe tener " + maximosDigitosAdmitidosNivelActual + " dígitos");
                    this.codigoInicialOK = false;
                    return;
                }
                if (!sCodigoInicial.StartsWith(codigoCapituloNivelAnteriorAlSeleccionado))
                {
                    this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "El código debe comenzar en \"" + codigoCapituloNivelAnteriorAlSeleccionado + "\"");
                    this.codigoInicialOK = false;
                    return;
                }
                // Existence is checked within the chapter's Obra and Presupuesto.
                if (this.getCore().existsCapitulo(this.capitulo.Obra, this.capitulo.Presupuesto, sCodigoInicial))
                {
                    this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "Ya existe un Capítulo con este código");
                    this.codigoInicialOK = false;
                    return;
                }
                if (!this.getCore().esCodigoCapituloNivelActualMaximal(this.capitulo, sCodigoInicial))
                {
                    // The current maximum is fetched again only to build the error message.
                    string sCodigoMaximo = this.getCore().getCodigoCapituloNivelActualMaximo(this.capitulo);
                    this.errorProvider_codigoInicial.SetError(this.objZalvovexTextEditor_codigoInicial, "El código no es máximo, pruebe con uno mayor a \"" + sCodigoMaximo + "\"");
                    this.codigoInicialOK = false;
                    return;
                }
                this.codigoInicialOK = true;
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.ShowDialog();
            }
        }
        
        /// <summary>
        /// Derives how many further codes fit in this level's own digits. With Niveles {2,4}, Nivel
        /// 1 and code "0312", the level has 2 digits, the ceiling is 99, the level part is "12",
        /// and the maximum is 87.
        /// </summary>
        private void calcularMaximoIteraciones(string sCodigoInicial)
        {
            try
            {
                decimal codigo = 0;
                if (decimal.TryParse(sCodigoInicial, out codigo))
                {
                    // Level 0 uses its whole width; deeper levels use the difference between their
                    // cumulative width and the previous one.
                    int cantidadDigitos       = this.capitulo.Nivel == 0 ? this.capitulo.Niveles[this.capitulo.Nivel] : (this.capitulo.Niveles[this.capitulo.Nivel] - this.capitulo.Niveles[this.capitulo.Nivel - 1]);
                    string sValorMaximoPosible = new string('9', cantidadDigitos);
                    // A run of more than 18 nines exceeds Int64, so Convert throws and the
                    // exception dialog is shown instead.
                    decimal valorMaximoPosible = (Decimal) Convert.ToInt64(sValorMaximoPosible);
                    string parteDelCodigoNivelActual = this.capitulo.Nivel == 0 ? sCodigoInicial : sCodigoInicial.Substring(this.capitulo.Niveles[this.capitulo.Nivel - 1], cantidadDigitos);
                    codigo = Convert.ToDecimal(parteDelCodigoNivelActual);
                    this.RepeticionesMax = (valorMaximoPosible - codigo);
                }        
                // Runs even when the code fails to parse, in which case the label shows the
                // previous RepeticionesMax.
                this.objZalvovexLabel_repeticiones.Text = "(Valor máximo permitido = " + this.RepeticionesMax + ")";            
                // Defaults the repetition count to the maximum, and the binding pushes it into the
                // numeric editor.
                this.Repeticiones = this.RepeticionesMax;
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.ShowDialog();
            }
        }
        
        /// <summary>
        /// Compares the bound Repeticiones property with RepeticionesMax; the error icon is
        /// attached to the label rather than to the editor.
        /// </summary>
        private void validaMaximoIteraciones(decimal repeticiones)
        {
            this.errorProvider_cantidadRepeticiones.Clear();
            if (this.Repeticiones > this.RepeticionesMax)
            {
                this.errorProvider_cantidadRepeticiones.SetError(this.objZalvovexLabel_repeticiones, "Las repeticiones superan el máximo permitido");
                this.repeticionesOK = false;
                return;
            }
            else
            {
                this.repeticionesOK = true;
            }
        }
        
        /// <summary>
        /// Empty text fails TryParse and marks the value invalid. This runs only on leaving the
        /// value editor, which is enabled only while its radio button is checked.
        /// </summary>
        private void validarValorInicial(string text)
        {
            this.errorProvider_valorInicial.Clear();
            decimal valorInicial = 0;
            if (!decimal.TryParse(text, out valorInicial))
            {
                this.errorProvider_valorInicial.SetError(this.objZalvovexTextEditor_valorInicial, "El valor inicial debe ser numérico");
                this.valorInicialOK = false;
                return;
            }
            this.valorInicialOK = true;
        }
        
        private bool dataOk()
        {
            // Evaluated both before starting the worker and again to decide whether the dialog
            // closes.
            return this.codigoInicialOK && this.repeticionesOK && this.valorInicialOK;
        }
        #region Botones/Menu
        /// <summary>
        /// Cerrar ventana aceptando los cambios: Tecla F2
        /// </summary>
        protected override bool F2()
        {
            // Does nothing beyond returning true when any flag is false. Otherwise it parses the
            // bases, starts the worker, and marks the dialog OK while the worker may still be
            // running.
            try
            {
                if (this.dataOk())
                {
                    this.formPadre.initPegarNodoCapituloParametrizado();
                    // The base code and an empty start value default to 0, so the variable part
                    // numbers from 0 when no start value was entered.
                    long codigoBase = Convert.ToInt64(this.CodigoInicial);
                    long valorBase = 0;
                    if (!String.IsNullOrEmpty(this.ValorInicial))
                    {
                        valorBase = Convert.ToInt64(this.ValorInicial);
                    }
                    // Captured on the calling UI thread so the worker can later post the end
                    // notice back to it.
                    SynchronizationContext uiContext = SynchronizationContext.Current;
                    this.objThread = new Thread(() =>
                    {
                        try
                        {
                            // Runs Repeticiones times; with zero it pastes nothing but still
                            // restores the description and posts the end notice.
                            for (int i = 0; i < this.Repeticiones; i++)
                            {
                                // The three radio buttons share one group box, so exactly one of
                                // these branches sets the description. With fixed part "Planta",
                                // base 312 and code "0312", the copies are "Planta 0312", "Planta
                                // 0313", and so on.
                                if (this.objRadioButton_tomarValor.Checked)
                                {
                                    this.nodo.Descripcion = this.ParteFija + " " + (codigoBase + i).ToString().PadLeft(this.CodigoInicial.Length, '0');
                                }
                                if (this.objRadioButton_valorInicial.Checked)
                                {
                                    // Padding uses the typed start value's length. "01" gives
                                    // "01", "02"; PadLeft never truncates, so 100 prints as "100".
                                    this.nodo.Descripcion = this.ParteFija + " " + (valorBase + i).ToString().PadLeft(this.ValorInicial.Length, '0');
                                } 
                                if (this.objRadioButton_sinParteVariable.Checked)
                                {
                                    this.nodo.Descripcion = this.ParteFija;
                                }
                                // Each copy's code is the base plus the iteration index, padded to
                                // the start code's width.
                                string codigo = (codigoBase + i).ToString().PadLeft(this.CodigoInicial.Length, '0');
                                this.formPadre.pegarNodoCapituloParametrizado(this.nodo, codigo);
                            }
                            // Restores the node description from the read-only editor that
                            // loadData filled with the original chapter description.
                            this.nodo.Descripcion = this.objZalvovexTextEditor_descripcion.Text;
                            this.nodo.setUnchanged();
                            // Reached only when every paste succeeds; a failure takes the catch
                            // path and the end notice is never posted.
                            uiContext.Post(copyWorkerEnds, null);
                        }
                        catch (Exception ex)
                        {
                            // On failure the parent's error notice runs on the worker thread
                            // instead of the end notice.
                            this.formPadre.errorPegarNodoCapituloParametrizado();
                            FormException formEx = new FormException(ex);
                            formEx.ShowDialog();
                        }
                    });
                    this.objThread.Start();
                }
            }
            catch (Exception ex)
            {
                this.formPadre.errorPegarNodoCapituloParametrizado();
                FormException formEx = new FormException(ex);
                formEx.ShowDialog();
            }
            if (this.dataOk())
            {
                // DialogResult is set right after the worker starts, so the dialog can close
                // before the pasting finishes.
                DialogResult = DialogResult.OK;
            }
            return true;
        }
        
        /// <summary>
        /// Runs on the UI thread through the posted callback; the state argument is ignored.
        /// </summary>
        private void copyWorkerEnds(object state)
        {
            this.formPadre.finPegarNodoCapituloParametrizado();
        }

        #endregion Botones/Menu
        
        private void FormPegarCapituloConParametros_Load(object sender, EventArgs e)
        {
        	// Bindings are created before loadData so the text it writes into the editors reaches
        	// the bound properties.
        	iniciarApariencia();
            loadData();
        }
        #region Eventos Visualización
        void objRadioButton_valorInicial_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the start value editable only while its option is selected.
            this.objZalvovexTextEditor_valorInicial.ReadOnly = !this.objRadioButton_valorInicial.Checked;
            this.objZalvovexTextEditor_valorInicial.Enabled = this.objRadioButton_valorInicial.Checked;
        }
        #endregion Eventos Visualización
        
        #region Eventos Datos
        void objZalvovexTextEditor_codigoInicial_AfterExitEditMode(object sender, EventArgs e)
        {
            // RepeticionesMax is recomputed only for a valid code; otherwise the previous limit
            // stays in place.
            validarCodigoInicial(this.objZalvovexTextEditor_codigoInicial.Text);
            if (this.codigoInicialOK)
            {
                this.calcularMaximoIteraciones(this.objZalvovexTextEditor_codigoInicial.Text);
            }
        }
        void objZalvovexNumericEditor_repeticiones_AfterExitEditMode(object sender, EventArgs e)
        {
            // Validates the bound property, which the OnPropertyChanged binding has already
            // updated from the editor.
            validaMaximoIteraciones(Repeticiones);
        }
        void objZalvovexTextEditor_valorInicial_AfterExitEditMode(object sender, EventArgs e)
        {
            validarValorInicial(this.ValorInicial);
        }
        #endregion Eventos Datos
        void objZalvovexButton_pegar_Click(object sender, EventArgs e)
        {
            // Clicking the paste button follows the same path as pressing F2.
            this.F2();
        }
        void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            // Clicking cancel follows the same path as pressing Escape.
            this.Escape();
        }

        #region Diseñador
        /// <summary>
        /// Owns the three error providers and is disposed with the form.
        /// </summary>
        private IContainer components;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexButton objZalvovexButton_Cancelar;
        private ZalvovexButton objZalvovexButton_pegar;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexTextEditor objZalvovexTextEditor_descripcion;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexTextEditor objZalvovexTextEditor_codigo;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexTextEditor objZalvovexTextEditor_codigoInicial;
        private ZalvovexLabel objZalvovexLabel_repeticiones;
        private ZalvovexNumericEditor objZalvovexNumericEditor_repeticiones;
        private ZalvovexLabel objZalvovexLabel_linea;
        private ZalvovexGroupBox zalvovexGroupBox4;
        private RadioButton objRadioButton_sinParteVariable;
        private RadioButton objRadioButton_valorInicial;
        private RadioButton objRadioButton_tomarValor;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexTextEditor objZalvovexTextEditor_parteFija;
        private ErrorProvider errorProvider_codigoInicial;
        private ErrorProvider errorProvider_cantidadRepeticiones;
        private ErrorProvider errorProvider_valorInicial;
        private ZalvovexTextEditor objZalvovexTextEditor_valorInicial;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires the AfterExitEditMode handlers that drive validation, selects
        /// the option that takes the number from the chapter code by default, and starts the start
        /// value editor disabled and read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPegarCapituloConParametros));
            this.zalvovexGroupBox3 = new ZalvovexGroupBox();
            this.objZalvovexButton_Cancelar = new ZalvovexButton();
            this.objZalvovexButton_pegar = new ZalvovexButton();
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.zalvovexLabel2 = new ZalvovexLabel();
            this.objZalvovexTextEditor_descripcion = new ZalvovexTextEditor();
            this.zalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexTextEditor_codigo = new ZalvovexTextEditor();
            this.zalvovexGroupBox2 = new ZalvovexGroupBox();
            this.zalvovexGroupBox4 = new ZalvovexGroupBox();
            this.objZalvovexTextEditor_valorInicial = new ZalvovexTextEditor();
            this.objRadioButton_sinParteVariable = new RadioButton();
            this.objRadioButton_valorInicial = new RadioButton();
            this.objRadioButton_tomarValor = new RadioButton();
            this.zalvovexLabel6 = new ZalvovexLabel();
            this.zalvovexLabel5 = new ZalvovexLabel();
            this.objZalvovexTextEditor_parteFija = new ZalvovexTextEditor();
            this.objZalvovexLabel_repeticiones = new ZalvovexLabel();
            this.objZalvovexNumericEditor_repeticiones = new ZalvovexNumericEditor();
            this.objZalvovexLabel_linea = new ZalvovexLabel();
            this.zalvovexLabel3 = new ZalvovexLabel();
            this.objZalvovexTextEditor_codigoInicial = new ZalvovexTextEditor();
            this.errorProvider_codigoInicial = new ErrorProvider(this.components);
            this.errorProvider_cantidadRepeticiones = new ErrorProvider(this.components);
            this.errorProvider_valorInicial = new ErrorProvider(this.components);
            this.zalvovexGroupBox3.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.objZalvovexTextEditor_descripcion)).BeginInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_codigo)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox4.SuspendLayout();
            ((ISupportInitialize)(this.objZalvovexTextEditor_valorInicial)).BeginInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_parteFija)).BeginInit();
            ((ISupportInitialize)(this.objZalvovexNumericEditor_repeticiones)).BeginInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_codigoInicial)).BeginInit();
            ((ISupportInitialize)(this.errorProvider_codigoInicial)).BeginInit();
            ((ISupportInitialize)(this.errorProvider_cantidadRepeticiones)).BeginInit();
            ((ISupportInitialize)(this.errorProvider_valorInicial)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_pegar);
            this.zalvovexGroupBox3.Location = new Point(12, 304);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new Size(618, 41);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new Point(477, 12);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new Size(130, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButton_Cancelar.Click += new EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // objZalvovexButton_pegar
            // 
            this.objZalvovexButton_pegar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objZalvovexButton_pegar.Clave = false;
            this.objZalvovexButton_pegar.ColorDeFondo = Color.Empty;
            this.objZalvovexButton_pegar.Location = new Point(296, 12);
            this.objZalvovexButton_pegar.ModificableDiseño = true;
            this.objZalvovexButton_pegar.ModificableHabilitado = true;
            this.objZalvovexButton_pegar.ModificableVisible = true;
            this.objZalvovexButton_pegar.Name = "objZalvovexButton_pegar";
            this.objZalvovexButton_pegar.ZalvovexVisible = true;
            this.objZalvovexButton_pegar.Size = new Size(166, 23);
            this.objZalvovexButton_pegar.SoloLectura = false;
            this.objZalvovexButton_pegar.TabIndex = 0;
            this.objZalvovexButton_pegar.Text = "Ejecutar Pegado [F2]";
            this.objZalvovexButton_pegar.Click += new EventHandler(this.objZalvovexButton_pegar_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditor_descripcion);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditor_codigo);
            this.zalvovexGroupBox1.Location = new Point(12, 12);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new Size(618, 56);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Capítulo Copiado";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = Color.Empty;
            this.zalvovexLabel2.Location = new Point(213, 21);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new Size(77, 19);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Descripción";
            // 
            // objZalvovexTextEditor_descripcion
            // 
            this.objZalvovexTextEditor_descripcion.Clave = false;
            this.objZalvovexTextEditor_descripcion.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditor_descripcion.Enabled = false;
            this.objZalvovexTextEditor_descripcion.Location = new Point(296, 19);
            this.objZalvovexTextEditor_descripcion.ModificableDiseño = true;
            this.objZalvovexTextEditor_descripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descripcion.ModificableVisible = true;
            this.objZalvovexTextEditor_descripcion.Name = "objZalvovexTextEditor_descripcion";
            this.objZalvovexTextEditor_descripcion.ReadOnly = true;
            this.objZalvovexTextEditor_descripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descripcion.Size = new Size(302, 21);
            this.objZalvovexTextEditor_descripcion.SoloLectura = true;
            this.objZalvovexTextEditor_descripcion.TabIndex = 3;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = Color.Empty;
            this.zalvovexLabel1.Location = new Point(15, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new Size(45, 19);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Código";
            // 
            // objZalvovexTextEditor_codigo
            // 
            this.objZalvovexTextEditor_codigo.Clave = false;
            this.objZalvovexTextEditor_codigo.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditor_codigo.Enabled = false;
            this.objZalvovexTextEditor_codigo.Location = new Point(66, 19);
            this.objZalvovexTextEditor_codigo.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigo.ModificableVisible = true;
            this.objZalvovexTextEditor_codigo.Name = "objZalvovexTextEditor_codigo";
            this.objZalvovexTextEditor_codigo.ReadOnly = true;
            this.objZalvovexTextEditor_codigo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigo.Size = new Size(124, 21);
            this.objZalvovexTextEditor_codigo.SoloLectura = true;
            this.objZalvovexTextEditor_codigo.TabIndex = 1;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox4);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabel_repeticiones);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexNumericEditor_repeticiones);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabel_linea);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditor_codigoInicial);
            this.zalvovexGroupBox2.Location = new Point(12, 74);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new Size(618, 224);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Parámetros para el Pegado";
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditor_valorInicial);
            this.zalvovexGroupBox4.Controls.Add(this.objRadioButton_sinParteVariable);
            this.zalvovexGroupBox4.Controls.Add(this.objRadioButton_valorInicial);
            this.zalvovexGroupBox4.Controls.Add(this.objRadioButton_tomarValor);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditor_parteFija);
            this.zalvovexGroupBox4.Location = new Point(6, 75);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new Size(606, 143);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 5;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Descripción";
            // 
            // objZalvovexTextEditor_valorInicial
            // 
            this.objZalvovexTextEditor_valorInicial.Clave = false;
            this.objZalvovexTextEditor_valorInicial.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditor_valorInicial.Enabled = false;
            this.objZalvovexTextEditor_valorInicial.Location = new Point(402, 84);
            this.objZalvovexTextEditor_valorInicial.MaxLength = 10;
            this.objZalvovexTextEditor_valorInicial.ModificableDiseño = true;
            this.objZalvovexTextEditor_valorInicial.ModificableHabilitado = true;
            this.objZalvovexTextEditor_valorInicial.ModificableVisible = true;
            this.objZalvovexTextEditor_valorInicial.Name = "objZalvovexTextEditor_valorInicial";
            this.objZalvovexTextEditor_valorInicial.ReadOnly = true;
            this.objZalvovexTextEditor_valorInicial.RightToLeft = RightToLeft.No;
            this.objZalvovexTextEditor_valorInicial.ZalvovexVisible = true;
            this.objZalvovexTextEditor_valorInicial.Size = new Size(85, 21);
            this.objZalvovexTextEditor_valorInicial.SoloLectura = true;
            this.objZalvovexTextEditor_valorInicial.TabIndex = 6;
            this.objZalvovexTextEditor_valorInicial.AfterExitEditMode += new EventHandler(this.objZalvovexTextEditor_valorInicial_AfterExitEditMode);
            // 
            // objRadioButton_sinParteVariable
            // 
            this.objRadioButton_sinParteVariable.AutoSize = true;
            this.objRadioButton_sinParteVariable.Location = new Point(165, 109);
            this.objRadioButton_sinParteVariable.Name = "objRadioButton_sinParteVariable";
            this.objRadioButton_sinParteVariable.Size = new Size(219, 17);
            this.objRadioButton_sinParteVariable.TabIndex = 6;
            this.objRadioButton_sinParteVariable.Text = "No incluir parte variable en la descripción";
            this.objRadioButton_sinParteVariable.UseVisualStyleBackColor = true;
            // 
            // objRadioButton_valorInicial
            // 
            this.objRadioButton_valorInicial.AutoSize = true;
            this.objRadioButton_valorInicial.Location = new Point(165, 86);
            this.objRadioButton_valorInicial.Name = "objRadioButton_valorInicial";
            this.objRadioButton_valorInicial.Size = new Size(231, 17);
            this.objRadioButton_valorInicial.TabIndex = 4;
            this.objRadioButton_valorInicial.Text = "Calcular de acuerdo al siguiente valor inicial";
            this.objRadioButton_valorInicial.UseVisualStyleBackColor = true;
            this.objRadioButton_valorInicial.CheckedChanged += new EventHandler(this.objRadioButton_valorInicial_CheckedChanged);
            // 
            // objRadioButton_tomarValor
            // 
            this.objRadioButton_tomarValor.AutoSize = true;
            this.objRadioButton_tomarValor.Checked = true;
            this.objRadioButton_tomarValor.Location = new Point(165, 61);
            this.objRadioButton_tomarValor.Name = "objRadioButton_tomarValor";
            this.objRadioButton_tomarValor.Size = new Size(191, 17);
            this.objRadioButton_tomarValor.TabIndex = 3;
            this.objRadioButton_tomarValor.TabStop = true;
            this.objRadioButton_tomarValor.Text = "Tomar valor del código de Capítulo";
            this.objRadioButton_tomarValor.UseVisualStyleBackColor = true;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = Color.Empty;
            this.zalvovexLabel6.Location = new Point(9, 61);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new Size(150, 19);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 2;
            this.zalvovexLabel6.Text = "Parte variable";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = Color.Empty;
            this.zalvovexLabel5.Location = new Point(9, 24);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new Size(150, 19);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 0;
            this.zalvovexLabel5.Text = "Parte fija";
            // 
            // objZalvovexTextEditor_parteFija
            // 
            this.objZalvovexTextEditor_parteFija.Clave = false;
            this.objZalvovexTextEditor_parteFija.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditor_parteFija.Location = new Point(165, 19);
            this.objZalvovexTextEditor_parteFija.ModificableDiseño = true;
            this.objZalvovexTextEditor_parteFija.ModificableHabilitado = true;
            this.objZalvovexTextEditor_parteFija.ModificableVisible = true;
            this.objZalvovexTextEditor_parteFija.Name = "objZalvovexTextEditor_parteFija";
            this.objZalvovexTextEditor_parteFija.ZalvovexVisible = true;
            this.objZalvovexTextEditor_parteFija.Size = new Size(367, 21);
            this.objZalvovexTextEditor_parteFija.SoloLectura = false;
            this.objZalvovexTextEditor_parteFija.TabIndex = 1;
            // 
            // objZalvovexLabel_repeticiones
            // 
            this.objZalvovexLabel_repeticiones.Clave = false;
            this.objZalvovexLabel_repeticiones.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel_repeticiones.Location = new Point(241, 50);
            this.objZalvovexLabel_repeticiones.ModificableDiseño = true;
            this.objZalvovexLabel_repeticiones.ModificableHabilitado = true;
            this.objZalvovexLabel_repeticiones.ModificableVisible = true;
            this.objZalvovexLabel_repeticiones.Name = "objZalvovexLabel_repeticiones";
            this.objZalvovexLabel_repeticiones.ZalvovexVisible = true;
            this.objZalvovexLabel_repeticiones.Size = new Size(185, 19);
            this.objZalvovexLabel_repeticiones.SoloLectura = false;
            this.objZalvovexLabel_repeticiones.TabIndex = 4;
            this.objZalvovexLabel_repeticiones.Text = "(Valor máximo permitido = XX)";
            // 
            // objZalvovexNumericEditor_repeticiones
            // 
            this.objZalvovexNumericEditor_repeticiones.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexNumericEditor_repeticiones.Clave = false;
            this.objZalvovexNumericEditor_repeticiones.ColorDeFondo = Color.Empty;
            this.objZalvovexNumericEditor_repeticiones.Location = new Point(171, 46);
            this.objZalvovexNumericEditor_repeticiones.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditor_repeticiones.MaxValue = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.objZalvovexNumericEditor_repeticiones.MinValue = 0;
            this.objZalvovexNumericEditor_repeticiones.ModificableDiseño = true;
            this.objZalvovexNumericEditor_repeticiones.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_repeticiones.ModificableVisible = true;
            this.objZalvovexNumericEditor_repeticiones.Name = "objZalvovexNumericEditor_repeticiones";
            this.objZalvovexNumericEditor_repeticiones.NumericType = NumericType.Decimal;
            this.objZalvovexNumericEditor_repeticiones.PromptChar = ' ';
            this.objZalvovexNumericEditor_repeticiones.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_repeticiones.Size = new Size(64, 21);
            this.objZalvovexNumericEditor_repeticiones.SoloLectura = false;
            this.objZalvovexNumericEditor_repeticiones.TabIndex = 3;
            this.objZalvovexNumericEditor_repeticiones.AfterExitEditMode += new EventHandler(this.objZalvovexNumericEditor_repeticiones_AfterExitEditMode);
            // 
            // objZalvovexLabel_linea
            // 
            this.objZalvovexLabel_linea.Clave = false;
            this.objZalvovexLabel_linea.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel_linea.Location = new Point(15, 50);
            this.objZalvovexLabel_linea.ModificableDiseño = true;
            this.objZalvovexLabel_linea.ModificableHabilitado = true;
            this.objZalvovexLabel_linea.ModificableVisible = true;
            this.objZalvovexLabel_linea.Name = "objZalvovexLabel_linea";
            this.objZalvovexLabel_linea.ZalvovexVisible = true;
            this.objZalvovexLabel_linea.Size = new Size(150, 19);
            this.objZalvovexLabel_linea.SoloLectura = false;
            this.objZalvovexLabel_linea.TabIndex = 2;
            this.objZalvovexLabel_linea.Text = "Cantidad de Repeticiones";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = Color.Empty;
            this.zalvovexLabel3.Location = new Point(15, 24);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new Size(150, 19);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 0;
            this.zalvovexLabel3.Text = "Código de Capítulo Inicial";
            // 
            // objZalvovexTextEditor_codigoInicial
            // 
            this.objZalvovexTextEditor_codigoInicial.Clave = false;
            this.objZalvovexTextEditor_codigoInicial.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditor_codigoInicial.Location = new Point(171, 19);
            this.objZalvovexTextEditor_codigoInicial.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoInicial.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoInicial.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoInicial.Name = "objZalvovexTextEditor_codigoInicial";
            this.objZalvovexTextEditor_codigoInicial.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoInicial.Size = new Size(216, 21);
            this.objZalvovexTextEditor_codigoInicial.SoloLectura = false;
            this.objZalvovexTextEditor_codigoInicial.TabIndex = 1;
            this.objZalvovexTextEditor_codigoInicial.AfterExitEditMode += new EventHandler(this.objZalvovexTextEditor_codigoInicial_AfterExitEditMode);
            // 
            // errorProviders
            // 
            this.errorProvider_codigoInicial.ContainerControl = this;
            this.errorProvider_cantidadRepeticiones.ContainerControl = this;
            this.errorProvider_valorInicial.ContainerControl = this;
            // 
            // FormPegarCapituloConParametros
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(642, 357);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPegarCapituloConParametros";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pegar Capítulo con parámetros";
            this.Load += new EventHandler(this.FormPegarCapituloConParametros_Load);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.objZalvovexTextEditor_descripcion)).EndInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_codigo)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox4.PerformLayout();
            ((ISupportInitialize)(this.objZalvovexTextEditor_valorInicial)).EndInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_parteFija)).EndInit();
            ((ISupportInitialize)(this.objZalvovexNumericEditor_repeticiones)).EndInit();
            ((ISupportInitialize)(this.objZalvovexTextEditor_codigoInicial)).EndInit();
            ((ISupportInitialize)(this.errorProvider_codigoInicial)).EndInit();
            ((ISupportInitialize)(this.errorProvider_cantidadRepeticiones)).EndInit();
            ((ISupportInitialize)(this.errorProvider_valorInicial)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Diseñador
    }
}

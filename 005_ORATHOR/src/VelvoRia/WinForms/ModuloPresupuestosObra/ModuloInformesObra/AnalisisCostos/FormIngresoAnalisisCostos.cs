/*
 * Collects the filters for a cost analysis report in a fixed-size modal dialog: company, business
 * centre, work state, a list of selected works, a date period and a two-character fiscal year. The
 * Accept button runs dataOK, which flags each invalid control through the ErrorProvider. The form
 * closes with DialogResult.OK only when every check passes, and Cancel closes it with
 * DialogResult.Cancel. The core service is created lazily the first time a fiscal year must be
 * checked against the database, and it is disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;


namespace VelvoRia.WinForms.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    public class FormIngresoAnalisisCostos : Form 
    {
        /// <summary>
        /// Stays null until getCore runs, which happens only when the fiscal year check reaches the
        /// database.
        /// </summary>
        private VelvoRia.Core.ICore core;

        /// <summary>
        /// Holds the result of the latest dataOK run; each failing check sets it false on its own.
        /// </summary>
        private bool bObraOK;

        #region "Componentes búsqueda general"

        private IContainer components;
        private ZalvovexGroupBox zalvovexGroupBox1;  
        private ZalvovexButton objZalvovexButton_Aceptar;            
        private ZalvovexButton objZalvovexButton_Cancelar;        
        private ZalvovexGroupBox zalvovexGroupBox2;
     
        #endregion
   
        private ErrorProvider objErrorProvider;

        private ZalvovexDateTimeEditor objZalvovexFechaHasta;
        private ZalvovexDateTimeEditor objZalvovexFechaDesde;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexComboEditor objZalvovexComboEmpresa;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexComboEditor objZalvovexComboEstado;
        private ZalvovexListBox objZalvovexListOrigen;
        private ZalvovexListBox objZalvovexListDestino;
        private ZalvovexButton objZalvovexButtonAñadirTodas;
        private ZalvovexButton objZalvovexButtonQuitarTodas;
        private ZalvovexButton objZalvovexButtonAñadir;
        private ZalvovexButton objZalvovexButtonQuitar;
        private ZalvovexCheckEditor objZalvovexCheckEjercicio;
        private ZalvovexCheckEditor objZalvovexCheckPeriodo;
        private ZalvovexTextEditor objZalvovexTextEditorEjercicio;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexComboEditor zalvovexComboEditor1;
                  

        public FormIngresoAnalisisCostos()
        {
            InitializeComponent();
            // Must follow InitializeComponent so the controls it walks through already exist.
            Regionalizar.recorrerControles(this);
        }
               

        private VelvoRia.Core.ICore getCore()
        {
            // Creates the core once and reuses it for every later call during the form's life.
            if (core ==  null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        private void iniciarApariencia()
        {
            this.objZalvovexButton_Aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Cancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

        }

        private string traducir(string text)
        {
            return Regionalizar.traducirTexto(text);
        }


        /// <summary>
        /// Every check runs even after an earlier one fails, so the user sees all errors at once.
        /// </summary>
        private bool dataOK()
        {
            bObraOK = true;
            // Clearing first removes markers left by a previous Accept attempt, so only current
            // errors stay visible.
            objErrorProvider.Clear();

            if (this.objZalvovexCheckEjercicio.Checked)
            {
                // MaxLength is 2, so the trimmed length reaches 2 only with two non-blank edge
                // characters; for example, " 7" trims to "7", length 1, and fails. The database
                // lookup in the else branch runs only for well-formed input, using the selected
                // company's DataValue.
                if (this.objZalvovexTextEditorEjercicio.Text.Trim().Length < 2)
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorEjercicio, "La longitud del campo debe ser de 2 caracteres");
                    bObraOK = false;
                }
                else if (!getCore().existsEjercicio(this.objZalvovexComboEmpresa.SelectedItem.DataValue.ToString(), this.objZalvovexTextEditorEjercicio.Text))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorEjercicio, "No existe el ejercicio seleccionado en la Base de Datos");
                    bObraOK = false;
                }               
            }

            // A state combo whose text is a single space counts as no state chosen.
            if (this.objZalvovexComboEstado.Text.Equals(" "))
            {
                objErrorProvider.SetError(this.objZalvovexComboEstado, "Debe seleccionar el estado de las obras");
                bObraOK = false;
            }

            // At least one work must be in the destination list.
            if (this.objZalvovexListDestino.Items.Count == 0)
            {
                objErrorProvider.SetError(this.objZalvovexListDestino, "Debe seleccionar una o varias obras");
                bObraOK = false;
            }            
                
            return this.bObraOK;
        }       

 
        private void objZalvovexButton_Aceptar_Click(object sender, EventArgs e)
        {
            // On failure the form stays open with the error icons shown next to the offending
            // controls.
            if (dataOK())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormIngresoDatosAnalisisCostos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The core is non-null only if getCore ran while this dialog was open.
            if (core != null)
            {
                ((IDisposable)core).Dispose();
            }
        }

        private void FormIngresoDatosAnalisisCostos_Load(object sender, EventArgs e)
        {
            // The button images are assigned at Load, after the designer has built the buttons.
            iniciarApariencia();
        }   

        #region "Codigo generado por el Diseñador de Componentes"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorEjercicio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexCheckEjercicio = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckPeriodo = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
            this.objZalvovexListDestino = new WelriTor.ZalvovexListBox();
            this.objZalvovexListOrigen = new WelriTor.ZalvovexListBox();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEmpresa = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_Aceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexComboEditor1 = new WelriTor.ZalvovexComboEditor();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaDesde)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexComboEditor1);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorEjercicio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCheckEjercicio);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCheckPeriodo);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonQuitar);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonAñadirTodas);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonQuitarTodas);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonAñadir);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexListDestino);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexListOrigen);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEstado);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEmpresa);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexFechaHasta);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexFechaDesde);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(4, 4);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(587, 366);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 8;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Filtros";
            // 
            // objZalvovexTextEditorEjercicio
            // 
            this.objZalvovexTextEditorEjercicio.Clave = false;
            this.objZalvovexTextEditorEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEjercicio.Enabled = false;
            this.objZalvovexTextEditorEjercicio.Location = new System.Drawing.Point(138, 327);
            this.objZalvovexTextEditorEjercicio.MaxLength = 2;
            this.objZalvovexTextEditorEjercicio.ModificableDiseño = true;
            this.objZalvovexTextEditorEjercicio.ModificableHabilitado = true;
            this.objZalvovexTextEditorEjercicio.ModificableVisible = true;
            this.objZalvovexTextEditorEjercicio.Name = "objZalvovexTextEditorEjercicio";
            this.objZalvovexTextEditorEjercicio.ZalvovexVisible = true;
            this.objZalvovexTextEditorEjercicio.Size = new System.Drawing.Size(38, 21);
            this.objZalvovexTextEditorEjercicio.SoloLectura = false;
            this.objZalvovexTextEditorEjercicio.TabIndex = 31;
            // 
            // objZalvovexCheckEjercicio
            // 
            this.objZalvovexCheckEjercicio.Clave = false;
            this.objZalvovexCheckEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEjercicio.Location = new System.Drawing.Point(41, 327);
            this.objZalvovexCheckEjercicio.ModificableDiseño = true;
            this.objZalvovexCheckEjercicio.ModificableHabilitado = true;
            this.objZalvovexCheckEjercicio.ModificableVisible = true;
            this.objZalvovexCheckEjercicio.Name = "objZalvovexCheckEjercicio";
            this.objZalvovexCheckEjercicio.ZalvovexVisible = true;
            this.objZalvovexCheckEjercicio.Size = new System.Drawing.Size(91, 20);
            this.objZalvovexCheckEjercicio.SoloLectura = false;
            this.objZalvovexCheckEjercicio.TabIndex = 30;
            this.objZalvovexCheckEjercicio.Text = "Ejercicio";
            // 
            // objZalvovexCheckPeriodo
            // 
            this.objZalvovexCheckPeriodo.Checked = true;
            this.objZalvovexCheckPeriodo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objZalvovexCheckPeriodo.Clave = false;
            this.objZalvovexCheckPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckPeriodo.Location = new System.Drawing.Point(41, 294);
            this.objZalvovexCheckPeriodo.ModificableDiseño = true;
            this.objZalvovexCheckPeriodo.ModificableHabilitado = true;
            this.objZalvovexCheckPeriodo.ModificableVisible = true;
            this.objZalvovexCheckPeriodo.Name = "objZalvovexCheckPeriodo";
            this.objZalvovexCheckPeriodo.ZalvovexVisible = true;
            this.objZalvovexCheckPeriodo.Size = new System.Drawing.Size(91, 24);
            this.objZalvovexCheckPeriodo.SoloLectura = false;
            this.objZalvovexCheckPeriodo.TabIndex = 29;
            this.objZalvovexCheckPeriodo.Text = "Período";
            // 
            // objZalvovexButtonQuitar
            // 
            this.objZalvovexButtonQuitar.Clave = false;
            this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(274, 166);
            this.objZalvovexButtonQuitar.ModificableDiseño = true;
            this.objZalvovexButtonQuitar.ModificableHabilitado = true;
            this.objZalvovexButtonQuitar.ModificableVisible = true;
            this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
            this.objZalvovexButtonQuitar.ZalvovexVisible = true;
            this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitar.SoloLectura = false;
            this.objZalvovexButtonQuitar.TabIndex = 28;
            this.objZalvovexButtonQuitar.Text = "<";
            // 
            // objZalvovexButtonAñadirTodas
            // 
            this.objZalvovexButtonAñadirTodas.Clave = false;
            this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(274, 112);
            this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
            this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
            this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
            this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
            this.objZalvovexButtonAñadirTodas.ZalvovexVisible = true;
            this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadirTodas.SoloLectura = false;
            this.objZalvovexButtonAñadirTodas.TabIndex = 26;
            this.objZalvovexButtonAñadirTodas.Text = ">>";
            // 
            // objZalvovexButtonQuitarTodas
            // 
            this.objZalvovexButtonQuitarTodas.Clave = false;
            this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(274, 192);
            this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
            this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
            this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
            this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
            this.objZalvovexButtonQuitarTodas.ZalvovexVisible = true;
            this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitarTodas.SoloLectura = false;
            this.objZalvovexButtonQuitarTodas.TabIndex = 27;
            this.objZalvovexButtonQuitarTodas.Text = "<<";
            // 
            // objZalvovexButtonAñadir
            // 
            this.objZalvovexButtonAñadir.Clave = false;
            this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(274, 138);
            this.objZalvovexButtonAñadir.ModificableDiseño = true;
            this.objZalvovexButtonAñadir.ModificableHabilitado = true;
            this.objZalvovexButtonAñadir.ModificableVisible = true;
            this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
            this.objZalvovexButtonAñadir.ZalvovexVisible = true;
            this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadir.SoloLectura = false;
            this.objZalvovexButtonAñadir.TabIndex = 25;
            this.objZalvovexButtonAñadir.Text = ">";
            // 
            // objZalvovexListDestino
            // 
            this.objZalvovexListDestino.Clave = false;
            this.objZalvovexListDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexListDestino.FormattingEnabled = true;
            this.objZalvovexListDestino.Location = new System.Drawing.Point(328, 101);
            this.objZalvovexListDestino.ModificableDiseño = true;
            this.objZalvovexListDestino.ModificableHabilitado = true;
            this.objZalvovexListDestino.ModificableVisible = true;
            this.objZalvovexListDestino.Name = "objZalvovexListDestino";
            this.objZalvovexListDestino.ZalvovexVisible = true;
            this.objZalvovexListDestino.Size = new System.Drawing.Size(218, 160);
            this.objZalvovexListDestino.SoloLectura = false;
            this.objZalvovexListDestino.TabIndex = 24;
            // 
            // objZalvovexListOrigen
            // 
            this.objZalvovexListOrigen.Clave = false;
            this.objZalvovexListOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexListOrigen.FormattingEnabled = true;
            this.objZalvovexListOrigen.Location = new System.Drawing.Point(22, 99);
            this.objZalvovexListOrigen.ModificableDiseño = true;
            this.objZalvovexListOrigen.ModificableHabilitado = true;
            this.objZalvovexListOrigen.ModificableVisible = true;
            this.objZalvovexListOrigen.Name = "objZalvovexListOrigen";
            this.objZalvovexListOrigen.ZalvovexVisible = true;
            this.objZalvovexListOrigen.Size = new System.Drawing.Size(232, 160);
            this.objZalvovexListOrigen.SoloLectura = false;
            this.objZalvovexListOrigen.TabIndex = 23;
            // 
            // zalvovexLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.zalvovexLabel1.Appearance = appearance1;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(328, 61);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(46, 21);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Estado";
            // 
            // objZalvovexComboEstado
            // 
            this.objZalvovexComboEstado.Clave = false;
            this.objZalvovexComboEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEstado.Location = new System.Drawing.Point(380, 61);
            this.objZalvovexComboEstado.ModificableDiseño = true;
            this.objZalvovexComboEstado.ModificableHabilitado = true;
            this.objZalvovexComboEstado.ModificableVisible = true;
            this.objZalvovexComboEstado.Name = "objZalvovexComboEstado";
            this.objZalvovexComboEstado.ZalvovexVisible = true;
            this.objZalvovexComboEstado.Size = new System.Drawing.Size(166, 21);
            this.objZalvovexComboEstado.SoloLectura = false;
            this.objZalvovexComboEstado.TabIndex = 21;
            // 
            // objZalvovexComboEmpresa
            // 
            this.objZalvovexComboEmpresa.Clave = false;
            this.objZalvovexComboEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEmpresa.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEmpresa.Location = new System.Drawing.Point(122, 24);
            this.objZalvovexComboEmpresa.ModificableDiseño = true;
            this.objZalvovexComboEmpresa.ModificableHabilitado = true;
            this.objZalvovexComboEmpresa.ModificableVisible = true;
            this.objZalvovexComboEmpresa.Name = "objZalvovexComboEmpresa";
            this.objZalvovexComboEmpresa.ZalvovexVisible = true;
            this.objZalvovexComboEmpresa.Size = new System.Drawing.Size(334, 21);
            this.objZalvovexComboEmpresa.SoloLectura = false;
            this.objZalvovexComboEmpresa.TabIndex = 20;
            // 
            // objZalvovexFechaHasta
            // 
            this.objZalvovexFechaHasta.Clave = false;
            this.objZalvovexFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexFechaHasta.Location = new System.Drawing.Point(425, 294);
            this.objZalvovexFechaHasta.ModificableDiseño = true;
            this.objZalvovexFechaHasta.ModificableHabilitado = true;
            this.objZalvovexFechaHasta.ModificableVisible = true;
            this.objZalvovexFechaHasta.Name = "objZalvovexFechaHasta";
            this.objZalvovexFechaHasta.ZalvovexVisible = true;
            this.objZalvovexFechaHasta.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexFechaHasta.SoloLectura = false;
            this.objZalvovexFechaHasta.TabIndex = 17;
            // 
            // objZalvovexFechaDesde
            // 
            this.objZalvovexFechaDesde.Clave = false;
            this.objZalvovexFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexFechaDesde.Location = new System.Drawing.Point(221, 294);
            this.objZalvovexFechaDesde.ModificableDiseño = true;
            this.objZalvovexFechaDesde.ModificableHabilitado = true;
            this.objZalvovexFechaDesde.ModificableVisible = true;
            this.objZalvovexFechaDesde.Name = "objZalvovexFechaDesde";
            this.objZalvovexFechaDesde.ZalvovexVisible = true;
            this.objZalvovexFechaDesde.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexFechaDesde.SoloLectura = false;
            this.objZalvovexFechaDesde.TabIndex = 16;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(347, 298);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(86, 13);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 14;
            this.zalvovexLabel3.Text = "Fecha Hasta";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(138, 298);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(77, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 13;
            this.zalvovexLabel2.Text = "Fecha Desde";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(16, 29);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(62, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 4;
            this.zalvovexLabel5.Text = "Empresa";
            // 
            // objZalvovexButton_Aceptar
            // 
            this.objZalvovexButton_Aceptar.Clave = false;
            this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(374, 13);
            this.objZalvovexButton_Aceptar.ModificableDiseño = true;
            this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_Aceptar.ModificableVisible = true;
            this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
            this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(82, 23);
            this.objZalvovexButton_Aceptar.SoloLectura = false;
            this.objZalvovexButton_Aceptar.TabIndex = 9;
            this.objZalvovexButton_Aceptar.Text = "Aceptar";
            this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(483, 13);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(82, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 10;
            this.objZalvovexButton_Cancelar.Text = "Cancelar";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Aceptar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(4, 376);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(587, 44);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 9;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // zalvovexLabel4
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.zalvovexLabel4.Appearance = appearance2;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(16, 61);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 32;
            this.zalvovexLabel4.Text = "Centro de Negocio";
            // 
            // zalvovexComboEditor1
            // 
            this.zalvovexComboEditor1.Clave = false;
            this.zalvovexComboEditor1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.zalvovexComboEditor1.Location = new System.Drawing.Point(122, 61);
            this.zalvovexComboEditor1.ModificableDiseño = true;
            this.zalvovexComboEditor1.ModificableHabilitado = true;
            this.zalvovexComboEditor1.ModificableVisible = true;
            this.zalvovexComboEditor1.Name = "zalvovexComboEditor1";
            this.zalvovexComboEditor1.ZalvovexVisible = true;
            this.zalvovexComboEditor1.Size = new System.Drawing.Size(151, 21);
            this.zalvovexComboEditor1.SoloLectura = false;
            this.zalvovexComboEditor1.TabIndex = 33;
            // 
            // FormIngresoAnalisisCostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 424);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIngresoAnalisisCostos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Análisis de Costos";
            this.Load += new System.EventHandler(this.FormIngresoDatosAnalisisCostos_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIngresoDatosAnalisisCostos_FormClosing);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaDesde)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditor1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}

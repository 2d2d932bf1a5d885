using System;
using VelvoRia.SQLOrathor.Listados.PresupuestosObra.InformesObra;
using GeneradorInformes.AccesoDatos;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using WelriTor;
using BrariTor;

namespace Orathor.Reports.Interfaz.Obras
{
    /// <summary>
    /// Totales de presupuestos de obra filtrados por obra, presupuesto, cliente y estado
    /// </summary>
    public class TotalesPresupuestos : GenericReport, IScreenId
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run before anything reaches recuperarDatos, because that method
        /// reads the filter controls it creates. Until Load fires, the state combo has no items.
        /// </summary>
        public TotalesPresupuestos(int codigo,
                                                DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            desactivarBotones();
            InitializeComponent();
            setScreenId();
            this.IdScreen = "130082";
            activarBotones();
            this.F5();
        }

        #endregion

        #region Methods

        #region Overridden

        /// <summary>
        /// Always true, so no filter combination blocks the report. Blank work or budget codes are
        /// sent as empty strings.
        /// </summary>
        protected override bool dataOk()
        {
            return true;
        }

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        #endregion

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130082");
            this.Text = this.Text + screenId;
        }
        #endregion
        #region Attributes

        /// <summary>
        /// These start empty and are overwritten on every recuperarDatos call, so they hold the
        /// filters of the last query.
        /// </summary>
        private string obra = string.Empty;
        private string presupuesto = string.Empty;
        private string estado = string.Empty;
        private string cliente = string.Empty;
        #endregion

        #region Properties

        public string Obra
        {
            get { return this.obra; }
            set { this.obra = value; }
        }
        public string Presupuesto
        {
            get { return this.presupuesto; }
            set { this.presupuesto = value; }
        }
        public string Estado
        {
            get { return this.estado; }
            set { this.estado = value; }
        }
        public string Cliente
        {
            get { return this.cliente; }
            set { this.cliente = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// If any step throws, it logs only the exception message and returns null instead of a
        /// data set.
        /// </summary>
        private DataSet recuperarDatos(BDExterna connection)
        {
            DataSet dataSetPresupuesto = null;

            try
            {
                
                // If the customer box holds no value, an empty customer filter is sent.
                Cliente = objZalvovexNumericCliente.Value == null ? string.Empty : objZalvovexNumericCliente.Value.ToString().Trim();
                Estado = objZalvovexComboEditorEstado.Value == null ? "Todos" : objZalvovexComboEditorEstado.Value.ToString();
                // Codes are trimmed, so " 00123 " is sent as "00123". The editors cap the work
                // code at 5 characters and the budget code at 10.
                Obra = objZalvovexTextEditorCodObra.Text.Trim();
                Presupuesto = objZalvovexTextEditorCodPres.Text.Trim();

                dataSetPresupuesto = InformesObra.Presupuesto(Cliente, Estado, Obra, Presupuesto, connection.GetConexion());
            }
            catch (Exception ex)
            {
                Log.LogFormateado("ERROR: " + ex.Message);
            }

            return dataSetPresupuesto;
        }
        #endregion

        /// <summary>
        /// Clearing first stops a repeated load from duplicating entries. Each item uses one string
        /// as both value and display text, so Estado receives exactly the visible wording.
        /// </summary>
        private void TotalesPresupuestosReport_Load(object sender, EventArgs e)
        {
            objZalvovexComboEditorEstado.Items.Clear();
            objZalvovexComboEditorEstado.Items.Add("Todos", "Todos");
            objZalvovexComboEditorEstado.Items.Add("Adjudicados Pendientes de Inicio", "Adjudicados Pendientes de Inicio");
            objZalvovexComboEditorEstado.Items.Add("En Ejecución", "En Ejecución");
            objZalvovexComboEditorEstado.Items.Add("Finalizados", "Finalizados");
            objZalvovexComboEditorEstado.Items.Add("No Adjudicados", "No Adjudicados");
            objZalvovexComboEditorEstado.Items.Add("Pendientes de Adjudicación", "Pendientes de Adjudicación");
            objZalvovexComboEditorEstado.SelectedIndex = 0;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox filtroGroupBox;
        /// <summary>
        /// Accepts 0 to 99999, so the customer filter holds at most five digits.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericCliente;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodPres;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelEstado;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;

        /// <summary>
        /// Nests filtroGroupBox inside the inherited filtersGroupBox at child index 0 and wires the
        /// Load handler. The label named Cliente sits beside the state combo and reads "Estado :".
        /// The label named Estado sits beside the customer box and reads "Cliente".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.objZalvovexNumericCliente = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodPres = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEstado = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPres)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtersGroupBox.Controls.SetChildIndex(this.filtroGroupBox, 0);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 558);
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.objZalvovexNumericCliente);
            this.filtroGroupBox.Controls.Add(this.objZalvovexComboEditorEstado);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodObra);
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodPres);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoObra);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCliente);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelEstado);
            this.filtroGroupBox.Location = new System.Drawing.Point(6, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(471, 84);
            this.filtroGroupBox.TabIndex = 5;
            this.filtroGroupBox.TabStop = false;
            // 
            // objZalvovexNumericCliente
            // 
            this.objZalvovexNumericCliente.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexNumericCliente.Clave = false;
            this.objZalvovexNumericCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericCliente.Location = new System.Drawing.Point(70, 43);
            this.objZalvovexNumericCliente.MaxValue = 99999;
            this.objZalvovexNumericCliente.MinValue = 0;
            this.objZalvovexNumericCliente.ModificableDiseño = true;
            this.objZalvovexNumericCliente.ModificableHabilitado = true;
            this.objZalvovexNumericCliente.ModificableVisible = false;
            this.objZalvovexNumericCliente.Name = "objZalvovexNumericCliente";
            this.objZalvovexNumericCliente.PromptChar = ' ';
            this.objZalvovexNumericCliente.ZalvovexVisible = true;
            this.objZalvovexNumericCliente.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexNumericCliente.SoloLectura = false;
            this.objZalvovexNumericCliente.TabIndex = 2;
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(211, 43);
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = true;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(209, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 3;
            // 
            // objZalvovexTextEditorCodObra
            // 
            this.objZalvovexTextEditorCodObra.Clave = false;
            this.objZalvovexTextEditorCodObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodObra.Location = new System.Drawing.Point(70, 16);
            this.objZalvovexTextEditorCodObra.MaxLength = 5;
            this.objZalvovexTextEditorCodObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodObra.ModificableVisible = true;
            this.objZalvovexTextEditorCodObra.Name = "objZalvovexTextEditorCodObra";
            this.objZalvovexTextEditorCodObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodObra.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodObra.SoloLectura = false;
            this.objZalvovexTextEditorCodObra.TabIndex = 0;
            // 
            // objZalvovexTextEditorCodPres
            // 
            this.objZalvovexTextEditorCodPres.Clave = false;
            this.objZalvovexTextEditorCodPres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPres.Location = new System.Drawing.Point(211, 16);
            this.objZalvovexTextEditorCodPres.MaxLength = 10;
            this.objZalvovexTextEditorCodPres.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPres.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPres.ModificableVisible = true;
            this.objZalvovexTextEditorCodPres.Name = "objZalvovexTextEditorCodPres";
            this.objZalvovexTextEditorCodPres.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPres.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexTextEditorCodPres.SoloLectura = false;
            this.objZalvovexTextEditorCodPres.TabIndex = 1;
            // 
            // objZalvovexLabelCodigoObra
            // 
            this.objZalvovexLabelCodigoObra.Clave = false;
            this.objZalvovexLabelCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoObra.Location = new System.Drawing.Point(6, 21);
            this.objZalvovexLabelCodigoObra.ModificableDiseño = true;
            this.objZalvovexLabelCodigoObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoObra.ModificableVisible = true;
            this.objZalvovexLabelCodigoObra.Name = "objZalvovexLabelCodigoObra";
            this.objZalvovexLabelCodigoObra.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoObra.Size = new System.Drawing.Size(52, 16);
            this.objZalvovexLabelCodigoObra.SoloLectura = false;
            this.objZalvovexLabelCodigoObra.TabIndex = 22;
            this.objZalvovexLabelCodigoObra.Text = "Obra";
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(138, 21);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 22;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto :";
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(138, 49);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(80, 15);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 8;
            this.objZalvovexLabelCliente.Text = "Estado :";
            // 
            // objZalvovexLabelEstado
            // 
            this.objZalvovexLabelEstado.Clave = false;
            this.objZalvovexLabelEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstado.Location = new System.Drawing.Point(6, 49);
            this.objZalvovexLabelEstado.ModificableDiseño = true;
            this.objZalvovexLabelEstado.ModificableHabilitado = true;
            this.objZalvovexLabelEstado.ModificableVisible = true;
            this.objZalvovexLabelEstado.Name = "objZalvovexLabelEstado";
            this.objZalvovexLabelEstado.ZalvovexVisible = true;
            this.objZalvovexLabelEstado.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelEstado.SoloLectura = false;
            this.objZalvovexLabelEstado.TabIndex = 6;
            this.objZalvovexLabelEstado.Text = "Cliente";
            // 
            // TotalesPresupuestos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "TotalesPresupuestos";
            this.filtersGroupBox.ResumeLayout(false);
            this.Load += new System.EventHandler(this.TotalesPresupuestosReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPres)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

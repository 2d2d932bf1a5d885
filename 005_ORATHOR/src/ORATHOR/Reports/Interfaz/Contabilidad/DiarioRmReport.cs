/*
 * Loads the accounting diary listing in one of two modes chosen by an option set with the values
 * "T" and "R". The option handler turns the level combo and the date editors on or off. getDataSet
 * reads the filter controls and picks its query from the combo's Enabled flag, so that flag is the
 * state shared between the handlers and the data load. Load fills the combo and leaves it
 * disabled, which makes the plain listing the default until "R" is picked.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Contabilidad;
using WelriTor;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using GeneradorInformes.AccesoDatos;
using Orathor.Reports.Interfaz.Comunes;

namespace Orathor.Reports.Interfaz.Contabilidad
{
    public class DiarioRmReport : GenericReport, IScreenId
    {

        private GroupBox filtroGroupBox;
        /// <summary>
        /// Despite its name, this is the editor labelled "Ejercicio", and its text becomes the
        /// ejercicio argument.
        /// </summary>
        private ZalvovexTextEditor zalvovexTextEditorCuentaDesde;
        private ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private ZalvovexLabel objZalvovexLabelCodigoEmp;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private ZalvovexLabel objZalvovexLabelFechaHasta;
        private ZalvovexLabel objZalvovexLabelFechaDesde;
        private ErrorProvider errorProviderFiltros;
        private ZalvovexLabel objZalvovexLabelCuentaDesde;
        private ZalvovexGroupBox objZalvovexGroupBox_generalLetra;
        private ZalvovexOptionSet objZalvovexOptionSet_nodoTipo;
        /// <summary>
        /// Its Enabled flag, not its value, decides which listing getDataSet runs.
        /// </summary>
        private ZalvovexComboEditor objZalvovexComboEditor_Nivel;
        /// <summary>
        /// Container that owns errorProviderFiltros.
        /// </summary>
        private IContainer components;

        public DiarioRmReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {

            // The buttons are disabled while controls are built and wired, and activarBotones is
            // called once setup is done.
            desactivarBotones();
            InitializeComponent();
            setScreenId();
            IdScreen = "130040";
            activarBotones();
        }

        protected override DataSet getDataSet(string query, ArrayList parameters,BDExterna connection)
        {
            // Defaults for blank filters: an empty string for text and DateTime.MinValue for
            // dates.
            string codEmpresa = string.Empty;
            string ejercicio = string.Empty;
            string nivel = string.Empty;
            DateTime fechaDesde = DateTime.MinValue;
            DateTime fechaHasta = DateTime.MinValue;


            //recojo en variables los datos necesarios para pasar a los metodos que crea el dataset
            if (objZalvovexTextEditorCodEmp.Text != string.Empty)
            {
                // Whitespace passes the emptiness check and trims down to an empty string; "01 "
                // becomes "01".
                codEmpresa = objZalvovexTextEditorCodEmp.Text.Trim();
            }
            if (zalvovexTextEditorCuentaDesde.Text != string.Empty)
            {
                ejercicio = zalvovexTextEditorCuentaDesde.Text.Trim();
            }
            if (objZalvovexComboEditor_Nivel.Value != null)
            {
                // Load selects index 3, so a value is normally present here.
                nivel = (string)objZalvovexComboEditor_Nivel.Value.ToString().Trim();
            }
            if (objZalvovexDateTimeEditorFechaDesde.Value != null)
            {
                // Value is null after Load or the option handler clears the editor; in that case
                // fechaDesde stays MinValue.
                fechaDesde = objZalvovexDateTimeEditorFechaDesde.DateTime;
            }
            if (objZalvovexDateTimeEditorFechaHasta.Value != null)
            {
                fechaHasta = objZalvovexDateTimeEditorFechaHasta.DateTime;
            }

           

            // Enabled is false after Load and after "T" is picked, and true only after "R". With
            // "R", dsListadoDiarioRM runs with the level and no dates. Otherwise dsListadoDiario
            // runs with the date range.
            if (objZalvovexComboEditor_Nivel.Enabled == false)
            {
                //esta pagina creara los parametros para el listado normal
                return global::VelvoRia.SQLOrathor.Listados.Contabilidad.Contabilidad.dsListadoDiario(codEmpresa, ejercicio, fechaDesde, fechaHasta, connection.GetConexion());
            }
            else
            {
                //esta pagina creara los parametros para el listado de relacion mensual
                return global::VelvoRia.SQLOrathor.Listados.Contabilidad.Contabilidad.dsListadoDiarioRM(codEmpresa, ejercicio, nivel,connection.GetConexion());
            }

        }

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130040");
            Text = Text + screenId;
        }

        #endregion



        #region componentes y codigo que ponia el diseñador

        /// <summary>
        /// Builds the filter panel inside the base filtersGroupBox: company, exercise and date
        /// editors, plus a "Tipo" group holding the T/R option set and the level combo. The
        /// BeginInit/EndInit and Suspend/ResumeLayout pairs bracket the setup. The Load and
        /// ValueChanged handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.ValueListItem valueListItemResu1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItemTipo = new Infragistics.Win.ValueListItem();
            filtroGroupBox = new GroupBox();
            objZalvovexGroupBox_generalLetra = new ZalvovexGroupBox();
            objZalvovexOptionSet_nodoTipo = new ZalvovexOptionSet();
            objZalvovexComboEditor_Nivel = new ZalvovexComboEditor();
            zalvovexTextEditorCuentaDesde = new ZalvovexTextEditor();
            objZalvovexTextEditorCodEmp = new ZalvovexTextEditor();
            objZalvovexLabelCodigoEmp = new ZalvovexLabel();
            objZalvovexLabelCuentaDesde = new ZalvovexLabel();
            objZalvovexDateTimeEditorFechaHasta = new ZalvovexDateTimeEditor();
            objZalvovexDateTimeEditorFechaDesde = new ZalvovexDateTimeEditor();
            objZalvovexLabelFechaHasta = new ZalvovexLabel();
            objZalvovexLabelFechaDesde = new ZalvovexLabel();

            //
            // errorProviderFiltros
            //
            errorProviderFiltros = new ErrorProvider(components);
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            this.objZalvovexGroupBox_generalLetra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Nivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
            //
            // filtersGroupBox
            //
            filtersGroupBox.Controls.Add(filtroGroupBox);
            filtersGroupBox.Controls.SetChildIndex(filtroGroupBox, 0);
            //
            // objZalvovexWinGrid
            //
            objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            objZalvovexWinGrid.Size = new System.Drawing.Size(991, 556);
            //
            // filtroGroupBox
            //
            filtroGroupBox.Controls.Add(objZalvovexGroupBox_generalLetra);
            filtroGroupBox.Controls.Add(zalvovexTextEditorCuentaDesde);
            filtroGroupBox.Controls.Add(objZalvovexTextEditorCodEmp);
            filtroGroupBox.Controls.Add(objZalvovexLabelCodigoEmp);
            filtroGroupBox.Controls.Add(objZalvovexLabelCuentaDesde);
            filtroGroupBox.Controls.Add(objZalvovexDateTimeEditorFechaHasta);
            filtroGroupBox.Controls.Add(objZalvovexDateTimeEditorFechaDesde);
            filtroGroupBox.Controls.Add(objZalvovexLabelFechaHasta);
            filtroGroupBox.Controls.Add(objZalvovexLabelFechaDesde);
            filtroGroupBox.Location = new System.Drawing.Point(10, -5);
            filtroGroupBox.Name = "filtroGroupBox";
            filtroGroupBox.Size = new System.Drawing.Size(485, 110);
            filtroGroupBox.TabIndex = 0;
            filtroGroupBox.TabStop = false;
            //
            // objZalvovexGroupBox_generalLetra
            //
            objZalvovexGroupBox_generalLetra.Clave = false;
            objZalvovexGroupBox_generalLetra.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBox_generalLetra.Controls.Add(objZalvovexOptionSet_nodoTipo);
            objZalvovexGroupBox_generalLetra.Controls.Add(objZalvovexComboEditor_Nivel);
            objZalvovexGroupBox_generalLetra.Location = new System.Drawing.Point(11, 12);
            objZalvovexGroupBox_generalLetra.ModificableDiseño = true;
            objZalvovexGroupBox_generalLetra.ModificableHabilitado = true;
            objZalvovexGroupBox_generalLetra.ModificableVisible = true;
            objZalvovexGroupBox_generalLetra.Name = "objZalvovexGroupBox_generalLetra";
            objZalvovexGroupBox_generalLetra.ZalvovexVisible = true;
            objZalvovexGroupBox_generalLetra.Size = new System.Drawing.Size(340, 52);
            objZalvovexGroupBox_generalLetra.SoloLectura = false;
            objZalvovexGroupBox_generalLetra.TabIndex = 0;
            objZalvovexGroupBox_generalLetra.TabStop = false;
            objZalvovexGroupBox_generalLetra.Text = "Tipo";
            //
            // objZalvovexOptionSet_nodoTipo
            //
            objZalvovexOptionSet_nodoTipo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            objZalvovexOptionSet_nodoTipo.Clave = false;
            objZalvovexOptionSet_nodoTipo.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItemResu1.DataValue = "T";
            valueListItemResu1.DisplayText = "Ultimo nivel";
            valueListItemTipo.DataValue = "R";
            valueListItemTipo.DisplayText = "Resumen Mensual";
            objZalvovexOptionSet_nodoTipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItemResu1,
            valueListItemTipo});
            objZalvovexOptionSet_nodoTipo.ItemSpacingHorizontal = 10;
            objZalvovexOptionSet_nodoTipo.Location = new System.Drawing.Point(16, 22);
            objZalvovexOptionSet_nodoTipo.ModificableDiseño = true;
            objZalvovexOptionSet_nodoTipo.ModificableHabilitado = true;
            objZalvovexOptionSet_nodoTipo.ModificableVisible = true;
            objZalvovexOptionSet_nodoTipo.Name = "objZalvovexOptionSet_nodoTipo";
            objZalvovexOptionSet_nodoTipo.RightToLeft = RightToLeft.No;
            objZalvovexOptionSet_nodoTipo.ZalvovexVisible = true;
            objZalvovexOptionSet_nodoTipo.Size = new System.Drawing.Size(209, 16);
            objZalvovexOptionSet_nodoTipo.SoloLectura = false;
            objZalvovexOptionSet_nodoTipo.TabIndex = 0;
            objZalvovexOptionSet_nodoTipo.TabStop = false;
            objZalvovexOptionSet_nodoTipo.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            objZalvovexOptionSet_nodoTipo.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            objZalvovexOptionSet_nodoTipo.ValueChanged += new EventHandler(objZalvovexOptionSet_nodoTipo_ValueChanged);
            //
            // objZalvovexComboEditor_Nivel
            //
            objZalvovexComboEditor_Nivel.Clave = false;
            objZalvovexComboEditor_Nivel.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexComboEditor_Nivel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            objZalvovexComboEditor_Nivel.Location = new System.Drawing.Point(227, 20);
            objZalvovexComboEditor_Nivel.ModificableDiseño = true;
            objZalvovexComboEditor_Nivel.ModificableHabilitado = true;
            objZalvovexComboEditor_Nivel.ModificableVisible = true;
            objZalvovexComboEditor_Nivel.Name = "objZalvovexComboEditor_Nivel";
            objZalvovexComboEditor_Nivel.ZalvovexVisible = true;
            objZalvovexComboEditor_Nivel.Size = new System.Drawing.Size(80, 21);
            objZalvovexComboEditor_Nivel.SoloLectura = false;
            objZalvovexComboEditor_Nivel.TabIndex = 1;
            // 
            // zalvovexTextEditorCuentaDesde
            // 
            this.zalvovexTextEditorCuentaDesde.Clave = false;
            this.zalvovexTextEditorCuentaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorCuentaDesde.Location = new System.Drawing.Point(175, 71);
            this.zalvovexTextEditorCuentaDesde.ModificableDiseño = true;
            this.zalvovexTextEditorCuentaDesde.ModificableHabilitado = true;
            this.zalvovexTextEditorCuentaDesde.ModificableVisible = true;
            this.zalvovexTextEditorCuentaDesde.Name = "zalvovexTextEditorCuentaDesde";
            this.zalvovexTextEditorCuentaDesde.ZalvovexVisible = true;
            this.zalvovexTextEditorCuentaDesde.Size = new System.Drawing.Size(40, 21);
            this.zalvovexTextEditorCuentaDesde.SoloLectura = false;
            this.zalvovexTextEditorCuentaDesde.TabIndex = 4;
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(61, 71);
            this.objZalvovexTextEditorCodEmp.MaxLength = 10;
            this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
            this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorCodEmp.SoloLectura = false;
            this.objZalvovexTextEditorCodEmp.TabIndex = 2;
            // 
            // objZalvovexLabelCodigoEmp
            // 
            this.objZalvovexLabelCodigoEmp.Clave = false;
            this.objZalvovexLabelCodigoEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(11, 73);
            this.objZalvovexLabelCodigoEmp.ModificableDiseño = true;
            this.objZalvovexLabelCodigoEmp.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoEmp.ModificableVisible = true;
            this.objZalvovexLabelCodigoEmp.Name = "objZalvovexLabelCodigoEmp";
            this.objZalvovexLabelCodigoEmp.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoEmp.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoEmp.SoloLectura = false;
            this.objZalvovexLabelCodigoEmp.TabIndex = 1;
            this.objZalvovexLabelCodigoEmp.Text = "Empresa";
            // 
            // objZalvovexLabelCuentaDesde
            // 
            this.objZalvovexLabelCuentaDesde.AutoSize = true;
            this.objZalvovexLabelCuentaDesde.Clave = false;
            this.objZalvovexLabelCuentaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCuentaDesde.Location = new System.Drawing.Point(127, 74);
            this.objZalvovexLabelCuentaDesde.ModificableDiseño = true;
            this.objZalvovexLabelCuentaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelCuentaDesde.ModificableVisible = true;
            this.objZalvovexLabelCuentaDesde.Name = "objZalvovexLabelCuentaDesde";
            this.objZalvovexLabelCuentaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelCuentaDesde.Size = new System.Drawing.Size(47, 14);
            this.objZalvovexLabelCuentaDesde.SoloLectura = false;
            this.objZalvovexLabelCuentaDesde.TabIndex = 3;
            this.objZalvovexLabelCuentaDesde.Text = "Ejercicio";
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(389, 71);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 8;
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(260, 71);
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 6;
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(354, 74);
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(66, 15);
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 7;
            this.objZalvovexLabelFechaHasta.Text = "Hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(223, 74);
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 5;
            this.objZalvovexLabelFechaDesde.Text = "Desde";
            //
            // errorProviderFiltros
            //
            errorProviderFiltros.ContainerControl = this;
            // 
            // DiarioRmReport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1016, 705);
            Name = "DiarioRmReport";
            this.Load += new System.EventHandler(this.DiarioRmReport_Load);

            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();

            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            this.objZalvovexGroupBox_generalLetra.ResumeLayout(false);
            this.objZalvovexGroupBox_generalLetra.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Nivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCuentaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion componentes y codigo que ponia el diseñador


        #region Control de eventos
        private void DiarioRmReport_Load(object sender, EventArgs e)
        {
            // The combo is filled first, because setting SelectedIndex to 3 needs at least four
            // items.
            global::VelvoRia.LogicaNegocio.Combos.cargarComboNivel(objZalvovexComboEditor_Nivel);      
            // Starts in plain-listing mode.
            objZalvovexComboEditor_Nivel.Enabled = false;
            objZalvovexComboEditor_Nivel.SelectedIndex = 3;
            // Clearing the dates makes getDataSet fall back to DateTime.MinValue.
            objZalvovexDateTimeEditorFechaDesde.Value = null;
            objZalvovexDateTimeEditorFechaHasta.Value = null;

        }
        #endregion Control de eventos


        #region Control de Eventos
        void objZalvovexOptionSet_nodoTipo_ValueChanged(object sender, EventArgs e)
        {
            // "R" enables the level combo, resets it to index 3, and clears and locks both dates,
            // because the monthly query takes no dates.
            if (((string)objZalvovexOptionSet_nodoTipo.Value).Equals("R"))
            {
                objZalvovexComboEditor_Nivel.Enabled = true;
                objZalvovexComboEditor_Nivel.SelectedIndex = 3;
                objZalvovexDateTimeEditorFechaDesde.Value = null;
                objZalvovexDateTimeEditorFechaHasta.Value = null;
                objZalvovexDateTimeEditorFechaDesde.Enabled = false;
                objZalvovexDateTimeEditorFechaHasta.Enabled = false;
            }
            else
            {
                // Any other value, such as "T", disables the level combo, resets it to index 3,
                // and unlocks and clears the dates.
                objZalvovexComboEditor_Nivel.Enabled = false;
                objZalvovexComboEditor_Nivel.SelectedIndex = 3;
                objZalvovexDateTimeEditorFechaDesde.Enabled = true;
                objZalvovexDateTimeEditorFechaHasta.Enabled = true;
                objZalvovexDateTimeEditorFechaDesde.Value = null;
                objZalvovexDateTimeEditorFechaHasta.Value = null;
            }
        }
        #endregion Control de eventos
    }
}

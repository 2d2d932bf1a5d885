/*
 * Article report form that filters by a company code typed into a text box and a state picked from
 * a combo, and fetches its rows through MovimientosArticulos.dsArticulos. The base report calls
 * getDataSet, which ignores the query and parameters and reads both filter controls at fetch time.
 * The constructor builds the filter controls between desactivarBotones and activarBotones, sets
 * the screen id and then calls F5. The combo gets its items only when the Load event fires.
 */
#region Using Derectivos

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using GeneradorInformes.AccesoDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.ImputacionCostos.Articulos;
using VelvoRia.WinForms.Util;
using WelriTor;
using Zalvovex.WinForms.Util;

#endregion

namespace Orathor.Reports.Interfaz.Imputacion
{
    /// <summary>
    /// Interfaz de usuario de los informes de articulos.
    /// </summary>
    public class ArticulosReport : GenericReport, IScreenId
    {
        #region MANUAL CODE

        /// <summary>
        /// Estado and CodEmpresa are overwritten on every fetch with the values sent to the query.
        /// </summary>
        private string CodProducto, CodReserva, Estado, CodEmpresa, CodPromocion;
                
        public ArticulosReport(int codigo,DominioInformeBIR dominio) : base(codigo,dominio)
        {
            desactivarBotones();
            // Runs after the base constructor, so it can add the filter group into the inherited
            // filtersGroupBox and resize the inherited grid.
            InitializeComponent();
            setScreenId();
            IdScreen = "130089";
            activarBotones();
            F5();
        }

        /// <summary>
        /// Accepts any filter values, including an empty company code.
        /// </summary>
        protected override bool dataOk()
        {
            return true;
        }

        /// <summary>
        /// Se implementan el método getDataSet heredado de la clase padre 
        /// pero con los parámetros query y el ArrayList parameters que no utilizamos en este caso.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        protected override DataSet getDataSet(string query, ArrayList parameters, 
            GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        /// <summary>
        /// Se recuperan los datos de los articulos a partir de la BD externa,
        /// filtrados por la empresa y el estado seleccionados.
        /// </summary>
        /// <returns></returns>
        private DataSet recuperarDatos(BDExterna connection)
        {
            // Stays null if the query throws, so the caller of getDataSet receives null and the
            // error appears only in the log.
            DataSet _ds = null;

            try
            {
                Estado = objZalvovexComboEditorEstado.Value == null ? "" : objZalvovexComboEditorEstado.Value.ToString();
                CodEmpresa = objZalvovexTextEditorCodEmpresa.Text;
                _ds = MovimientosArticulos.dsArticulos(CodEmpresa, Estado, connection.GetConexion());
            }
            catch(Exception ex)
            {
                Log.LogFormateado("ERROR: " + ex.Message);
            }
            return _ds;
        }

        #endregion

        #region Inicializar Componentes

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.groupBox1);
            this.filtersGroupBox.Controls.SetChildIndex(this.groupBox1, 0);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.DisplayLayout.ForceSerialization = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 556);
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.objZalvovexComboEditorEstado);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodEmpresa);
            this.groupBox1.Controls.Add(this.zalvovexLabel1);
            this.groupBox1.Controls.Add(this.zalvovexLabel2);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 60);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(237, 16);
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = true;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 3;
            // 
            // objZalvovexTextEditorCodEmpresa
            // 
            this.objZalvovexTextEditorCodEmpresa.Clave = false;
            this.objZalvovexTextEditorCodEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmpresa.Location = new System.Drawing.Point(70, 16);
            this.objZalvovexTextEditorCodEmpresa.MaxLength = 5;
            this.objZalvovexTextEditorCodEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmpresa.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmpresa.Name = "objZalvovexTextEditorCodEmpresa";
            this.objZalvovexTextEditorCodEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmpresa.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorCodEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorCodEmpresa.TabIndex = 0;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(6, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(52, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Empresa";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(177, 21);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(80, 15);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 8;
            this.zalvovexLabel2.Text = "Estado :";
            // 
            // ArticulosReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "ArticulosReport";
            this.Load += new System.EventHandler(this.ArticulosReport_Load);
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).EndInit();
            this.ResumeLayout(false);

        }
        private GroupBox groupBox1;
        private ZalvovexComboEditor objZalvovexComboEditorEstado;
        private ZalvovexTextEditor objZalvovexTextEditorCodEmpresa;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel2;

        #region Implementacion Metodos

        private void ArticulosReport_Load(object sender, EventArgs e)
        {
            //controles comboEditors.
            objZalvovexComboEditorEstado.Items.Clear();
            objZalvovexComboEditorEstado.Items.Add(string.Empty, "Todos");
            objZalvovexComboEditorEstado.Items.Add("Activo", "Activo");
            objZalvovexComboEditorEstado.Items.Add("Baja", "Baja");
            objZalvovexComboEditorEstado.SelectedIndex = 0;
        }

        #region Interfaz IScreenID

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId _id = new VelvoRia.WinForms.Util.ScreenId("13", "130083");
            Text += _id;
        }

        #endregion

        #endregion

    }
}

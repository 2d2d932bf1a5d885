/*
 * A report screen with a single company-code filter that fills its dataset from
 * InformesReservas.dsInformeReservasAlquilerNoActivas. Unlike screens with a date filter, it has
 * no routine to clear the fields. dataOk only requires a non-empty code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using GeneradorInformes.AccesoDatos;

using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Listados.Promotora.Reservas;
using BradeRen.Utils;
using static VelvoRia.LogicaNegocio.Enumerados;
using WelriTor;
using Infragistics.Win.UltraWinEditors;

namespace Orathor.Reports.Interfaz.Reservas
{
    /// <summary>
    /// NoActivasReport.
    /// </summary>
    public class NoActivasReport : GenericReport, IScreenId
    {
        private ZalvovexPanel objZalvovexPanelReservas;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        private System.ComponentModel.IContainer components;
        private ZalvovexLabel objZalvovexLabelEmpresa;

        public NoActivasReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            // No clearing step follows InitializeComponent, so the code editor starts with
            // whatever the designer set.
            desactivarBotones();
            InitializeComponent();
            setScreenId();
            IdScreen = "130074";
            activarBotones();
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // The query and parameters arguments are not used. The only filter is the editor text,
            // limited to 10 characters.
            return InformesReservas.dsInformeReservasAlquilerNoActivas(connection.GetConexion(), this.objZalvovexTextEditorEmpresa.Text);
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130074");
             this.Text = this.Text + tipo;
        }

        #region Generated Code
        /// <summary>
        /// The last Add of the panel to filtersGroupBox reparents it away from the form's own
        /// Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexPanelReservas = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelReservas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelReservas
            // 
            this.objZalvovexPanelReservas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelReservas.Clave = false;
            this.objZalvovexPanelReservas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelReservas.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexPanelReservas.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexPanelReservas.Location = new System.Drawing.Point(34, 21);
            this.objZalvovexPanelReservas.ModificableDiseño = true;
            this.objZalvovexPanelReservas.ModificableHabilitado = true;
            this.objZalvovexPanelReservas.ModificableVisible = false;
            this.objZalvovexPanelReservas.Name = "objZalvovexPanelReservas";
            this.objZalvovexPanelReservas.ZalvovexVisible = true;
            this.objZalvovexPanelReservas.Size = new System.Drawing.Size(336, 56);
            this.objZalvovexPanelReservas.SoloLectura = false;
            this.objZalvovexPanelReservas.TabIndex = 13;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(128, 16);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(176, 20);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 15;
            this.objZalvovexTextEditorEmpresa.MaxLength = 10;
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 20);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(112, 16);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 14;
            this.objZalvovexLabelEmpresa.Text = "Código de Empresa";
            //
            // errorProvider
            //
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // NoActivasReport
            // 
            this.ClientSize = new System.Drawing.Size(464, 273);
            this.Controls.Add(this.objZalvovexPanelReservas);
            this.Name = "NoActivasReport";
            this.objZalvovexPanelReservas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.filtersGroupBox.Controls.Add(this.objZalvovexPanelReservas);
            this.ResumeLayout(false);
        }
        #endregion

        protected override bool dataOk()
        {
           // The old mark is cleared first so a corrected code no longer shows an error. Only an
           // exactly empty string is rejected.
           this.errorProviderFiltros.SetError(objZalvovexTextEditorEmpresa, String.Empty);

           if (this.objZalvovexTextEditorEmpresa.Text.Equals(String.Empty))
           {
               errorProviderFiltros.SetError(objZalvovexTextEditorEmpresa, "El codigo de la Empresa no puede estar en blanco.");
               return false;
           }
            return true;
        }
    }
}

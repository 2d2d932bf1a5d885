/*
 * A report screen that takes a company code and a date and fills its dataset from
 * InformesReservas.dsInformeReservasAlquilerANoFacturar. The constructor builds the filter panel,
 * clears it and sets the screen number. dataOk blocks an empty code or date. getDataSet ignores
 * its query and parameter arguments and reads the editors directly.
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
    /// Summary description for ANoFacturarReport.
    /// </summary>
    public class ANoFacturarReport : GenericReport, IScreenId
    {
         private ZalvovexPanel objZalvovexPanelReservas;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexLabel objZalvovexLabelEmpresa;
        private ZalvovexLabel objZalvovexLabelFecha;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;

        public ANoFacturarReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            desactivarBotones();
            InitializeComponent();
            // LimpiarPantalla must come after InitializeComponent, because the editors it resets
            // are created there.
            this.LimpiarPantalla();
            setScreenId();
            IdScreen = "130073";
            activarBotones();
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // Uses the date editor's DateTime rather than Value. Value holds DBNull after
            // LimpiarPantalla, and dataOk is the method that rejects that state.
            return InformesReservas.dsInformeReservasAlquilerANoFacturar(connection.GetConexion(), this.objZalvovexTextEditorEmpresa.Text, this.objZalvovexDateTimeEditorFecha.DateTime);
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130073");
             this.Text = this.Text + tipo;
        }

        #region Generated Code
        /// <summary>
        /// The panel is added to the form and then to filtersGroupBox. A Windows Forms control has
        /// one parent, so the second Add moves the panel, and it ends up inside filtersGroupBox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexPanelReservas = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelReservas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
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
            this.objZalvovexPanelReservas.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexPanelReservas.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexPanelReservas.Location = new System.Drawing.Point(13, 16);
            this.objZalvovexPanelReservas.ModificableDiseño = true;
            this.objZalvovexPanelReservas.ModificableHabilitado = true;
            this.objZalvovexPanelReservas.ModificableVisible = false;
            this.objZalvovexPanelReservas.Name = "objZalvovexPanelReservas";
            this.objZalvovexPanelReservas.ZalvovexVisible = true;
            this.objZalvovexPanelReservas.Size = new System.Drawing.Size(342, 80);
            this.objZalvovexPanelReservas.SoloLectura = false;
            this.objZalvovexPanelReservas.TabIndex = 13;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(120, 14);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(192, 20);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 15;
            this.objZalvovexTextEditorEmpresa.MaxLength = 10;
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 17);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 14;
            this.objZalvovexLabelEmpresa.Text = "Código de Empresa";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(8, 46);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 1;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(120, 41);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 6;
            //
            // errorProvider
            //
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // ANoFacturarReport
            // 
            this.ClientSize = new System.Drawing.Size(497, 273);
            this.Controls.Add(this.objZalvovexPanelReservas);
            this.Name = "ANoFacturarReport";
            this.objZalvovexPanelReservas.ResumeLayout(false);
            this.objZalvovexPanelReservas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.filtersGroupBox.Controls.Add(this.objZalvovexPanelReservas);
            this.ResumeLayout(false);
        }
        #endregion

        protected override bool dataOk()
        {
           // Errors are reset before checking so that stale marks vanish. The company test comes
           // first, so when both fields are empty only the code is flagged.
           this.errorProviderFiltros.SetError(objZalvovexTextEditorEmpresa, String.Empty);
           this.errorProviderFiltros.SetError(objZalvovexDateTimeEditorFecha, String.Empty);

           if (this.objZalvovexTextEditorEmpresa.Text.Equals(String.Empty))
           {
               errorProviderFiltros.SetError(objZalvovexTextEditorEmpresa, "El codigo de la Empresa no puede estar en blanco.");
               return false;
           }

           // LimpiarPantalla stores DBNull.Value rather than null, so both count as an empty
           // date.
           if (this.objZalvovexDateTimeEditorFecha.Value == null || Convert.IsDBNull(this.objZalvovexDateTimeEditorFecha.Value))
           {
               errorProviderFiltros.SetError(objZalvovexDateTimeEditorFecha, "La fecha no puede estar en blanco.");
               return false;
           }
            return true;
        }
        private void LimpiarPantalla()
        {
            this.objZalvovexDateTimeEditorFecha.Value = DBNull.Value;
            this.objZalvovexTextEditorEmpresa.Text = String.Empty;
            this.objZalvovexTextEditorEmpresa.Focus();
        }
    }
}

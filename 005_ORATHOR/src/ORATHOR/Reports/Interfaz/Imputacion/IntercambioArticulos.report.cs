/*
 * Report screen that fetches data through MovimientosArticulos.IntercambioArticulos for a date
 * range taken from two editors. The constructor builds the editors and the Load handler presets
 * them. dataOk checks only their order. getDataSet passes the connection to recuperarDatos, which
 * reads the editors itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using GeneradorInformes.AccesoDatos;

using WelriTor;
using GarlaVan;
using BrariTor;
using VelvoRia.Config;
using static VelvoRia.LogicaNegocio.Enumerados;
using System.Windows;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Listados.ImputacionCostos.Articulos;

namespace Orathor.Reports.Interfaz.Imputacion
{
    public class IntercambioArticulosReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {
        private IContainer components;
        private GroupBox filtroGroupBox;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private ZalvovexLabel objZalvovexLabelFechaHasta;
        private ZalvovexLabel objZalvovexLabelFechaDesde;
        private ErrorProvider errorProviderFiltros;

        public IntercambioArticulosReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            desactivarBotones();
            InitializeComponent();

            setScreenId();

            IdScreen = "130087";

            activarBotones();

            F5();
        }

        /// <summary>
        /// Only a reversed range is rejected, and equal dates are accepted. If either date is empty
        /// the comparison is skipped and the check passes.
        /// </summary>
        protected override bool dataOk()
        {

            if ((objZalvovexDateTimeEditorFechaDesde.Value != null) && (objZalvovexDateTimeEditorFechaHasta.Value != null))
            {
                if (objZalvovexDateTimeEditorFechaDesde.DateTime > objZalvovexDateTimeEditorFechaHasta.DateTime)
                {
                    errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, "La fecha inicial debe ser menor o igual que la fecha final");

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The query and parameters from the base class are unused; the data depends only on the
        /// editors and the connection.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        public void setScreenId()
        {
            ScreenId sc = new ScreenId("13", "130087");
            this.Text += sc;
        }

        /// <summary>
        /// Convert.ToDateTime turns an empty editor value into DateTime.MinValue, so an empty date
        /// reaches the query as that value rather than failing here. Exceptions are logged and
        /// swallowed, and the method then returns null.
        /// </summary>
        private DataSet recuperarDatos(BDExterna connection)
        {
            DataSet ds = null;

            DateTime fechaDesde = Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaDesde.Value);
            DateTime fechaHasta = Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaHasta.Value);

            try
            {
                ds = MovimientosArticulos.IntercambioArticulos(fechaDesde, fechaHasta, connection.GetConexion());
            }
            catch (Exception ex)
            {
                Log.LogFormateado("ERROR: " + ex.Message);
            }

            return ds;
        }

        /// <summary>
        /// Defaults the range to run from seven days before today through today.
        /// </summary>
        private void HistoricoIngresosAlquileresReport_Load(object sender, EventArgs e)
        {
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today.AddDays(-7);
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.filtroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtersGroupBox.Controls.SetChildIndex(this.filtroGroupBox, 0);
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaHasta);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelFechaDesde);
            this.filtroGroupBox.Location = new System.Drawing.Point(12, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(388, 60);
            this.filtroGroupBox.TabIndex = 5;
            this.filtroGroupBox.TabStop = false;
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(249, 19);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 2;
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(82, 19);
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 1;
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(177, 25);
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(66, 15);
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 8;
            this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(6, 25);
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 6;
            this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
            // 
            // IntercambioArticulosReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "IntercambioArticulosReport";
            this.Load += new System.EventHandler(this.HistoricoIngresosAlquileresReport_Load);
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            this.ResumeLayout(false);

        }


    }
}

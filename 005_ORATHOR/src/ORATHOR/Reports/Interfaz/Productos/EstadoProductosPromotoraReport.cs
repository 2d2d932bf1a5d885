/*
 * Shows the product-state listing for screen 130075 and has no filter controls. The designer code
 * only adds an error provider and sizes the inherited grid. getDataSet hands off to
 * recuperarDatos, which asks InformeEstadoProductosPromotora for the data set over the given
 * connection.
 */
using GeneradorInformes.AccesoDatos;
using WelriTor;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Promotora.Productos;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System;
using System.Collections;
using System.Data;

namespace Orathor.Reports.Interfaz.Productos
{
    public class EstadoProductosPromotoraReport : GenericReport, IScreenId
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent runs first, so the grid size and error provider are in place before
        /// the title is tagged and F5 is called.
        /// </summary>
        public EstadoProductosPromotoraReport(int codigo,
                            DominioInformeBIR dominio) : base(codigo, dominio)
        {
            InitializeComponent();
            setScreenId();
            this.IdScreen = "130075";
            this.F5();
        }

        #endregion

        #region Métodos

        #region Overridden

        /// <summary>
        /// Always true, since the report has no filter input to check.
        /// </summary>
        protected override bool dataOk()
        {
            return true;
        }

        protected override DataSet getDataSet(string query,
                                                                        ArrayList parameters,
                                                                        BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        #endregion

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130075");
            this.Text = this.Text + screenId;
        }

        #region Dataset
        /// <summary>
        /// On any exception it logs the message and returns null instead of a data set.
        /// </summary>
        private DataSet recuperarDatos(BDExterna connection)
        {
            DataSet dsEstadoProductosPromotora = null;

            try
            {
                dsEstadoProductosPromotora = InformeEstadoProductosPromotora.dsListadoEstadoProductosPromotora (connection.GetConexion());
            }
            catch (Exception ex)
            {
                Log.LogFormateado("ERROR: " + ex.Message);
            }

            return dsEstadoProductosPromotora;
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;

        /// <summary>
        /// Binds errorProviderFiltros to this form as its container control and resizes the
        /// inherited grid to 991 by 556.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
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
            // EstadoProductosPromotoraReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "EstadoProductosPromotoraReport";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * A report form that asks only for a date range and runs the worker time-sheet query over it. The
 * constructor builds the controls, appends the screen id to the title and defaults the range to
 * the last 30 days. dataOk rejects a "from" date later than the "to" date. getDataSet passes both
 * editors' DateTime values to the query and returns its DataSet.
 */
namespace Orathor.Reports.Interfaz.Imputacion
{

	#region Using Directives

	using System;
	using System.Collections;
	using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Logica = VelvoRia.LogicaNegocio;
	using GeneradorInformes.AccesoDatos;
	using Zalvovex.WinForms.Util;
    using WelriTor;
    using Infragistics.Win.UltraWinEditors;

	#endregion

	/// <summary>
	/// Report of worker time sheet costs.
	/// </summary>
    public class CostosPartesTrabajadoresReport : GenericReport, IScreenId
	{
        #region Atributos

        #endregion

        #region Propiedades

        #endregion
        #region Designer Generated Code
        private ZalvovexPanel objZalvovexPanelPrincipal;
        private ZalvovexLabel objZalvovexLabelFechaHasta;
        private ZalvovexLabel objZalvovexLabelFechaDesde;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private System.ComponentModel.IContainer components;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        #endregion

        /// <summary>
		/// Initializes a new instance of the <see cref="CostosPartesTrabajadoresReport"/> class.
		/// </summary>

		/// <param name="codigo">the entity id</param>
		/// <param name="dominio">the br domain</param>
		public CostosPartesTrabajadoresReport( int codigo, Logica::Enumerados.DominioInformeBIR dominio )
			: base(codigo, dominio)
		{
            // Must come first, because the default dates below are assigned to editors created
            // inside it.
            this.InitializeComponent();
            this.setScreenId();
            IdScreen = "130056";

            // Each default comes from its own DateTime.Now call, so "from" ends up about 30 days
            // before "to", with time of day kept.
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Now;
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Now.AddDays( -30 );
        }

		/// <summary>
		/// Builds the data set to show.
		/// </summary>
        /// <param name="query">The query.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="connection">The connection to the external database.</param>
		protected override DataSet getDataSet( string query, ArrayList parameters, BDExterna connection )
		{

            // The DateTime values carry their time of day, so the query receives exact moments,
            // not whole days.
            DataSet dsResultado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.Trabajador.InformePartesTrabajor.InformePartesTrabajador.dsInformePartesTrabajador(connection.GetConexion(), this.objZalvovexDateTimeEditorFechaDesde.DateTime,this.objZalvovexDateTimeEditorFechaHasta.DateTime);
            return dsResultado;
		}

        /// <summary>
        /// verify that the data are corrects
        /// </summary>
        protected override bool dataOk()
        {
            // Only the "to" editor is cleared, since it is the only control this method ever
            // flags.
            objErrorProvider.SetError( objZalvovexDateTimeEditorFechaHasta, string.Empty );
            // Equal dates pass. Only the order is checked here, with no null test.
            if ( objZalvovexDateTimeEditorFechaDesde.DateTime > objZalvovexDateTimeEditorFechaHasta.DateTime )
            {
                objErrorProvider.SetError( objZalvovexDateTimeEditorFechaHasta, "Fecha desde no puede ser mayor a fecha hasta." );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the screen id.
        /// </summary>
        public void setScreenId()
        {
            // The screen code is appended to the existing title.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("13", ( "130056" ));
            this.Text += objScreenId;
        }

        /// <summary>
        /// The panel is added to the form's Controls and then to filtersGroupBox. A WinForms
        /// control has one parent, so the second Add moves the panel into filtersGroupBox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.objZalvovexPanelPrincipal.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaDesde )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaHasta )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.objErrorProvider )).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add( this.objZalvovexLabelFechaHasta );
            this.objZalvovexPanelPrincipal.Controls.Add( this.objZalvovexLabelFechaDesde );
            this.objZalvovexPanelPrincipal.Controls.Add( this.objZalvovexDateTimeEditorFechaDesde );
            this.objZalvovexPanelPrincipal.Controls.Add( this.objZalvovexDateTimeEditorFechaHasta );
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point( 18, 23 );
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = true;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.ZalvovexVisible = true;
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size( 430, 56 );
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 9;
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point( 226, 19 );
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size( 72, 16 );
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 4;
            this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point( 15, 19 );
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size( 80, 16 );
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 1;
            this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point( 108, 17 );
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size( 88, 21 );
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 6;
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point( 316, 17 );
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size( 88, 21 );
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 7;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // CostosPartesTrabajadoresReport
            // 
            this.ClientSize = new System.Drawing.Size( 470, 273 );
            this.Controls.Add( this.objZalvovexPanelPrincipal );
            this.Name = "CostosPartesTrabajadoresReport";
            this.objZalvovexPanelPrincipal.ResumeLayout( false );
            this.objZalvovexPanelPrincipal.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaDesde )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaHasta )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.objErrorProvider )).EndInit();
            this.filtersGroupBox.Controls.Add( this.objZalvovexPanelPrincipal );
            this.ResumeLayout( false );

        }
    }
}

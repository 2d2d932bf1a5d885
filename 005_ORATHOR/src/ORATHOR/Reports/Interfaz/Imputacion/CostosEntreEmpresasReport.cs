/*
 * A report form that gathers a date range, a cost type and a checkbox, and runs the intercompany
 * cost imputation query with them. The constructor builds the designer controls, appends the
 * screen id to the title and fills in defaults. dataOk checks the same controls that getDataSet
 * later reads: both dates present, a cost type chosen, and from not after to. The result comes
 * back to the base report as a DataSet.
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
	using WelriTor;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Zalvovex.WinForms.Util;

	#endregion

	/// <summary>
	/// Report of costs imputed between companies.
	/// </summary>
	public class CostosEntreEmpresasReport : GenericReport, IScreenId
	{
		#region Designer Generated Code
		private ZalvovexGroupBox objZalvovexGroupBoxParametrod;
		private ZalvovexCheckEditor objZalvovexCheckEditorVer;
		private ZalvovexComboEditor objZalvovexComboEditorTipoCosto;
		private ZalvovexLabel objZalvovexLabelTipoCosto;
		private ZalvovexLabel objZalvovexLabelFechaHasta;
		private ZalvovexLabel objZalvovexLabelFechaDesde;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CostosEntreEmpresasReport"/> class.
        /// </summary>
        /// <param name="codigo">the entity id</param>
        /// <param name="dominio">the br domain</param>
        public CostosEntreEmpresasReport( int codigo, Logica::Enumerados.DominioInformeBIR dominio )
            : base(codigo, dominio)
        {
            // desactivarBotones and activarBotones bracket the whole setup, so the combo load and
            // the default values happen between them.
            this.desactivarBotones();
            // Must run before InitializeForm, which dereferences the editors and combo created
            // here.
            this.InitializeComponent();
            // setScreenId appends to Text, so each further call would add the id to the title
            // again.
            this.setScreenId();
            IdScreen = "130060";
            this.InitializeForm();
            this.activarBotones();
        }

		/// <summary>
		/// Builds the data set to show.
		/// </summary>
        /// <param name="query">The query.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="connection">The connection to the external database.</param>
		protected override DataSet getDataSet( string query, ArrayList parameters, BDExterna connection )
		{

            // The cost type is sent as the combo's Value turned to a string and trimmed. ToString
            // is called on Value here, and dataOk rejects a null Value. The editors' DateTime
            // values keep the time of day.
            DataSet dsResultado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ImputacionDeCostosEntreEmpresas.ImputacionDeCostosEntreEmpresas.dsInformeImputacionDeCostosEntreEmpresas(connection.GetConexion(), this.objZalvovexDateTimeEditorFechaDesde.DateTime, this.objZalvovexDateTimeEditorFechaHasta.DateTime, this.objZalvovexCheckEditorVer.Checked, this.objZalvovexComboEditorTipoCosto.Value.ToString().Trim());

            return dsResultado;
		}

        /// <summary>
        /// Sets the screen id.
        /// </summary>
        public void setScreenId()
        {
            // The ScreenId is built from group "13" and this screen's code. Its string form is
            // concatenated onto the existing window title.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("13", ( "130060" ));
            this.Text += objScreenId;
        }

        #region Designer Generated Code
        /// <summary>
        /// Places the parameter group box at child index 0 of the inherited filtersGroupBox and
        /// wires the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxParametrod = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorVer = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexComboEditorTipoCosto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoCosto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider( this.components );
            this.filtersGroupBox.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.errorProvider )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.errorProviderFiltros )).BeginInit();
            this.objZalvovexGroupBoxParametrod.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexComboEditorTipoCosto )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaDesde )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaHasta )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.errorProviderFiltros )).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add( this.objZalvovexGroupBoxParametrod );
            this.filtersGroupBox.Controls.SetChildIndex( this.objZalvovexGroupBoxParametrod, 0 );
            // 
            // objZalvovexGroupBoxParametrod
            // 
            this.objZalvovexGroupBoxParametrod.Clave = false;
            this.objZalvovexGroupBoxParametrod.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexCheckEditorVer );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexComboEditorTipoCosto );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexLabelTipoCosto );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexLabelFechaHasta );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexLabelFechaDesde );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexDateTimeEditorFechaDesde );
            this.objZalvovexGroupBoxParametrod.Controls.Add( this.objZalvovexDateTimeEditorFechaHasta );
            this.objZalvovexGroupBoxParametrod.Location = new System.Drawing.Point( 12, 12 );
            this.objZalvovexGroupBoxParametrod.ModificableDiseño = true;
            this.objZalvovexGroupBoxParametrod.ModificableHabilitado = true;
            this.objZalvovexGroupBoxParametrod.ModificableVisible = true;
            this.objZalvovexGroupBoxParametrod.Name = "objZalvovexGroupBoxParametrod";
            this.objZalvovexGroupBoxParametrod.ZalvovexVisible = true;
            this.objZalvovexGroupBoxParametrod.Size = new System.Drawing.Size( 407, 110 );
            this.objZalvovexGroupBoxParametrod.SoloLectura = false;
            this.objZalvovexGroupBoxParametrod.TabIndex = 1;
            this.objZalvovexGroupBoxParametrod.TabStop = false;
            this.objZalvovexGroupBoxParametrod.Text = "Parametros";
            // 
            // objZalvovexCheckEditorVer
            // 
            this.objZalvovexCheckEditorVer.Clave = false;
            this.objZalvovexCheckEditorVer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorVer.Location = new System.Drawing.Point( 24, 81 );
            this.objZalvovexCheckEditorVer.ModificableDiseño = true;
            this.objZalvovexCheckEditorVer.ModificableHabilitado = true;
            this.objZalvovexCheckEditorVer.ModificableVisible = true;
            this.objZalvovexCheckEditorVer.Name = "objZalvovexCheckEditorVer";
            this.objZalvovexCheckEditorVer.ZalvovexVisible = true;
            this.objZalvovexCheckEditorVer.Size = new System.Drawing.Size( 345, 21 );
            this.objZalvovexCheckEditorVer.SoloLectura = false;
            this.objZalvovexCheckEditorVer.TabIndex = 14;
            this.objZalvovexCheckEditorVer.Text = "Ver solo los movimientos entre Empresas distintas";
            // 
            // objZalvovexComboEditorTipoCosto
            // 
            this.objZalvovexComboEditorTipoCosto.Clave = false;
            this.objZalvovexComboEditorTipoCosto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoCosto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoCosto.Location = new System.Drawing.Point( 99, 52 );
            this.objZalvovexComboEditorTipoCosto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoCosto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoCosto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoCosto.Name = "objZalvovexComboEditorTipoCosto";
            this.objZalvovexComboEditorTipoCosto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoCosto.Size = new System.Drawing.Size( 278, 21 );
            this.objZalvovexComboEditorTipoCosto.SoloLectura = false;
            this.objZalvovexComboEditorTipoCosto.TabIndex = 13;
            // 
            // objZalvovexLabelTipoCosto
            // 
            this.objZalvovexLabelTipoCosto.Clave = false;
            this.objZalvovexLabelTipoCosto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoCosto.Location = new System.Drawing.Point( 22, 54 );
            this.objZalvovexLabelTipoCosto.ModificableDiseño = true;
            this.objZalvovexLabelTipoCosto.ModificableHabilitado = true;
            this.objZalvovexLabelTipoCosto.ModificableVisible = true;
            this.objZalvovexLabelTipoCosto.Name = "objZalvovexLabelTipoCosto";
            this.objZalvovexLabelTipoCosto.ZalvovexVisible = true;
            this.objZalvovexLabelTipoCosto.Size = new System.Drawing.Size( 98, 16 );
            this.objZalvovexLabelTipoCosto.SoloLectura = false;
            this.objZalvovexLabelTipoCosto.TabIndex = 12;
            this.objZalvovexLabelTipoCosto.Text = "Tipo de Costo";
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point( 215, 25 );
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size( 68, 16 );
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 9;
            this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point( 22, 25 );
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size( 77, 16 );
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 8;
            this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point( 99, 23 );
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size( 88, 21 );
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 10;
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point( 289, 23 );
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size( 88, 21 );
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 11;
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // CostosEntreEmpresasReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 1016, 705 );
            this.Name = "CostosEntreEmpresasReport";
            this.Load += new System.EventHandler( this.CostosEntreEmpresasReport_Load );
            this.filtersGroupBox.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.errorProvider )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.errorProviderFiltros )).EndInit();
            this.objZalvovexGroupBoxParametrod.ResumeLayout( false );
            this.objZalvovexGroupBoxParametrod.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexComboEditorTipoCosto )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaDesde )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.objZalvovexDateTimeEditorFechaHasta )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.errorProviderFiltros )).EndInit();
            this.ResumeLayout( false );

        }
        #endregion

 
        #region Método InitializeForm

		/// <summary>
		/// Inicializa los componentes de la pantalla.
		/// </summary>
		private void InitializeForm() 
		{
            // The default range is the 30 days up to the moment the form opens, time of day
            // included.
            this.objZalvovexDateTimeEditorFechaDesde.Enabled = true;
            this.objZalvovexDateTimeEditorFechaHasta.Enabled = true;
            this.objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Now.AddDays(-30); 
            this.objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Now;
            this.objZalvovexCheckEditorVer.Checked = false;
            // Setting SelectedIndex to 0 depends on the loader having added at least one item to
            // the combo.
            VelvoRia.LogicaNegocio.Combos.CargarComboTipoCosto(this.objZalvovexComboEditorTipoCosto);
            this.objZalvovexComboEditorTipoCosto.SelectedIndex = 0;
		}
		#endregion



        /// <summary>
        /// Verifies the correctness of the data.
        /// </summary>
        protected override bool dataOk()
        {
            // Errors left from an earlier run are cleared first. The checks that follow stop at
            // the first failure, so at most one message shows at a time.
            this.errorProvider.SetError(objZalvovexComboEditorTipoCosto, string.Empty);
            this.errorProvider.SetError(objZalvovexDateTimeEditorFechaDesde, string.Empty);
            this.errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, string.Empty);
            if (this.objZalvovexDateTimeEditorFechaDesde.Value == null)
            {
                this.errorProvider.SetError(objZalvovexDateTimeEditorFechaDesde, "Las fechas no pueden ser nulas");
                return false;
            }
            if (this.objZalvovexDateTimeEditorFechaHasta.Value == null)
            {
                this.errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, "Las fechas no pueden ser nulas");
                return false;
            }
            if (this.objZalvovexComboEditorTipoCosto.Value == null)
            {
                this.errorProvider.SetError(objZalvovexComboEditorTipoCosto, "Debe seleccionar un tipo de costo");
                return false;
            }
            // The comparison is strict, so equal from and to dates pass. The error is shown on the
            // "to" editor.
            if (this.objZalvovexDateTimeEditorFechaDesde.DateTime > this.objZalvovexDateTimeEditorFechaHasta.DateTime)
            {
                this.errorProvider.SetError(objZalvovexDateTimeEditorFechaHasta, "La fecha inicial debe ser menor o igual que la fecha final");
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Empty handler that InitializeComponent subscribes to Load. Removing this method also
        /// means removing that subscription.
        /// </summary>
        private void CostosEntreEmpresasReport_Load(object sender, EventArgs e)
        {

        }

    }
}

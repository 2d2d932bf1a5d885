/*
 * Lists clients through Terceros.Clientes, filtered by a company code typed into an editor that
 * the designer code nests inside the inherited filtersGroupBox. The constructor disables the
 * buttons, builds the controls, appends the screen id to the title, sets IdScreen and then enables
 * the buttons again. Because of that order, getDataSet can only be triggered once the editor it
 * reads exists.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Terceros;
using GeneradorInformes.AccesoDatos;


namespace Orathor.Reports.Interfaz.Terceros
{
	/// <summary>
	/// Resumen de la clase ClientesReport.cs:
	/// - Clase que gestiona los clientes.
	/// </summary>
	public class ClientesReport : GenericReport, IScreenId
	{
        #region Atributos de la clase
        private System.Windows.Forms.ErrorProvider errorProviderFiltros;
		private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoEmp;
        private GroupBox filtroGroupBox;
        #endregion

        #region Constructor

        public ClientesReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
		{
            // Buttons stay off until InitializeComponent has created objZalvovexTextEditorCodEmp,
            // which getDataSet dereferences.
            this.desactivarBotones();

            //
			// Requerido para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
            this.setScreenId();
            this.IdScreen ="130070";
            this.activarBotones();
		}
		#endregion

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // The editor text is passed exactly as typed, at most 10 characters. The label says an
            // empty value means all companies, and the query and parameters arguments are ignored.
            return VelvoRia.SQLOrathor.Listados.Terceros.Terceros.Clientes(connection.GetConexion(), this.objZalvovexTextEditorCodEmp.Text);
        }

        public void setScreenId()
        {
            ScreenId IDFormulario = new ScreenId("13", "130070");
            this.Text = this.Text + IDFormulario;
        }

		#region Codigo generado por el diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.errorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoEmp = new WelriTor.ZalvovexLabel();
            this.filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupBox
            // 
            this.filtersGroupBox.Controls.Add(this.filtroGroupBox);
            this.filtersGroupBox.Controls.SetChildIndex(this.filtroGroupBox, 0);
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.filtroGroupBox.Controls.Add(this.objZalvovexLabelCodigoEmp);
            this.filtroGroupBox.Location = new System.Drawing.Point(10, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(478, 60);
            this.filtroGroupBox.TabIndex = 1;
            this.filtroGroupBox.TabStop = false;
            // 
            // errorProviderFiltros
            // 
            this.errorProviderFiltros.ContainerControl = this;
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(144, 16);
            this.objZalvovexTextEditorCodEmp.MaxLength = 10;
            this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
            this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexTextEditorCodEmp.SoloLectura = false;
            this.objZalvovexTextEditorCodEmp.TabIndex = 0;
            // 
            // objZalvovexLabelCodigoEmp
            // 
            this.objZalvovexLabelCodigoEmp.Clave = false;
            this.objZalvovexLabelCodigoEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoEmp.Location = new System.Drawing.Point(11, 16);
            this.objZalvovexLabelCodigoEmp.ModificableDiseño = true;
            this.objZalvovexLabelCodigoEmp.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoEmp.ModificableVisible = true;
            this.objZalvovexLabelCodigoEmp.Name = "objZalvovexLabelCodigoEmp";
            this.objZalvovexLabelCodigoEmp.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoEmp.Size = new System.Drawing.Size(160, 16);
            this.objZalvovexLabelCodigoEmp.SoloLectura = false;
            this.objZalvovexLabelCodigoEmp.TabIndex = 22;
            this.objZalvovexLabelCodigoEmp.Text = "Empresa (vacio = Todas)";
            // 
            // ClientesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 705);
            this.Name = "ClientesReport";
            this.Text = "Clientes";
            this.filtersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFiltros)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

	}
}

/*
 * A Windows Forms screen where the user picks a company and a date range, asks a Calidad object
 * for a results DataSet, and shows that result as one grid row per result column. Choosing a
 * company code enables Aceptar, and Aceptar checks the inputs through the two error providers
 * before querying. On a non-null result it transposes the first table, rebuilds the grid wrapper
 * and enables XML export. Export reuses the Calidad instance kept from the last successful query.
 * The core is created in the constructor, recreated on demand by getCore and disposed in Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Controls;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using VelvoRia.LogicaNegocio;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using Zalvovex.Interfaces;

namespace ORATHOR.ModuloContabilidad
{
	/// <summary>
	/// Summary description for FormIndicesDeControl.
	/// </summary>
	public class FormIndicesDeControl : Form, IScreenId, NormalWindow
	{
		private WelriTor.ZalvovexLabel zalvovexLabelFinal;
		private WelriTor.ZalvovexLabel zalvovexLabelInicio;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFinal;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorInicio;
		private WelriTor.ZalvovexButton objZalvovexButtonXML;
		private WelriTor.ZalvovexButton objZalvovexButton_Aceptar;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosEntrada;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridResultados;
		private System.Windows.Forms.SaveFileDialog objSaveFileDialog;
		private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
		private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox empresaDomainFakeComboBox;
		private System.Windows.Forms.ErrorProvider objErrorProviderFechas;
		/// <summary>
		/// Shared core: set in the constructor, recreated by getCore if null, and disposed in
		/// Dispose.
		/// </summary>
		private ICore core;
		/// <summary>
		/// Raw query result; TransponerTabla reads only the first row of its first table.
		/// </summary>
		private System.Data.DataSet objDataSetResultados;
		/// <summary>
		/// Rebuilt on each successful query and bound to the results grid as table "Transpuesta".
		/// </summary>
		private System.Data.DataSet objDataSetTranspuesto;
		/// <summary>
		/// Only assigned after a successful query and transposition; the XML export calls
		/// ExportarAXML on it.
		/// </summary>
		private VelvoRia.SQLOrathor.EstructuraLogica.Calidad objCalidad;
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;

		public FormIndicesDeControl()
		{
			InitializeComponent();
			InitializeForm();
			// Runs after InitializeComponent because it walks the control tree, which must already
			// exist.
			Regionalizar.recorrerControles(this, "0400103", DatosUser.Idioma);
			setScreenId();
			this.core = CoreFactory.createCore();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( core!=null )
			{
				core.Dispose();
			}
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIndicesDeControl));
			this.objZalvovexDateTimeEditorFinal = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorInicio = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexButtonXML = new WelriTor.ZalvovexButton();
			this.zalvovexLabelFinal = new WelriTor.ZalvovexLabel();
			this.zalvovexLabelInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_Aceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxDatosEntrada = new WelriTor.ZalvovexGroupBox();
			this.empresaDomainFakeComboBox = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
			this.objZalvovexWinGridResultados = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
			this.objSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.objErrorProviderFechas = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).BeginInit();
			this.objZalvovexGroupBoxDatosEntrada.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridResultados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechas)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexDateTimeEditorFinal
			// 
			this.objZalvovexDateTimeEditorFinal.Clave = false;
			this.objZalvovexDateTimeEditorFinal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFinal.DateTime = new System.DateTime(2006, 10, 9, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFinal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexDateTimeEditorFinal.Location = new System.Drawing.Point(288, 42);
			this.objZalvovexDateTimeEditorFinal.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFinal.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFinal.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFinal.Name = "objZalvovexDateTimeEditorFinal";
			this.objZalvovexDateTimeEditorFinal.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFinal.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexDateTimeEditorFinal.SoloLectura = false;
			this.objZalvovexDateTimeEditorFinal.TabIndex = 4;
			this.objZalvovexDateTimeEditorFinal.Value = new System.DateTime(2006, 10, 9, 0, 0, 0, 0);
			// 
			// objZalvovexDateTimeEditorInicio
			// 
			this.objZalvovexDateTimeEditorInicio.Clave = false;
			this.objZalvovexDateTimeEditorInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorInicio.DateTime = new System.DateTime(2006, 10, 9, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorInicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexDateTimeEditorInicio.Location = new System.Drawing.Point(80, 40);
			this.objZalvovexDateTimeEditorInicio.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorInicio.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorInicio.ModificableVisible = true;
			this.objZalvovexDateTimeEditorInicio.Name = "objZalvovexDateTimeEditorInicio";
			this.objZalvovexDateTimeEditorInicio.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorInicio.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexDateTimeEditorInicio.SoloLectura = false;
			this.objZalvovexDateTimeEditorInicio.TabIndex = 3;
			this.objZalvovexDateTimeEditorInicio.Value = new System.DateTime(2006, 10, 9, 0, 0, 0, 0);
			// 
			// objZalvovexButtonXML
			// 
			this.objZalvovexButtonXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonXML.Clave = false;
			this.objZalvovexButtonXML.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonXML.Enabled = false;
			this.objZalvovexButtonXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexButtonXML.Location = new System.Drawing.Point(400, 520);
			this.objZalvovexButtonXML.ModificableDiseño = true;
			this.objZalvovexButtonXML.ModificableHabilitado = true;
			this.objZalvovexButtonXML.ModificableVisible = true;
			this.objZalvovexButtonXML.Name = "objZalvovexButtonXML";
			this.objZalvovexButtonXML.ZalvovexVisible = true;
			this.objZalvovexButtonXML.Size = new System.Drawing.Size(128, 23);
			this.objZalvovexButtonXML.SoloLectura = false;
			this.objZalvovexButtonXML.TabIndex = 7;
			this.objZalvovexButtonXML.Text = "Exportar XML";
			this.objZalvovexButtonXML.Click += new System.EventHandler(this.objZalvovexButtonXML_Click);
			// 
			// zalvovexLabelFinal
			// 
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextVAlignAsString = "Middle";
			this.zalvovexLabelFinal.Appearance = appearance1;
			this.zalvovexLabelFinal.Clave = false;
			this.zalvovexLabelFinal.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabelFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.zalvovexLabelFinal.Location = new System.Drawing.Point(224, 40);
			this.zalvovexLabelFinal.ModificableDiseño = true;
			this.zalvovexLabelFinal.ModificableHabilitado = true;
			this.zalvovexLabelFinal.ModificableVisible = true;
			this.zalvovexLabelFinal.Name = "zalvovexLabelFinal";
			this.zalvovexLabelFinal.ZalvovexVisible = true;
			this.zalvovexLabelFinal.Size = new System.Drawing.Size(64, 23);
			this.zalvovexLabelFinal.SoloLectura = false;
			this.zalvovexLabelFinal.TabIndex = 19;
			this.zalvovexLabelFinal.Text = "Fecha final:";
			// 
			// zalvovexLabelInicio
			// 
			appearance2.TextHAlignAsString = "Left";
			appearance2.TextVAlignAsString = "Middle";
			this.zalvovexLabelInicio.Appearance = appearance2;
			this.zalvovexLabelInicio.Clave = false;
			this.zalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabelInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.zalvovexLabelInicio.Location = new System.Drawing.Point(8, 40);
			this.zalvovexLabelInicio.ModificableDiseño = true;
			this.zalvovexLabelInicio.ModificableHabilitado = true;
			this.zalvovexLabelInicio.ModificableVisible = true;
			this.zalvovexLabelInicio.Name = "zalvovexLabelInicio";
			this.zalvovexLabelInicio.ZalvovexVisible = true;
			this.zalvovexLabelInicio.Size = new System.Drawing.Size(72, 23);
			this.zalvovexLabelInicio.SoloLectura = false;
			this.zalvovexLabelInicio.TabIndex = 18;
			this.zalvovexLabelInicio.Text = "Fecha inicio:";
			// 
			// objZalvovexButton_Aceptar
			// 
			this.objZalvovexButton_Aceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButton_Aceptar.Clave = false;
			this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Aceptar.Enabled = false;
			this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(437, 41);
			this.objZalvovexButton_Aceptar.ModificableDiseño = true;
			this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
			this.objZalvovexButton_Aceptar.ModificableVisible = true;
			this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
			this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
			this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButton_Aceptar.SoloLectura = false;
			this.objZalvovexButton_Aceptar.TabIndex = 5;
			this.objZalvovexButton_Aceptar.Text = "Aceptar";
			this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
			// 
			// objZalvovexGroupBoxDatosEntrada
			// 
			this.objZalvovexGroupBoxDatosEntrada.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxDatosEntrada.Clave = false;
			this.objZalvovexGroupBoxDatosEntrada.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.empresaDomainFakeComboBox);
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.zalvovexLabelInicio);
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.zalvovexLabelFinal);
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.objZalvovexButton_Aceptar);
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.objZalvovexDateTimeEditorInicio);
			this.objZalvovexGroupBoxDatosEntrada.Controls.Add(this.objZalvovexDateTimeEditorFinal);
			this.objZalvovexGroupBoxDatosEntrada.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexGroupBoxDatosEntrada.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosEntrada.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosEntrada.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosEntrada.Name = "objZalvovexGroupBoxDatosEntrada";
			this.objZalvovexGroupBoxDatosEntrada.ZalvovexVisible = true;
			this.objZalvovexGroupBoxDatosEntrada.Size = new System.Drawing.Size(520, 72);
			this.objZalvovexGroupBoxDatosEntrada.SoloLectura = false;
			this.objZalvovexGroupBoxDatosEntrada.TabIndex = 21;
			this.objZalvovexGroupBoxDatosEntrada.TabStop = false;
			// 
			// empresaDomainFakeComboBox
			// 
			this.empresaDomainFakeComboBox.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.empresaDomainFakeComboBox.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.empresaDomainFakeComboBox.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.empresaDomainFakeComboBox.Location = new System.Drawing.Point(8, 13);
			this.empresaDomainFakeComboBox.Name = "empresaDomainFakeComboBox";
			this.empresaDomainFakeComboBox.Predecessor = null;
			this.empresaDomainFakeComboBox.SearchButtonEnabled = true;
			this.empresaDomainFakeComboBox.Size = new System.Drawing.Size(411, 21);
			this.empresaDomainFakeComboBox.TabIndex = 20;
			this.empresaDomainFakeComboBox.Title = "Empresa";
			this.empresaDomainFakeComboBox.TitleWidth = 68;
			this.empresaDomainFakeComboBox.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.EMPR;
			this.empresaDomainFakeComboBox.CodeLeave += new System.EventHandler(this.empresaDomainFakeComboBox_CodeLeave);
			// 
			// objZalvovexWinGridResultados
			// 
			this.objZalvovexWinGridResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridResultados.Clave = false;
			this.objZalvovexWinGridResultados.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridResultados.Location = new System.Drawing.Point(8, 88);
			this.objZalvovexWinGridResultados.ModificableDiseño = true;
			this.objZalvovexWinGridResultados.ModificableHabilitado = true;
			this.objZalvovexWinGridResultados.ModificableVisible = false;
			this.objZalvovexWinGridResultados.Name = "objZalvovexWinGridResultados";
			this.objZalvovexWinGridResultados.ZalvovexVisible = true;
			this.objZalvovexWinGridResultados.Size = new System.Drawing.Size(520, 416);
			this.objZalvovexWinGridResultados.SoloLectura = false;
			this.objZalvovexWinGridResultados.TabIndex = 22;
			this.objZalvovexWinGridResultados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objErrorProviderEmpresa
			// 
			this.objErrorProviderEmpresa.ContainerControl = this;
			// 
			// objErrorProviderFechas
			// 
			this.objErrorProviderFechas.ContainerControl = this;
			// 
			// FormIndicesDeControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 549);
			this.Controls.Add(this.objZalvovexWinGridResultados);
			this.Controls.Add(this.objZalvovexGroupBoxDatosEntrada);
			this.Controls.Add(this.objZalvovexButtonXML);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormIndicesDeControl";
			this.Text = "Indicadores De Calidad";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIndicesDeControl_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).EndInit();
			this.objZalvovexGroupBoxDatosEntrada.ResumeLayout(false);
			this.objZalvovexGroupBoxDatosEntrada.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridResultados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechas)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Turns the single result row into a two-column list: each column becomes a row with its
		/// name in Indice and its value in Valor. For example, columns A=3 and B=7.5 give rows (A,
		/// 3) and (B, 7.5). A result table with no rows, or a DBNull value, makes this throw, and
		/// the Aceptar handler catches it.
		/// </summary>
		private void TransponerTabla()
		{
			objDataSetTranspuesto = new System.Data.DataSet();
			System.Data.DataTable objDataTableTranspuesta = new System.Data.DataTable("Transpuesta");
			objDataTableTranspuesta.Columns.Add("Indice", typeof(string));
			objDataTableTranspuesta.Columns.Add("Valor", typeof(decimal));

			string strIdentificador;
			decimal decValor;
			System.Data.DataRow objDataRowNuevo;
			foreach (System.Data.DataColumn objDataColumnActual in objDataSetResultados.Tables[0].Columns)
			{
				strIdentificador = objDataColumnActual.ColumnName;
				decValor = Convert.ToDecimal(objDataSetResultados.Tables[0].Rows[0][strIdentificador]);

				objDataRowNuevo = objDataTableTranspuesta.NewRow();
				objDataRowNuevo["Indice"] = strIdentificador;
				objDataRowNuevo["Valor"] = decValor;
				objDataTableTranspuesta.Rows.Add(objDataRowNuevo);
			}

			objDataSetTranspuesto.Tables.Add(objDataTableTranspuesta);
		}

		/// <summary>
		/// Método que controla que se haya rellenado todos los campos requeridos del formulario
		/// </summary>
		private bool VerificacionesErrorProvider()
		{
			// The company check sets the result and the date check can only clear it. Both checks
			// always run, so both errors can show at once.
			bool returnValue = false;
			if (this.empresaDomainFakeComboBox.Code.Trim() == String.Empty)
			{
				this.objErrorProviderEmpresa.SetError(empresaDomainFakeComboBox, "Debe seleccionar una empresa");
				returnValue = false;
			}
			else
			{
				this.objErrorProviderEmpresa.SetError(empresaDomainFakeComboBox, "");
				returnValue = true;
			}
			// Only a strictly later start date fails, so equal start and end dates pass.
			if (this.objZalvovexDateTimeEditorInicio.DateTime > this.objZalvovexDateTimeEditorFinal.DateTime)
			{
				this.objErrorProviderFechas.SetError(objZalvovexDateTimeEditorInicio, "La fecha de inicio no puede ser posterior a la de fin");
				returnValue = false;
			}
			else
			{
				this.objErrorProviderFechas.SetError(objZalvovexDateTimeEditorInicio, "");
			}
			return returnValue;
		}

		private void CrearZalvovexGridClass()
		{
			// A new wrapper is built for each successful query, over the freshly transposed data
			// set.
			this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridResultados, "", ref objDataSetTranspuesto, true, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "Transpuesta" });
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Indice", "Indice de control", 400, 100, 500, 20, false, true, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Valor", "Valor", 150, 100, 200, 20, false, true, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.setColumnaExterna("Indice", true, 0);
			this.objZalvovexGridSoloClass.setColumnaExterna("Valor", true, 0);
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// Método que realiza la inicialización correspondiente al formulario
		/// </summary>
		private void InitializeForm()
		{
			// Both dates default to today, so the first query covers one day and passes the date
			// check.
			this.objZalvovexDateTimeEditorInicio.DateTime = DateTime.Today;
			this.objZalvovexDateTimeEditorFinal.DateTime = DateTime.Today;
		}

		/// <summary>
		/// Para poblar el dataset que se devuelve
		/// </summary>
		private void objZalvovexButton_Aceptar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (VerificacionesErrorProvider())
				{
					// The cursor is reset on both the normal path and the exception path.
					this.Cursor = Cursors.WaitCursor;
					//Generamos el DataSet de los resultados principales

					VelvoRia.SQLOrathor.EstructuraLogica.Calidad objCalidadNueva = new VelvoRia.SQLOrathor.EstructuraLogica.Calidad();
					objDataSetResultados = objCalidadNueva.GenerarArchivoDLL(this.empresaDomainFakeComboBox.Code,
                        Convert.ToDateTime(this.objZalvovexDateTimeEditorInicio.Value),
                        Convert.ToDateTime(this.objZalvovexDateTimeEditorFinal.Value),
                        Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    // A null result leaves the previous grid, export state and stored Calidad
                    // unchanged.
                    if (objDataSetResultados != null)
					{
						TransponerTabla();
						// Stored only after TransponerTabla succeeds, so a failed transposition
						// keeps export on the earlier result.
						objCalidad = objCalidadNueva;
						objZalvovexButtonXML.Enabled = true;
						CrearZalvovexGridClass();
						this.objZalvovexWinGridResultados.DataSource = objDataSetTranspuesto;
					}
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				FormException objEx = new FormException(ex);
				objEx.ShowDialog();
			}
		}

		/// <summary>
		/// Para exportar a XML
		/// </summary>
		private void objZalvovexButtonXML_Click(object sender, System.EventArgs e)
		{
			// A fresh dialog is created on each click, replacing the designer's instance.
			objSaveFileDialog = new SaveFileDialog();
            objSaveFileDialog.FileName = "IndicesDeControl.xml";
			objSaveFileDialog.InitialDirectory = @"C:\ZALVOVEX\";
			objSaveFileDialog.Title = "Exportar a XML";
			objSaveFileDialog.OverwritePrompt = true;
			DialogResult eRes = objSaveFileDialog.ShowDialog();
			if (eRes == DialogResult.OK)
			{
				string strDestino = objSaveFileDialog.FileName;
				// Writes from the Calidad kept from the last query, not from the grid contents.
				objCalidad.ExportarAXML(strDestino);
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Fichero exportado exitosamente", "Exportar a XML", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		#region IScreenId Members

		public void setScreenId() 
		{
            VelvoRia.WinForms.Util.ScreenId pantalla = new VelvoRia.WinForms.Util.ScreenId("04", "0400103");

            // Appends the screen identification to the title; the constructor calls this once.
            this.Text = this.Text + pantalla;
		}

		#endregion

		#region NormalWindow Members

		public VelvoRia.Core.ICore getCore()
		{
			// Recreated here when null, so callers never get a null core.
			if (core == null)
			{
				core = CoreFactory.createCore();
			}
			return core;
		}

		/// <summary>
		/// Only the company provider is exposed; date errors go through objErrorProviderFechas.
		/// </summary>
		public System.Windows.Forms.ErrorProvider getErrorProvider()
		{
			return this.objErrorProviderEmpresa;
		}

		#endregion

		private void empresaDomainFakeComboBox_CodeLeave(object sender, EventArgs e)
		{
			// A code that is only spaces enables the button here, but VerificacionesErrorProvider
			// trims it and still rejects it.
			if (this.empresaDomainFakeComboBox.Code.Equals(String.Empty))
			{
				this.objZalvovexButton_Aceptar.Enabled = false;
			}
			else
			{
				this.objZalvovexButton_Aceptar.Enabled = true;
			}
		}

		private void FormIndicesDeControl_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the reference held under this key in IndicadoresCalidad whenever the form
			// starts to close.
			Comunicacion.ModuloContabilidad.IndicadoresCalidad.liberarReferencia("PruebaFormCalidad");
		}
	}
}

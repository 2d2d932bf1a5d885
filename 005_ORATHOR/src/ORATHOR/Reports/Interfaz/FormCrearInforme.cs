/*
 * Lets the user create a report, or change an existing report's SQL, from a name, an optional
 * connection, a template, a query and a filter flag. Both constructors call InitializeComponent
 * and then InicializarForm, which translates the texts, resets the new-connection state and fills
 * both combos from objBDInterna. The edit constructor then overwrites the fields from a DataRow
 * and locks everything except the query and the filter flag. The Crear, Cancelar and Menú
 * Conexiones buttons call the F2, Escape and F3 overrides. F2 builds a UserReport, creates or
 * edits the report, hands it to the main menu as an MDI child and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using WelriTor;
using GarlaVan;
using Zalvovex.TiposDatos;
using IxraRex;
using GeneradorInformes.AccesoDatos;
using GeneradorInformes.LogicaNegocio;

using ORATHOR.MenuPrincipal;
using Comunicacion = ORATHOR.Comunicacion.MenuPrincipal;
using VelvoRia.LogicaNegocio;
using Enumerados = GeneradorInformes.LogicaNegocio.Enumerados;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Formulario de creación y edición de informes.
	/// </summary>
	public class FormCrearInforme : FormKey
	{
		private ZalvovexButton objZalvovexButtonCrear;
		private ZalvovexLabel objZalvovexLabelSelect;
		private ZalvovexComboEditor objZalvovexComboEditorConexiones;
		private ZalvovexLabel objZalvovexLabelConexionesDisponibles;
		private ZalvovexButton objZalvovexButtonMenuConex;
		private ZalvovexComboEditor objZalvovexComboEditorPlantillas;
		private ZalvovexLabel objZalvovexLabelNombre;
		private ZalvovexTextEditor objZalvovexTextEditorNombre;
		private ZalvovexLabel objZalvovexLabelPlantilla;

        /// <summary>
        /// Reset to -1 and null by InicializarForm. ConexionAnyadida treats a code below zero or a
        /// null name as no new connection having been added.
        /// </summary>
        private int iCodigoNuevaConexion;
        private string sNombreNuevaConexion;


		public string sSql;
        private ZalvovexButton objZalvovexButtonCancelar;

		private BDInterna objBDInterna;
		private ZalvovexAnimationControl objZalvovexAnimationControl;
		private ZalvovexUltraTree objTreeInforme;

		private ColorSintaxisSQL colorSQL;
		private RichTextBox objRichTextBox;
		/// <summary>
		/// Set only from the UserReport result in F2, and cleared by Escape. It decides whether F2
		/// closes the form and whether the Closed handler disposes it.
		/// </summary>
		private bool bInformeConstruido;
        private CheckBox connectionCheckBox;
        /// <summary>
        /// Fixed by the constructor that was used. F2 reads it to choose between CrearInformeNuevo
        /// and EditarSqlInforme.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// Together with dominioInformeEdit, taken from the edited row so that F2 can reload that
        /// report from the database before saving the new SQL.
        /// </summary>
        private int codInformeEdit;
        private CheckBox filtroCheckBox;
        private Enumerados.DominioInformeBIR dominioInformeEdit;

		private System.ComponentModel.Container components;


        /// <summary>
		/// Creacion de un informe
		/// </summary>
		public FormCrearInforme(BDInterna objBDInterna)
		{
            this.editMode = false;
			this.objBDInterna= objBDInterna;
			InitializeComponent();
			
			this.InicializarForm();
		}//Constructor


        public FormCrearInforme(System.Data.DataRow informe, BDInterna objBDInterna)
        {
            this.editMode = true;
            this.objBDInterna = objBDInterna;
            InitializeComponent();

            this.InicializarForm();

            this.Text = "Editar Informe";
            this.objZalvovexButtonCrear.Text = "Confirmar [F2]";
            // These assignments run after InicializarForm has loaded both combos, so the stored
            // codes are set against filled lists. Int32.Parse throws if CodInforme is not integer
            // text.
            this.codInformeEdit = Int32.Parse(informe["CodInforme"].ToString());
            this.dominioInformeEdit = Enumerados.ToDominioInformeBIR(informe["DominioInforme"].ToString());
            this.objZalvovexTextEditorNombre.Text = informe["Nombre"].ToString();
            this.objRichTextBox.Text = informe["Query"].ToString();

            this.objZalvovexComboEditorConexiones.Value = informe["CodConexion"].ToString();
            this.objZalvovexComboEditorPlantillas.Value = informe["CodPlantilla"].ToString();

            // Only the exact text "S" checks the box; every other value leaves it unchecked.
            this.filtroCheckBox.Checked = (informe["ModificarFiltros"].ToString() == "S") ? true : false;

            // In edit mode only the query and the filter flag stay editable, matching the fields
            // that EditarSqlInforme receives.
            this.objZalvovexTextEditorNombre.Enabled = false;
            this.objZalvovexComboEditorConexiones.Enabled = false;
            this.objZalvovexComboEditorPlantillas.Enabled = false;
            this.connectionCheckBox.Enabled = false;

            // Colors the loaded query once every field has been filled.
            this.colorSQL.ColorLineasVisibles(this.objRichTextBox);

        }
        /// <summary>
        /// Inicializa los objetos del formulario
        /// </summary>
        private void InicializarForm()
        {
            //Imagen de los Botones
            this.objZalvovexButtonCrear.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();
            this.objZalvovexButtonMenuConex.Appearance.Image = Imagenes.GetBotonAyuda();

            //Color de Fondo
            this.BackColor = Imagenes.GetColorFondoPantalla();

            // Replaces the designer texts with translated ones, including the default report name.
            TraducirTextos();

            bInformeConstruido= false;
            iCodigoNuevaConexion = -1;
            sNombreNuevaConexion = null;
            // CargarCombos runs while connectionCheckBox still has its designer value of checked,
            // so the connection combo starts with no selection. The SQL colorer is created after
            // this, and it must exist before any query text is set, because the TextChanged
            // handler uses it.
            CargarCombos();

            //Le da foco al campo Nombre
            this.objZalvovexTextEditorNombre.Focus();

            //nuevo objeto Sintaxis SQL
            this.colorSQL = new ColorSintaxisSQL();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrearInforme));
            this.objZalvovexComboEditorPlantillas = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCrear = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelSelect = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorConexiones = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelConexionesDisponibles = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonMenuConex = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexAnimationControl = new WelriTor.ZalvovexAnimationControl();
            this.objRichTextBox = new System.Windows.Forms.RichTextBox();
            this.connectionCheckBox = new System.Windows.Forms.CheckBox();
            this.filtroCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorPlantillas
            // 
            this.objZalvovexComboEditorPlantillas.Clave = false;
            this.objZalvovexComboEditorPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorPlantillas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorPlantillas.Location = new System.Drawing.Point(143, 69);
            this.objZalvovexComboEditorPlantillas.ModificableDiseño = true;
            this.objZalvovexComboEditorPlantillas.ModificableHabilitado = true;
            this.objZalvovexComboEditorPlantillas.ModificableVisible = false;
            this.objZalvovexComboEditorPlantillas.Name = "objZalvovexComboEditorPlantillas";
            this.objZalvovexComboEditorPlantillas.ZalvovexVisible = true;
            this.objZalvovexComboEditorPlantillas.Size = new System.Drawing.Size(263, 21);
            this.objZalvovexComboEditorPlantillas.SoloLectura = false;
            this.objZalvovexComboEditorPlantillas.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelPlantilla.Appearance = appearance1;
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(7, 70);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 13;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonCrear
            // 
            this.objZalvovexButtonCrear.Clave = false;
            this.objZalvovexButtonCrear.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCrear.Location = new System.Drawing.Point(363, 448);
            this.objZalvovexButtonCrear.ModificableDiseño = true;
            this.objZalvovexButtonCrear.ModificableHabilitado = true;
            this.objZalvovexButtonCrear.ModificableVisible = true;
            this.objZalvovexButtonCrear.Name = "objZalvovexButtonCrear";
            this.objZalvovexButtonCrear.ZalvovexVisible = true;
            this.objZalvovexButtonCrear.Size = new System.Drawing.Size(144, 27);
            this.objZalvovexButtonCrear.SoloLectura = false;
            this.objZalvovexButtonCrear.TabIndex = 5;
            this.objZalvovexButtonCrear.Text = "Crear Informe [F2]";
            this.objZalvovexButtonCrear.Click += new System.EventHandler(this.objZalvovexButtonCrear_Click);
            // 
            // objZalvovexLabelSelect
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelSelect.Appearance = appearance2;
            this.objZalvovexLabelSelect.Clave = false;
            this.objZalvovexLabelSelect.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSelect.Location = new System.Drawing.Point(5, 104);
            this.objZalvovexLabelSelect.ModificableDiseño = true;
            this.objZalvovexLabelSelect.ModificableHabilitado = true;
            this.objZalvovexLabelSelect.ModificableVisible = true;
            this.objZalvovexLabelSelect.Name = "objZalvovexLabelSelect";
            this.objZalvovexLabelSelect.ZalvovexVisible = true;
            this.objZalvovexLabelSelect.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelSelect.SoloLectura = false;
            this.objZalvovexLabelSelect.TabIndex = 12;
            this.objZalvovexLabelSelect.Text = "instrucción SELECT";
            // 
            // objZalvovexComboEditorConexiones
            // 
            this.objZalvovexComboEditorConexiones.Clave = false;
            this.objZalvovexComboEditorConexiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorConexiones.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorConexiones.Enabled = false;
            this.objZalvovexComboEditorConexiones.Location = new System.Drawing.Point(143, 39);
            this.objZalvovexComboEditorConexiones.ModificableDiseño = true;
            this.objZalvovexComboEditorConexiones.ModificableHabilitado = true;
            this.objZalvovexComboEditorConexiones.ModificableVisible = false;
            this.objZalvovexComboEditorConexiones.Name = "objZalvovexComboEditorConexiones";
            this.objZalvovexComboEditorConexiones.ZalvovexVisible = true;
            this.objZalvovexComboEditorConexiones.Size = new System.Drawing.Size(263, 21);
            this.objZalvovexComboEditorConexiones.SoloLectura = false;
            this.objZalvovexComboEditorConexiones.TabIndex = 1;
            // 
            // objZalvovexLabelConexionesDisponibles
            // 
            appearance3.TextHAlignAsString = "Left";
            this.objZalvovexLabelConexionesDisponibles.Appearance = appearance3;
            this.objZalvovexLabelConexionesDisponibles.Clave = false;
            this.objZalvovexLabelConexionesDisponibles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelConexionesDisponibles.Location = new System.Drawing.Point(7, 42);
            this.objZalvovexLabelConexionesDisponibles.ModificableDiseño = true;
            this.objZalvovexLabelConexionesDisponibles.ModificableHabilitado = true;
            this.objZalvovexLabelConexionesDisponibles.ModificableVisible = true;
            this.objZalvovexLabelConexionesDisponibles.Name = "objZalvovexLabelConexionesDisponibles";
            this.objZalvovexLabelConexionesDisponibles.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexLabelConexionesDisponibles.ZalvovexVisible = true;
            this.objZalvovexLabelConexionesDisponibles.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelConexionesDisponibles.SoloLectura = false;
            this.objZalvovexLabelConexionesDisponibles.TabIndex = 16;
            this.objZalvovexLabelConexionesDisponibles.Text = "Conexiones Disponibles";
            // 
            // objZalvovexButtonMenuConex
            // 
            this.objZalvovexButtonMenuConex.Clave = false;
            this.objZalvovexButtonMenuConex.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMenuConex.Enabled = false;
            this.objZalvovexButtonMenuConex.Location = new System.Drawing.Point(443, 16);
            this.objZalvovexButtonMenuConex.ModificableDiseño = true;
            this.objZalvovexButtonMenuConex.ModificableHabilitado = true;
            this.objZalvovexButtonMenuConex.ModificableVisible = true;
            this.objZalvovexButtonMenuConex.Name = "objZalvovexButtonMenuConex";
            this.objZalvovexButtonMenuConex.ZalvovexVisible = true;
            this.objZalvovexButtonMenuConex.Size = new System.Drawing.Size(152, 23);
            this.objZalvovexButtonMenuConex.SoloLectura = false;
            this.objZalvovexButtonMenuConex.TabIndex = 2;
            this.objZalvovexButtonMenuConex.Text = "Menú Conexiones [F3]";
            this.objZalvovexButtonMenuConex.Click += new System.EventHandler(this.objZalvovexButtonMenuConex_Click);
            // 
            // objZalvovexLabelNombre
            // 
            appearance4.TextHAlignAsString = "Left";
            this.objZalvovexLabelNombre.Appearance = appearance4;
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(7, 14);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 18;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(143, 10);
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(263, 20);
            this.objZalvovexTextEditorNombre.SoloLectura = false;
            this.objZalvovexTextEditorNombre.TabIndex = 0;
            this.objZalvovexTextEditorNombre.Text = "nuevo informe";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(513, 448);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(121, 27);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 6;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.zalvovexButtonCancelar_Click);
            // 
            // objZalvovexAnimationControl
            // 
            this.objZalvovexAnimationControl.Clave = false;
            this.objZalvovexAnimationControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexAnimationControl.Location = new System.Drawing.Point(7, 421);
            this.objZalvovexAnimationControl.ModificableDiseño = true;
            this.objZalvovexAnimationControl.ModificableHabilitado = true;
            this.objZalvovexAnimationControl.ModificableVisible = true;
            this.objZalvovexAnimationControl.Name = "objZalvovexAnimationControl";
            this.objZalvovexAnimationControl.ZalvovexVisible = true;
            this.objZalvovexAnimationControl.Size = new System.Drawing.Size(627, 21);
            this.objZalvovexAnimationControl.SoloLectura = false;
            this.objZalvovexAnimationControl.TabIndex = 21;
            this.objZalvovexAnimationControl.Visible = false;
            // 
            // objRichTextBox
            // 
            this.objRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objRichTextBox.Location = new System.Drawing.Point(5, 126);
            this.objRichTextBox.Name = "objRichTextBox";
            this.objRichTextBox.Size = new System.Drawing.Size(629, 289);
            this.objRichTextBox.TabIndex = 4;
            this.objRichTextBox.Text = "";
            this.objRichTextBox.TextChanged += new System.EventHandler(this.objRichTextBox_TextChanged);
            // 
            // connectionCheckBox
            // 
            this.connectionCheckBox.AutoSize = true;
            this.connectionCheckBox.Checked = true;
            this.connectionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.connectionCheckBox.Location = new System.Drawing.Point(443, 50);
            this.connectionCheckBox.Name = "connectionCheckBox";
            this.connectionCheckBox.Size = new System.Drawing.Size(176, 17);
            this.connectionCheckBox.TabIndex = 22;
            this.connectionCheckBox.Text = "Conexion Manejada por Orathor";
            this.connectionCheckBox.UseVisualStyleBackColor = true;
            this.connectionCheckBox.CheckedChanged += new System.EventHandler(this.connectionCheckBox_CheckedChanged);
            // 
            // filtroCheckBox
            // 
            this.filtroCheckBox.AutoSize = true;
            this.filtroCheckBox.Location = new System.Drawing.Point(443, 73);
            this.filtroCheckBox.Name = "filtroCheckBox";
            this.filtroCheckBox.Size = new System.Drawing.Size(99, 17);
            this.filtroCheckBox.TabIndex = 23;
            this.filtroCheckBox.Text = "Modificar Filtros";
            this.filtroCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormCrearInforme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.ClientSize = new System.Drawing.Size(646, 487);
            this.Controls.Add(this.filtroCheckBox);
            this.Controls.Add(this.connectionCheckBox);
            this.Controls.Add(this.objRichTextBox);
            this.Controls.Add(this.objZalvovexAnimationControl);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexTextEditorNombre);
            this.Controls.Add(this.objZalvovexLabelNombre);
            this.Controls.Add(this.objZalvovexButtonMenuConex);
            this.Controls.Add(this.objZalvovexLabelConexionesDisponibles);
            this.Controls.Add(this.objZalvovexComboEditorConexiones);
            this.Controls.Add(this.objZalvovexComboEditorPlantillas);
            this.Controls.Add(this.objZalvovexLabelPlantilla);
            this.Controls.Add(this.objZalvovexButtonCrear);
            this.Controls.Add(this.objZalvovexLabelSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCrearInforme";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crear Nuevo Informe";
            this.Closed += new System.EventHandler(this.FormCrearInforme_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


		/// <summary>
		/// Carga los Combos de la cara
		/// </summary>
		private void CargarCombos()
		{
			try
			{
				// Only ZalvovexBIRException is caught here; both loaders catch their own
				// exceptions and show them in a FormException dialog.
				this.CargarComboConexiones(ref this.objZalvovexComboEditorConexiones);
				this.CargarComboPlantillas(ref objZalvovexComboEditorPlantillas);
			}
			catch(ZalvovexBIRException e)
			{
				ZalvovexMessageBox.Show(e.GetMensaje(), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK);
			}
		}


		/// <summary>
		/// Traduce los textos de FormCrearInforme
		/// </summary>
		private void TraducirTextos()
		{
			this.Text =	Regionalizar.traducirTexto("Crear Nuevo Informe");
			objZalvovexLabelNombre.Text =	Regionalizar.traducirTexto("Nombre");
			objZalvovexTextEditorNombre.Text = Regionalizar.traducirTexto("Nuevo Informe");
			objZalvovexLabelConexionesDisponibles.Text = Regionalizar.traducirTexto("Conexiones Disponibles");
			objZalvovexButtonMenuConex.Text = Regionalizar.traducirTexto("Menú Conexiones [F3]");
			objZalvovexLabelPlantilla.Text = Regionalizar.traducirTexto("Plantilla");
			objZalvovexLabelSelect.Text = Regionalizar.traducirTexto("Instrucción Select");
			objZalvovexButtonCrear.Text = Regionalizar.traducirTexto("Crear Informe [F2]");
			objZalvovexButtonCancelar.Text = Regionalizar.traducirTexto("Cancelar [Esc]");
		}

		/// <summary>
		/// Comprueba si se han insertado los datos de la nueva consulta
		/// correctamente
		/// </summary>
		private void objZalvovexButtonCrear_Click(object sender, System.EventArgs e) {
            this.F2();
		}


		/// <summary>
		/// Abre el formulario de nueva conexion
		/// </summary>
		private void objZalvovexButtonMenuConex_Click(object sender, System.EventArgs e) {
            this.F3();
		}

		/// <summary>
		/// Disposes the form only when a report was built; after a cancel the form object is left
		/// undisposed.
		/// </summary>
		private void FormCrearInforme_Closed(object sender, System.EventArgs e) {
			if(bInformeConstruido) {
				this.Dispose();
			}
		}

		/// <summary>
		/// True only when both the new connection's code is non-negative and its name is set.
		/// </summary>
		private bool ConexionAnyadida()
		{
			if(this.iCodigoNuevaConexion < 0 || this.sNombreNuevaConexion == null)
			{
				return false;
			}

			return true;
		}

		private void zalvovexButtonCancelar_Click(object sender, System.EventArgs e) {
            this.Escape();
		}

		/// <summary>
		/// Coge el objeto ZalvovexAnimationControl de la cara para darle animacion 
		/// </summary>
		public ZalvovexAnimationControl GetZalvovexAnimationControl()
		{
			// Throws a ZalvovexBIRException rather than returning null when the control is
			// missing.
			if(objZalvovexAnimationControl == null)
			{
				throw new ZalvovexBIRException(28);
			}
			return this.objZalvovexAnimationControl;
		}

		/// <summary>
		/// Carga el ZalvovexComboEditor con las conexiones disponibles
		/// </summary>
		/// <param name="objZalvovexComboEditor"></param>
		private void CargarComboConexiones(ref ZalvovexComboEditor objZalvovexComboEditor)
		{
			try
			{
				objZalvovexComboEditor.Items.Clear();
				// Each row adds CodConexion as the item value and Nombre as the displayed text.
				DataTable table = this.objBDInterna.GetListaConexiones();
                int lastActiveIndex = 0;
				foreach (DataRow row in table.Rows) {

					objZalvovexComboEditor.Items.Add(row["CodConexion"], Convert.ToString(row["Nombre"]));
                    GEnumerados.Booleano activa = GEnumerados.ToBooleano(Convert.ToString(row["UltimaActiva"]));

                    if (activa == GEnumerados.Booleano.True)
                    {
                        // The last row flagged UltimaActiva wins. For example, with rows A
                        // (false), B (true) and C (true), the index ends at 2. With no flagged row
                        // it stays 0, which is the first item.
                        lastActiveIndex = objZalvovexComboEditor.Items.Count - 1;
                    }
				}

                // Selects the remembered connection only when the user picks connections manually
                // and the list is not empty. When the box is checked the selection is cleared,
                // even though the items are loaded.
                if (!this.connectionCheckBox.Checked)
                {
                    if (objZalvovexComboEditor.Items.Count > 0)
                    {
                        objZalvovexComboEditor.SelectedIndex = lastActiveIndex;
                    }
                }
                else
                {
                    objZalvovexComboEditor.SelectedIndex = -1;
                }
				
				
			}
			catch(BrariTorException e)
			{
				// Handled the same way as the general catch below: the error is shown in a modal
				// FormException dialog.
				FormException exception= new FormException(e);
				exception.ShowDialog();
			}
			catch (System.Exception e)
			{
				FormException exception= new FormException(e);
				exception.ShowDialog();
			}
		}
	
		/// <summary>
		/// Carga el ZalvovexComboEditor con las plantillas del usuario
		/// </summary>
		/// <param name="objZalvovexComboEditor"></param>
		private void CargarComboPlantillas(ref ZalvovexComboEditor objZalvovexComboEditor)
		{
			try
			{
				objZalvovexComboEditor.Items.Clear();
				System.Data.DataTable table = this.objBDInterna.GetListaPlantillasUsuario();
				
				foreach(System.Data.DataRow row in table.Rows)
				{
					// Template names are translated before display, while CodPlantilla is kept as
					// the value that F2 converts to an int.
					objZalvovexComboEditor.Items.Add(row["CodPlantilla"],
						Regionalizar.traducirTexto(System.Convert.ToString(row["Nombre"])));
				}
				
				// Always preselects the first template; there is no remembered choice as there is
				// for connections.
				objZalvovexComboEditor.SelectedIndex = 0;
			}
			catch (System.Exception e)
			{
				FormException exception= new FormException(e);
				exception.ShowDialog();
			}
		}


		/// <summary>
		/// Setter de la caja ZalvovexTree
		/// </summary>
		/// <param name="objTree"></param>
		public void SetTreeInforme(WelriTor.ZalvovexUltraTree objTree)
		{
			this.objTreeInforme = objTree;
		}

		private void objRichTextBox_TextChanged(object sender, System.EventArgs e) {	
			// Recolors the visible lines on every edit, including text set from code.
			this.colorSQL.ColorLineasVisibles((RichTextBox) sender);
		}

        protected override bool Escape()
        {
            // Clearing the flag stops the Closed handler from disposing the form.
            bInformeConstruido = false;

            this.Close();
            return true;
            
        }

        protected override bool F3()
        {
            
            FormNuevaConexion formNuevaConexion = new FormNuevaConexion(this.objBDInterna);
            // Modal, so the check below runs only after the new-connection dialog closes.
            formNuevaConexion.ShowDialog();
            if (this.ConexionAnyadida())
            {
                Infragistics.Win.ValueListItem item = this.objZalvovexComboEditorConexiones.Items.Add(this.iCodigoNuevaConexion, this.sNombreNuevaConexion);
                this.objZalvovexComboEditorConexiones.SelectedItem = item;
            }
            
            // The list is reloaded from the database whatever happened above. That clears the
            // items and reapplies either the last-active selection or no selection, depending on
            // connectionCheckBox.
            this.CargarComboConexiones(ref this.objZalvovexComboEditorConexiones);
            return true;
        }

        protected override bool F2()
        {
            try
            {
                // -1 is passed when connectionCheckBox is checked; otherwise the selected
                // connection code is used. If nothing is selected, SelectedItem is null, and the
                // resulting exception is shown by the general catch.
                int iCodConexion = -1;
                if (!this.connectionCheckBox.Checked)
                {

                    iCodConexion = Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue);
                }
                int iCodPlantilla = Convert.ToInt32(this.objZalvovexComboEditorPlantillas.SelectedItem.DataValue);
                String sSql = objRichTextBox.Text;
                // Removes every semicolon, wherever it appears, so "SELECT 1;" becomes "SELECT 1".
                sSql = sSql.Replace(";", "");

                // A query that is empty or only whitespace is rejected before any UserReport is
                // built.
                if(sSql.Trim().Equals(""))
                {
                    //El usuario no a ingresado Consulta
                    ZalvovexMessageBox.Show("Ud debe Ingresar una Consulta !", "Error");
                    return false;
                }

                UserReport objUserReport = new UserReport();
                objUserReport.SetConexionInterna(this.objBDInterna);
                objUserReport.SetTreeInforme(this.objTreeInforme);

                if (!editMode)
                {
                    this.bInformeConstruido = objUserReport.CrearInformeNuevo(this.objZalvovexTextEditorNombre.Text, iCodConexion,
                     sSql, iCodPlantilla, this.filtroCheckBox.Checked);
                }
                else
                {
                    // Reloads the stored report row and passes it to EditarSqlInforme along with
                    // the new SQL and filter flag.
                    DataRow informe = this.objBDInterna.GetInforme(this.codInformeEdit, this.dominioInformeEdit);
                    this.bInformeConstruido = objUserReport.EditarSqlInforme(this.codInformeEdit, this.dominioInformeEdit, sSql, informe, this.filtroCheckBox.Checked);

                }
                

                if (this.bInformeConstruido)
                {
                    // Hides the dialog before adding the report to the main menu as an MDI child;
                    // the form is closed further down.
                    base.Hide();
                    ((IFormMenuPrincipal)Comunicacion.getFormMenuPrincipal()).addFormMDI(objUserReport);
                    
                }

            }
            catch (ZalvovexException e)
            {
                FormException ex = new FormException(e);
                ex.ShowDialog();
                
            }
            catch (Exception e)
            {
                FormException ex = new FormException(e);
                ex.ShowDialog();
                
            }

            // Reached after success and after any error shown above. The dialog stays open when
            // the report was not built, so the user can correct the query and retry.
            if (!this.bInformeConstruido)
            {
                return false;
            }

            // Because bInformeConstruido is true here, the Closed handler disposes the form.
            this.Close();

            return true;
        }

        private void connectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means no connection is chosen by the user: the selection is cleared and both
            // the combo and the connection menu button are disabled.
            if (this.connectionCheckBox.Checked)
            {
                this.objZalvovexComboEditorConexiones.SelectedIndex = -1;
                this.objZalvovexComboEditorConexiones.Enabled = false;
                this.objZalvovexButtonMenuConex.Enabled = false;
            }
            else
            {
                this.objZalvovexComboEditorConexiones.Items.Clear();
                // Unchecked reloads the list, which also selects the last active connection, and
                // then enables manual choice.
                this.CargarComboConexiones(ref this.objZalvovexComboEditorConexiones);

                this.objZalvovexComboEditorConexiones.Enabled = true;
                this.objZalvovexButtonMenuConex.Enabled = true;
            }
        }
	}//FormCrearInforme
}//Orathor.Reports.Interfaz

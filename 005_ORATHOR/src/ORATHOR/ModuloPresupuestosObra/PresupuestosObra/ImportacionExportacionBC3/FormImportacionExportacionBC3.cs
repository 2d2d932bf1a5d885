/*
* Clase		: FormImportacionExportacionBC3
* 
* Descripcion: Implementación de la parte gráfica para la Importacion y Exportacion de Ficheros BC3
*
* */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VelvoRia.LogicaNegocio;			
using VelvoRia.WinForms.Util;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.EstructuraLogica.BC3;
using VelvoRia.SQLOrathor.EstructuraLogica;
using BrariTor;
using Infragistics.Win.UltraWinEditors;

using WelriTor;

namespace ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ImportacionExportacionBC3
{
	/// <summary>
	/// Clase que realiza la importación/exportación de ficheros bc3
	/// </summary> 
	public class FormImportacionExportacionBC3 : System.Windows.Forms.Form, IScreenId
    {
        #region Definiciones_y_declaraciones
        /// <summary>
        /// Lets the user pick an import type and a .bc3 file, enter a price base code, name and
        /// description, and then run an import. The Aceptar click checks these inputs in order and,
        /// for the price database type, calls ImportarBasePrecios. That method opens a database
        /// connection, gives the path and field values to BasePrecio, loads the file into memory,
        /// builds intermediate structures and writes to the database, logging start and end times.
        /// The one error provider is tied to the file editor, and changing the path or the import
        /// type clears its icon. The presupuesto type only shows a message.
        /// </summary>
        private ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexButton objZalvovexButtonAceptar;
        private ZalvovexTextEditor objZalvovexTextEditorFichero;
        private ZalvovexButton objZalvovexButtonExaminar;
        private ZalvovexComboEditor objZalvovexComboEditorTipoBC3;
        private ZalvovexLabel objZalvovexLabelTipoBC3;
        private ErrorProvider objErrorProviderExaminar;
        private ZalvovexLabel objZalvovexLabelCodBasePrecio;
        private ZalvovexTextEditor objZalvovexTextEditorCodBasePrecio;
        private ZalvovexLabel objZalvovexLabelBasePrecio;
        private ZalvovexTextEditor objZalvovexTextEditorBasePrecio;
        private ZalvovexLabel objZalvovexLabelDescBasePrecio;
        private ZalvovexTextEditor objZalvovexTextEditorDescBasePrecio;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Construccion_y_destruccion_del_objeto
        /// <summary>
		/// Constructor de la clase asoacida al formulario.
		/// </summary>
		public FormImportacionExportacionBC3()
		{
			// Creates the controls. It must run before InicializarForm and the translation pass,
			// because both of them use these controls.
			InitializeComponent();
			InicializarForm();
			// Translates the text of every control on the form into the user's language, under the
			// same screen key that setScreenId uses.
			Regionalizar.recorrerControles((Control) this, "1200188", DatosUser.Idioma);
			// Establecemos el parámetro que contiene el id de pantalla:
			setScreenId();
        }
        /// <summary>
        /// The data values of the two items are the keys that the Aceptar handler compares against,
        /// and only the display texts are translated. Selecting index 0 makes the price database
        /// import the starting choice.
        /// </summary>
        private void InicializarForm()
        {
            this.objZalvovexComboEditorTipoBC3.Items.Add(@"BDPRECIOS", Regionalizar.traducirTexto("Base de Datos de Precios"));
            this.objZalvovexComboEditorTipoBC3.Items.Add(@"PRESUPUESTO", Regionalizar.traducirTexto("Presupuesto"));
            this.objZalvovexComboEditorTipoBC3.SelectedIndex = 0;
            this.InicializarErrorProviders();
        }
        /// <summary>
        /// Limpieza de los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container's components, including the error provider, are released only when
            // disposing explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Generated_Code
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorFichero = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonExaminar = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorTipoBC3 = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoBC3 = new WelriTor.ZalvovexLabel();
            this.objErrorProviderExaminar = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelCodBasePrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodBasePrecio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelBasePrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorBasePrecio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDescBasePrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescBasePrecio = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoBC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExaminar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodBasePrecio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBasePrecio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescBasePrecio)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Enabled = false;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(520, 240);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 10;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(376, 240);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(136, 25);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 9;
            this.objZalvovexButtonAceptar.Text = "Iniciar importación";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexTextEditorFichero
            // 
            this.objZalvovexTextEditorFichero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorFichero.AutoSize = false;
            this.objZalvovexTextEditorFichero.Clave = false;
            this.objZalvovexTextEditorFichero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFichero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFichero.Location = new System.Drawing.Point(108, 80);
            this.objZalvovexTextEditorFichero.ModificableDiseño = true;
            this.objZalvovexTextEditorFichero.ModificableHabilitado = true;
            this.objZalvovexTextEditorFichero.ModificableVisible = false;
            this.objZalvovexTextEditorFichero.Name = "objZalvovexTextEditorFichero";
            this.objZalvovexTextEditorFichero.ZalvovexVisible = true;
            this.objZalvovexTextEditorFichero.Size = new System.Drawing.Size(652, 20);
            this.objZalvovexTextEditorFichero.SoloLectura = false;
            this.objZalvovexTextEditorFichero.TabIndex = 8;
            this.objZalvovexTextEditorFichero.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFichero_ValueChanged);
            // 
            // objZalvovexButtonExaminar
            // 
            this.objZalvovexButtonExaminar.Clave = false;
            this.objZalvovexButtonExaminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonExaminar.Location = new System.Drawing.Point(20, 80);
            this.objZalvovexButtonExaminar.ModificableDiseño = true;
            this.objZalvovexButtonExaminar.ModificableHabilitado = true;
            this.objZalvovexButtonExaminar.ModificableVisible = true;
            this.objZalvovexButtonExaminar.Name = "objZalvovexButtonExaminar";
            this.objZalvovexButtonExaminar.ZalvovexVisible = true;
            this.objZalvovexButtonExaminar.Size = new System.Drawing.Size(80, 23);
            this.objZalvovexButtonExaminar.SoloLectura = false;
            this.objZalvovexButtonExaminar.TabIndex = 7;
            this.objZalvovexButtonExaminar.Text = "Examinar...";
            this.objZalvovexButtonExaminar.Click += new System.EventHandler(this.objZalvovexButtonExaminar_Click);
            // 
            // objZalvovexComboEditorTipoBC3
            // 
            this.objZalvovexComboEditorTipoBC3.Clave = false;
            this.objZalvovexComboEditorTipoBC3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoBC3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoBC3.Location = new System.Drawing.Point(176, 40);
            this.objZalvovexComboEditorTipoBC3.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoBC3.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoBC3.ModificableVisible = false;
            this.objZalvovexComboEditorTipoBC3.Name = "objZalvovexComboEditorTipoBC3";
            this.objZalvovexComboEditorTipoBC3.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoBC3.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexComboEditorTipoBC3.SoloLectura = false;
            this.objZalvovexComboEditorTipoBC3.TabIndex = 1;
            this.objZalvovexComboEditorTipoBC3.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorTipoBC3_ValueChanged);
            // 
            // objZalvovexLabelTipoBC3
            // 
            this.objZalvovexLabelTipoBC3.Clave = false;
            this.objZalvovexLabelTipoBC3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoBC3.Location = new System.Drawing.Point(48, 40);
            this.objZalvovexLabelTipoBC3.ModificableDiseño = true;
            this.objZalvovexLabelTipoBC3.ModificableHabilitado = true;
            this.objZalvovexLabelTipoBC3.ModificableVisible = true;
            this.objZalvovexLabelTipoBC3.Name = "objZalvovexLabelTipoBC3";
            this.objZalvovexLabelTipoBC3.ZalvovexVisible = true;
            this.objZalvovexLabelTipoBC3.Size = new System.Drawing.Size(120, 16);
            this.objZalvovexLabelTipoBC3.SoloLectura = false;
            this.objZalvovexLabelTipoBC3.TabIndex = 0;
            this.objZalvovexLabelTipoBC3.Text = "Tipo de importación";
            // 
            // objErrorProviderExaminar
            // 
            this.objErrorProviderExaminar.ContainerControl = this;
            // 
            // objZalvovexLabelCodBasePrecio
            // 
            this.objZalvovexLabelCodBasePrecio.Clave = false;
            this.objZalvovexLabelCodBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodBasePrecio.Location = new System.Drawing.Point(32, 124);
            this.objZalvovexLabelCodBasePrecio.ModificableDiseño = true;
            this.objZalvovexLabelCodBasePrecio.ModificableHabilitado = true;
            this.objZalvovexLabelCodBasePrecio.ModificableVisible = true;
            this.objZalvovexLabelCodBasePrecio.Name = "objZalvovexLabelCodBasePrecio";
            this.objZalvovexLabelCodBasePrecio.ZalvovexVisible = true;
            this.objZalvovexLabelCodBasePrecio.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelCodBasePrecio.SoloLectura = false;
            this.objZalvovexLabelCodBasePrecio.TabIndex = 11;
            this.objZalvovexLabelCodBasePrecio.Text = "Código Base de Precio";
            // 
            // objZalvovexTextEditorCodBasePrecio
            // 
            this.objZalvovexTextEditorCodBasePrecio.AutoSize = false;
            this.objZalvovexTextEditorCodBasePrecio.Clave = false;
            this.objZalvovexTextEditorCodBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodBasePrecio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodBasePrecio.Location = new System.Drawing.Point(193, 120);
            this.objZalvovexTextEditorCodBasePrecio.MaxLength = 15;
            this.objZalvovexTextEditorCodBasePrecio.ModificableDiseño = true;
            this.objZalvovexTextEditorCodBasePrecio.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodBasePrecio.ModificableVisible = false;
            this.objZalvovexTextEditorCodBasePrecio.Name = "objZalvovexTextEditorCodBasePrecio";
            this.objZalvovexTextEditorCodBasePrecio.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodBasePrecio.Size = new System.Drawing.Size(480, 20);
            this.objZalvovexTextEditorCodBasePrecio.SoloLectura = false;
            this.objZalvovexTextEditorCodBasePrecio.TabIndex = 12;
            // 
            // objZalvovexLabelBasePrecio
            // 
            this.objZalvovexLabelBasePrecio.Clave = false;
            this.objZalvovexLabelBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBasePrecio.Location = new System.Drawing.Point(32, 160);
            this.objZalvovexLabelBasePrecio.ModificableDiseño = true;
            this.objZalvovexLabelBasePrecio.ModificableHabilitado = true;
            this.objZalvovexLabelBasePrecio.ModificableVisible = true;
            this.objZalvovexLabelBasePrecio.Name = "objZalvovexLabelBasePrecio";
            this.objZalvovexLabelBasePrecio.ZalvovexVisible = true;
            this.objZalvovexLabelBasePrecio.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelBasePrecio.SoloLectura = false;
            this.objZalvovexLabelBasePrecio.TabIndex = 13;
            this.objZalvovexLabelBasePrecio.Text = "Base de Precio";
            // 
            // objZalvovexTextEditorBasePrecio
            // 
            this.objZalvovexTextEditorBasePrecio.AutoSize = false;
            this.objZalvovexTextEditorBasePrecio.Clave = false;
            this.objZalvovexTextEditorBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBasePrecio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorBasePrecio.Location = new System.Drawing.Point(192, 152);
            this.objZalvovexTextEditorBasePrecio.MaxLength = 255;
            this.objZalvovexTextEditorBasePrecio.ModificableDiseño = true;
            this.objZalvovexTextEditorBasePrecio.ModificableHabilitado = true;
            this.objZalvovexTextEditorBasePrecio.ModificableVisible = false;
            this.objZalvovexTextEditorBasePrecio.Name = "objZalvovexTextEditorBasePrecio";
            this.objZalvovexTextEditorBasePrecio.ZalvovexVisible = true;
            this.objZalvovexTextEditorBasePrecio.Size = new System.Drawing.Size(480, 20);
            this.objZalvovexTextEditorBasePrecio.SoloLectura = false;
            this.objZalvovexTextEditorBasePrecio.TabIndex = 14;
            // 
            // objZalvovexLabelDescBasePrecio
            // 
            this.objZalvovexLabelDescBasePrecio.Clave = false;
            this.objZalvovexLabelDescBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescBasePrecio.Location = new System.Drawing.Point(32, 192);
            this.objZalvovexLabelDescBasePrecio.ModificableDiseño = true;
            this.objZalvovexLabelDescBasePrecio.ModificableHabilitado = true;
            this.objZalvovexLabelDescBasePrecio.ModificableVisible = true;
            this.objZalvovexLabelDescBasePrecio.Name = "objZalvovexLabelDescBasePrecio";
            this.objZalvovexLabelDescBasePrecio.ZalvovexVisible = true;
            this.objZalvovexLabelDescBasePrecio.Size = new System.Drawing.Size(152, 16);
            this.objZalvovexLabelDescBasePrecio.SoloLectura = false;
            this.objZalvovexLabelDescBasePrecio.TabIndex = 15;
            this.objZalvovexLabelDescBasePrecio.Text = "Descripción Base de Precio";
            // 
            // objZalvovexTextEditorDescBasePrecio
            // 
            this.objZalvovexTextEditorDescBasePrecio.AutoSize = false;
            this.objZalvovexTextEditorDescBasePrecio.Clave = false;
            this.objZalvovexTextEditorDescBasePrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescBasePrecio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescBasePrecio.Location = new System.Drawing.Point(192, 184);
            this.objZalvovexTextEditorDescBasePrecio.MaxLength = 4000;
            this.objZalvovexTextEditorDescBasePrecio.ModificableDiseño = true;
            this.objZalvovexTextEditorDescBasePrecio.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescBasePrecio.ModificableVisible = false;
            this.objZalvovexTextEditorDescBasePrecio.Name = "objZalvovexTextEditorDescBasePrecio";
            this.objZalvovexTextEditorDescBasePrecio.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescBasePrecio.Size = new System.Drawing.Size(480, 20);
            this.objZalvovexTextEditorDescBasePrecio.SoloLectura = false;
            this.objZalvovexTextEditorDescBasePrecio.TabIndex = 16;
            // 
            // FormImportacionExportacionBC3
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(824, 301);
            this.Controls.Add(this.objZalvovexTextEditorDescBasePrecio);
            this.Controls.Add(this.objZalvovexLabelDescBasePrecio);
            this.Controls.Add(this.objZalvovexTextEditorBasePrecio);
            this.Controls.Add(this.objZalvovexLabelBasePrecio);
            this.Controls.Add(this.objZalvovexTextEditorCodBasePrecio);
            this.Controls.Add(this.objZalvovexLabelCodBasePrecio);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexTextEditorFichero);
            this.Controls.Add(this.objZalvovexButtonExaminar);
            this.Controls.Add(this.objZalvovexComboEditorTipoBC3);
            this.Controls.Add(this.objZalvovexLabelTipoBC3);
            this.Name = "FormImportacionExportacionBC3";
            this.Text = "FormImportacionExportacionBC3";
            this.Closed += new System.EventHandler(this.FormImportacionExportacionBC3_Closed);
            this.Load += new System.EventHandler(this.FormImportacionExportacionBC3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoBC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExaminar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodBasePrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBasePrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescBasePrecio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Eventos_del_formulario
        private void FormImportacionExportacionBC3_Closed(object sender, System.EventArgs e)
		{
			// Once the window has closed, asks the module to release its reference to this form,
			// identified by its Name.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.LiberarReferencia(this.Name);
		}
		private void FormImportacionExportacionBC3_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		private void InicializarErrorProviders()
		{
			// Places the error icon to the left of the file path editor, 2 pixels away from it.
			this.objErrorProviderExaminar.SetIconAlignment(this.objZalvovexTextEditorFichero, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderExaminar.SetIconPadding(this.objZalvovexTextEditorFichero, 2);
		}
		private void objZalvovexTextEditorFichero_ValueChanged(object sender, System.EventArgs e)
		{
			// An empty message removes any error icon, so editing the path clears an earlier
			// warning.
			this.objErrorProviderExaminar.SetError(this.objZalvovexTextEditorFichero, "");
		}
		private void objZalvovexButtonExaminar_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // Only *.bc3 files are listed, and the filter description is translated like the rest
            // of the form.
            OpenFileDialog1.Filter = Regionalizar.traducirTexto("ficheros de datos (bc3) | *.bc3");
			// The path is copied into the editor for any result except Cancel, so cancelling
			// leaves the previous path as it was.
			if (OpenFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				this.objZalvovexTextEditorFichero.Text = OpenFileDialog1.FileName;
			}
		}
		private void objZalvovexComboEditorTipoBC3_ValueChanged(object sender, System.EventArgs e)
		{
			// Switching the import type also clears the error icon on the file path.
			this.objErrorProviderExaminar.SetError(this.objZalvovexTextEditorFichero, "");
		}
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			try
			{
                // With no selected item, the click returns without showing any message.
                if (this.objZalvovexComboEditorTipoBC3.SelectedItem == null)
                {
                    return;
                }
                // The price database branch checks the file path first, then the code, then the
                // name, and the import runs only when all three are non-empty. The description may
                // be empty. Example: a chosen file, code "A1" and an empty name show the name
                // message and import nothing.
                if (this.objZalvovexComboEditorTipoBC3.SelectedItem.DataValue.Equals(@"BDPRECIOS"))
				{
					if (this.objZalvovexTextEditorFichero.Text.Equals(""))
					{
						ZalvovexMessageBox.Show("Base de Precios - Debes seleccionar un fichero a importar");
					}
					else
                    {
                        ZalvovexMessageBox.Show("Ejecutar la importacion de la Base de Precios!!!");
                        if (objZalvovexTextEditorCodBasePrecio.Text.Equals(""))
                        {
                            ZalvovexMessageBox.Show("Base de Precios - Debes ingresar un Codigo para la Base de Precios a Importar");
                        }else if (objZalvovexTextEditorBasePrecio.Text.Equals(""))
                        {
                            ZalvovexMessageBox.Show("Base de Precios - Debes ingresar un Nombre para la Base de Precios a Importar");
                        }
                        else
                        {
                            ImportarBasePrecios();
                        }
					}
				}else if(this.objZalvovexComboEditorTipoBC3.SelectedItem.DataValue.Equals(@"PRESUPUESTO"))
				{
                    ZalvovexMessageBox.Show("FUTURO -> Importar o Exportar Presupuesto");
				}
			}
			catch (ZalvovexExceptionOld SEW)
			{
				ZalvovexMessageBox.Show(SEW.Message);
			}
		}

        private void ImportarBasePrecios()
        {
            // The start time is kept so it can appear in both the log and the final message.
            DateTime inicio = System.DateTime.Now;
            Log.LogFormateado("Hora de INICIO de Carga de Base de Precios: " + inicio.ToString());

            // Conexion a la BBDD
            BBDD _objBBDD = new BBDD();
            // Loads the connection settings stored under "ORATHOR" before BasePrecio is given the
            // connection object.
            _objBBDD.LeerFicheroConexion("ORATHOR");
            // Llamada a dar de alta en la BBDD la Base de Precios y leer y cargar BDPRECIOS.bc3
            BasePrecio _objBasePrecio = new BasePrecio(_objBBDD);
            // After this call, GetArchivoBC3 returns the file that is used both for the log and
            // for loading into memory.
            _objBasePrecio.sObtenerNombreFichero(this.objZalvovexTextEditorFichero.Text);
            Log.LogFormateado("Fichero a cargar: " + _objBasePrecio.GetArchivoBC3());
            // Validates and stores the code, name and description. A false result logs the
            // problem, tells the user and returns before the file is read.
            if (_objBasePrecio.bObtenerDatosBasePrecio(this.objZalvovexTextEditorCodBasePrecio.Text, this.objZalvovexTextEditorBasePrecio.Text, this.objZalvovexTextEditorDescBasePrecio.Text))
            {
                // If loading into memory fails, the error is logged and shown, and the
                // intermediate and database steps never run.
                if (_objBasePrecio.CargarFicheroMemoria(_objBasePrecio.GetArchivoBC3()))
                {
                    Log.LogFormateado("Fin exitoso de carga en memoria");
                }
                else
                {
                    Log.LogFormateado("No se cargo el fichero por algun error.");
                    ZalvovexMessageBox.Show("No se cargo el fichero por algun error.");
                    return;
                }
            }
            else
            {
                Log.LogFormateado("MAL Ingresados los Datos de la Base de Precios.");
                ZalvovexMessageBox.Show("MAL Ingresados los Datos de la Base de Precios.");
                return;
            }

            // Intermediate structures and the database load run only when the file was loaded
            // into memory; a failure is logged and shown to the user.
            _objBasePrecio.CargarEstructurasIntermedias();

            // Llamada a Cargar en la BBDD desde la Memoria.
            _objBasePrecio.CargarBaseDatos();


            // The end time is shown together with the start time, so the user can see how long the
            // whole import took.
            DateTime fin = System.DateTime.Now;
            Log.LogFormateado("Hora de FIN del Proceso: " + fin.ToString());
            ZalvovexMessageBox.Show("IMPORTACION. Hora Inicio: " + inicio.ToString() + ". Hora Fin: " + fin.ToString());
        }

        private void objZalvovexLabelCodBDPrecio_Click(object sender, EventArgs e)
        {

        }

        #region IScreenId Members
        public void setScreenId()
        {
            // Builds the screen identifier from a module key and a screen key; the screen key is
            // the same one used for translation in the constructor.
            ScreenId sId = new ScreenId("12", "1200188");
            this.Text += sId.ToString();
        }
        #endregion
    }
}

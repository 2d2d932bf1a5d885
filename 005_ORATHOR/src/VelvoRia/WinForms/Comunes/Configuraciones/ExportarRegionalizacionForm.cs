#region

using System;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using IxraRex;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

#endregion

namespace VelvoRia.WinForms.Comunes.Configuraciones
{
    /// <summary>
    /// Summary description for ExportarRegionalizacion.
    /// </summary>
    public class ExportarRegionalizacionForm : Form
    {
        private readonly System.ComponentModel.IContainer components;
        /// <summary>
        /// Last path segment for a single-language export. The parameterless constructor leaves it
        /// empty, so the path is just the bare root or folder.
        /// </summary>
        private string nombre = string.Empty;


        #region Constructores

        /// <summary>
        /// Constructor
        /// </summary>
        public ExportarRegionalizacionForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it walks the controls of this form and they
            // only exist afterwards.
            Regionalizar.recorrerControles(this);
        }


        /// <summary>
        /// Segundo constructor
        /// </summary>
        /// <param name="nombre">Indica el nombre</param>
        public ExportarRegionalizacionForm(string nombre)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this);
            // Assigned before Load fills the combo, so the ValueChanged handler already sees this
            // name when it builds the default path.
            this.nombre = nombre;
        }

        #endregion


        #region Metodos Publicos

        /// <summary>
        /// Carga el combo de idiomas
        /// </summary>
        private void cargarCombos()
        {
            Combos.CargarComboIdioma(BBDDOrathor.GetConexionPrincipal(), objZalvovexComboEditor_idiomas);
            // Only selects when the list is non-empty, so the path box keeps its designer value of
            // empty text when no languages load.
            if (objZalvovexComboEditor_idiomas.Items.Count > 0) objZalvovexComboEditor_idiomas.SelectedIndex = 0;
        }

        /// <summary>
        /// Obtiene la ruta de exportar
        /// </summary>
        /// <returns>Devuelve una ruta</returns>
        public String getPath()
        {
            return objZalvovexTextEditor_path.Text;
        }

        /// <summary>
        /// Obtiene el codigo del idioma
        /// </summary>
        /// <returns>Devuelve el codigo del idioma</returns>
        public String getCodigoIdioma()
        {
            return objZalvovexComboEditor_idiomas.Value.ToString();
        }

        #endregion


        #region Eventos

        private void ExportarRegionalizacionForm_Load(object sender, EventArgs e)
        {
            cargarCombos();
            objZalvovexButton_ruta.Appearance.Image = Imagenes.GetIconoCarpeta();
        }

        private void objZalvovexButton_cancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close tells the code that called ShowDialog that the
            // export was cancelled.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void objZalvovexButton_exportar_Click(object sender, EventArgs e)
        {
            // OK signals the caller that getPath and getCodigoIdioma now hold the user's choice.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void objZalvovexButton_ruta_Click(object sender, EventArgs e)
        {
            // The using block disposes the folder dialog whether or not a folder was picked.
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditor_path.Text = folderBrowserDialog.SelectedPath;
                    if (!objZalvovexComboEditor_idiomas.Value.ToString().Equals("Todos"))
                        objZalvovexTextEditor_path.Text += "\\" + nombre;
                }
            }
        }

        private void objZalvovexComboEditor_idiomas_ValueChanged(object sender, EventArgs e)
        {
            objZalvovexTextEditor_path.Text = string.Empty;
            if (objZalvovexComboEditor_idiomas.Value.ToString().Equals("Todos"))
                objZalvovexTextEditor_path.Text += "C:\\";
            else
                objZalvovexTextEditor_path.Text += "C:\\" + nombre;
        }

        #endregion

        #region Codigo generado por el Diseñador de Windows Forms

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the components container; the finalizer path skips
            // managed objects.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes and attaches the Click, ValueChanged and Load handlers that
        /// drive the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (ExportarRegionalizacionForm));
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_cancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_exportar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_path = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_ruta = new WelriTor.ZalvovexButton();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditor_idiomas = new WelriTor.ZalvovexComboEditor();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexTextEditor_path)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexComboEditor_idiomas)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                               | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_exportar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 146);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(448, 51);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Acciones";
            // 
            // objZalvovexButton_cancelar
            // 
            this.objZalvovexButton_cancelar.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_cancelar.Clave = false;
            this.objZalvovexButton_cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_cancelar.Location = new System.Drawing.Point(359, 17);
            this.objZalvovexButton_cancelar.ModificableDiseño = true;
            this.objZalvovexButton_cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_cancelar.ModificableVisible = true;
            this.objZalvovexButton_cancelar.Name = "objZalvovexButton_cancelar";
            this.objZalvovexButton_cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_cancelar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_cancelar.SoloLectura = false;
            this.objZalvovexButton_cancelar.TabIndex = 1;
            this.objZalvovexButton_cancelar.Text = "Cancelar";
            this.objZalvovexButton_cancelar.Click += new System.EventHandler(this.objZalvovexButton_cancelar_Click);
            // 
            // objZalvovexButton_exportar
            // 
            this.objZalvovexButton_exportar.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_exportar.Clave = false;
            this.objZalvovexButton_exportar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_exportar.Location = new System.Drawing.Point(278, 17);
            this.objZalvovexButton_exportar.ModificableDiseño = true;
            this.objZalvovexButton_exportar.ModificableHabilitado = true;
            this.objZalvovexButton_exportar.ModificableVisible = true;
            this.objZalvovexButton_exportar.Name = "objZalvovexButton_exportar";
            this.objZalvovexButton_exportar.ZalvovexVisible = true;
            this.objZalvovexButton_exportar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_exportar.SoloLectura = false;
            this.objZalvovexButton_exportar.TabIndex = 0;
            this.objZalvovexButton_exportar.Text = "Exportar";
            this.objZalvovexButton_exportar.Click += new System.EventHandler(this.objZalvovexButton_exportar_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right))));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditor_idiomas);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(448, 128);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Exportar idioma a fichero Xml";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditor_path);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_ruta);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(6, 66);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(436, 51);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 5;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Ruta";
            // 
            // objZalvovexTextEditor_path
            // 
            this.objZalvovexTextEditor_path.Clave = false;
            this.objZalvovexTextEditor_path.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_path.Location = new System.Drawing.Point(46, 20);
            this.objZalvovexTextEditor_path.ModificableDiseño = true;
            this.objZalvovexTextEditor_path.ModificableHabilitado = true;
            this.objZalvovexTextEditor_path.ModificableVisible = true;
            this.objZalvovexTextEditor_path.Name = "objZalvovexTextEditor_path";
            this.objZalvovexTextEditor_path.ReadOnly = true;
            this.objZalvovexTextEditor_path.ZalvovexVisible = true;
            this.objZalvovexTextEditor_path.Size = new System.Drawing.Size(382, 21);
            this.objZalvovexTextEditor_path.SoloLectura = true;
            this.objZalvovexTextEditor_path.TabIndex = 4;
            // 
            // objZalvovexButton_ruta
            // 
            this.objZalvovexButton_ruta.Clave = false;
            this.objZalvovexButton_ruta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_ruta.Location = new System.Drawing.Point(12, 17);
            this.objZalvovexButton_ruta.ModificableDiseño = true;
            this.objZalvovexButton_ruta.ModificableHabilitado = true;
            this.objZalvovexButton_ruta.ModificableVisible = true;
            this.objZalvovexButton_ruta.Name = "objZalvovexButton_ruta";
            this.objZalvovexButton_ruta.ZalvovexVisible = true;
            this.objZalvovexButton_ruta.Size = new System.Drawing.Size(25, 25);
            this.objZalvovexButton_ruta.SoloLectura = false;
            this.objZalvovexButton_ruta.TabIndex = 3;
            this.objZalvovexButton_ruta.Click += new System.EventHandler(this.objZalvovexButton_ruta_Click);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(21, 31);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(56, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 1;
            this.zalvovexLabel1.Text = "Idioma";
            // 
            // objZalvovexComboEditor_idiomas
            // 
            this.objZalvovexComboEditor_idiomas.Clave = false;
            this.objZalvovexComboEditor_idiomas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_idiomas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_idiomas.Location = new System.Drawing.Point(83, 29);
            this.objZalvovexComboEditor_idiomas.ModificableDiseño = true;
            this.objZalvovexComboEditor_idiomas.ModificableHabilitado = true;
            this.objZalvovexComboEditor_idiomas.ModificableVisible = true;
            this.objZalvovexComboEditor_idiomas.Name = "objZalvovexComboEditor_idiomas";
            this.objZalvovexComboEditor_idiomas.ZalvovexVisible = true;
            this.objZalvovexComboEditor_idiomas.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditor_idiomas.SoloLectura = false;
            this.objZalvovexComboEditor_idiomas.TabIndex = 0;
            this.objZalvovexComboEditor_idiomas.ValueChanged +=
                new System.EventHandler(this.objZalvovexComboEditor_idiomas_ValueChanged);
            // 
            // ExportarRegionalizacionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 209);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportarRegionalizacionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar Regionalización";
            this.Load += new System.EventHandler(this.ExportarRegionalizacionForm_Load);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexTextEditor_path)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.objZalvovexComboEditor_idiomas)).EndInit();
            this.ResumeLayout(false);
        }

        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexButton objZalvovexButton_cancelar;
        private WelriTor.ZalvovexButton objZalvovexButton_exportar;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_idiomas;
        private WelriTor.ZalvovexButton objZalvovexButton_ruta;
        /// <summary>
        /// Read-only in the designer, so the path changes only through the folder button and the
        /// language combo.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_path;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;

        #endregion
    }
}

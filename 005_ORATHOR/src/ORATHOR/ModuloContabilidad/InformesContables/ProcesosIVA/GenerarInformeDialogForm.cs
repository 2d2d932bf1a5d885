/*
 * Modal confirmation dialog that shows a company, period and file path given by the caller and
 * asks for a RUC before going ahead. The caller builds it with the three-string constructor, shows
 * it, checks DialogResult and then reads the typed RUC through getRUC. Pressing Si checks the RUC
 * through dataOK and either returns Yes or flags the editor with an error and returns Retry.
 * Pressing No returns No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.ModuloContabilidad.InformesContables.ProcesosIVA
{
    public class GenerarInformeDialogForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel objZalvovexLabel_Empresa;
        private WelriTor.ZalvovexLabel objZalvovexLabel_Periodo;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel objZalvovexLabel_Ruta;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_RUC;
        private WelriTor.ZalvovexButton objZalvovexButton_Si;
        private WelriTor.ZalvovexButton objZalvovexButton_No;
        private ErrorProvider errorProvider;


        /// <summary>
        /// Keeps the designer texts in the labels and skips the regional pass that the other
        /// constructor runs.
        /// </summary>
        public GenerarInformeDialogForm()
        {
            InitializeComponent();
        }

        public GenerarInformeDialogForm(string empresa, string periodo, string ruta)
        {
            InitializeComponent();

            // Runs after InitializeComponent so every control exists, and before the labels
            // receive the caller's values.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            this.objZalvovexLabel_Empresa.Text = empresa;
            this.objZalvovexLabel_Periodo.Text = periodo;
            this.objZalvovexLabel_Ruta.Text = ruta;
        }

        private void GenerarInformeDialogForm_Load(object sender, System.EventArgs e)
        {
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();
        }

        /// <summary>
        /// Comprueba los datos minimos requeridos.
        /// </summary>
        private bool dataOK()
        {
            bool res = true;

            // Only an exactly empty string fails, so a RUC made only of spaces passes.
            if (this.objZalvovexTextEditor_RUC.Text == string.Empty)
                res = false;

            return res;
        }

        private void objZalvovexButton_Si_Click(object sender, System.EventArgs e)
        {
            //Anulamos las indicaciones de error anteriores.
            this.errorProvider.SetError(objZalvovexTextEditor_RUC, string.Empty);

            // Clearing the error first means a valid RUC never keeps the icon left by an earlier
            // failed attempt.
            if (dataOK())
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.errorProvider.SetError(objZalvovexTextEditor_RUC, "El RUC es obligatorio.");
                // Any DialogResult other than None closes a modal form, so Retry also ends
                // ShowDialog and the caller must handle it.
                this.DialogResult = DialogResult.Retry;
            }
        }

        private void objZalvovexButton_No_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Returns the raw editor text with no check, so it is only validated after a Yes result.
        /// </summary>
        public string getRUC()
        {
            return this.objZalvovexTextEditor_RUC.Text;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns the ErrorProvider, so disposing it releases that provider as
                // well.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_Empresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_Periodo = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_Ruta = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_RUC = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_Si = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_No = new WelriTor.ZalvovexButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel1.Location = new System.Drawing.Point(39, 14);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(297, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Tag = "";
            this.zalvovexLabel1.Text = "Ha seleccionado hacer la declaración para el S.R.I. de :";
            // 
            // objZalvovexLabel_Empresa
            // 
            this.objZalvovexLabel_Empresa.Clave = false;
            this.objZalvovexLabel_Empresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Empresa.Location = new System.Drawing.Point(39, 32);
            this.objZalvovexLabel_Empresa.ModificableDiseño = true;
            this.objZalvovexLabel_Empresa.ModificableHabilitado = true;
            this.objZalvovexLabel_Empresa.ModificableVisible = true;
            this.objZalvovexLabel_Empresa.Name = "objZalvovexLabel_Empresa";
            this.objZalvovexLabel_Empresa.ZalvovexVisible = true;
            this.objZalvovexLabel_Empresa.Size = new System.Drawing.Size(283, 23);
            this.objZalvovexLabel_Empresa.SoloLectura = false;
            this.objZalvovexLabel_Empresa.TabIndex = 1;
            this.objZalvovexLabel_Empresa.Tag = "";
            this.objZalvovexLabel_Empresa.Text = "bbbbbbbbbbb";
            // 
            // objZalvovexLabel_Periodo
            // 
            this.objZalvovexLabel_Periodo.Clave = false;
            this.objZalvovexLabel_Periodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Periodo.Location = new System.Drawing.Point(39, 47);
            this.objZalvovexLabel_Periodo.ModificableDiseño = true;
            this.objZalvovexLabel_Periodo.ModificableHabilitado = true;
            this.objZalvovexLabel_Periodo.ModificableVisible = true;
            this.objZalvovexLabel_Periodo.Name = "objZalvovexLabel_Periodo";
            this.objZalvovexLabel_Periodo.ZalvovexVisible = true;
            this.objZalvovexLabel_Periodo.Size = new System.Drawing.Size(283, 23);
            this.objZalvovexLabel_Periodo.SoloLectura = false;
            this.objZalvovexLabel_Periodo.TabIndex = 2;
            this.objZalvovexLabel_Periodo.Tag = "";
            this.objZalvovexLabel_Periodo.Text = "aaaaaaaaa";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel2.Location = new System.Drawing.Point(39, 72);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(181, 29);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 3;
            this.zalvovexLabel2.Tag = "";
            this.zalvovexLabel2.Text = "El fichero ha enviar al S.R.I. es :";
            // 
            // objZalvovexLabel_Ruta
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabel_Ruta.Appearance = appearance1;
            this.objZalvovexLabel_Ruta.Clave = false;
            this.objZalvovexLabel_Ruta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Ruta.Location = new System.Drawing.Point(29, 87);
            this.objZalvovexLabel_Ruta.ModificableDiseño = true;
            this.objZalvovexLabel_Ruta.ModificableHabilitado = true;
            this.objZalvovexLabel_Ruta.ModificableVisible = true;
            this.objZalvovexLabel_Ruta.Name = "objZalvovexLabel_Ruta";
            this.objZalvovexLabel_Ruta.ZalvovexVisible = true;
            this.objZalvovexLabel_Ruta.Size = new System.Drawing.Size(319, 40);
            this.objZalvovexLabel_Ruta.SoloLectura = false;
            this.objZalvovexLabel_Ruta.TabIndex = 4;
            this.objZalvovexLabel_Ruta.Tag = "";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(39, 138);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(94, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 5;
            this.zalvovexLabel3.Tag = "";
            this.zalvovexLabel3.Text = "R.U.C. Contador";
            // 
            // objZalvovexTextEditor_RUC
            // 
            this.objZalvovexTextEditor_RUC.Clave = false;
            this.objZalvovexTextEditor_RUC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_RUC.Location = new System.Drawing.Point(126, 134);
            this.objZalvovexTextEditor_RUC.ModificableDiseño = true;
            this.objZalvovexTextEditor_RUC.ModificableHabilitado = true;
            this.objZalvovexTextEditor_RUC.ModificableVisible = true;
            this.objZalvovexTextEditor_RUC.Name = "objZalvovexTextEditor_RUC";
            this.objZalvovexTextEditor_RUC.ZalvovexVisible = true;
            this.objZalvovexTextEditor_RUC.Size = new System.Drawing.Size(175, 21);
            this.objZalvovexTextEditor_RUC.SoloLectura = false;
            this.objZalvovexTextEditor_RUC.TabIndex = 6;
            // 
            // objZalvovexButton_Si
            // 
            this.objZalvovexButton_Si.Clave = false;
            this.objZalvovexButton_Si.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Si.Location = new System.Drawing.Point(99, 180);
            this.objZalvovexButton_Si.ModificableDiseño = true;
            this.objZalvovexButton_Si.ModificableHabilitado = true;
            this.objZalvovexButton_Si.ModificableVisible = true;
            this.objZalvovexButton_Si.Name = "objZalvovexButton_Si";
            this.objZalvovexButton_Si.ZalvovexVisible = true;
            this.objZalvovexButton_Si.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_Si.SoloLectura = false;
            this.objZalvovexButton_Si.TabIndex = 7;
            this.objZalvovexButton_Si.Text = "Si";
            this.objZalvovexButton_Si.Click += new System.EventHandler(this.objZalvovexButton_Si_Click);
            // 
            // objZalvovexButton_No
            // 
            this.objZalvovexButton_No.Clave = false;
            this.objZalvovexButton_No.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_No.Location = new System.Drawing.Point(198, 180);
            this.objZalvovexButton_No.ModificableDiseño = true;
            this.objZalvovexButton_No.ModificableHabilitado = true;
            this.objZalvovexButton_No.ModificableVisible = true;
            this.objZalvovexButton_No.Name = "objZalvovexButton_No";
            this.objZalvovexButton_No.ZalvovexVisible = true;
            this.objZalvovexButton_No.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_No.SoloLectura = false;
            this.objZalvovexButton_No.TabIndex = 8;
            this.objZalvovexButton_No.Text = "No";
            this.objZalvovexButton_No.Click += new System.EventHandler(this.objZalvovexButton_No_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // GenerarInformeDialogForm
            // 
            this.ClientSize = new System.Drawing.Size(372, 222);
            this.Controls.Add(this.objZalvovexButton_No);
            this.Controls.Add(this.objZalvovexButton_Si);
            this.Controls.Add(this.objZalvovexTextEditor_RUC);
            this.Controls.Add(this.zalvovexLabel3);
            this.Controls.Add(this.objZalvovexLabel_Ruta);
            this.Controls.Add(this.zalvovexLabel2);
            this.Controls.Add(this.objZalvovexLabel_Periodo);
            this.Controls.Add(this.objZalvovexLabel_Empresa);
            this.Controls.Add(this.zalvovexLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerarInformeDialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Declaración S.R.I.";
            this.Load += new System.EventHandler(this.GenerarInformeDialogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

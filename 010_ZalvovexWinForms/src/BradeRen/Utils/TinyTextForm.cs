/*
 * A one-line text prompt shown as a fixed tool window centred on screen. Clicking the accept
 * button, pressing Return in the editor, or the F2 override all set DialogResult to OK. On a form
 * shown with ShowDialog, that closes it, and the caller then reads the entry through getText. Both
 * constructors build the controls before calling Regionalizar.recorrerControles on the form. The
 * titled constructor sets the caption between those two steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeRen.Utils
{
    public class TinyTextForm : Zalvovex.WinForms.Util.FormKey
    {
        private System.ComponentModel.IContainer components;

        public TinyTextForm()
        {
            InitializeComponent();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }

        public TinyTextForm(string sTitulo)
        {
            InitializeComponent();

            this.Text = sTitulo;

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
        }

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor;
        private WelriTor.ZalvovexButton objZalvovexButton_aceptar;

        public string getText()
        {
            return objZalvovexTextEditor.Text;
        }


        /// <summary>
        /// The button and the Return key both route through here, so every way of accepting ends
        /// the dialog the same way.
        /// </summary>
        protected override Boolean F2()
        {
            this.DialogResult = DialogResult.OK;
            return true;
        }


        private void objZalvovexButton_aceptar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void TinyTextForm_Load(object sender, EventArgs e)
        {
            // The confirm image is assigned on Load rather than in the designer code, so it comes
            // from IxraRex.Imagenes at run time.
            this.objZalvovexButton_aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
        }

        private void objZalvovexTextEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return accepts; every other key reaches the editor unchanged.
            if(e.KeyCode == Keys.Return)
                F2();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexTextEditor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_aceptar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditor
            // 
            this.objZalvovexTextEditor.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.objZalvovexTextEditor.Clave = false;
            this.objZalvovexTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor.Location = new System.Drawing.Point(1, 4);
            this.objZalvovexTextEditor.ModificableDiseño = true;
            this.objZalvovexTextEditor.ModificableHabilitado = true;
            this.objZalvovexTextEditor.ModificableVisible = true;
            this.objZalvovexTextEditor.Name = "objZalvovexTextEditor";
            this.objZalvovexTextEditor.ZalvovexVisible = true;
            this.objZalvovexTextEditor.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexTextEditor.SoloLectura = false;
            this.objZalvovexTextEditor.TabIndex = 0;
            this.objZalvovexTextEditor.KeyDown += new KeyEventHandler(this.objZalvovexTextEditor_KeyDown);
            // 
            // objZalvovexButton_aceptar
            // 
            this.objZalvovexButton_aceptar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButton_aceptar.Clave = false;
            this.objZalvovexButton_aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_aceptar.Location = new System.Drawing.Point(278, 3);
            this.objZalvovexButton_aceptar.ModificableDiseño = true;
            this.objZalvovexButton_aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_aceptar.ModificableVisible = true;
            this.objZalvovexButton_aceptar.Name = "objZalvovexButton_aceptar";
            this.objZalvovexButton_aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_aceptar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButton_aceptar.SoloLectura = false;
            this.objZalvovexButton_aceptar.TabIndex = 1;
            this.objZalvovexButton_aceptar.Text = "Aceptar [F2]";
            this.objZalvovexButton_aceptar.Click += new System.EventHandler(this.objZalvovexButton_aceptar_Click);
            // 
            // TinyTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 27);
            this.Controls.Add(this.objZalvovexButton_aceptar);
            this.Controls.Add(this.objZalvovexTextEditor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TinyTextForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TinyTextForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}

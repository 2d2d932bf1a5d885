namespace Orathor.MenuPrincipal
{
    partial class FormUsuarioLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.objshmButton_Validar = new WelriTor.ZalvovexButton();
            this.objshmLabel_Contrasena = new WelriTor.ZalvovexLabel();
            this.objshmLabel_Usuario = new WelriTor.ZalvovexLabel();
            this.objshmTextEditor_Contrasena = new WelriTor.ZalvovexTextEditor();
            this.objshmTextEditor_Usuario = new WelriTor.ZalvovexTextEditor();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objshmButton_Validar
            // 
            this.objshmButton_Validar.Clave = false;
            this.objshmButton_Validar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButton_Validar.Location = new System.Drawing.Point(111, 100);
            this.objshmButton_Validar.ModificableDiseño = true;
            this.objshmButton_Validar.ModificableHabilitado = true;
            this.objshmButton_Validar.ModificableVisible = true;
            this.objshmButton_Validar.Name = "objshmButton_Validar";
            this.objshmButton_Validar.ZalvovexVisible = true;
            this.objshmButton_Validar.Size = new System.Drawing.Size(75, 23);
            this.objshmButton_Validar.SoloLectura = false;
            this.objshmButton_Validar.TabIndex = 14;
            this.objshmButton_Validar.Text = "Validar";
            this.objshmButton_Validar.Click += new System.EventHandler(this.objshmButton_Validar_Click);
            // 
            // objshmLabel_Contrasena
            // 
            this.objshmLabel_Contrasena.Clave = false;
            this.objshmLabel_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Contrasena.Location = new System.Drawing.Point(52, 66);
            this.objshmLabel_Contrasena.ModificableDiseño = true;
            this.objshmLabel_Contrasena.ModificableHabilitado = true;
            this.objshmLabel_Contrasena.ModificableVisible = true;
            this.objshmLabel_Contrasena.Name = "objshmLabel_Contrasena";
            this.objshmLabel_Contrasena.ZalvovexVisible = true;
            this.objshmLabel_Contrasena.Size = new System.Drawing.Size(77, 17);
            this.objshmLabel_Contrasena.SoloLectura = false;
            this.objshmLabel_Contrasena.TabIndex = 12;
            this.objshmLabel_Contrasena.Text = "Contraseña:";
            // 
            // objshmLabel_Usuario
            // 
            this.objshmLabel_Usuario.Clave = false;
            this.objshmLabel_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Usuario.Location = new System.Drawing.Point(52, 35);
            this.objshmLabel_Usuario.ModificableDiseño = true;
            this.objshmLabel_Usuario.ModificableHabilitado = true;
            this.objshmLabel_Usuario.ModificableVisible = true;
            this.objshmLabel_Usuario.Name = "objshmLabel_Usuario";
            this.objshmLabel_Usuario.ZalvovexVisible = true;
            this.objshmLabel_Usuario.Size = new System.Drawing.Size(48, 16);
            this.objshmLabel_Usuario.SoloLectura = false;
            this.objshmLabel_Usuario.TabIndex = 10;
            this.objshmLabel_Usuario.Text = "Usuario:";
            // 
            // objshmTextEditor_Contrasena
            // 
            this.objshmTextEditor_Contrasena.AutoSize = false;
            this.objshmTextEditor_Contrasena.Clave = false;
            this.objshmTextEditor_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Contrasena.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Contrasena.Location = new System.Drawing.Point(123, 63);
            this.objshmTextEditor_Contrasena.ModificableDiseño = true;
            this.objshmTextEditor_Contrasena.ModificableHabilitado = true;
            this.objshmTextEditor_Contrasena.ModificableVisible = false;
            this.objshmTextEditor_Contrasena.Name = "objshmTextEditor_Contrasena";
            this.objshmTextEditor_Contrasena.PasswordChar = '*';
            this.objshmTextEditor_Contrasena.ZalvovexVisible = true;
            this.objshmTextEditor_Contrasena.Size = new System.Drawing.Size(120, 20);
            this.objshmTextEditor_Contrasena.SoloLectura = false;
            this.objshmTextEditor_Contrasena.TabIndex = 13;
            // 
            // objshmTextEditor_Usuario
            // 
            this.objshmTextEditor_Usuario.AutoSize = false;
            this.objshmTextEditor_Usuario.Clave = false;
            this.objshmTextEditor_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Usuario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Usuario.Location = new System.Drawing.Point(123, 32);
            this.objshmTextEditor_Usuario.ModificableDiseño = true;
            this.objshmTextEditor_Usuario.ModificableHabilitado = true;
            this.objshmTextEditor_Usuario.ModificableVisible = false;
            this.objshmTextEditor_Usuario.Name = "objshmTextEditor_Usuario";
            this.objshmTextEditor_Usuario.ZalvovexVisible = true;
            this.objshmTextEditor_Usuario.Size = new System.Drawing.Size(120, 20);
            this.objshmTextEditor_Usuario.SoloLectura = false;
            this.objshmTextEditor_Usuario.TabIndex = 11;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormUsuarioLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 154);
            this.Controls.Add(this.objshmTextEditor_Usuario);
            this.Controls.Add(this.objshmTextEditor_Contrasena);
            this.Controls.Add(this.objshmButton_Validar);
            this.Controls.Add(this.objshmLabel_Contrasena);
            this.Controls.Add(this.objshmLabel_Usuario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUsuarioLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validar Usuario";
            this.Load += new System.EventHandler(this.FormUsuarioLog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUsuarioLog_FormClosing);

            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexButton objshmButton_Validar;
        private WelriTor.ZalvovexLabel objshmLabel_Contrasena;
        private WelriTor.ZalvovexLabel objshmLabel_Usuario;
        private WelriTor.ZalvovexTextEditor objshmTextEditor_Contrasena;
        private WelriTor.ZalvovexTextEditor objshmTextEditor_Usuario;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
    }
}

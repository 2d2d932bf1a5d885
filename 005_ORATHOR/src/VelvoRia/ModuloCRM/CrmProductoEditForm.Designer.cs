namespace VelvoRia.ModuloCRM
{
    partial class CrmProductoEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button objButtonCancelar;
        private System.Windows.Forms.Button objButtonAceptar;
        private System.Windows.Forms.ErrorProvider objErrorProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrmProductoEditForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.objButtonCancelar = new System.Windows.Forms.Button();
            this.objButtonAceptar = new System.Windows.Forms.Button();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(85, 58);
            this.objZalvovexTextEditorDescripcion.MaxLength = 50;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcion.Multiline = true;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(324, 42);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 1;
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(85, 27);
            this.objZalvovexTextEditorCodigo.MaxLength = 10;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = true;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 0;
            this.objZalvovexTextEditorCodigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigo_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Descripción";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.objButtonCancelar);
            this.groupBox2.Controls.Add(this.objButtonAceptar);
            this.groupBox2.Location = new System.Drawing.Point(8, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // objButtonCancelar
            // 
            this.objButtonCancelar.Location = new System.Drawing.Point(316, 17);
            this.objButtonCancelar.Name = "objButtonCancelar";
            this.objButtonCancelar.Size = new System.Drawing.Size(93, 26);
            this.objButtonCancelar.TabIndex = 1;
            this.objButtonCancelar.Text = "Cancelar [Esc]";
            this.objButtonCancelar.UseVisualStyleBackColor = true;
            this.objButtonCancelar.Click += new System.EventHandler(this.objButtonCancelar_Click);
            // 
            // objButtonAceptar
            // 
            this.objButtonAceptar.Location = new System.Drawing.Point(215, 17);
            this.objButtonAceptar.Name = "objButtonAceptar";
            this.objButtonAceptar.Size = new System.Drawing.Size(93, 26);
            this.objButtonAceptar.TabIndex = 0;
            this.objButtonAceptar.Text = "Aceptar [F2]";
            this.objButtonAceptar.UseVisualStyleBackColor = true;
            this.objButtonAceptar.Click += new System.EventHandler(this.objButtonAceptar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // CrmProductoEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 204);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrmProductoEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Producto CRM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrmProductoEditForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace VelvoRia.WinForms.Util
{
    partial class FormEncryptConfig
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se están usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEncryptConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.objOrigenRichTextBox = new System.Windows.Forms.RichTextBox();
            this.objCifradoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.objButtonCerrar = new System.Windows.Forms.Button();
            this.objButtonCifar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.splitContainer);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(692, 406);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "settings.xml";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 16);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.objOrigenRichTextBox);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.objCifradoRichTextBox);
            this.splitContainer.Size = new System.Drawing.Size(686, 387);
            this.splitContainer.SplitterDistance = 189;
            this.splitContainer.TabIndex = 0;
            // 
            // objOrigenRichTextBox
            // 
            this.objOrigenRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objOrigenRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objOrigenRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.objOrigenRichTextBox.Name = "objOrigenRichTextBox";
            this.objOrigenRichTextBox.Size = new System.Drawing.Size(686, 189);
            this.objOrigenRichTextBox.TabIndex = 0;
            this.objOrigenRichTextBox.Text = "";
            this.objOrigenRichTextBox.WordWrap = false;
            // 
            // objCifradoRichTextBox
            // 
            this.objCifradoRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objCifradoRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objCifradoRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;            
            this.objCifradoRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.objCifradoRichTextBox.Name = "objCifradoRichTextBox";
            this.objCifradoRichTextBox.ReadOnly = true;
            this.objCifradoRichTextBox.Size = new System.Drawing.Size(686, 194);
            this.objCifradoRichTextBox.TabIndex = 0;
            this.objCifradoRichTextBox.Text = "";
            this.objCifradoRichTextBox.WordWrap = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.objButtonCerrar);
            this.groupBox2.Controls.Add(this.objButtonCifar);
            this.groupBox2.Location = new System.Drawing.Point(12, 422);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(692, 45);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // objButtonCerrar
            // 
            this.objButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objButtonCerrar.Location = new System.Drawing.Point(600, 13);
            this.objButtonCerrar.Name = "objButtonCerrar";
            this.objButtonCerrar.Size = new System.Drawing.Size(79, 26);
            this.objButtonCerrar.TabIndex = 1;
            this.objButtonCerrar.Text = "Cerrar [Esc]";
            this.objButtonCerrar.UseVisualStyleBackColor = true;
            this.objButtonCerrar.Click += new System.EventHandler(this.objButtonCerrar_Click);
            // 
            // objButtonCifar
            // 
            this.objButtonCifar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objButtonCifar.Location = new System.Drawing.Point(515, 13);
            this.objButtonCifar.Name = "objButtonCifar";
            this.objButtonCifar.Size = new System.Drawing.Size(79, 26);
            this.objButtonCifar.TabIndex = 0;
            this.objButtonCifar.Text = "Cifrar [F2]";
            this.objButtonCifar.UseVisualStyleBackColor = true;
            this.objButtonCifar.Click += new System.EventHandler(this.objButtonCifar_Click);
            // 
            // FormEncryptConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 479);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEncryptConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cifrar Configuración";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormEncryptConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.RichTextBox objOrigenRichTextBox;
        private System.Windows.Forms.RichTextBox objCifradoRichTextBox;
        private System.Windows.Forms.Button objButtonCerrar;
        private System.Windows.Forms.Button objButtonCifar;

    }
}

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario
{
    partial class FormFestivos
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Limpiar los recursos que se estén utilizando.
        ///// </summary>
        ///// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objErrorProviderEmp = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorF = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexLabelMotivo = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorFestivo = new WelriTor.ZalvovexComboEditor();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objCalendar = new WelriTor.Calendar();
            this.objZalvovexTextEditorEmpDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmp = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objErrorProviderConcepto = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConcepto)).BeginInit();
            this.SuspendLayout();
            // 
            // objErrorProviderEmp
            // 
            this.objErrorProviderEmp.ContainerControl = this;
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonBorrar);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(8, 320);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(379, 50);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 6;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Acciones";
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Enabled = false;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(288, 16);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 4;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(197, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 5;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Enabled = false;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(116, 16);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 6;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCheckEditorF);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexLabelMotivo);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexComboEditorFestivo);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 225);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(379, 89);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 5;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Dia";
            // 
            // objZalvovexCheckEditorF
            // 
            this.objZalvovexCheckEditorF.Clave = false;
            this.objZalvovexCheckEditorF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorF.Location = new System.Drawing.Point(21, 19);
            this.objZalvovexCheckEditorF.ModificableDiseño = true;
            this.objZalvovexCheckEditorF.ModificableHabilitado = true;
            this.objZalvovexCheckEditorF.ModificableVisible = true;
            this.objZalvovexCheckEditorF.Name = "objZalvovexCheckEditorF";
            this.objZalvovexCheckEditorF.ZalvovexVisible = true;
            this.objZalvovexCheckEditorF.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorF.SoloLectura = false;
            this.objZalvovexCheckEditorF.TabIndex = 14;
            this.objZalvovexCheckEditorF.Text = "Festivo";
            this.objZalvovexCheckEditorF.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorF_CheckedChanged);
            // 
            // objZalvovexLabelMotivo
            // 
            appearance11.TextVAlignAsString = "Bottom";
            this.objZalvovexLabelMotivo.Appearance = appearance11;
            this.objZalvovexLabelMotivo.Clave = false;
            this.objZalvovexLabelMotivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMotivo.Location = new System.Drawing.Point(41, 37);
            this.objZalvovexLabelMotivo.ModificableDiseño = true;
            this.objZalvovexLabelMotivo.ModificableHabilitado = true;
            this.objZalvovexLabelMotivo.ModificableVisible = true;
            this.objZalvovexLabelMotivo.Name = "objZalvovexLabelMotivo";
            this.objZalvovexLabelMotivo.ZalvovexVisible = true;
            this.objZalvovexLabelMotivo.Size = new System.Drawing.Size(100, 18);
            this.objZalvovexLabelMotivo.SoloLectura = false;
            this.objZalvovexLabelMotivo.TabIndex = 2;
            this.objZalvovexLabelMotivo.Text = "Motivo del feriado";
            // 
            // objZalvovexComboEditorFestivo
            // 
            this.objZalvovexComboEditorFestivo.Clave = false;
            this.objZalvovexComboEditorFestivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorFestivo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorFestivo.Enabled = false;
            this.objZalvovexComboEditorFestivo.Location = new System.Drawing.Point(41, 59);
            this.objZalvovexComboEditorFestivo.ModificableDiseño = true;
            this.objZalvovexComboEditorFestivo.ModificableHabilitado = true;
            this.objZalvovexComboEditorFestivo.ModificableVisible = false;
            this.objZalvovexComboEditorFestivo.Name = "objZalvovexComboEditorFestivo";
            this.objZalvovexComboEditorFestivo.ZalvovexVisible = true;
            this.objZalvovexComboEditorFestivo.Size = new System.Drawing.Size(314, 21);
            this.objZalvovexComboEditorFestivo.SoloLectura = false;
            this.objZalvovexComboEditorFestivo.TabIndex = 3;
            this.objZalvovexComboEditorFestivo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexComboEditorFestivo_AfterEnterEditMode);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objCalendar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 39);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(379, 184);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 4;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Información de Calendario";
            // 
            // objCalendar
            // 
            this.objCalendar.Location = new System.Drawing.Point(66, 19);
            this.objCalendar.Name = "objCalendar";
            this.objCalendar.Size = new System.Drawing.Size(242, 159);
            this.objCalendar.TabIndex = 22;
            this.objCalendar.CellChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_CellChange);
            this.objCalendar.MonthChange += new WelriTor.Calendar.ChangeEventHandler(this.objCalendar_MonthChange);
            // 
            // objZalvovexTextEditorEmpDesc
            // 
            this.objZalvovexTextEditorEmpDesc.Clave = false;
            this.objZalvovexTextEditorEmpDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpDesc.Enabled = false;
            this.objZalvovexTextEditorEmpDesc.Location = new System.Drawing.Point(173, 12);
            this.objZalvovexTextEditorEmpDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpDesc.ModificableVisible = false;
            this.objZalvovexTextEditorEmpDesc.Name = "objZalvovexTextEditorEmpDesc";
            this.objZalvovexTextEditorEmpDesc.ReadOnly = true;
            this.objZalvovexTextEditorEmpDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpDesc.Size = new System.Drawing.Size(214, 21);
            this.objZalvovexTextEditorEmpDesc.SoloLectura = true;
            this.objZalvovexTextEditorEmpDesc.TabIndex = 11;
            // 
            // objZalvovexButtonBuscarEmp
            // 
            this.objZalvovexButtonBuscarEmp.Clave = false;
            this.objZalvovexButtonBuscarEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmp.Location = new System.Drawing.Point(138, 10);
            this.objZalvovexButtonBuscarEmp.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmp.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmp.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmp.Name = "objZalvovexButtonBuscarEmp";
            this.objZalvovexButtonBuscarEmp.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmp.Size = new System.Drawing.Size(29, 23);
            this.objZalvovexButtonBuscarEmp.SoloLectura = false;
            this.objZalvovexButtonBuscarEmp.TabIndex = 10;
            this.objZalvovexButtonBuscarEmp.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmp_Click);
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(64, 10);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 10;
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexLabelEmpresa
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.objZalvovexLabelEmpresa.Appearance = appearance1;
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(60, 23);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objErrorProviderConcepto
            // 
            this.objErrorProviderConcepto.ContainerControl = this;
            // 
            // FormFestivos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 381);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexTextEditorEmpDesc);
            this.Controls.Add(this.objZalvovexButtonBuscarEmp);
            this.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.Controls.Add(this.objZalvovexLabelEmpresa);
            this.Name = "FormFestivos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Festivos Genéricos";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFestivos_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorFestivo)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConcepto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmp;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpDesc;        
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;        
        private WelriTor.ZalvovexLabel objZalvovexLabelMotivo;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorFestivo;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;
        private System.Windows.Forms.ErrorProvider objErrorProviderEmp;
        private System.Windows.Forms.ErrorProvider objErrorProviderConcepto;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorF;
        private WelriTor.Calendar objCalendar;
    }
}

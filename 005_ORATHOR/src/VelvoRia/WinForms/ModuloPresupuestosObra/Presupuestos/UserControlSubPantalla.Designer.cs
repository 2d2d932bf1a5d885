namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class UserControlSubPantalla
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.objSplitContainerPrimario = new System.Windows.Forms.SplitContainer();
            this.objUserControlPresupuesto = new UserControlPresupuesto();
            this.objUserControlUnidadesDeMedida = new UserControlUnidadesDeMedida();
            this.objSplitContainerPrimario.Panel1.SuspendLayout();
            this.objSplitContainerPrimario.Panel2.SuspendLayout();
            this.objSplitContainerPrimario.SuspendLayout();
            this.SuspendLayout();
            // 
            // objSplitContainerPrimario
            // 
            this.objSplitContainerPrimario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objSplitContainerPrimario.Location = new System.Drawing.Point(0, 0);
            this.objSplitContainerPrimario.Name = "objSplitContainerPrimario";
            this.objSplitContainerPrimario.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // objSplitContainerPrimario.Panel1
            // 
            this.objSplitContainerPrimario.Panel1.Controls.Add(this.objUserControlPresupuesto);
            // 
            // objSplitContainerPrimario.Panel2
            // 
            this.objSplitContainerPrimario.Panel2.Controls.Add(this.objUserControlUnidadesDeMedida);
            this.objSplitContainerPrimario.Size = new System.Drawing.Size(670, 595);
            this.objSplitContainerPrimario.SplitterDistance = 343;
            this.objSplitContainerPrimario.TabIndex = 0;
            // 
            // objUserControlPresupuesto
            // 
            this.objUserControlPresupuesto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objUserControlPresupuesto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objUserControlPresupuesto.Indice = 0;
            this.objUserControlPresupuesto.Location = new System.Drawing.Point(0, 0);
            this.objUserControlPresupuesto.Name = "objUserControlPresupuesto";
            this.objUserControlPresupuesto.Size = new System.Drawing.Size(670, 343);
            this.objUserControlPresupuesto.TabIndex = 0;
            // 
            // objUserControlUnidadesDeMedida
            // 
            this.objUserControlUnidadesDeMedida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objUserControlUnidadesDeMedida.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objUserControlUnidadesDeMedida.Location = new System.Drawing.Point(0, 0);
            this.objUserControlUnidadesDeMedida.Name = "objUserControlUnidadesDeMedida";
            this.objUserControlUnidadesDeMedida.Size = new System.Drawing.Size(670, 248);
            this.objUserControlUnidadesDeMedida.TabIndex = 0;
            this.objUserControlUnidadesDeMedida.Load += new System.EventHandler(this.objUserControlUnidadesDeMedida_Load);
            // 
            // UserControlSubPantalla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objSplitContainerPrimario);
            this.Name = "UserControlSubPantalla";
            this.Size = new System.Drawing.Size(670, 595);
            this.objSplitContainerPrimario.Panel1.ResumeLayout(false);
            this.objSplitContainerPrimario.Panel2.ResumeLayout(false);
            this.objSplitContainerPrimario.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer objSplitContainerPrimario;
        private UserControlPresupuesto objUserControlPresupuesto;
        private UserControlUnidadesDeMedida objUserControlUnidadesDeMedida;
    }
}

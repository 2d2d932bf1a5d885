namespace QuameTia
{
    partial class frmPaso2
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(753, 72);
            this.Description.Text = "Selección de Información";
            // 
            // frmPaso2
            // 
            this.Name = "frmPaso2";
            this.NextStep = "frmPaso6";
            this.PreviousStep = "frmPaso1";
            this.Size = new System.Drawing.Size(659, 249);
            this.StepDescription = "Selección de Información";
            this.StepTitle = "Selección de Información";
            this.Load += new System.EventHandler(this.frmPaso2_Load);
            this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso2_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso2_ValidateStep);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

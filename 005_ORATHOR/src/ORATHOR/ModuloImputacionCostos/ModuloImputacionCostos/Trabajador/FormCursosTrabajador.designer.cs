using System.Windows.Forms;
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    partial class FormCursosTrabajador
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButtonLinea;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCursos;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
            this.objErrorProviderCurso = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridCursos = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCurso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCursos)).BeginInit();
            this.SuspendLayout();
            // 
            // objErrorProviderCurso
            // 
            this.objErrorProviderCurso.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(237, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 5;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(125, 12);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 4;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonLinea
            // 
            this.objZalvovexButtonLinea.Clave = false;
            this.objZalvovexButtonLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLinea.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexButtonLinea.ModificableDiseño = true;
            this.objZalvovexButtonLinea.ModificableHabilitado = true;
            this.objZalvovexButtonLinea.ModificableVisible = true;
            this.objZalvovexButtonLinea.Name = "objZalvovexButtonLinea";
            this.objZalvovexButtonLinea.ZalvovexVisible = true;
            this.objZalvovexButtonLinea.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLinea.SoloLectura = false;
            this.objZalvovexButtonLinea.TabIndex = 2;
            this.objZalvovexButtonLinea.Text = "Insertar";
            this.objZalvovexButtonLinea.Click += new System.EventHandler(this.objZalvovexButtonLinea_Click);
            // 
            // objZalvovexWinGridCursos
            // 
            this.objZalvovexWinGridCursos.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.objZalvovexWinGridCursos.Clave = false;
            this.objZalvovexWinGridCursos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCursos.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.objZalvovexWinGridCursos.EventCounter = 0;
            this.objZalvovexWinGridCursos.Location = new System.Drawing.Point(12, 41);
            this.objZalvovexWinGridCursos.ModificableDiseño = true;
            this.objZalvovexWinGridCursos.ModificableHabilitado = true;
            this.objZalvovexWinGridCursos.ModificableVisible = false;
            this.objZalvovexWinGridCursos.Name = "objZalvovexWinGridCursos";
            this.objZalvovexWinGridCursos.ZalvovexVisible = true;
            this.objZalvovexWinGridCursos.Size = new System.Drawing.Size(344, 202);
            this.objZalvovexWinGridCursos.SoloLectura = false;
            this.objZalvovexWinGridCursos.TabIndex = 3;
            this.objZalvovexWinGridCursos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FormCursosTrabajador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 255);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonLinea);
            this.Controls.Add(this.objZalvovexWinGridCursos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCursosTrabajador";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cursos";
            this.Load += new System.EventHandler(this.FormCursosTrabajador_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCursosTrabajador_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCursosTrabajador_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCurso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCursos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider objErrorProviderCurso;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
    }
}

namespace ORATHOR.ModuloGestionComercial
{
    /// <summary>
    /// Descripción resumida de FormVisorReportAlbaran.
    /// </summary>
    public class FormVisorReportAlbaran : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        public DataDynamics.ActiveReports.Viewer.Viewer objViewer;
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.Container components;

        public FormVisorReportAlbaran()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            setScreenId();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.objViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.SuspendLayout();
            // 
            // objViewer
            // 
            this.objViewer.BackColor = System.Drawing.SystemColors.Control;
            this.objViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objViewer.Location = new System.Drawing.Point(0, 0);
            this.objViewer.Name = "objViewer";
            this.objViewer.ReportViewer.CurrentPage = 0;
            this.objViewer.ReportViewer.MultiplePageCols = 3;
            this.objViewer.ReportViewer.MultiplePageRows = 2;
            this.objViewer.Size = new System.Drawing.Size(857, 778);
            this.objViewer.TabIndex = 1;
            this.objViewer.TableOfContents.Text = "Contents";
            this.objViewer.TableOfContents.Width = 200;
            this.objViewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FormVisorReportAlbaran
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(857, 778);
            this.Controls.Add(this.objViewer);
            this.Name = "FormVisorReportAlbaran";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Albarán";
            this.ResumeLayout(false);

        }
        #endregion

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId sid = new VelvoRia.WinForms.Util.ScreenId("11", "1100114");
            this.Text += sid;
        }

    }
}

/*
 * Final wizard step that shows a closing message, with frmPaso4 as its previous step. When the
 * wizard finishes, it sets Finalizar to "OK" and then runs the base finish logic.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorvoLia;

namespace QuameTia
{
	/// <summary>
	/// Descripci?n breve de FrmPaso5.
	/// </summary>
	public class frmPaso5 : DorvoLia.BaseExteriorStep
	{
      
		/// <summary>
		/// Stays empty until OnFinish runs, so a value of "OK" shows that the wizard finished
		/// through this step.
		/// </summary>
		private string finalizar = string.Empty;
		private System.Windows.Forms.Label label1;

        public string Finalizar
		{
			get{return finalizar;}
			set{finalizar = value;}
		}

		public frmPaso5()
		{  
			InitializeComponent();
		}
		protected override void OnFinish()
		{
			// Set before base.OnFinish so the value is already in place while the base finish
			// logic runs.
			Finalizar = "OK";
			base.OnFinish ();
		}
		/// <summary> 
		/// Clean up any resources being used.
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

		#region C?digo generado por el Dise?ador de Windows Forms
        private System.ComponentModel.IContainer components = null;
		#endregion

        private void frmPaso5_ShowStep(object sender, ShowStepEventArgs e)
		{
		}



        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Description.Size = new System.Drawing.Size(256, 48);
            this.Description.Text = "Asistente de Diseño de Gráficos";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(29, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 48);
            this.label1.TabIndex = 3;
            this.label1.Text = "Haga click en finalizar para terminar";
            // 
            // frmPaso5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.IsFinished = true;
            this.Name = "frmPaso5";
            this.NextStep = "Finalizar";
            this.PreviousStep = "frmPaso4";
            this.Size = new System.Drawing.Size(292, 284);
            this.StepDescription = "Asistente de Diseño de Gráficos";
            this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso5_ShowStep);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);

        }
    }
}

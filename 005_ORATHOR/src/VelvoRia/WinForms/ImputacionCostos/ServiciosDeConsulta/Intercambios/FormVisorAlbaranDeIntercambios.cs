/*
 * Hosts a single report viewer that is anchored to all four sides, so it resizes with the window.
 * The form loads nothing itself: the caller sets objViewerIntercambios.Document before calling
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelvoRia.WinForms.ImputacionCostos.ServiciosDeConsulta.Intercambios
{
	/// <summary>
	/// Summary description for FormVisorAlbaranDeIntercambios.
	/// </summary>
	public class FormVisorAlbaranDeIntercambios : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so the calling form can assign the generated report document directly.
		/// </summary>
		public DataDynamics.ActiveReports.Viewer.Viewer objViewerIntercambios;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormVisorAlbaranDeIntercambios()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposing calls release the designer container; the base class always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.objViewerIntercambios = new DataDynamics.ActiveReports.Viewer.Viewer();
			this.SuspendLayout();
			// 
			// objViewerIntercambios
			// 
			this.objViewerIntercambios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objViewerIntercambios.BackColor = System.Drawing.SystemColors.Control;
			this.objViewerIntercambios.Location = new System.Drawing.Point(8, 8);
			this.objViewerIntercambios.Name = "objViewerIntercambios";
			this.objViewerIntercambios.ReportViewer.CurrentPage = 0;
			this.objViewerIntercambios.ReportViewer.MultiplePageCols = 3;
			this.objViewerIntercambios.ReportViewer.MultiplePageRows = 2;
			this.objViewerIntercambios.Size = new System.Drawing.Size(808, 688);
			this.objViewerIntercambios.TabIndex = 0;
			this.objViewerIntercambios.TableOfContents.Text = "Contents";
			this.objViewerIntercambios.TableOfContents.Width = 200;
			this.objViewerIntercambios.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// FormVisorAlbaranDeIntercambios
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(824, 702);
			this.Controls.Add(this.objViewerIntercambios);
			this.Name = "FormVisorAlbaranDeIntercambios";
			this.Text = "Albaran de Intercambios";
			this.ResumeLayout(false);
		}
		#endregion
	}
}

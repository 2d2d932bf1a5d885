/*
 * Holds a single ActiveReports viewer that shows an exchange delivery note produced elsewhere. The
 * form does not load data itself; the caller sets the viewer's Document and then opens the form.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using System.Windows.Forms;
using Infragistics.Win;
using IxraRex;
using WelriTor;
using VelvoRia;
using ElmeTro;

namespace BrineVan
{
	public class FormVisorAlbaranDeIntercambios : System.Windows.Forms.Form
	{
    /// <summary>
    /// Public so that FormIntercambios can assign the report Document before calling ShowDialog.
    /// </summary>
    public DataDynamics.ActiveReports.Viewer.Viewer objViewerIntercambios;
    /// <summary>
    /// Variable del diseñador requerida.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public FormVisorAlbaranDeIntercambios()
    {
      //
      // Necesario para admitir el Diseñador de Windows Forms
      //
      InitializeComponent();

    }

    /// <summary>
    /// Limpiar los recursos que se estén utilizando.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region C&oacute;digo generado por el Dise&ntilde;ador de Windows Forms
    /// <summary>
    /// M&eacute;todo necesario para la compatibilidad con el Dise&ntilde;ador.
    /// No se puede modificar el contenido de este m&eacute;todo con el editor de c&oacute;digo.
    /// </summary>
    private void InitializeComponent()
    {
			this.objViewerIntercambios = new DataDynamics.ActiveReports.Viewer.Viewer();
      this.SuspendLayout();
			// 
			// objViewerIntercambios
			// 
			this.objViewerIntercambios.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objViewerIntercambios.BackColor=System.Drawing.SystemColors.Control;
			this.objViewerIntercambios.Location=new System.Drawing.Point(8,8);
			this.objViewerIntercambios.Name="objViewerIntercambios";
			this.objViewerIntercambios.ReportViewer.CurrentPage=0;
			this.objViewerIntercambios.ReportViewer.MultiplePageCols=3;
			this.objViewerIntercambios.ReportViewer.MultiplePageRows=2;
			this.objViewerIntercambios.Size=new System.Drawing.Size(808,688);
			this.objViewerIntercambios.TabIndex=0;
			this.objViewerIntercambios.TableOfContents.Text="Contents";
			this.objViewerIntercambios.TableOfContents.Width=200;
			this.objViewerIntercambios.Toolbar.Font=new Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      // 
      // FormVisorAlbaranDeIntercambios
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(824, 702);
			this.Controls.Add(this.objViewerIntercambios);
			this.Name="FormVisorAlbaranDeIntercambios";
			this.Text="Albaran de Intercambios";
      this.ResumeLayout(false);
    }
    #endregion

    }
}

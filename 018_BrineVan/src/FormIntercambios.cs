/*
 * Collects the extra data for an exchange delivery note and then shows the resulting report. The
 * note number comes in through the constructor and is displayed read-only, while the user types
 * five free-text values. Pressing Continuar trims those values and passes them with the number to
 * Intercambios.dsAlbaranDeIntercambios, which returns a DataSet. That DataSet feeds an
 * AlbaranDeIntercambios1 report, which is run and handed to a FormVisorAlbaranDeIntercambios
 * viewer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using WelriTor;
using BrariTor;
using IxraRex;
using VelvoRia;
using DataDynamics.ActiveReports;
using System.Data;

using ElmeTro;
using ZalvovexException = GarlaVan.ZalvovexExceptionOld;

namespace BrineVan
{
	public class FormIntercambios : System.Windows.Forms.Form
	{
    /// <summary>
    /// Set only in the constructor; it is the one value the user cannot edit.
    /// </summary>
    private long iNumeroAlbaran;

    /// <summary>
    /// The five strings are refilled from the editors on every click, so a retry after an error
    /// uses the current text.
    /// </summary>
    private string sEncargado;
    private string sSuPedido;
    private string sFase;
    private string sZona;
    private string sParcela;

    private ZalvovexLabel objZalvovexLabelSuPedido;
    private ZalvovexLabel objZalvovexLabelEncargado;
    private ZalvovexLabel objZalvovexLabelFase;
    private ZalvovexLabel objZalvovexLabelZona;
    private ZalvovexLabel objZalvovexLabelParcela;
    private ZalvovexTextEditor objZalvovexTextEditorSuPedido;
    private ZalvovexTextEditor objZalvovexTextEditorEncargado;
    private ZalvovexTextEditor objZalvovexTextEditorFase;
    private ZalvovexTextEditor objZalvovexTextEditorZona;
    private ZalvovexTextEditor objZalvovexTextEditorParcela;
    private ZalvovexButton objZalvovexButtonContinuar;
    private ZalvovexLabel objZalvovexLabelNumeroAlbaran;
    private ZalvovexTextEditor objZalvovexTextEditorNumeroAlbaran;

    /// <summary>
    /// Variable del diseñador requerida.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public FormIntercambios(long iParNumeroAlbaran)
    {
      //
      // Necesario para admitir el Diseñador de Windows Forms
      //
      InitializeComponent();

      BackColor = new ImagenesOrathor().getColorFondoPantalla();

      // Must follow InitializeComponent, because the designer text of each label is the source
      // phrase being translated.
      objZalvovexLabelSuPedido.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelSuPedido.Text);
      objZalvovexLabelEncargado.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelEncargado.Text);
      objZalvovexLabelFase.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelFase.Text);
      objZalvovexLabelZona.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelZona.Text);
      objZalvovexLabelParcela.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelParcela.Text);
      objZalvovexLabelNumeroAlbaran.Text = ClassGlobalization.TraducirTextoFrase(objZalvovexLabelNumeroAlbaran.Text);

      iNumeroAlbaran=iParNumeroAlbaran;
      // The editor is disabled in InitializeComponent, so this text is display only; for 1234 it
      // shows "1234".
      objZalvovexTextEditorNumeroAlbaran.Text=Convert.ToString(iNumeroAlbaran);

      Activate();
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
			this.objZalvovexLabelSuPedido = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEncargado =new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFase = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelParcela = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorSuPedido = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorEncargado =new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorFase = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorParcela = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonContinuar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelNumeroAlbaran =new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNumeroAlbaran = new WelriTor.ZalvovexTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSuPedido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEncargado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroAlbaran)).BeginInit();
      this.SuspendLayout();
			// 
			// objZalvovexLabelSuPedido
			// 
			this.objZalvovexLabelSuPedido.Location=new System.Drawing.Point(14,40);
			this.objZalvovexLabelSuPedido.Name="objZalvovexLabelSuPedido";
			this.objZalvovexLabelSuPedido.Size=new System.Drawing.Size(60,18);
			this.objZalvovexLabelSuPedido.TabIndex=2;
			this.objZalvovexLabelSuPedido.Text="su pedido";
			// 
			// objZalvovexLabelEncargado
			// 
			this.objZalvovexLabelEncargado.Location=new System.Drawing.Point(14,14);
			this.objZalvovexLabelEncargado.Name="objZalvovexLabelEncargado";
			this.objZalvovexLabelEncargado.Size=new System.Drawing.Size(60,14);
			this.objZalvovexLabelEncargado.TabIndex=0;
			this.objZalvovexLabelEncargado.Text="encargado";
			// 
			// objZalvovexLabelFase
			// 
			this.objZalvovexLabelFase.Location=new System.Drawing.Point(250,42);
			this.objZalvovexLabelFase.Name="objZalvovexLabelFase";
			this.objZalvovexLabelFase.Size=new System.Drawing.Size(60,13);
			this.objZalvovexLabelFase.TabIndex=4;
			this.objZalvovexLabelFase.Text="fase";
			// 
			// objZalvovexLabelZona
			// 
			this.objZalvovexLabelZona.Location=new System.Drawing.Point(14,70);
			this.objZalvovexLabelZona.Name="objZalvovexLabelZona";
			this.objZalvovexLabelZona.Size=new System.Drawing.Size(60,15);
			this.objZalvovexLabelZona.TabIndex=6;
			this.objZalvovexLabelZona.Text="zona";
			// 
			// objZalvovexLabelParcela
			// 
			this.objZalvovexLabelParcela.Location=new System.Drawing.Point(250,68);
			this.objZalvovexLabelParcela.Name="objZalvovexLabelParcela";
			this.objZalvovexLabelParcela.Size=new System.Drawing.Size(60,14);
			this.objZalvovexLabelParcela.TabIndex=8;
			this.objZalvovexLabelParcela.Text="parcela";
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance9.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorSuPedido.Appearance = appearance9;
      this.objZalvovexTextEditorSuPedido.AutoSize = false;
      this.objZalvovexTextEditorSuPedido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorSuPedido.Location=new System.Drawing.Point(83,38);
			this.objZalvovexTextEditorSuPedido.Name="objZalvovexTextEditorSuPedido";
			this.objZalvovexTextEditorSuPedido.Size=new System.Drawing.Size(136,20);
			this.objZalvovexTextEditorSuPedido.TabIndex=3;
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance15.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorEncargado.Appearance = appearance15;
      this.objZalvovexTextEditorEncargado.AutoSize = false;
      this.objZalvovexTextEditorEncargado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorEncargado.Location=new System.Drawing.Point(83,11);
			this.objZalvovexTextEditorEncargado.Name="objZalvovexTextEditorEncargado";
			this.objZalvovexTextEditorEncargado.Size=new System.Drawing.Size(368,20);
			this.objZalvovexTextEditorEncargado.TabIndex=1;
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance1.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorFase.Appearance = appearance1;
      this.objZalvovexTextEditorFase.AutoSize = false;
      this.objZalvovexTextEditorFase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorFase.Location=new System.Drawing.Point(315,38);
			this.objZalvovexTextEditorFase.Name="objZalvovexTextEditorFase";
			this.objZalvovexTextEditorFase.Size=new System.Drawing.Size(136,20);
			this.objZalvovexTextEditorFase.TabIndex=5;
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance2.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorZona.Appearance = appearance2;
      this.objZalvovexTextEditorZona.AutoSize = false;
      this.objZalvovexTextEditorZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorZona.Location=new System.Drawing.Point(83,65);
			this.objZalvovexTextEditorZona.Name="objZalvovexTextEditorZona";
			this.objZalvovexTextEditorZona.Size=new System.Drawing.Size(136,20);
			this.objZalvovexTextEditorZona.TabIndex=7;
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance3.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorParcela.Appearance = appearance3;
      this.objZalvovexTextEditorParcela.AutoSize = false;
      this.objZalvovexTextEditorParcela.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorParcela.Location=new System.Drawing.Point(315,65);
			this.objZalvovexTextEditorParcela.Name="objZalvovexTextEditorParcela";
			this.objZalvovexTextEditorParcela.Size=new System.Drawing.Size(136,20);
			this.objZalvovexTextEditorParcela.TabIndex=9;
			// 
			// objZalvovexButtonContinuar
			// 
			this.objZalvovexButtonContinuar.Location=new System.Drawing.Point(376,91);
			this.objZalvovexButtonContinuar.Name="objZalvovexButtonContinuar";
			this.objZalvovexButtonContinuar.TabIndex=12;
			this.objZalvovexButtonContinuar.Text="Continuar";
			this.objZalvovexButtonContinuar.Click+=new System.EventHandler(this.objZalvovexButtonContinuar_Click);
			// 
			// objZalvovexLabelNumeroAlbaran
			// 
			this.objZalvovexLabelNumeroAlbaran.Location=new System.Drawing.Point(14,95);
			this.objZalvovexLabelNumeroAlbaran.Name="objZalvovexLabelNumeroAlbaran";
			this.objZalvovexLabelNumeroAlbaran.Size=new System.Drawing.Size(60,14);
			this.objZalvovexLabelNumeroAlbaran.TabIndex=10;
			this.objZalvovexLabelNumeroAlbaran.Text="nº albaran";
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
      appearance4.ForeColorDisabled = System.Drawing.Color.Black;
      this.objZalvovexTextEditorNumeroAlbaran.Appearance = appearance4;
      this.objZalvovexTextEditorNumeroAlbaran.AutoSize = false;
      this.objZalvovexTextEditorNumeroAlbaran.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroAlbaran.Enabled=false;
			this.objZalvovexTextEditorNumeroAlbaran.Location=new System.Drawing.Point(83,92);
			this.objZalvovexTextEditorNumeroAlbaran.Name="objZalvovexTextEditorNumeroAlbaran";
			this.objZalvovexTextEditorNumeroAlbaran.Size=new System.Drawing.Size(136,20);
			this.objZalvovexTextEditorNumeroAlbaran.TabIndex=11;
			// 
			// FormIntercambios
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size(5,13);
			this.ClientSize=new System.Drawing.Size(464,126);
			this.Controls.Add(this.objZalvovexTextEditorNumeroAlbaran);
			this.Controls.Add(this.objZalvovexLabelNumeroAlbaran);
			this.Controls.Add(this.objZalvovexButtonContinuar);
			this.Controls.Add(this.objZalvovexTextEditorParcela);
			this.Controls.Add(this.objZalvovexTextEditorZona);
			this.Controls.Add(this.objZalvovexTextEditorFase);
			this.Controls.Add(this.objZalvovexTextEditorEncargado);
			this.Controls.Add(this.objZalvovexTextEditorSuPedido);
			this.Controls.Add(this.objZalvovexLabelParcela);
			this.Controls.Add(this.objZalvovexLabelZona);
			this.Controls.Add(this.objZalvovexLabelFase);
			this.Controls.Add(this.objZalvovexLabelEncargado);
			this.Controls.Add(this.objZalvovexLabelSuPedido);
			this.Name="FormIntercambios";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text="Datos necesarios para generar el albaran de intercambios";
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSuPedido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEncargado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroAlbaran)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

  private void objZalvovexButtonContinuar_Click(object sender, System.EventArgs e)
  {
    // Trim turns a whitespace-only entry into an empty string, and no field is checked for
    // emptiness before the call.
    sEncargado=objZalvovexTextEditorEncargado.Text.Trim();
    sSuPedido=objZalvovexTextEditorSuPedido.Text.Trim();
    sFase=objZalvovexTextEditorFase.Text.Trim();
    sZona=objZalvovexTextEditorZona.Text.Trim();
    sParcela=objZalvovexTextEditorParcela.Text.Trim();

    try
    {
      DataSet objDsAlbaran
          =Intercambios.dsAlbaranDeIntercambios(iNumeroAlbaran
                                               ,sEncargado
                                               ,sSuPedido
                                               ,sFase
                                               ,sZona
                                               ,sParcela);

      AlbaranDeIntercambios1 objAlbaranDeIntercambios1=new AlbaranDeIntercambios1(objDsAlbaran);

      // Run builds the report pages, so its Document is complete before the viewer receives it.
      objAlbaranDeIntercambios1.Run();

      FormVisorAlbaranDeIntercambios objFormVisorAlbaranDeIntercambios=new FormVisorAlbaranDeIntercambios();
      objFormVisorAlbaranDeIntercambios.objViewerIntercambios.Document=objAlbaranDeIntercambios1.Document;

      // Hiding first leaves only the viewer on screen while ShowDialog blocks, until the user
      // closes the viewer.
      Visible=false;

      objFormVisorAlbaranDeIntercambios.ShowDialog();
      objFormVisorAlbaranDeIntercambios.Activate();

      // Reached only when every step succeeds, so this form closes after the viewer has been
      // dismissed.
      Close();
    }
    catch(ZalvovexException eZalvovexEx)
    {
      // A ZalvovexException supplies its own message, title and icon. Neither catch closes this
      // form, so a failure before the viewer opens leaves the entered values in place.
      MessageBox.Show(eZalvovexEx.Message
                     ,eZalvovexEx.GetTitleException()
                     ,MessageBoxButtons.OK
                     ,eZalvovexEx.GetIconException());
    }
    catch(Exception eEx)
    {
      // The exception is logged before the message is shown, and this form is left open.
      Log.LogException(eEx);

      MessageBox.Show("Se ha producido una excepción en esta opción de menu, por seguridad dicha opción sera cerrada de inmediato.\n" +
                      "Por favor, informe del error a nuestro departamento técnico",
                      "Atención:",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);
    }
  }
	}
}

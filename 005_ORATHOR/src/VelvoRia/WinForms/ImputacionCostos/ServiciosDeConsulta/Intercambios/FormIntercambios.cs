/*
 * Collects the albaran header fields and turns them into a printed albaran report. The constructor
 * takes the albaran number and a BBDD, translates the designer label texts and shows the number in
 * a disabled editor. On Continuar, the handler reads the five editors and passes them, the number
 * and the BBDD to Intercambios.dsAlbaranDeIntercambios. It then runs an AlbaranIntercambios report
 * on the resulting DataSet and hands that report's document to a modal
 * FormVisorAlbaranDeIntercambios. When that viewer closes, this form closes too.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Intercambios;
using BrariTor;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.ImputacionCostos.ServiciosDeConsulta.Intercambios
{
	/// <summary>
	/// Summary description for FormIntercambios.
	/// </summary>
	public class FormIntercambios : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only in the constructor; it is both shown to the user and sent to the query.
		/// </summary>
		private long iNumeroAlbaran;
		/// <summary>
		/// These five strings are written only by the Continuar handler, just before the query, so
		/// they always hold the editors' latest trimmed text.
		/// </summary>
		private string sEncargado;
		private string sSuPedido;
		private string sFase;
		private string sZona;
		private string sParcela;
		/// <summary>
		/// Received from the caller and only passed on to the query; this form neither opens nor
		/// disposes it.
		/// </summary>
		private BBDD objBBDD;
		private WelriTor.ZalvovexLabel objZalvovexLabelSuPedido;
		private WelriTor.ZalvovexLabel objZalvovexLabelEncargado;
		private WelriTor.ZalvovexLabel objZalvovexLabelFase;
		private WelriTor.ZalvovexLabel objZalvovexLabelZona;
		private WelriTor.ZalvovexLabel objZalvovexLabelParcela;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSuPedido;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEncargado;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFase;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorZona;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorParcela;
		private WelriTor.ZalvovexButton objZalvovexButtonContinuar;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroAlbaran;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroAlbaran;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormIntercambios(long iParNumeroAlbaran, BBDD objBBDD)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.objBBDD = objBBDD;
			#region "Regionalizar.traducirTexto"
			// Runs after InitializeComponent because each call reads the designer-assigned Text as
			// its input; any earlier, the labels would still be null.
			objZalvovexLabelSuPedido.Text = Regionalizar.traducirTexto(objZalvovexLabelSuPedido.Text);
			objZalvovexLabelEncargado.Text = Regionalizar.traducirTexto(objZalvovexLabelEncargado.Text);
			objZalvovexLabelFase.Text = Regionalizar.traducirTexto(objZalvovexLabelFase.Text);
			objZalvovexLabelZona.Text = Regionalizar.traducirTexto(objZalvovexLabelZona.Text);
			objZalvovexLabelParcela.Text = Regionalizar.traducirTexto(objZalvovexLabelParcela.Text);
			objZalvovexLabelNumeroAlbaran.Text = Regionalizar.traducirTexto(objZalvovexLabelNumeroAlbaran.Text);
			#endregion
			iNumeroAlbaran = iParNumeroAlbaran;
			// The editor is disabled in the designer, so this number is display only and cannot be
			// changed before it is sent.
			this.objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(iNumeroAlbaran);

			Activate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.objZalvovexLabelSuPedido = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEncargado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFase = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelParcela = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorSuPedido = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorEncargado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorFase = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorParcela = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonContinuar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelNumeroAlbaran = new WelriTor.ZalvovexLabel();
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
			this.objZalvovexLabelSuPedido.Location = new System.Drawing.Point(14, 40);
			this.objZalvovexLabelSuPedido.Name = "objZalvovexLabelSuPedido";
			this.objZalvovexLabelSuPedido.Size = new System.Drawing.Size(60, 18);
			this.objZalvovexLabelSuPedido.TabIndex = 2;
			this.objZalvovexLabelSuPedido.Text = "su pedido";
			// 
			// objZalvovexLabelEncargado
			// 
			this.objZalvovexLabelEncargado.Location = new System.Drawing.Point(14, 14);
			this.objZalvovexLabelEncargado.Name = "objZalvovexLabelEncargado";
			this.objZalvovexLabelEncargado.Size = new System.Drawing.Size(60, 14);
			this.objZalvovexLabelEncargado.TabIndex = 0;
			this.objZalvovexLabelEncargado.Text = "encargado";
			// 
			// objZalvovexLabelFase
			// 
			this.objZalvovexLabelFase.Location = new System.Drawing.Point(250, 42);
			this.objZalvovexLabelFase.Name = "objZalvovexLabelFase";
			this.objZalvovexLabelFase.Size = new System.Drawing.Size(60, 13);
			this.objZalvovexLabelFase.TabIndex = 4;
			this.objZalvovexLabelFase.Text = "fase";
			// 
			// objZalvovexLabelZona
			// 
			this.objZalvovexLabelZona.Location = new System.Drawing.Point(14, 70);
			this.objZalvovexLabelZona.Name = "objZalvovexLabelZona";
			this.objZalvovexLabelZona.Size = new System.Drawing.Size(60, 15);
			this.objZalvovexLabelZona.TabIndex = 6;
			this.objZalvovexLabelZona.Text = "zona";
			// 
			// objZalvovexLabelParcela
			// 
			this.objZalvovexLabelParcela.Location = new System.Drawing.Point(250, 68);
			this.objZalvovexLabelParcela.Name = "objZalvovexLabelParcela";
			this.objZalvovexLabelParcela.Size = new System.Drawing.Size(60, 14);
			this.objZalvovexLabelParcela.TabIndex = 8;
			this.objZalvovexLabelParcela.Text = "parcela";
			// 
			// objZalvovexTextEditorSuPedido
			// 
			this.objZalvovexTextEditorSuPedido.AutoSize = false;
			this.objZalvovexTextEditorSuPedido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorSuPedido.Location = new System.Drawing.Point(83, 38);
			this.objZalvovexTextEditorSuPedido.Name = "objZalvovexTextEditorSuPedido";
			this.objZalvovexTextEditorSuPedido.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorSuPedido.TabIndex = 3;
			// 
			// objZalvovexTextEditorEncargado
			// 
			this.objZalvovexTextEditorEncargado.AutoSize = false;
			this.objZalvovexTextEditorEncargado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorEncargado.Location = new System.Drawing.Point(83, 11);
			this.objZalvovexTextEditorEncargado.Name = "objZalvovexTextEditorEncargado";
			this.objZalvovexTextEditorEncargado.Size = new System.Drawing.Size(368, 20);
			this.objZalvovexTextEditorEncargado.TabIndex = 1;
			// 
			// objZalvovexTextEditorFase
			// 
			this.objZalvovexTextEditorFase.AutoSize = false;
			this.objZalvovexTextEditorFase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorFase.Location = new System.Drawing.Point(315, 38);
			this.objZalvovexTextEditorFase.Name = "objZalvovexTextEditorFase";
			this.objZalvovexTextEditorFase.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorFase.TabIndex = 5;
			// 
			// objZalvovexTextEditorZona
			// 
			this.objZalvovexTextEditorZona.AutoSize = false;
			this.objZalvovexTextEditorZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorZona.Location = new System.Drawing.Point(83, 65);
			this.objZalvovexTextEditorZona.Name = "objZalvovexTextEditorZona";
			this.objZalvovexTextEditorZona.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorZona.TabIndex = 7;
			// 
			// objZalvovexTextEditorParcela
			// 
			this.objZalvovexTextEditorParcela.AutoSize = false;
			this.objZalvovexTextEditorParcela.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorParcela.Location = new System.Drawing.Point(315, 65);
			this.objZalvovexTextEditorParcela.Name = "objZalvovexTextEditorParcela";
			this.objZalvovexTextEditorParcela.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorParcela.TabIndex = 9;
			// 
			// objZalvovexButtonContinuar
			// 
			this.objZalvovexButtonContinuar.Location = new System.Drawing.Point(376, 91);
			this.objZalvovexButtonContinuar.Name = "objZalvovexButtonContinuar";
			this.objZalvovexButtonContinuar.TabIndex = 12;
			this.objZalvovexButtonContinuar.Text = "Continuar";
			this.objZalvovexButtonContinuar.Click += new System.EventHandler(this.objZalvovexButtonContinuar_Click);
			// 
			// objZalvovexLabelNumeroAlbaran
			// 
			this.objZalvovexLabelNumeroAlbaran.Location = new System.Drawing.Point(14, 95);
			this.objZalvovexLabelNumeroAlbaran.Name = "objZalvovexLabelNumeroAlbaran";
			this.objZalvovexLabelNumeroAlbaran.Size = new System.Drawing.Size(60, 14);
			this.objZalvovexLabelNumeroAlbaran.TabIndex = 10;
			this.objZalvovexLabelNumeroAlbaran.Text = "nº albaran";
			// 
			// objZalvovexTextEditorNumeroAlbaran
			// 
			this.objZalvovexTextEditorNumeroAlbaran.AutoSize = false;
			this.objZalvovexTextEditorNumeroAlbaran.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorNumeroAlbaran.Enabled = false;
			this.objZalvovexTextEditorNumeroAlbaran.Location = new System.Drawing.Point(83, 92);
			this.objZalvovexTextEditorNumeroAlbaran.Name = "objZalvovexTextEditorNumeroAlbaran";
			this.objZalvovexTextEditorNumeroAlbaran.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorNumeroAlbaran.TabIndex = 11;
			// 
			// FormIntercambios
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 126);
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
			this.Name = "FormIntercambios";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datos necesarios para generar el albaran de intercambios";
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
			// Trimming drops surrounding spaces; an empty editor is passed on as an empty string
			// with no check.
			sEncargado = objZalvovexTextEditorEncargado.Text.Trim();
			sSuPedido = objZalvovexTextEditorSuPedido.Text.Trim();
			sFase = objZalvovexTextEditorFase.Text.Trim();
			sZona = objZalvovexTextEditorZona.Text.Trim();
			sParcela = objZalvovexTextEditorParcela.Text.Trim();
			try
			{
				System.Data.DataSet dsAlbaranIntercambios = VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Intercambios.Intercambios.dsAlbaranDeIntercambios(iNumeroAlbaran, sEncargado, sSuPedido, sFase, sZona, sParcela, objBBDD);
				AlbaranIntercambios objReport = new AlbaranIntercambios(dsAlbaranIntercambios);
				// Run produces the report's pages, and only then is objReport.Document handed to
				// the viewer.
				objReport.Run();
				FormVisorAlbaranDeIntercambios objFormVisorAlbaranDeIntercambios = new FormVisorAlbaranDeIntercambios();

				objFormVisorAlbaranDeIntercambios.objViewerIntercambios.Document = objReport.Document; 
				// This form is hidden while the viewer is open. ShowDialog blocks until the user
				// closes the viewer, and then this form closes.
				this.Visible =false;
				objFormVisorAlbaranDeIntercambios.ShowDialog();
				objFormVisorAlbaranDeIntercambios.Activate();
				Close();
			}
			catch (ZalvovexExceptionOld ex)
			{
				// For this exception type, its own message and title are shown and this form stays
				// open, so the fields can be edited and Continuar pressed again.
				ZalvovexMessageBox.Show(ex.Message, ex.GetTitleException(), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
			}
			catch(Exception ex)
			{
				//Se produce un error en la aplicación.
				Log.LogException(ex);
				//Se muestra el mensaje de error.
				ZalvovexMessageBox.Show( "Se ha producido una excepción en esta opción de menu, por seguridad dicha opción sera cerrada de inmediato.\n" +
					"Por favor, informe del error a nuestro departamento técnico", "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning );
			}
		}
	}
}

/*
 * Shows a dialog for creating or consulting one Domiciliacion record, moving its fields between
 * the record and the editors and saving it through the core client. The parameterless constructor
 * leaves the record null and enables the code and name editors; the other constructor takes an
 * existing record, calls copyState on it, disables those two editors and fills the screen.
 * Accepting (F2) requires a non-blank code, copies the screen into the record, then updates or
 * writes it depending on whether the code already exists. Closing with a Cancel result copies the
 * screen into the record and, if hasChanged reports true, asks whether to save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Domiciliaciones
{
	/// <summary>
	/// Pantanlla de datos de una domiciliacion.
	/// </summary>
	public class DomiciliacionEditForm : Zalvovex.WinForms.Util.FormKey, IScreenId
	{
		private ZalvovexTextEditor objZalvovexTextEditorDomicili;
		private ZalvovexTextEditor objZalvovexTextEditorDen;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexLabel zalvovexLabel3;
		private ZalvovexNumericEditor objZalvovexNumericEditorBanco;
		private ZalvovexLabel zalvovexLabel4;
		private ZalvovexNumericEditor objZalvovexNumericEditorLinea;
		private ZalvovexGroupBox zalvovexGroupBox1;
		private ZalvovexLabel zalvovexLabel5;
		private ZalvovexLabel zalvovexLabel6;
		private ZalvovexLabel zalvovexLabel7;
		private ZalvovexNumericEditor objZalvovexNumericEditorMICT;
		private ZalvovexNumericEditor objZalvovexNumericEditorMICP;
		private ZalvovexNumericEditor objZalvovexNumericEditorMIPag;
		private ZalvovexLabel zalvovexLabel8;
		private ZalvovexTextEditor objZalvovexTextEditorSufijo;
		private ZalvovexGroupBox zalvovexGroupBox2;
		private Button okButton;
		private Button cancelButton;
		/// <summary>
		/// Stays null in create mode until screenToObject builds it; F2 and the closing handler
		/// both work on this same instance.
		/// </summary>
		private Domiciliacion domicili = null;
		// Declaracion del cliente Core
		private ICore coreFactory = CoreFactory.createCore();
		/// <summary>
		/// Constructor para el alta de datos.
		/// </summary>
		public DomiciliacionEditForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The concatenated key is "0200128", the same code that setScreenId appends to the
			// title.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, (string)"02001" + "28", DatosUser.Idioma);
			setScreenId();

			// Ponemos la activacion del código de la domiciliacion a true, para permitir el alta.
			objZalvovexTextEditorDomicili.Enabled = true;
			objZalvovexTextEditorDen.Enabled = true;
		}
		/// <summary>
		/// Constructor para la consulta de datos.
		/// </summary>
		public DomiciliacionEditForm (Domiciliacion domicili)
		{
			//
			// Required for Windows Form Designer support
			//
			this.domicili = domicili;
			// copyState runs before the screen is filled; the closing handler later calls
			// hasChanged on this same record after screenToObject has overwritten its fields.
			domicili.copyState();
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, (string)"02001" + "28", DatosUser.Idioma);
			setScreenId();
			// Ponemos la activacion del código de la domiciliacion a false, para no permitir su edicion en el modo consulta.
			objZalvovexTextEditorDomicili.Enabled = false;
			objZalvovexTextEditorDen.Enabled = false;
			objectToScreen();
		}
		/// <summary>
		/// En el texto de la forma se pone el literal y el código de pantalla.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("02","0200128");
			// Must run after InitializeComponent, which sets Text to "Domiciliacion"; otherwise
			// the appended id would be overwritten.
			this.Text +=screenId;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			F2();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Escape();
		}
		// Ctrl.F2(), aceptar cambios
		protected override	 bool F2()
		{
			try
			{
				// When validation fails nothing is saved and no message is shown, so the dialog
				// just stays open.
				if (dataOk())
				{
					screenToObject();
					// Existence is checked by code alone, so in create mode typing a code that
					// already exists updates that stored record.
					if (coreFactory.existsDomiciliacion(domicili.Codigo)) 
					{
						coreFactory.updateDomiciliacion(domicili);
					}
					else
					{
						coreFactory.writeDomiciliacion(domicili);
					}
					// Reached only when dataOk() passed and the record was saved.
					this.DialogResult= DialogResult.OK ;
					// DialogResult is already OK here, so the closing handler skips its
					// unsaved-changes prompt.
					Close();
				}
			}
			catch (Core.OrathorException err)
			{
				using (FormException ppp = new FormException((Exception) err))
				{
					ppp.ShowDialog();
				}
			}
			catch (Exception errr)
			{
				using (FormException ppp = new FormException(errr))
				{
					ppp.ShowDialog();
				}
			}


			// Returns true whether or not the save happened; callers find out the outcome from
			// DialogResult.
			return true;
		}

		// Tra validacion de datos obligatorios
		private bool dataOk()
		{
			// Trim makes a code of only spaces count as empty.
			return (objZalvovexTextEditorDomicili.Text.Trim().Equals("")? false: true);
		}

		// Ctrl.Escape(), salir pantalla
		protected override bool Escape()
		{
			// DialogResult is not set here; the closing handler prompts only when it is Cancel.
			Close();
			return true ;
		}

		/// <summary>
		/// Objeto envía a pantalla
		/// </summary>
		private void objectToScreen()
		{
			// Datos comunes
			objZalvovexTextEditorDomicili.Text 	= domicili.Codigo;
			objZalvovexTextEditorDen.Text = domicili.Denominacion ;
			objZalvovexNumericEditorBanco.Value = domicili.BancoTercero;
			objZalvovexNumericEditorLinea.Value = domicili.NroDomiciliacion;
			objZalvovexTextEditorSufijo.Text = domicili.Sufijo;
			objZalvovexNumericEditorMICP.Value = domicili.CodCartaPagare;
			objZalvovexNumericEditorMICT.Value = domicili.CodCartaTalon;
			objZalvovexNumericEditorMIPag.Value = domicili.CodPagareBanco;
		}

		/// <summary>
		/// Envía a objeto
		/// </summary>
		private void screenToObject()
		{
			// In create mode the record is first created here, on accept or on close.
			if (domicili==null)
				domicili = coreFactory.createDomiciliacion();
			// Datos comunes
			domicili.Codigo 		= objZalvovexTextEditorDomicili.Text;
			domicili.Denominacion 	= objZalvovexTextEditorDen.Text;
			// The designer limits these editors to 0..99999 (Linea to 0..999), so the int casts
			// stay in range.
			domicili.BancoTercero = (int) objZalvovexNumericEditorBanco.Value;
			domicili.NroDomiciliacion = (int) objZalvovexNumericEditorLinea.Value;
			domicili.Sufijo = objZalvovexTextEditorSufijo.Text;
			domicili.CodCartaPagare = (int)objZalvovexNumericEditorMICP.Value;
			domicili.CodCartaTalon   = (int)objZalvovexNumericEditorMICT.Value;
			domicili.CodPagareBanco = (int)objZalvovexNumericEditorMIPag.Value;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DomiciliacionEditForm));
			this.objZalvovexTextEditorDomicili = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDen = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorBanco = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorLinea = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexNumericEditorMICT = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorMICP = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorMIPag = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorSufijo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBanco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLinea)).BeginInit();
			this.zalvovexGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMICT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMICP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMIPag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSufijo)).BeginInit();
			this.zalvovexGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// objZalvovexTextEditorDomicili
			// 
			this.objZalvovexTextEditorDomicili.Clave = false;
			this.objZalvovexTextEditorDomicili.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDomicili.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorDomicili.Enabled = false;
			this.objZalvovexTextEditorDomicili.Location = new System.Drawing.Point(95, 19);
			this.objZalvovexTextEditorDomicili.ModificableDiseño = true;
			this.objZalvovexTextEditorDomicili.ModificableHabilitado = true;
			this.objZalvovexTextEditorDomicili.ModificableVisible = true;
			this.objZalvovexTextEditorDomicili.Name = "objZalvovexTextEditorDomicili";
			this.objZalvovexTextEditorDomicili.ZalvovexVisible = true;
			this.objZalvovexTextEditorDomicili.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexTextEditorDomicili.SoloLectura = false;
			this.objZalvovexTextEditorDomicili.TabIndex = 0;
			// 
			// objZalvovexTextEditorDen
			// 
			this.objZalvovexTextEditorDen.Clave = false;
			this.objZalvovexTextEditorDen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorDen.Location = new System.Drawing.Point(178, 20);
			this.objZalvovexTextEditorDen.MaxLength = 30;
			this.objZalvovexTextEditorDen.ModificableDiseño = true;
			this.objZalvovexTextEditorDen.ModificableHabilitado = true;
			this.objZalvovexTextEditorDen.ModificableVisible = true;
			this.objZalvovexTextEditorDen.Name = "objZalvovexTextEditorDen";
			this.objZalvovexTextEditorDen.ZalvovexVisible = true;
			this.objZalvovexTextEditorDen.Size = new System.Drawing.Size(285, 21);
			this.objZalvovexTextEditorDen.SoloLectura = false;
			this.objZalvovexTextEditorDen.TabIndex = 1;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(18, 24);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(49, 19);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 2;
			this.zalvovexLabel1.Text = "Código";
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(18, 59);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(72, 13);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 4;
			this.zalvovexLabel3.Text = "Banco";
			// 
			// objZalvovexNumericEditorBanco
			// 
			this.objZalvovexNumericEditorBanco.Clave = false;
			this.objZalvovexNumericEditorBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBanco.Location = new System.Drawing.Point(95, 55);
			this.objZalvovexNumericEditorBanco.MaxValue = 99999;
			this.objZalvovexNumericEditorBanco.MinValue = 0;
			this.objZalvovexNumericEditorBanco.ModificableDiseño = true;
			this.objZalvovexNumericEditorBanco.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBanco.ModificableVisible = true;
			this.objZalvovexNumericEditorBanco.Name = "objZalvovexNumericEditorBanco";
			this.objZalvovexNumericEditorBanco.PromptChar = ' ';
			this.objZalvovexNumericEditorBanco.ZalvovexVisible = true;
			this.objZalvovexNumericEditorBanco.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexNumericEditorBanco.SoloLectura = false;
			this.objZalvovexNumericEditorBanco.TabIndex = 2;
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(18, 95);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(67, 23);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 6;
			this.zalvovexLabel4.Text = "Línea";
			// 
			// objZalvovexNumericEditorLinea
			// 
			this.objZalvovexNumericEditorLinea.Clave = false;
			this.objZalvovexNumericEditorLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorLinea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorLinea.Location = new System.Drawing.Point(95, 90);
			this.objZalvovexNumericEditorLinea.MaxValue = 999;
			this.objZalvovexNumericEditorLinea.MinValue = 0;
			this.objZalvovexNumericEditorLinea.ModificableDiseño = true;
			this.objZalvovexNumericEditorLinea.ModificableHabilitado = true;
			this.objZalvovexNumericEditorLinea.ModificableVisible = true;
			this.objZalvovexNumericEditorLinea.Name = "objZalvovexNumericEditorLinea";
			this.objZalvovexNumericEditorLinea.PromptChar = ' ';
			this.objZalvovexNumericEditorLinea.ZalvovexVisible = true;
			this.objZalvovexNumericEditorLinea.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexNumericEditorLinea.SoloLectura = false;
			this.objZalvovexNumericEditorLinea.TabIndex = 4;
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorMICT);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorMICP);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorMIPag);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel7);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel6);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(6, 172);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(464, 139);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 9;
			this.zalvovexGroupBox1.TabStop = false;
			this.zalvovexGroupBox1.Text = "Modelo Impuesto";
			// 
			// objZalvovexNumericEditorMICT
			// 
			this.objZalvovexNumericEditorMICT.Clave = false;
			this.objZalvovexNumericEditorMICT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorMICT.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorMICT.Location = new System.Drawing.Point(140, 90);
			this.objZalvovexNumericEditorMICT.MaxValue = 99999;
			this.objZalvovexNumericEditorMICT.MinValue = 0;
			this.objZalvovexNumericEditorMICT.ModificableDiseño = true;
			this.objZalvovexNumericEditorMICT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorMICT.ModificableVisible = true;
			this.objZalvovexNumericEditorMICT.Name = "objZalvovexNumericEditorMICT";
			this.objZalvovexNumericEditorMICT.PromptChar = ' ';
			this.objZalvovexNumericEditorMICT.ZalvovexVisible = true;
			this.objZalvovexNumericEditorMICT.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexNumericEditorMICT.SoloLectura = false;
			this.objZalvovexNumericEditorMICT.TabIndex = 12;
			// 
			// objZalvovexNumericEditorMICP
			// 
			this.objZalvovexNumericEditorMICP.Clave = false;
			this.objZalvovexNumericEditorMICP.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorMICP.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorMICP.Location = new System.Drawing.Point(140, 58);
			this.objZalvovexNumericEditorMICP.MaxValue = 99999;
			this.objZalvovexNumericEditorMICP.MinValue = 0;
			this.objZalvovexNumericEditorMICP.ModificableDiseño = true;
			this.objZalvovexNumericEditorMICP.ModificableHabilitado = true;
			this.objZalvovexNumericEditorMICP.ModificableVisible = true;
			this.objZalvovexNumericEditorMICP.Name = "objZalvovexNumericEditorMICP";
			this.objZalvovexNumericEditorMICP.PromptChar = ' ';
			this.objZalvovexNumericEditorMICP.ZalvovexVisible = true;
			this.objZalvovexNumericEditorMICP.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexNumericEditorMICP.SoloLectura = false;
			this.objZalvovexNumericEditorMICP.TabIndex = 11;
			// 
			// objZalvovexNumericEditorMIPag
			// 
			this.objZalvovexNumericEditorMIPag.Clave = false;
			this.objZalvovexNumericEditorMIPag.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorMIPag.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorMIPag.Location = new System.Drawing.Point(140, 27);
			this.objZalvovexNumericEditorMIPag.MaxValue = 99999;
			this.objZalvovexNumericEditorMIPag.MinValue = 0;
			this.objZalvovexNumericEditorMIPag.ModificableDiseño = true;
			this.objZalvovexNumericEditorMIPag.ModificableHabilitado = true;
			this.objZalvovexNumericEditorMIPag.ModificableVisible = true;
			this.objZalvovexNumericEditorMIPag.Name = "objZalvovexNumericEditorMIPag";
			this.objZalvovexNumericEditorMIPag.PromptChar = ' ';
			this.objZalvovexNumericEditorMIPag.ZalvovexVisible = true;
			this.objZalvovexNumericEditorMIPag.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexNumericEditorMIPag.SoloLectura = false;
			this.objZalvovexNumericEditorMIPag.TabIndex = 10;
			// 
			// zalvovexLabel7
			// 
			this.zalvovexLabel7.Clave = false;
			this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel7.Location = new System.Drawing.Point(17, 94);
			this.zalvovexLabel7.ModificableDiseño = true;
			this.zalvovexLabel7.ModificableHabilitado = true;
			this.zalvovexLabel7.ModificableVisible = true;
			this.zalvovexLabel7.Name = "zalvovexLabel7";
			this.zalvovexLabel7.ZalvovexVisible = true;
			this.zalvovexLabel7.Size = new System.Drawing.Size(125, 22);
			this.zalvovexLabel7.SoloLectura = false;
			this.zalvovexLabel7.TabIndex = 2;
			this.zalvovexLabel7.Text = "Carta Talon";
			// 
			// zalvovexLabel6
			// 
			this.zalvovexLabel6.Clave = false;
			this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel6.Location = new System.Drawing.Point(17, 62);
			this.zalvovexLabel6.ModificableDiseño = true;
			this.zalvovexLabel6.ModificableHabilitado = true;
			this.zalvovexLabel6.ModificableVisible = true;
			this.zalvovexLabel6.Name = "zalvovexLabel6";
			this.zalvovexLabel6.ZalvovexVisible = true;
			this.zalvovexLabel6.Size = new System.Drawing.Size(128, 17);
			this.zalvovexLabel6.SoloLectura = false;
			this.zalvovexLabel6.TabIndex = 1;
			this.zalvovexLabel6.Text = "Carta Pagare";
			// 
			// zalvovexLabel5
			// 
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(17, 31);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(117, 19);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 0;
			this.zalvovexLabel5.Text = "Pagare / Talon Banco";
			// 
			// zalvovexLabel8
			// 
			this.zalvovexLabel8.Clave = false;
			this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel8.Location = new System.Drawing.Point(18, 129);
			this.zalvovexLabel8.ModificableDiseño = true;
			this.zalvovexLabel8.ModificableHabilitado = true;
			this.zalvovexLabel8.ModificableVisible = true;
			this.zalvovexLabel8.Name = "zalvovexLabel8";
			this.zalvovexLabel8.ZalvovexVisible = true;
			this.zalvovexLabel8.Size = new System.Drawing.Size(71, 20);
			this.zalvovexLabel8.SoloLectura = false;
			this.zalvovexLabel8.TabIndex = 10;
			this.zalvovexLabel8.Text = "Sufijo";
			// 
			// objZalvovexTextEditorSufijo
			// 
			appearance1.TextHAlignAsString = "Right";
			this.objZalvovexTextEditorSufijo.Appearance = appearance1;
			this.objZalvovexTextEditorSufijo.Clave = false;
			this.objZalvovexTextEditorSufijo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorSufijo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorSufijo.Location = new System.Drawing.Point(95, 128);
			this.objZalvovexTextEditorSufijo.MaxLength = 3;
			this.objZalvovexTextEditorSufijo.ModificableDiseño = true;
			this.objZalvovexTextEditorSufijo.ModificableHabilitado = true;
			this.objZalvovexTextEditorSufijo.ModificableVisible = true;
			this.objZalvovexTextEditorSufijo.Name = "objZalvovexTextEditorSufijo";
			this.objZalvovexTextEditorSufijo.ZalvovexVisible = true;
			this.objZalvovexTextEditorSufijo.Size = new System.Drawing.Size(57, 21);
			this.objZalvovexTextEditorSufijo.SoloLectura = false;
			this.objZalvovexTextEditorSufijo.TabIndex = 6;
			// 
			// zalvovexGroupBox2
			// 
			this.zalvovexGroupBox2.Clave = false;
			this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel1);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorSufijo);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDomicili);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel8);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDen);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox1);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel3);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexNumericEditorLinea);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexNumericEditorBanco);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel4);
			this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 8);
			this.zalvovexGroupBox2.ModificableDiseño = true;
			this.zalvovexGroupBox2.ModificableHabilitado = true;
			this.zalvovexGroupBox2.ModificableVisible = true;
			this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
			this.zalvovexGroupBox2.ZalvovexVisible = true;
			this.zalvovexGroupBox2.Size = new System.Drawing.Size(476, 317);
			this.zalvovexGroupBox2.SoloLectura = false;
			this.zalvovexGroupBox2.TabIndex = 12;
			this.zalvovexGroupBox2.TabStop = false;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.okButton.Location = new System.Drawing.Point(314, 335);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(86, 23);
			this.okButton.TabIndex = 13;
			this.okButton.Text = "Aceptar  [F2]";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cancelButton.Location = new System.Drawing.Point(406, 335);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 14;
			this.cancelButton.Text = "Cerrar [Esc]";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// DomiciliacionEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(493, 370);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.zalvovexGroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DomiciliacionEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Domiciliacion";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DomiciliacionEditForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBanco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLinea)).EndInit();
			this.zalvovexGroupBox1.ResumeLayout(false);
			this.zalvovexGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMICT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMICP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMIPag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSufijo)).EndInit();
			this.zalvovexGroupBox2.ResumeLayout(false);
			this.zalvovexGroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void DomiciliacionEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a Cancel result triggers the check for unsaved changes.
			if (this.DialogResult==System.Windows.Forms.DialogResult.Cancel)
			{
				try{
					// The record is overwritten with the screen values before the user answers, so
					// a later No still leaves those edits in the in-memory object.
					this.screenToObject();
					if (this.domicili.hasChanged()) 
					{
						System.Windows.Forms.DialogResult dlg = ZalvovexMessageBox.Show("¿Desea guardar los cambios realizados?","Se han detectado cambios", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
						if(dlg==DialogResult.No)
						{
							// No lets the close go ahead without saving.
							this.DialogResult=DialogResult.Cancel;
						}
						else if (dlg==DialogResult.Yes)
						{
							// F2 sets OK only after a successful save; if validation or saving
							// fails the close is cancelled and the form stays open.
							this.F2();
							if (this.DialogResult != DialogResult.OK)
								e.Cancel = true;
						}
						else if (dlg==DialogResult.Cancel)
						{
							// Cancel keeps the dialog open with its edits.
							e.Cancel = true;
						}
					}
				}catch(Exception xxx)
				{
					// The error form is shown non-modally, and the close is not cancelled.
					FormException formexc = new FormException(xxx);
					formexc.Show();
				}
			}
		}
	}
}

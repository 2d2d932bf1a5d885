/*
 * Shows a read-only breakdown of the amount to bring for one reservation. The constructor stores
 * the caller's reservation code, VAT percentage, signal flag, entry and signal amounts, and
 * company code, and InitializeForm turns them into the displayed figures. Entry, VAT and signal
 * values are computed locally. The phase II and phase IV stamp amounts are read through the main
 * database connection. The window's only action is closing itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WelriTor;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;


namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
	public class FormDesglosarImporteTraer : System.Windows.Forms.Form, IScreenId
	{
		//Controles WelriTor
		private ZalvovexGroupBox objZalvovexGroupBoxDesglose;
		private ZalvovexButton   objZalvovexButtonSalir;
		private ZalvovexLabel zalvovexLabel7;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteFII ;
		private ZalvovexLabel objZalvovexLabelImporteFII ;
		private ZalvovexLabel zalvovexLabel9;
		private ZalvovexLabel objZalvovexLabeImporteEntrada ;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorIvaEntrada ;
		private ZalvovexLabel objZalvovexLabelIvaEntrada ;
		private ZalvovexGroupBox objZalvovexGroupBoxReservas;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteTraer;
		private ZalvovexLabel objZalvovexLabeImporteTraer;
		private ZalvovexLabel zalvovexLabel3;
		private ZalvovexLabel objZalvovexLabeImporteFIV ;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteSeñales;
		private ZalvovexLabel objZalvovexLabeImporteSeñales;
		private ZalvovexLabel zalvovexLabel6;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteEntrada;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteFIV;
		private ZalvovexLabel zalvovexLabel8;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor inputs that InitializeForm reads only once, so changing them later does not
		/// refresh the editors.
		/// </summary>
		private long iCodigoReserva ;
		private long iIvaPorcentaje ;
		private string sFSSeñal;
		private string sCodigoEmpresa;

		private decimal dImpEntrada ;
		private decimal dImpSeñales ;


		/// <summary>
		/// The fields must be assigned before InitializeForm runs, since every value it shows is
		/// derived from them.
		/// </summary>
		public FormDesglosarImporteTraer( long iCodReserva, long iPorcIva , string sSeñalFS , decimal dImporteEntrada ,decimal dImporteSeñales , string sCodEmpresa )
		{
			InitializeComponent();

			Regionalizar.recorrerControles( this , "0800019", DatosUser.Idioma );	

			// Appends the screen code to the title that InitializeComponent sets, so it has to run
			// after it.
			setScreenId();

			iCodigoReserva = iCodReserva ;
			iIvaPorcentaje = iPorcIva ;
			sFSSeñal = sSeñalFS ;
			sCodigoEmpresa = sCodEmpresa ;

			dImpEntrada = dImporteEntrada ;
			dImpSeñales = dImporteSeñales ;

			InitializeForm();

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
            this.objZalvovexGroupBoxDesglose = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteFIV = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteEntrada = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteFII = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteFII = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabeImporteEntrada = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIvaEntrada = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelIvaEntrada = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabeImporteFIV = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteSeñales = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeImporteSeñales = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxReservas = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteTraer = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeImporteTraer = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDesglose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFII)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteSeñales)).BeginInit();
            this.objZalvovexGroupBoxReservas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTraer)).BeginInit();
            this.SuspendLayout();
            this.objZalvovexGroupBoxDesglose.Clave = false;
            this.objZalvovexGroupBoxDesglose.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteFIV);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteEntrada);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteFII);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabelImporteFII);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.zalvovexLabel9);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabeImporteEntrada);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorIvaEntrada);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabelIvaEntrada);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabeImporteFIV);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteSeñales);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabeImporteSeñales);
            this.objZalvovexGroupBoxDesglose.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexGroupBoxDesglose.ModificableDiseño = true;
            this.objZalvovexGroupBoxDesglose.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDesglose.ModificableVisible = true;
            this.objZalvovexGroupBoxDesglose.Name = "objZalvovexGroupBoxDesglose";
            this.objZalvovexGroupBoxDesglose.Size = new System.Drawing.Size(304, 178);
            this.objZalvovexGroupBoxDesglose.SoloLectura = false;
            this.objZalvovexGroupBoxDesglose.TabIndex = 1;
            this.objZalvovexGroupBoxDesglose.TabStop = false;
            this.objZalvovexGroupBoxDesglose.Text = "Desglose";
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(8, 146);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 12;
            this.zalvovexLabel8.Text = "-";
            this.objZalvovexCurrencyEditorImporteFIV.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteFIV.Clave = false;
            this.objZalvovexCurrencyEditorImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteFIV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteFIV.Location = new System.Drawing.Point(168, 110);
            this.objZalvovexCurrencyEditorImporteFIV.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteFIV.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteFIV.Name = "objZalvovexCurrencyEditorImporteFIV";
            this.objZalvovexCurrencyEditorImporteFIV.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteFIV.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteFIV.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteFIV.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteFIV.TabIndex = 11;
            this.objZalvovexCurrencyEditorImporteFIV.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorImporteFIV.TabStop = false;
            this.objZalvovexCurrencyEditorImporteEntrada.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteEntrada.Clave = false;
            this.objZalvovexCurrencyEditorImporteEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteEntrada.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteEntrada.Location = new System.Drawing.Point(168, 16);
            this.objZalvovexCurrencyEditorImporteEntrada.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteEntrada.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteEntrada.Name = "objZalvovexCurrencyEditorImporteEntrada";
            this.objZalvovexCurrencyEditorImporteEntrada.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteEntrada.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteEntrada.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteEntrada.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteEntrada.TabIndex = 2;
            this.objZalvovexCurrencyEditorImporteEntrada.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorImporteEntrada.TabStop = false;
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(8, 48);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 3;
            this.zalvovexLabel6.Text = "+";
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(8, 80);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 6;
            this.zalvovexLabel7.Text = "+";
            this.objZalvovexCurrencyEditorImporteFII.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteFII.Clave = false;
            this.objZalvovexCurrencyEditorImporteFII.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteFII.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteFII.Location = new System.Drawing.Point(168, 78);
            this.objZalvovexCurrencyEditorImporteFII.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteFII.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteFII.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteFII.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteFII.Name = "objZalvovexCurrencyEditorImporteFII";
            this.objZalvovexCurrencyEditorImporteFII.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteFII.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteFII.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteFII.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteFII.TabIndex = 8;
            this.objZalvovexCurrencyEditorImporteFII.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorImporteFII.TabStop = false;
            this.objZalvovexLabelImporteFII.Clave = false;
            this.objZalvovexLabelImporteFII.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteFII.Location = new System.Drawing.Point(24, 81);
            this.objZalvovexLabelImporteFII.ModificableDiseño = true;
            this.objZalvovexLabelImporteFII.ModificableHabilitado = true;
            this.objZalvovexLabelImporteFII.ModificableVisible = true;
            this.objZalvovexLabelImporteFII.Name = "objZalvovexLabelImporteFII";
            this.objZalvovexLabelImporteFII.Size = new System.Drawing.Size(128, 14);
            this.objZalvovexLabelImporteFII.SoloLectura = false;
            this.objZalvovexLabelImporteFII.TabIndex = 7;
            this.objZalvovexLabelImporteFII.Text = "Importe Timbres Fase II";
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(8, 18);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 0;
            this.zalvovexLabel9.Text = "+";
            this.objZalvovexLabeImporteEntrada.Clave = false;
            this.objZalvovexLabeImporteEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteEntrada.Location = new System.Drawing.Point(24, 19);
            this.objZalvovexLabeImporteEntrada.ModificableDiseño = true;
            this.objZalvovexLabeImporteEntrada.ModificableHabilitado = true;
            this.objZalvovexLabeImporteEntrada.ModificableVisible = true;
            this.objZalvovexLabeImporteEntrada.Name = "objZalvovexLabeImporteEntrada";
            this.objZalvovexLabeImporteEntrada.Size = new System.Drawing.Size(136, 14);
            this.objZalvovexLabeImporteEntrada.SoloLectura = false;
            this.objZalvovexLabeImporteEntrada.TabIndex = 1;
            this.objZalvovexLabeImporteEntrada.Text = "Importe Entrada Compra";
            this.objZalvovexCurrencyEditorIvaEntrada.AutoSize = false;
            this.objZalvovexCurrencyEditorIvaEntrada.Clave = false;
            this.objZalvovexCurrencyEditorIvaEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIvaEntrada.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorIvaEntrada.Location = new System.Drawing.Point(168, 46);
            this.objZalvovexCurrencyEditorIvaEntrada.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIvaEntrada.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIvaEntrada.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIvaEntrada.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIvaEntrada.Name = "objZalvovexCurrencyEditorIvaEntrada";
            this.objZalvovexCurrencyEditorIvaEntrada.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIvaEntrada.ReadOnly = true;
            this.objZalvovexCurrencyEditorIvaEntrada.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorIvaEntrada.SoloLectura = true;
            this.objZalvovexCurrencyEditorIvaEntrada.TabIndex = 5;
            this.objZalvovexCurrencyEditorIvaEntrada.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorIvaEntrada.TabStop = false;
            this.objZalvovexLabelIvaEntrada.Clave = false;
            this.objZalvovexLabelIvaEntrada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIvaEntrada.Location = new System.Drawing.Point(24, 49);
            this.objZalvovexLabelIvaEntrada.ModificableDiseño = true;
            this.objZalvovexLabelIvaEntrada.ModificableHabilitado = true;
            this.objZalvovexLabelIvaEntrada.ModificableVisible = true;
            this.objZalvovexLabelIvaEntrada.Name = "objZalvovexLabelIvaEntrada";
            this.objZalvovexLabelIvaEntrada.Size = new System.Drawing.Size(120, 14);
            this.objZalvovexLabelIvaEntrada.SoloLectura = false;
            this.objZalvovexLabelIvaEntrada.TabIndex = 4;
            this.objZalvovexLabelIvaEntrada.Text = "I.V.A Entrada Compra";
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(8, 112);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 9;
            this.zalvovexLabel3.Text = "+";
            this.objZalvovexLabeImporteFIV.Clave = false;
            this.objZalvovexLabeImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteFIV.Location = new System.Drawing.Point(24, 113);
            this.objZalvovexLabeImporteFIV.ModificableDiseño = true;
            this.objZalvovexLabeImporteFIV.ModificableHabilitado = true;
            this.objZalvovexLabeImporteFIV.ModificableVisible = true;
            this.objZalvovexLabeImporteFIV.Name = "objZalvovexLabeImporteFIV";
            this.objZalvovexLabeImporteFIV.Size = new System.Drawing.Size(136, 14);
            this.objZalvovexLabeImporteFIV.SoloLectura = false;
            this.objZalvovexLabeImporteFIV.TabIndex = 10;
            this.objZalvovexLabeImporteFIV.Text = "Importe Timbres Fase IV";
            this.objZalvovexCurrencyEditorImporteSeñales.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteSeñales.Clave = false;
            this.objZalvovexCurrencyEditorImporteSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteSeñales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteSeñales.Location = new System.Drawing.Point(168, 144);
            this.objZalvovexCurrencyEditorImporteSeñales.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteSeñales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteSeñales.Name = "objZalvovexCurrencyEditorImporteSeñales";
            this.objZalvovexCurrencyEditorImporteSeñales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteSeñales.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteSeñales.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteSeñales.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteSeñales.TabIndex = 14;
            this.objZalvovexCurrencyEditorImporteSeñales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorImporteSeñales.TabStop = false;
            this.objZalvovexLabeImporteSeñales.Clave = false;
            this.objZalvovexLabeImporteSeñales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteSeñales.Location = new System.Drawing.Point(24, 147);
            this.objZalvovexLabeImporteSeñales.ModificableDiseño = true;
            this.objZalvovexLabeImporteSeñales.ModificableHabilitado = true;
            this.objZalvovexLabeImporteSeñales.ModificableVisible = true;
            this.objZalvovexLabeImporteSeñales.Name = "objZalvovexLabeImporteSeñales";
            this.objZalvovexLabeImporteSeñales.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabeImporteSeñales.SoloLectura = false;
            this.objZalvovexLabeImporteSeñales.TabIndex = 13;
            this.objZalvovexLabeImporteSeñales.Text = "Importe Señales";
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(223, 248);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 45;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            this.objZalvovexGroupBoxReservas.Clave = false;
            this.objZalvovexGroupBoxReservas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxReservas.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxReservas.Controls.Add(this.objZalvovexCurrencyEditorImporteTraer);
            this.objZalvovexGroupBoxReservas.Controls.Add(this.objZalvovexLabeImporteTraer);
            this.objZalvovexGroupBoxReservas.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxReservas.ModificableDiseño = true;
            this.objZalvovexGroupBoxReservas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxReservas.ModificableVisible = true;
            this.objZalvovexGroupBoxReservas.Name = "objZalvovexGroupBoxReservas";
            this.objZalvovexGroupBoxReservas.Size = new System.Drawing.Size(304, 48);
            this.objZalvovexGroupBoxReservas.SoloLectura = false;
            this.objZalvovexGroupBoxReservas.TabIndex = 0;
            this.objZalvovexGroupBoxReservas.TabStop = false;
            this.objZalvovexGroupBoxReservas.Text = "Reserva";
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.Size = new System.Drawing.Size(16, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "=";
            this.objZalvovexCurrencyEditorImporteTraer.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteTraer.Clave = false;
            this.objZalvovexCurrencyEditorImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteTraer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteTraer.Location = new System.Drawing.Point(168, 19);
            this.objZalvovexCurrencyEditorImporteTraer.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImporteTraer.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteTraer.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteTraer.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteTraer.Name = "objZalvovexCurrencyEditorImporteTraer";
            this.objZalvovexCurrencyEditorImporteTraer.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteTraer.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteTraer.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteTraer.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteTraer.TabIndex = 2;
            this.objZalvovexCurrencyEditorImporteTraer.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            this.objZalvovexCurrencyEditorImporteTraer.TabStop = false;
            this.objZalvovexLabeImporteTraer.Clave = false;
            this.objZalvovexLabeImporteTraer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteTraer.Location = new System.Drawing.Point(24, 22);
            this.objZalvovexLabeImporteTraer.ModificableDiseño = true;
            this.objZalvovexLabeImporteTraer.ModificableHabilitado = true;
            this.objZalvovexLabeImporteTraer.ModificableVisible = true;
            this.objZalvovexLabeImporteTraer.Name = "objZalvovexLabeImporteTraer";
            this.objZalvovexLabeImporteTraer.Size = new System.Drawing.Size(84, 14);
            this.objZalvovexLabeImporteTraer.SoloLectura = false;
            this.objZalvovexLabeImporteTraer.TabIndex = 1;
            this.objZalvovexLabeImporteTraer.Text = "Importe a Traer";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 277);
            this.Controls.Add(this.objZalvovexGroupBoxReservas);
            this.Controls.Add(this.objZalvovexGroupBoxDesglose);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Name = "FormDesglosarImporteTraer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Desglosar Importe a Traer";
            this.objZalvovexGroupBoxDesglose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFII)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteSeñales)).EndInit();
            this.objZalvovexGroupBoxReservas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTraer)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void InitializeForm()
		{
			this.objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

			this.objZalvovexCurrencyEditorImporteEntrada.Value = dImpEntrada ;

			// Si Tiene Señal el Importe del Iva
			if ( sFSSeñal.Equals("S"))
			{
				// With the exact, case-sensitive flag "S", VAT covers the entry, plus the signals
				// grossed up by VAT and taxed again, plus the signals' own VAT. Dividing by 100m
				// keeps the rate decimal instead of truncating it to zero. For example, entry
				// 1000, signals 100 and a rate of 21 give 210 + 25.41 + 21 = 256.41, and the
				// signals show as 121.
				this.objZalvovexCurrencyEditorIvaEntrada.Value  = dImpEntrada * ( iIvaPorcentaje /100m ) + dImpSeñales * ( 1 + iIvaPorcentaje /100m ) * ( iIvaPorcentaje /100m ) + dImpSeñales * (iIvaPorcentaje /100m);
				this.objZalvovexCurrencyEditorImporteSeñales.Value = dImpSeñales * (1 + iIvaPorcentaje /100m );
			}
			else
			{
				// Any other flag value charges VAT on the entry only and shows the signals as
				// passed in, so entry 1000 at a rate of 21 gives 210.
				this.objZalvovexCurrencyEditorIvaEntrada.Value  = dImpEntrada * (iIvaPorcentaje /100m );
				this.objZalvovexCurrencyEditorImporteSeñales.Value = dImpSeñales;
			}



			this.objZalvovexCurrencyEditorImporteFII.Value = Res_F2.ImporteTimFaseII( iCodigoReserva , sCodigoEmpresa , Comunicacion.BBDDOrathor.GetConexionPrincipal() );
			// The total below adds the editors' values rather than the fields, so in the "S" case
			// it subtracts the grossed-up signals: 1000 + 256.41 + 0 + 0 − 121 = 1135.41.
			this.objZalvovexCurrencyEditorImporteFIV.Value = ReFas4.ImporteTimFaseIV( iCodigoReserva , sCodigoEmpresa , Comunicacion.BBDDOrathor.GetConexionPrincipal() );

			// Actualiza El Importe a Traer Orathor de la Reserva
			//                                 Importe Entrada      +  IVA Entrada     +              Importe Timbres Fase II     + Importe Timbres Fase IV   - Importe Señal
			this.objZalvovexCurrencyEditorImporteTraer.Value  = this.objZalvovexCurrencyEditorImporteEntrada.Value + this.objZalvovexCurrencyEditorIvaEntrada.Value + this.objZalvovexCurrencyEditorImporteFII.Value +this.objZalvovexCurrencyEditorImporteFIV.Value -  this.objZalvovexCurrencyEditorImporteSeñales.Value  ;

		}


		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		#region IScreenId Members

		public void setScreenId()
		{
			// Uses the same screen code that the constructor passes to the regionalization call.
			VelvoRia.WinForms.Util.ScreenId itsScreenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800019");
			this.Text += itsScreenId;
		}

		#endregion
	}
}

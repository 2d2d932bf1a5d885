/*
 * Collects the bank details, cheque number and due date for a deposit paid by cheque or promissory
 * note, and hands them back through static fields. The constructor stores its arguments in those
 * fields, builds the controls, and InitializeForm copies the fields into the editors, composes the
 * IBAN and looks up bank and branch descriptions. While the user edits, Leave handlers and both
 * search buttons recompose the read-only IBAN field, and ValueChanged handlers clear each field's
 * error icon. Confirmar runs ComprobacionErrorProvider (required fields, bank and branch
 * existence, mod-97) and only on success writes trimmed values back for the static getters.
 */
namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    //*****************************************************************************************
	//  ORATHOR: FormSeñalPagoChequePagare.cs
	//  -------------------------------------
	//  Descripcion: Formulario para adjuntar los datos bancarios al ingresar una señal mediante Cheque/Pagaré
	//*****************************************************************************************
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BrariTor;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using WelriTor;
    using IxraRex;
    using ORATHOR.Comunicacion;
    using GarlaVan;
    using ORATHOR.LogicaDeNegocio;
    using Zalvovex.WinForms.Util;
    using VelvoRia.WinForms.Util;
    using VelvoRia.SQLOrathor.Tablas;

    ///<summary>
    ///Clase <c>FormSeñalPagoChequePagare</c>.
    ///Formulario para adjuntar los datos bancarios al ingresar una señal mediante Cheque/Pagaré.
    ///</summary>
    public class FormSeñalPagoChequePagare : System.Windows.Forms.Form, IScreenId
    {
        #region "Private  Miembros"
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccion;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPostal;
        private WelriTor.ZalvovexNumericEditor zalvovexNumericEditor1;
        /// <summary>
        /// Holds every IBAN part, bank, branch and BIC editor; the Documento group below holds the
        /// cheque number and due date.
        /// </summary>
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDomiciliacion;
        /// <summary>
        /// Account number editor, the last and longest part of the composed IBAN; MaxLength is 20
        /// even though ValidarIban leaves room for only 10 characters.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCuenta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionBanco;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarBanco;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBanco;
        private WelriTor.ZalvovexLabel objZalvovexLabelBanci;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionAgencia;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarAgencia;
        /// <summary>
        /// Branch code editor, at most 4 characters; its description lookup and existence check
        /// both also read the bank code editor.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorAgencia;
        private WelriTor.ZalvovexLabel objZalvovexLabelAgencia;
        /// <summary>
        /// Account check digits, placed between branch and account in getIBAN; distinct from the
        /// IBAN check digits in objZalvovexTextEditorIbanDc.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDC;
        private WelriTor.ZalvovexLabel objZalvovexLabelDC;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDocumento;
        private WelriTor.ZalvovexLabel objZalvovexLabelTalon;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaVencimiento;
        /// <summary>
        /// The designer leaves Value null, so the date stays empty until InitializeForm assigns a
        /// real due date.
        /// </summary>
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaVencimiento;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        /// <summary>
        /// There is one ErrorProvider per validated field, so clearing one field's icon never
        /// removes another's; each is created on components, which Dispose frees.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderAgencia;
        private System.Windows.Forms.ErrorProvider objErrorProviderBanco;
        private System.ComponentModel.IContainer components;
        private string sEmpresa; //Variable de clase para inicializar el formulario
        //Variables de clase para capturar del formulario
        public static string sIbanPais;
        public static string sIbanDc;
        public static string sBic;
        public static string sBanco;
        public static string sAgencia;
        public static string sDCSeñal;
        public static string sCuentaSeñal;
        public static string sNumTalon;
        /// <summary>
        /// DateTime.MinValue here stands for no due date: InitializeForm then leaves the editor
        /// empty, and getFechaVenc returns it unchanged unless Confirmar succeeds.
        /// </summary>
        public static DateTime dFechaVenci;
        /// <summary>
        /// Cheque number editor, at most 20 characters; it is required but is not part of the IBAN
        /// and has no Leave handler.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTalon;
        private System.Windows.Forms.ErrorProvider objErrorProviderDC;
        private System.Windows.Forms.ErrorProvider objErrorProviderCuenta;
        private System.Windows.Forms.ErrorProvider objErrorProviderFechaVenc;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBic;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        /// <summary>
        /// Read-only editor showing the concatenation from getIBAN; ValidarIban reads this field
        /// rather than the individual editors.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorIban;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorIbanDc;
        /// <summary>
        /// Two-character country part of the IBAN; the bank search and the bank Leave handler fill
        /// it only when it is empty.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorIbanPais;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private System.Windows.Forms.ErrorProvider objErrorProviderIbanPais;
        private System.Windows.Forms.ErrorProvider objErrorProviderIbanDC;
        private System.Windows.Forms.ErrorProvider objErrorProviderBic;
        private System.Windows.Forms.ErrorProvider objErrorProviderTalon;
        #endregion
        #region "Constructora"
        /// <summary>
        /// Each argument maps to one static field: sCodIbanDC to sIbanDc, sDC to sDCSeñal, sCuenta
        /// to sCuentaSeñal and sTalon to sNumTalon. Values are stored untrimmed, unlike the ones
        /// Confirmar writes.
        /// </summary>
        public FormSeñalPagoChequePagare(
            string sCodEmpresa, string sCodIbanPais, string sCodIbanDC, string sCodBic, string sCodBanco, string sCodAgencia,
            string sDC, string sCuenta, string sTalon, DateTime dFechaVenc)
		{
            sEmpresa = sCodEmpresa;
            // These fields are static, so every instance of this form shares them. Each new
            // instance overwrites them with its arguments, and callers read them back through the
            // static getters.
            sIbanPais = sCodIbanPais;
            sIbanDc = sCodIbanDC;
            sBic = sCodBic;
            sBanco = sCodBanco;
            sAgencia = sCodAgencia;
            sDCSeñal = sDC;
            sCuentaSeñal = sCuenta;
            sNumTalon = sTalon;
            dFechaVenci = dFechaVenc;
            InitializeComponent();
            // Passes the same screen code, 0800028, that setScreenId uses, together with the
            // current user's language.
            Regionalizar.recorrerControles(this, "0800028", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Must follow InitializeComponent, which assigns the base title; called earlier, the
            // appended identifier would be overwritten by that assignment.
            setScreenId();
            // The fields are set before the controls are created, and InitializeForm copies them
            // into the editors, so it must run after InitializeComponent.
            InitializeForm();
		}
        #endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal is components disposed, and with it the nine error
			// providers that InitializeComponent registered there.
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
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxDomiciliacion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorBic = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorIban = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorIbanDc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorIbanPais = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDC = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDC = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionAgencia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarAgencia = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorAgencia = new WelriTor.ZalvovexTextEditor();
            this.zalvovexNumericEditor1 = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelAgencia = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCuenta = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionBanco = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarBanco = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorBanco = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelBanci = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDocumento = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelFechaVencimiento = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaVencimiento = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorTalon = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelTalon = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objErrorProviderAgencia = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderBanco = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDC = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCuenta = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFechaVenc = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTalon = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderIbanPais = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderIbanDC = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderBic = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxDomiciliacion.SuspendLayout();
            this.objZalvovexTextEditorBic.BeginInit();
            this.objZalvovexTextEditorIban.BeginInit();
            this.objZalvovexTextEditorIbanDc.BeginInit();
            this.objZalvovexTextEditorIbanPais.BeginInit();
            this.objZalvovexTextEditorDC.BeginInit();
            this.objZalvovexTextEditorDescripcionAgencia.BeginInit();
            this.objZalvovexTextEditorAgencia.BeginInit();
            this.zalvovexNumericEditor1.BeginInit();
            this.objZalvovexTextEditorCuenta.BeginInit();
            this.objZalvovexTextEditorDescripcionBanco.BeginInit();
            this.objZalvovexTextEditorBanco.BeginInit();
            this.objZalvovexNumericEditorPostal.BeginInit();
            this.objZalvovexGroupBoxDocumento.SuspendLayout();
            this.objZalvovexDateTimeEditorFechaVencimiento.BeginInit();
            this.objZalvovexTextEditorTalon.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaVenc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTalon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIbanPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIbanDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBic)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDomiciliacion
            // 
            this.objZalvovexGroupBoxDomiciliacion.Clave = false;
            this.objZalvovexGroupBoxDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorBic);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.zalvovexLabel13);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorIban);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorIbanDc);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorIbanPais);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.zalvovexLabel12);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.zalvovexLabel11);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.zalvovexLabel14);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorDC);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexLabelDC);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorDescripcionAgencia);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexButtonBuscarAgencia);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorAgencia);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.zalvovexNumericEditor1);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexLabelAgencia);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorCuenta);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexLabelDireccion);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorDescripcionBanco);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexButtonBuscarBanco);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexTextEditorBanco);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.objZalvovexGroupBoxDomiciliacion.Controls.Add(this.objZalvovexLabelBanci);
            this.objZalvovexGroupBoxDomiciliacion.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxDomiciliacion.ModificableDiseño = true;
            this.objZalvovexGroupBoxDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDomiciliacion.ModificableVisible = true;
            this.objZalvovexGroupBoxDomiciliacion.Name = "objZalvovexGroupBoxDomiciliacion";
            this.objZalvovexGroupBoxDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDomiciliacion.Size = new System.Drawing.Size(360, 204);
            this.objZalvovexGroupBoxDomiciliacion.SoloLectura = false;
            this.objZalvovexGroupBoxDomiciliacion.TabIndex = 0;
            this.objZalvovexGroupBoxDomiciliacion.TabStop = false;
            this.objZalvovexGroupBoxDomiciliacion.Text = "Domiciliación";
            // 
            // objZalvovexTextEditorBic
            // 
            this.objZalvovexTextEditorBic.Clave = false;
            this.objZalvovexTextEditorBic.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBic.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorBic.Location = new System.Drawing.Point(62, 169);
            this.objZalvovexTextEditorBic.MaxLength = 11;
            this.objZalvovexTextEditorBic.ModificableDiseño = true;
            this.objZalvovexTextEditorBic.ModificableHabilitado = true;
            this.objZalvovexTextEditorBic.ModificableVisible = false;
            this.objZalvovexTextEditorBic.Name = "objZalvovexTextEditorBic";
            this.objZalvovexTextEditorBic.ZalvovexVisible = true;
            this.objZalvovexTextEditorBic.Size = new System.Drawing.Size(290, 21);
            this.objZalvovexTextEditorBic.SoloLectura = false;
            this.objZalvovexTextEditorBic.TabIndex = 19;
            this.objZalvovexTextEditorBic.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorBic_ValueChanged);
            this.objZalvovexTextEditorBic.Leave += new System.EventHandler(this.objZalvovexTextEditorBic_Leave);
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(7, 172);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(48, 14);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 18;
            this.zalvovexLabel13.Text = "BIC";
            // 
            // objZalvovexTextEditorIban
            // 
            this.objZalvovexTextEditorIban.Clave = false;
            this.objZalvovexTextEditorIban.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIban.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorIban.Location = new System.Drawing.Point(62, 141);
            this.objZalvovexTextEditorIban.MaxLength = 30;
            this.objZalvovexTextEditorIban.ModificableDiseño = true;
            this.objZalvovexTextEditorIban.ModificableHabilitado = true;
            this.objZalvovexTextEditorIban.ModificableVisible = false;
            this.objZalvovexTextEditorIban.Name = "objZalvovexTextEditorIban";
            this.objZalvovexTextEditorIban.ReadOnly = true;
            this.objZalvovexTextEditorIban.ZalvovexVisible = true;
            this.objZalvovexTextEditorIban.Size = new System.Drawing.Size(290, 21);
            this.objZalvovexTextEditorIban.SoloLectura = true;
            this.objZalvovexTextEditorIban.TabIndex = 17;
            // 
            // objZalvovexTextEditorIbanDc
            // 
            this.objZalvovexTextEditorIbanDc.Clave = false;
            this.objZalvovexTextEditorIbanDc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIbanDc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorIbanDc.Location = new System.Drawing.Point(164, 28);
            this.objZalvovexTextEditorIbanDc.MaxLength = 2;
            this.objZalvovexTextEditorIbanDc.ModificableDiseño = true;
            this.objZalvovexTextEditorIbanDc.ModificableHabilitado = true;
            this.objZalvovexTextEditorIbanDc.ModificableVisible = false;
            this.objZalvovexTextEditorIbanDc.Name = "objZalvovexTextEditorIbanDc";
            this.objZalvovexTextEditorIbanDc.ZalvovexVisible = true;
            this.objZalvovexTextEditorIbanDc.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorIbanDc.SoloLectura = false;
            this.objZalvovexTextEditorIbanDc.TabIndex = 3;
            this.objZalvovexTextEditorIbanDc.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorIbanDc_ValueChanged);
            this.objZalvovexTextEditorIbanDc.Leave += new System.EventHandler(this.objZalvovexTextEditorIbanDc_Leave);
            // 
            // objZalvovexTextEditorIbanPais
            // 
            this.objZalvovexTextEditorIbanPais.Clave = false;
            this.objZalvovexTextEditorIbanPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorIbanPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorIbanPais.Location = new System.Drawing.Point(62, 28);
            this.objZalvovexTextEditorIbanPais.MaxLength = 2;
            this.objZalvovexTextEditorIbanPais.ModificableDiseño = true;
            this.objZalvovexTextEditorIbanPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorIbanPais.ModificableVisible = false;
            this.objZalvovexTextEditorIbanPais.Name = "objZalvovexTextEditorIbanPais";
            this.objZalvovexTextEditorIbanPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorIbanPais.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorIbanPais.SoloLectura = false;
            this.objZalvovexTextEditorIbanPais.TabIndex = 1;
            this.objZalvovexTextEditorIbanPais.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorIbanPais_ValueChanged);
            this.objZalvovexTextEditorIbanPais.Leave += new System.EventHandler(this.objZalvovexTextEditorIbanPais_Leave);
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(114, 31);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(52, 14);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 2;
            this.zalvovexLabel12.Text = "IBAN-DC";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(7, 31);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(60, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 0;
            this.zalvovexLabel11.Text = "IBAN-País";
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(7, 144);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(60, 14);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 16;
            this.zalvovexLabel14.Text = "IBAN";
            // 
            // objZalvovexTextEditorDC
            // 
            this.objZalvovexTextEditorDC.AutoSize = false;
            this.objZalvovexTextEditorDC.Clave = false;
            this.objZalvovexTextEditorDC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDC.Location = new System.Drawing.Point(62, 112);
            this.objZalvovexTextEditorDC.MaxLength = 2;
            this.objZalvovexTextEditorDC.ModificableDiseño = true;
            this.objZalvovexTextEditorDC.ModificableHabilitado = true;
            this.objZalvovexTextEditorDC.ModificableVisible = false;
            this.objZalvovexTextEditorDC.Name = "objZalvovexTextEditorDC";
            this.objZalvovexTextEditorDC.ZalvovexVisible = true;
            this.objZalvovexTextEditorDC.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorDC.SoloLectura = false;
            this.objZalvovexTextEditorDC.TabIndex = 13;
            this.objZalvovexTextEditorDC.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDC_ValueChanged);
            this.objZalvovexTextEditorDC.Leave += new System.EventHandler(this.objZalvovexTextEditorDC_Leave);
            // 
            // objZalvovexLabelDC
            // 
            this.objZalvovexLabelDC.Clave = false;
            this.objZalvovexLabelDC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDC.Location = new System.Drawing.Point(7, 115);
            this.objZalvovexLabelDC.ModificableDiseño = true;
            this.objZalvovexLabelDC.ModificableHabilitado = true;
            this.objZalvovexLabelDC.ModificableVisible = true;
            this.objZalvovexLabelDC.Name = "objZalvovexLabelDC";
            this.objZalvovexLabelDC.ZalvovexVisible = true;
            this.objZalvovexLabelDC.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelDC.SoloLectura = false;
            this.objZalvovexLabelDC.TabIndex = 12;
            this.objZalvovexLabelDC.Text = "D.C.";
            // 
            // objZalvovexTextEditorDescripcionAgencia
            // 
            this.objZalvovexTextEditorDescripcionAgencia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionAgencia.Clave = false;
            this.objZalvovexTextEditorDescripcionAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionAgencia.Enabled = false;
            this.objZalvovexTextEditorDescripcionAgencia.Location = new System.Drawing.Point(164, 83);
            this.objZalvovexTextEditorDescripcionAgencia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionAgencia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionAgencia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionAgencia.Name = "objZalvovexTextEditorDescripcionAgencia";
            this.objZalvovexTextEditorDescripcionAgencia.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionAgencia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionAgencia.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorDescripcionAgencia.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionAgencia.TabIndex = 11;
            this.objZalvovexTextEditorDescripcionAgencia.TabStop = false;
            // 
            // objZalvovexButtonBuscarAgencia
            // 
            this.objZalvovexButtonBuscarAgencia.Clave = false;
            this.objZalvovexButtonBuscarAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarAgencia.Location = new System.Drawing.Point(135, 81);
            this.objZalvovexButtonBuscarAgencia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarAgencia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarAgencia.ModificableVisible = true;
            this.objZalvovexButtonBuscarAgencia.Name = "objZalvovexButtonBuscarAgencia";
            this.objZalvovexButtonBuscarAgencia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarAgencia.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarAgencia.SoloLectura = false;
            this.objZalvovexButtonBuscarAgencia.TabIndex = 10;
            this.objZalvovexButtonBuscarAgencia.TabStop = false;
            this.objZalvovexButtonBuscarAgencia.Click += new System.EventHandler(this.objZalvovexButtonBuscarAgencia_Click);
            // 
            // objZalvovexTextEditorAgencia
            // 
            this.objZalvovexTextEditorAgencia.AutoSize = false;
            this.objZalvovexTextEditorAgencia.Clave = false;
            this.objZalvovexTextEditorAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorAgencia.Location = new System.Drawing.Point(62, 83);
            this.objZalvovexTextEditorAgencia.MaxLength = 4;
            this.objZalvovexTextEditorAgencia.ModificableDiseño = true;
            this.objZalvovexTextEditorAgencia.ModificableHabilitado = true;
            this.objZalvovexTextEditorAgencia.ModificableVisible = false;
            this.objZalvovexTextEditorAgencia.Name = "objZalvovexTextEditorAgencia";
            this.objZalvovexTextEditorAgencia.ZalvovexVisible = true;
            this.objZalvovexTextEditorAgencia.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorAgencia.SoloLectura = false;
            this.objZalvovexTextEditorAgencia.TabIndex = 9;
            this.objZalvovexTextEditorAgencia.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorAgencia_ValueChanged);
            this.objZalvovexTextEditorAgencia.Leave += new System.EventHandler(this.objZalvovexTextEditorAgencia_Leave);
            // 
            // zalvovexNumericEditor1
            // 
            this.zalvovexNumericEditor1.Clave = false;
            this.zalvovexNumericEditor1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexNumericEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.zalvovexNumericEditor1.Location = new System.Drawing.Point(64, 83);
            this.zalvovexNumericEditor1.MaskInput = "nnnnnnnnnn";
            this.zalvovexNumericEditor1.MaxValue = 1410065407;
            this.zalvovexNumericEditor1.MinValue = 0;
            this.zalvovexNumericEditor1.ModificableDiseño = true;
            this.zalvovexNumericEditor1.ModificableHabilitado = true;
            this.zalvovexNumericEditor1.ModificableVisible = true;
            this.zalvovexNumericEditor1.Name = "zalvovexNumericEditor1";
            this.zalvovexNumericEditor1.Nullable = true;
            this.zalvovexNumericEditor1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.zalvovexNumericEditor1.PromptChar = ' ';
            this.zalvovexNumericEditor1.ZalvovexVisible = true;
            this.zalvovexNumericEditor1.Size = new System.Drawing.Size(62, 21);
            this.zalvovexNumericEditor1.SoloLectura = false;
            this.zalvovexNumericEditor1.TabIndex = 36;
            this.zalvovexNumericEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.zalvovexNumericEditor1.Value = null;
            this.zalvovexNumericEditor1.Visible = false;
            // 
            // objZalvovexLabelAgencia
            // 
            this.objZalvovexLabelAgencia.Clave = false;
            this.objZalvovexLabelAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAgencia.Location = new System.Drawing.Point(7, 86);
            this.objZalvovexLabelAgencia.ModificableDiseño = true;
            this.objZalvovexLabelAgencia.ModificableHabilitado = true;
            this.objZalvovexLabelAgencia.ModificableVisible = true;
            this.objZalvovexLabelAgencia.Name = "objZalvovexLabelAgencia";
            this.objZalvovexLabelAgencia.ZalvovexVisible = true;
            this.objZalvovexLabelAgencia.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelAgencia.SoloLectura = false;
            this.objZalvovexLabelAgencia.TabIndex = 8;
            this.objZalvovexLabelAgencia.Text = "Agencia";
            // 
            // objZalvovexTextEditorCuenta
            // 
            this.objZalvovexTextEditorCuenta.Clave = false;
            this.objZalvovexTextEditorCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCuenta.Location = new System.Drawing.Point(164, 112);
            this.objZalvovexTextEditorCuenta.MaxLength = 20;
            this.objZalvovexTextEditorCuenta.ModificableDiseño = true;
            this.objZalvovexTextEditorCuenta.ModificableHabilitado = true;
            this.objZalvovexTextEditorCuenta.ModificableVisible = false;
            this.objZalvovexTextEditorCuenta.Name = "objZalvovexTextEditorCuenta";
            this.objZalvovexTextEditorCuenta.ZalvovexVisible = true;
            this.objZalvovexTextEditorCuenta.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorCuenta.SoloLectura = false;
            this.objZalvovexTextEditorCuenta.TabIndex = 15;
            this.objZalvovexTextEditorCuenta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCuenta_ValueChanged);
            this.objZalvovexTextEditorCuenta.Leave += new System.EventHandler(this.objZalvovexTextEditorCuenta_Leave);
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(117, 115);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.ZalvovexVisible = true;
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 14;
            this.objZalvovexLabelDireccion.Text = "Cuenta";
            // 
            // objZalvovexTextEditorDescripcionBanco
            // 
            this.objZalvovexTextEditorDescripcionBanco.AutoSize = false;
            this.objZalvovexTextEditorDescripcionBanco.Clave = false;
            this.objZalvovexTextEditorDescripcionBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionBanco.Enabled = false;
            this.objZalvovexTextEditorDescripcionBanco.Location = new System.Drawing.Point(164, 55);
            this.objZalvovexTextEditorDescripcionBanco.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionBanco.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionBanco.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionBanco.Name = "objZalvovexTextEditorDescripcionBanco";
            this.objZalvovexTextEditorDescripcionBanco.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionBanco.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionBanco.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorDescripcionBanco.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionBanco.TabIndex = 7;
            this.objZalvovexTextEditorDescripcionBanco.TabStop = false;
            // 
            // objZalvovexButtonBuscarBanco
            // 
            this.objZalvovexButtonBuscarBanco.Clave = false;
            this.objZalvovexButtonBuscarBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarBanco.Location = new System.Drawing.Point(135, 53);
            this.objZalvovexButtonBuscarBanco.ModificableDiseño = true;
            this.objZalvovexButtonBuscarBanco.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarBanco.ModificableVisible = true;
            this.objZalvovexButtonBuscarBanco.Name = "objZalvovexButtonBuscarBanco";
            this.objZalvovexButtonBuscarBanco.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarBanco.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarBanco.SoloLectura = false;
            this.objZalvovexButtonBuscarBanco.TabIndex = 6;
            this.objZalvovexButtonBuscarBanco.TabStop = false;
            this.objZalvovexButtonBuscarBanco.Click += new System.EventHandler(this.objZalvovexButtonBuscarBanco_Click);
            // 
            // objZalvovexTextEditorBanco
            // 
            this.objZalvovexTextEditorBanco.AutoSize = false;
            this.objZalvovexTextEditorBanco.Clave = false;
            this.objZalvovexTextEditorBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorBanco.Location = new System.Drawing.Point(62, 55);
            this.objZalvovexTextEditorBanco.MaxLength = 4;
            this.objZalvovexTextEditorBanco.ModificableDiseño = true;
            this.objZalvovexTextEditorBanco.ModificableHabilitado = true;
            this.objZalvovexTextEditorBanco.ModificableVisible = false;
            this.objZalvovexTextEditorBanco.Name = "objZalvovexTextEditorBanco";
            this.objZalvovexTextEditorBanco.ZalvovexVisible = true;
            this.objZalvovexTextEditorBanco.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorBanco.SoloLectura = false;
            this.objZalvovexTextEditorBanco.TabIndex = 5;
            this.objZalvovexTextEditorBanco.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorBanco_ValueChanged);
            this.objZalvovexTextEditorBanco.Leave += new System.EventHandler(this.objZalvovexTextEditorBanco_Leave);
            // 
            // objZalvovexNumericEditorPostal
            // 
            this.objZalvovexNumericEditorPostal.Clave = false;
            this.objZalvovexNumericEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPostal.Location = new System.Drawing.Point(64, 55);
            this.objZalvovexNumericEditorPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPostal.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPostal.MinValue = 0;
            this.objZalvovexNumericEditorPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditorPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPostal.ModificableVisible = true;
            this.objZalvovexNumericEditorPostal.Name = "objZalvovexNumericEditorPostal";
            this.objZalvovexNumericEditorPostal.Nullable = true;
            this.objZalvovexNumericEditorPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.objZalvovexNumericEditorPostal.PromptChar = ' ';
            this.objZalvovexNumericEditorPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPostal.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexNumericEditorPostal.SoloLectura = false;
            this.objZalvovexNumericEditorPostal.TabIndex = 8;
            this.objZalvovexNumericEditorPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPostal.Value = null;
            this.objZalvovexNumericEditorPostal.Visible = false;
            // 
            // objZalvovexLabelBanci
            // 
            this.objZalvovexLabelBanci.Clave = false;
            this.objZalvovexLabelBanci.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBanci.Location = new System.Drawing.Point(7, 58);
            this.objZalvovexLabelBanci.ModificableDiseño = true;
            this.objZalvovexLabelBanci.ModificableHabilitado = true;
            this.objZalvovexLabelBanci.ModificableVisible = true;
            this.objZalvovexLabelBanci.Name = "objZalvovexLabelBanci";
            this.objZalvovexLabelBanci.ZalvovexVisible = true;
            this.objZalvovexLabelBanci.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelBanci.SoloLectura = false;
            this.objZalvovexLabelBanci.TabIndex = 4;
            this.objZalvovexLabelBanci.Text = "Banco";
            // 
            // objZalvovexGroupBoxDocumento
            // 
            this.objZalvovexGroupBoxDocumento.Clave = false;
            this.objZalvovexGroupBoxDocumento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDocumento.Controls.Add(this.objZalvovexLabelFechaVencimiento);
            this.objZalvovexGroupBoxDocumento.Controls.Add(this.objZalvovexDateTimeEditorFechaVencimiento);
            this.objZalvovexGroupBoxDocumento.Controls.Add(this.objZalvovexTextEditorTalon);
            this.objZalvovexGroupBoxDocumento.Controls.Add(this.objZalvovexLabelTalon);
            this.objZalvovexGroupBoxDocumento.Location = new System.Drawing.Point(8, 218);
            this.objZalvovexGroupBoxDocumento.ModificableDiseño = true;
            this.objZalvovexGroupBoxDocumento.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDocumento.ModificableVisible = true;
            this.objZalvovexGroupBoxDocumento.Name = "objZalvovexGroupBoxDocumento";
            this.objZalvovexGroupBoxDocumento.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDocumento.Size = new System.Drawing.Size(360, 48);
            this.objZalvovexGroupBoxDocumento.SoloLectura = false;
            this.objZalvovexGroupBoxDocumento.TabIndex = 1;
            this.objZalvovexGroupBoxDocumento.TabStop = false;
            this.objZalvovexGroupBoxDocumento.Text = "Documento";
            // 
            // objZalvovexLabelFechaVencimiento
            // 
            this.objZalvovexLabelFechaVencimiento.Clave = false;
            this.objZalvovexLabelFechaVencimiento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaVencimiento.Location = new System.Drawing.Point(160, 21);
            this.objZalvovexLabelFechaVencimiento.ModificableDiseño = true;
            this.objZalvovexLabelFechaVencimiento.ModificableHabilitado = true;
            this.objZalvovexLabelFechaVencimiento.ModificableVisible = true;
            this.objZalvovexLabelFechaVencimiento.Name = "objZalvovexLabelFechaVencimiento";
            this.objZalvovexLabelFechaVencimiento.ZalvovexVisible = true;
            this.objZalvovexLabelFechaVencimiento.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelFechaVencimiento.SoloLectura = false;
            this.objZalvovexLabelFechaVencimiento.TabIndex = 2;
            this.objZalvovexLabelFechaVencimiento.Text = "Fecha Vencimiento";
            // 
            // objZalvovexDateTimeEditorFechaVencimiento
            // 
            this.objZalvovexDateTimeEditorFechaVencimiento.Clave = false;
            this.objZalvovexDateTimeEditorFechaVencimiento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaVencimiento.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaVencimiento.Location = new System.Drawing.Point(264, 16);
            this.objZalvovexDateTimeEditorFechaVencimiento.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaVencimiento.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaVencimiento.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaVencimiento.Name = "objZalvovexDateTimeEditorFechaVencimiento";
            this.objZalvovexDateTimeEditorFechaVencimiento.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaVencimiento.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaVencimiento.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaVencimiento.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaVencimiento.Value = null;
            this.objZalvovexDateTimeEditorFechaVencimiento.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaVencimiento_ValueChanged);
            // 
            // objZalvovexTextEditorTalon
            // 
            this.objZalvovexTextEditorTalon.AutoSize = false;
            this.objZalvovexTextEditorTalon.Clave = false;
            this.objZalvovexTextEditorTalon.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTalon.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTalon.Location = new System.Drawing.Point(64, 16);
            this.objZalvovexTextEditorTalon.MaxLength = 20;
            this.objZalvovexTextEditorTalon.ModificableDiseño = true;
            this.objZalvovexTextEditorTalon.ModificableHabilitado = true;
            this.objZalvovexTextEditorTalon.ModificableVisible = false;
            this.objZalvovexTextEditorTalon.Name = "objZalvovexTextEditorTalon";
            this.objZalvovexTextEditorTalon.ZalvovexVisible = true;
            this.objZalvovexTextEditorTalon.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorTalon.SoloLectura = false;
            this.objZalvovexTextEditorTalon.TabIndex = 1;
            this.objZalvovexTextEditorTalon.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorTalon_ValueChanged);
            // 
            // objZalvovexLabelTalon
            // 
            this.objZalvovexLabelTalon.Clave = false;
            this.objZalvovexLabelTalon.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTalon.Location = new System.Drawing.Point(8, 23);
            this.objZalvovexLabelTalon.ModificableDiseño = true;
            this.objZalvovexLabelTalon.ModificableHabilitado = true;
            this.objZalvovexLabelTalon.ModificableVisible = true;
            this.objZalvovexLabelTalon.Name = "objZalvovexLabelTalon";
            this.objZalvovexLabelTalon.ZalvovexVisible = true;
            this.objZalvovexLabelTalon.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelTalon.SoloLectura = false;
            this.objZalvovexLabelTalon.TabIndex = 0;
            this.objZalvovexLabelTalon.Text = "Nº Talón";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(280, 274);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 3;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(183, 274);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objErrorProviderAgencia
            // 
            this.objErrorProviderAgencia.ContainerControl = this;
            // 
            // objErrorProviderBanco
            // 
            this.objErrorProviderBanco.ContainerControl = this;
            // 
            // objErrorProviderDC
            // 
            this.objErrorProviderDC.ContainerControl = this;
            // 
            // objErrorProviderCuenta
            // 
            this.objErrorProviderCuenta.ContainerControl = this;
            // 
            // objErrorProviderFechaVenc
            // 
            this.objErrorProviderFechaVenc.ContainerControl = this;
            // 
            // objErrorProviderTalon
            // 
            this.objErrorProviderTalon.ContainerControl = this;
            // 
            // objErrorProviderIbanPais
            // 
            this.objErrorProviderIbanPais.ContainerControl = this;
            // 
            // objErrorProviderIbanDC
            // 
            this.objErrorProviderIbanDC.ContainerControl = this;
            // 
            // objErrorProviderBic
            // 
            this.objErrorProviderBic.ContainerControl = this;
            // 
            // FormSeñalPagoChequePagare
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 304);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexGroupBoxDocumento);
            this.Controls.Add(this.objZalvovexGroupBoxDomiciliacion);
            this.Name = "FormSeñalPagoChequePagare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Señal Pago Cheque/Pagaré";
            this.objZalvovexGroupBoxDomiciliacion.ResumeLayout(false);
            this.objZalvovexGroupBoxDomiciliacion.PerformLayout();
            this.objZalvovexTextEditorBic.EndInit();
            this.objZalvovexTextEditorIban.EndInit();
            this.objZalvovexTextEditorIbanDc.EndInit();
            this.objZalvovexTextEditorIbanPais.EndInit();
            this.objZalvovexTextEditorDC.EndInit();
            this.objZalvovexTextEditorDescripcionAgencia.EndInit();
            this.objZalvovexTextEditorAgencia.EndInit();
            this.zalvovexNumericEditor1.EndInit();
            this.objZalvovexTextEditorCuenta.EndInit();
            this.objZalvovexTextEditorDescripcionBanco.EndInit();
            this.objZalvovexTextEditorBanco.EndInit();
            this.objZalvovexNumericEditorPostal.EndInit();
            this.objZalvovexGroupBoxDocumento.ResumeLayout(false);
            this.objZalvovexGroupBoxDocumento.PerformLayout();
            this.objZalvovexDateTimeEditorFechaVencimiento.EndInit();
            this.objZalvovexTextEditorTalon.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaVenc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTalon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIbanPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIbanDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBic)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Order matters: the editors are filled before getIBAN reads them, and
        /// ActualizarCamposExternos runs last because it reads the bank and branch editors just
        /// filled.
        /// </summary>
        private void InitializeForm()
        {
            //Dibujar Botones
            CargarDibujoBotones();
            //Inicializar ErrorProviders
            InicializarErrorProvider();
            //Iniciar los campos de texto
            objZalvovexTextEditorIbanPais.Text = sIbanPais;
            objZalvovexTextEditorIbanDc.Text = sIbanDc;
            objZalvovexTextEditorBic.Text = sBic;
            objZalvovexTextEditorBanco.Text = sBanco;
            objZalvovexTextEditorAgencia.Text = sAgencia;
            objZalvovexTextEditorDC.Text = sDCSeñal;
            objZalvovexTextEditorCuenta.Text = sCuentaSeñal;
            objZalvovexTextEditorTalon.Text = sNumTalon;
            // Example: "ES" + "00" + "1234" + "5678" + "06" + "1234567890" gives a 24-character
            // string, the only length ValidarIban accepts.
            objZalvovexTextEditorIban.Text = getIBAN();
            // A caller passing DateTime.MinValue means no due date. The editor is then left empty,
            // so ComprobacionErrorProvider demands a date before confirming. "01/01/0001" reads
            // the same whether day or month comes first.
            if (dFechaVenci != DateTime.Parse("01/01/0001"))
            {
                // Assigning DateTime gives the editor a non-null Value, so the date check in
                // ComprobacionErrorProvider passes.
                objZalvovexDateTimeEditorFechaVencimiento.DateTime = dFechaVenci;
            }
            else
            {
                objZalvovexDateTimeEditorFechaVencimiento.Value = null; //No dejamos fecha en el formulario
            }
            //Actualizar Campos Externos
            ActualizarCamposExternos();
        }
        /// <summary>
        /// Metodo que muestra los graficos de los botones.
        /// </summary>
        private void CargarDibujoBotones()
        {
            // Both search buttons take their image from the same getter.
            objZalvovexButtonBuscarBanco.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();
            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
        }
        /// <summary>
        /// Metodo que inicializa los Error Provider a su estado inicial.
        /// </summary>
        private void InicializarErrorProvider()
        {
            // Only bank and branch get a custom icon position, and the other providers keep the
            // default.
            objErrorProviderBanco.SetIconAlignment(objZalvovexTextEditorBanco, ErrorIconAlignment.TopRight);
            objErrorProviderBanco.SetIconPadding(objZalvovexTextEditorBanco, 2);
            objErrorProviderAgencia.SetIconAlignment(objZalvovexTextEditorAgencia, ErrorIconAlignment.TopRight);
            objErrorProviderAgencia.SetIconPadding(objZalvovexTextEditorAgencia, 2);
        }
        /// <summary>
        /// Metodo que comprueba campos obligatorios del formulario.
        /// </summary>
        private bool ComprobacionErrorProvider()
        {
            // Every check runs without stopping at the first failure, so all empty or unknown
            // fields get their icon in one pass. Icons set here are cleared by the ValueChanged
            // handlers or by a later successful existence check.
            bool bCorrecto = true;
            // Text is compared with "" without trimming, so a field holding only spaces counts as
            // filled in these required checks; the existence checks and getIBAN trim later.
            if (objZalvovexTextEditorIbanPais.Text.Equals(""))
            {
                objErrorProviderIbanPais.SetError(objZalvovexTextEditorIbanPais, "Ingrese Iban País");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorIbanDc.Text.Equals(""))
            {
                objErrorProviderIbanDC.SetError(objZalvovexTextEditorIbanDc, "Ingrese Iban DC ");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorBic.Text.Equals(""))
            {
                objErrorProviderBic.SetError(objZalvovexTextEditorBic, "Ingrese Bic");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorBanco.Text.Equals(""))
            {
                objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "Ingrese código del banco");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorAgencia.Text.Equals(""))
            {
                objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "Ingrese código de la agencia");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorDC.Text.Equals(""))
            {
                objErrorProviderDC.SetError(objZalvovexTextEditorDC, "Ingrese digito verificador de cuenta");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorCuenta.Text.Equals(""))
            {
                objErrorProviderCuenta.SetError(objZalvovexTextEditorCuenta, "Ingrese una cuenta");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorTalon.Text.Equals(""))
            {
                objErrorProviderTalon.SetError(objZalvovexTextEditorTalon, "Ingrese número de talón");
                bCorrecto = false;
            }
            // The date editor is tested on Value, not DateTime, because Value is what stays null
            // when no date is set.
            if (objZalvovexDateTimeEditorFechaVencimiento.Value == null)
            {
                objErrorProviderFechaVenc.SetError(objZalvovexDateTimeEditorFechaVencimiento, "Ingrese una fecha de vencimiento");
                bCorrecto = false;
            }
            //Comprobamos si el banco existe
            if (!objZalvovexTextEditorBanco.Text.Equals(""))
            {
                // Existence is checked only for non-empty codes, since an empty code was already
                // flagged above.
                if (Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    // An empty message clears the bank icon, so a code that failed an earlier
                    // check loses its icon once it is found.
                    objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
                }
                else
                {
                    objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "Código de banco no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            //Comprobamos si la agencia existe
            if (!objZalvovexTextEditorAgencia.Text.Equals(""))
            {
                // ExisteAgencia takes bank first and branch second, the reverse of
                // Agencias.Descripcion. The bank code is read even when it is empty or was just
                // flagged as not existing.
                if (Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text.Trim(), objZalvovexTextEditorAgencia.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
                }
                else
                {
                    objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "Código de agencia no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            // The check runs on the read-only composed IBAN field, not on the separate editors. A
            // message box is shown on top of any error icons already set.
            if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
            {
                ZalvovexMessageBox.Show(this, (Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida")),
                        Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                bCorrecto = false;
            }
            // True only if no check above set bCorrecto to false; every failing field keeps its
            // icon until its ValueChanged handler clears it.
            return bCorrecto;
        }
        /// <summary>
        /// Metodo que valida los datos del formulario.
        /// </summary>
        private bool ValidarIban(string iban)
        {
            // Stays true throughout; each failure returns false directly, so reaching the final
            // return means both checks passed.
            bool bCorrecto = true;
            string sPais = string.Empty;
            string ibanNumerico = string.Empty;
            // The composed IBAN must be exactly 24 characters. With country 2, IBAN check 2, bank
            // 4, branch 4 and account check 2 at their full lengths, that leaves exactly 10
            // characters for the account, although its editor allows 20. Any other length is
            // rejected before any arithmetic.
            if (iban.Length != 24)
            {
                return false;
            }
            char[] cAux;
            ibanNumerico = iban;
            // Holds the first four characters, country letters followed by the IBAN check digits,
            // before they are removed from the body.
            sPais = ibanNumerico.Substring(0,4);
            
            // This is the mod-97 check. The first four characters (country letters and IBAN check
            // digits) move to the end, and each country letter becomes two digits. Example: "ES" +
            // "91" + 20 digits becomes the 20 digits + "14" + "28" + "91", a 26-digit string.
            ibanNumerico = ibanNumerico.Remove(0, 4);
            // Only the two letters are split into characters; the two check digits are appended
            // unchanged from Substring(2, 2).
            cAux = sPais.ToCharArray(0, 2);
            // If either character is not an upper-case letter, convertIBANletraAnumero yields 0
            // and the string gets one digit instead of two, so the remainder differs.
            ibanNumerico = ibanNumerico + convertIBANletraAnumero(cAux[0].ToString()) + convertIBANletraAnumero(cAux[1].ToString()) + sPais.Substring(2, 2);
            // decimal is used because 26 digits overflow long (19 digits) but fit in decimal (28
            // to 29 significant digits), so the remainder stays exact.
            decimal dIbanNumerico;
            // TryParse fails on any letter or space left in the body, which rejects the IBAN. A
            // valid number leaves remainder 1.
            if (!System.Decimal.TryParse(ibanNumerico, out dIbanNumerico) || (dIbanNumerico % 97) != 1)
            {
                // Rejects both a body that does not parse as a number and a number whose remainder
                // modulo 97 is anything but 1.
                return false;
            }
            return bCorrecto;
        }
        /// <summary>
        /// Maps upper-case A to Z onto 10 to 35 for the IBAN check. Anything else, including
        /// lower-case letters or digits, yields 0 and so adds one digit instead of two.
        /// </summary>
        private int convertIBANletraAnumero(string letra)
        {
            // Starting at 0 covers every input the switch does not list, since there is no default
            // case.
            int iNumero = 0;
            // Matching is on the whole string, so only a single upper-case letter hits a case.
            switch (letra)
            {
                case "A":
                    iNumero = 10;
                    break;
                case "B":
                    iNumero = 11;
                    break;
                case "C":
                    iNumero = 12;
                    break;
                case "D":
                    iNumero = 13;
                    break;
                case "E":
                    iNumero = 14;
                    break;
                case "F":
                    iNumero = 15;
                    break;
                case "G":
                    iNumero = 16;
                    break;
                case "H":
                    iNumero = 17;
                    break;
                case "I":
                    iNumero = 18;
                    break;
                case "J":
                    iNumero = 19;
                    break;
                case "K":
                    iNumero = 20;
                    break;
                case "L":
                    iNumero = 21;
                    break;
                case "M":
                    iNumero = 22;
                    break;
                case "N":
                    iNumero = 23;
                    break;
                case "O":
                    iNumero = 24;
                    break;
                case "P":
                    iNumero = 25;
                    break;
                case "Q":
                    iNumero = 26;
                    break;
                case "R":
                    iNumero = 27;
                    break;
                case "S":
                    iNumero = 28;
                    break;
                case "T":
                    iNumero = 29;
                    break;
                case "U":
                    iNumero = 30;
                    break;
                case "V":
                    iNumero = 31;
                    break;
                case "W":
                    iNumero = 32;
                    break;
                case "X":
                    iNumero = 33;
                    break;
                case "Y":
                    iNumero = 34;
                    break;
                case "Z":
                    iNumero = 35;
                    break;
            }
            return iNumero;
        }
        /// <summary>
        /// Metodo que actualiza campos externos.
        /// </summary>
        private void ActualizarCamposExternos()
        {
           // Runs once at start so the descriptions match the codes passed in. Codes are trimmed
           // here.
           objZalvovexTextEditorDescripcionBanco.Text =
              Bancos.Descripcion(objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            // Agencias.Descripcion takes branch code first and bank code second; both lookups run
            // even when the code editors are empty.
            objZalvovexTextEditorDescripcionAgencia.Text =
              Agencias.Descripcion(objZalvovexTextEditorAgencia.Text.Trim(), objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }
        /// <summary>
        /// Each part is trimmed before joining, so stray spaces do not change the length that
        /// ValidarIban tests.
        /// </summary>
        private string getIBAN()
        {
            // Parts are joined in IBAN order without separators: country, IBAN check, bank,
            // branch, account check, account. BIC and cheque number are not part of it. The IBAN
            // field is refreshed only by the Leave handlers and the search buttons, so validation
            // sees the value from the last refresh.
            string sIBAN = objZalvovexTextEditorIbanPais.Text.Trim() + objZalvovexTextEditorIbanDc.Text.Trim() +
                objZalvovexTextEditorBanco.Text.Trim() + objZalvovexTextEditorAgencia.Text.Trim() + objZalvovexTextEditorDC.Text.Trim() +
                objZalvovexTextEditorCuenta.Text.Trim();
            return sIBAN;
        }
        #region "Métodos públicos estáticos"
        /// <summary>
        /// Recupera el iban de país elegodo.
        /// </summary>
        /// <returns>Código de iban de país.</returns>
        public static string getIbanPais()
        {
            // These values come from the constructor and change only through Confirmar.
            return sIbanPais;
        }
        /// <summary>
        /// Recupera el código de cuenta iban elegidop.
        /// </summary>
        /// <returns>Cuenta iban.</returns>
        public static string getIbanDc()
        {
            // Returns the IBAN check digits, not the account check digits returned by getDC.
            return sIbanDc;
        }
        /// <summary>
        /// Recupera el código bic elegido.
        /// </summary>
        /// <returns>Código bic.</returns>
        public static string getBic()
        {
            return sBic;
        }
        /// <summary>
        /// Recupera el código de banco elegido.
        /// </summary>
        /// <returns>Código de banco.</returns>
        public static string getBanco()
        {
            return sBanco;
        }
        /// <summary>
        /// Recupera el código de agencia elegido.
        /// </summary>
        /// <returns>Código de agencia.</returns>
        public static string getAgencia()
        {
            return sAgencia;
        }
        /// <summary>
        /// Recupera el código de cuenta elegido.
        /// </summary>
        /// <returns>Código de cuenta.</returns>
        public static string getDC()
        {
            // Returns the account check digits that sit between branch and account in the composed
            // IBAN.
            return sDCSeñal;
        }
        /// <summary>
        /// Recupera el número de cuenta elegido.
        /// </summary>
        /// <returns>Número de cuenta.</returns>
        public static string getCuenta()
        {
            // Trimmed only if Confirmar succeeded; otherwise this is the constructor's argument as
            // passed.
            return sCuentaSeñal;
        }
        /// <summary>
        /// Recupera el número de talón elegido.
        /// </summary>
        /// <returns>Número de talón.</returns>
        public static string getTalon()
        {
            // Same rule as the other getters: the constructor's value unless a successful
            // Confirmar replaced it.
            return sNumTalon;
        }
        /// <summary>
        /// Recupera la fecha de vencimeinto elegida.
        /// </summary>
        /// <returns>Fecha de vencimiento</returns>
        public static DateTime getFechaVenc()
        {
            // May return DateTime.MinValue when the constructor received it and Confirmar never
            // succeeded, because InitializeForm leaves the field untouched.
            return dFechaVenci;
        }
        #endregion
        #region "Control de Eventos"
        /// <summary>
        /// The search takes no argument, so the current bank code plays no part in it; the selected
        /// first row replaces bank code and description.
        /// </summary>
        private void objZalvovexButtonBuscarBanco_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataTable dProv = Busquedas.BancosSEPA();
                // An empty table leaves every editor and the IBAN field unchanged.
                if (dProv.Rows.Count > 0)
                {
                    // Only the first row of the search result is used, with columns code,
                    // description, country and BIC. Country and BIC are filled only when empty, so
                    // values the user typed are kept. An empty result changes nothing.
                    objZalvovexTextEditorBanco.Text = System.Convert.ToString(dProv.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionBanco.Text = System.Convert.ToString(dProv.Rows[0][1]).Trim();
                    if (objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
                    {
                        objZalvovexTextEditorIbanPais.Text = System.Convert.ToString(dProv.Rows[0][2]).Trim();
                    }
                    if (objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
                    {
                        objZalvovexTextEditorBic.Text = System.Convert.ToString(dProv.Rows[0][3]).Trim();
                    }
                    // The new bank code and any filled country or BIC change the IBAN parts, so
                    // the read-only field is recomposed here rather than waiting for a Leave.
                    objZalvovexTextEditorIban.Text = getIBAN();
                }
            }
            catch (BrariTorException GenofException)
            {
                // BrariTorException must be caught before System.Exception, since a catch for a
                // derived type after its base cannot be reached; both branches log and show the
                // standard error message.
                Log.LogException(GenofException);
                LogicaNegocio.MensajeErrorEstandar(GenofException);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Unlike the bank search, this one is scoped to the bank currently typed in.
        /// </summary>
        private void objZalvovexButtonBuscarAgencia_Click(object sender, System.EventArgs e)
        {
            // A branch search needs a bank code, because branches are looked up for one bank.
            if (objZalvovexTextEditorBanco.Text.Equals(""))
            {
                // This message is passed as written, without Regionalizar.traducirTexto and
                // without an owner window, unlike the one in ComprobacionErrorProvider.
                ZalvovexMessageBox.Show("Para adjuntar agencias bancarias debe tener un banco seleccionado",
                    "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            // The emptiness test above is untrimmed, but the code sent to the search is trimmed.
            string sBan = objZalvovexTextEditorBanco.Text.Trim();
            try
            {
                System.Data.DataTable dProv = Busquedas.Agencias(sBan);
                if (dProv.Rows.Count > 0)
                {
                    // In the branch result, column 1 is the code and column 2 the description.
                    // Column 0 is not used here.
                    objZalvovexTextEditorAgencia.Text = System.Convert.ToString(dProv.Rows[0][1]).Trim();
                    objZalvovexTextEditorDescripcionAgencia.Text = System.Convert.ToString(dProv.Rows[0][2]).Trim();
                    // Only the branch changed, but the whole IBAN is recomposed from all editors.
                    objZalvovexTextEditorIban.Text = getIBAN();
                }
            }
            catch (BrariTorException GenofException)
            {
                Log.LogException(GenofException);
                LogicaNegocio.MensajeErrorEstandar(GenofException);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
        {
            // Salir closes only when all checks pass, so this button cannot leave the dialog with
            // missing or unknown codes.
            if (ComprobacionErrorProvider())
                Close();
        }

        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            //Cogemos los datos del formulario para enviarlos al formulario de gestión de señal
            if (ComprobacionErrorProvider())
            {
                // Only a successful confirmation copies the trimmed editor values into the static
                // fields, and the form stays open afterwards. Without Confirmar the getters return
                // what the constructor received.
                sIbanPais = objZalvovexTextEditorIbanPais.Text.Trim();
                sIbanDc = objZalvovexTextEditorIbanDc.Text.Trim();
                sBic = objZalvovexTextEditorBic.Text.Trim();
                sBanco = objZalvovexTextEditorBanco.Text.Trim();
                sAgencia = objZalvovexTextEditorAgencia.Text.Trim();
                sDCSeñal = objZalvovexTextEditorDC.Text.Trim();
                sCuentaSeñal = objZalvovexTextEditorCuenta.Text.Trim();
                sNumTalon = objZalvovexTextEditorTalon.Text.Trim();
                // ComprobacionErrorProvider has already ensured Value is not null before DateTime
                // is read.
                dFechaVenci = objZalvovexDateTimeEditorFechaVencimiento.DateTime;
            }
        }

        private void objZalvovexDateTimeEditorFechaVencimiento_ValueChanged(object sender, System.EventArgs e)
        {
            // Each ValueChanged handler clears only its own field's icon. The full check runs
            // again on the next Confirmar or Salir.
            objErrorProviderFechaVenc.SetError(objZalvovexDateTimeEditorFechaVencimiento, "");
        }

        private void objZalvovexTextEditorTalon_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderTalon.SetError(objZalvovexTextEditorTalon, "");
        }

        /// <summary>
        /// Clears only the country icon; the message box from a failed IBAN check leaves no icon to
        /// clear.
        /// </summary>
        private void objZalvovexTextEditorIbanPais_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderIbanPais.SetError(objZalvovexTextEditorIbanPais, "");
        }

        private void objZalvovexTextEditorIbanDc_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderIbanDC.SetError(objZalvovexTextEditorIbanDc, "");
        }

        private void objZalvovexTextEditorBic_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderBic.SetError(objZalvovexTextEditorBic, "");
        }

        private void objZalvovexTextEditorDC_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderDC.SetError(objZalvovexTextEditorDC, "");
        }

        private void objZalvovexTextEditorAgencia_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
        }

        /// <summary>
        /// Clears only the bank icon; an icon on the branch, whose existence check also uses the
        /// bank code, stays until the branch changes or the next check passes.
        /// </summary>
        private void objZalvovexTextEditorBanco_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
        }
        private void objZalvovexTextEditorCuenta_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderCuenta.SetError(objZalvovexTextEditorCuenta, "");
        }

        /// <summary>
        /// Each Leave handler on an IBAN part rebuilds the read-only field, since ValueChanged only
        /// clears icons.
        /// </summary>
        private void objZalvovexTextEditorIbanPais_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
        }

        private void objZalvovexTextEditorDC_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
        }

        private void objZalvovexTextEditorCuenta_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
        }

        /// <summary>
        /// BIC is not part of getIBAN; the rebuild here only picks up any other part changed since
        /// the last refresh.
        /// </summary>
        private void objZalvovexTextEditorBic_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
        }

        private void objZalvovexTextEditorIbanDc_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
        }

        /// <summary>
        /// Here the bank code is passed untrimmed, while ActualizarCamposExternos and the existence
        /// check trim it.
        /// </summary>
        private void objZalvovexTextEditorBanco_Leave(object sender, System.EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionBanco.Text =
                  Bancos.Descripcion(objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
                // As with the bank search, country and BIC are filled from the bank only when they
                // are empty.
                if (objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
                {
                    objZalvovexTextEditorIbanPais.Text =
                        Bancos.Pais(objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
                }
                if (objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
                {
                    objZalvovexTextEditorBic.Text =
                        Bancos.Bic(objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
                }
                // Runs after the country may have been filled, so the new country appears in the
                // composed IBAN at once.
                objZalvovexTextEditorIban.Text = getIBAN();
            }
            catch (BrariTorException GenofException)
            {
                Log.LogException(GenofException);
                LogicaNegocio.MensajeErrorEstandar(GenofException);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Leaving the branch fills nothing else; it passes branch then bank, untrimmed, to
        /// Agencias.Descripcion.
        /// </summary>
        private void objZalvovexTextEditorAgencia_Leave(object sender, System.EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionAgencia.Text =
                  Agencias.Descripcion(objZalvovexTextEditorAgencia.Text, objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorIban.Text = getIBAN();
            }
            catch (BrariTorException GenofException)
            {
                Log.LogException(GenofException);
                LogicaNegocio.MensajeErrorEstandar(GenofException);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        #endregion
        /// <summary>
        /// Metodo que coloca el identificador del formulario en el titulo del formulario
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier to the title. Calling this twice would append it
            // twice.
            ScreenId ident = new ScreenId("08", "0800028");  //PROMOTORA RESERVAS
            // The identifier is added to the title that InitializeComponent assigned, Señal Pago
            // Cheque/Pagaré.
            this.Text += ident.ToString();
        }
    }
}

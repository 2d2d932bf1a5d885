/*
 * Shows a window with a grid of campaigns and their actions under a customer text box and a search
 * button, which the user closes with the cancel button or the Escape key. The constructor builds
 * the controls, passes the form and the user's language to a regionalization routine, then appends
 * a screen identifier to the title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloCRM.CRM {
    /// <summary>
    /// Summary description for FormCRMAccionesCampanya.
    /// </summary>
    public class FormCRMAccionesCampanya : FormKey, IScreenId {
        // INICIO DEFINICIONES
        #region DEFINICIONES PRIVADAS

        #endregion DEFINICIONES PRIVADAS
        // FIN DEFINICIONES

        // INICIO DECLARACION DE VARIABLES DE CONTROL
        #region DECLARACION DE VARIABLES DE CONTROL
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridAccionesCampanya;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexTextEditor objZalvovexTextEditorCliente;
        private ZalvovexButton objZalvovexButtonBusquedaCliente;
        /// <summary>
        /// Anchored top and right so it follows the right edge on resize, while the grid is
        /// anchored on all four sides and stretches.
        /// </summary>
        private ZalvovexButton objZalvovexButtonCancel;

        #endregion DECLARACION DE VARIABLES DE CONTROL
        // FIN DE VARIABLES DE CONTROL

        #region BUSINESS CONTAINER FIELDS

        #region Col. Roles
        private BusinessContainer<RolOrathor> roles;
        #endregion Col. Roles

        #endregion BUSINESS CONTAINER FIELDS

        // INICIO DE CORE
        private ICore coreFactory;

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null; Dispose checks for that before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.Container components;

        // INICIO DE CONSTRUCTOR
        // Creado: 29/07/2004
        // Archivo: FormCRMAccionesCampanya
        // Descripcion: FormCRMAccionesCampanya
        public FormCRMAccionesCampanya() {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist when it walks them; setScreenId
            // passes the same screen code.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140012", DatosUser.Idioma);

            // Appends to the current title, so it must come after InitializeComponent sets the
            // caption; a second call would append the identifier twice.
            setScreenId();
        }
        #region ACCIONES DEFINIDAS EN LOS CONTROLES

        #endregion ACCIONES DEFINIDAS EN LOS CONTROLES

        // INICIO DE METODOS PUBLICOS
        #region COMANDOS Y ACCIONES

        #endregion COMANDOS Y ACCIONES

        #region METODOS DE APOYO

        #endregion METODOS DE APOYO

        #region EVENTOS
        #endregion EVENTOS

        #region OVERRIDE

        #endregion OVERRIDE

        #region CATALOGO DE FUNCIONES DE LAS INFRAGRID
        #endregion CATALOGO DE FUNCIONES DE LAS INFRAGRID

        // FIN DE METODOS PUBLICOS

        #region IScreenId Members

        /// <summary>
        /// Inicializa el identificador que tendra la ventana
        /// </summary>
        public void setScreenId() {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14", "140012");
            // The concatenation uses the ScreenId's string form, so the title becomes the caption
            // followed by that text.
            this.Text = this.Text + screenId;
        }

        #endregion IScreenId Members

        #region Dispose

        // Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region INITIALIZE COMPONENT

        /// <summary>
        /// Grid and text editor sit between BeginInit and EndInit with layout suspended, so their
        /// settings take effect together before the first layout pass.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridAccionesCampanya = new WelriTor.ZalvovexWinGrid();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMAccionesCampanya));
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAccionesCampanya)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCliente)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridAccionesCampanya
            // 
            this.objZalvovexWinGridAccionesCampanya.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridAccionesCampanya.Clave = false;
            this.objZalvovexWinGridAccionesCampanya.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridAccionesCampanya.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridAccionesCampanya.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridAccionesCampanya.ModificableDiseño = true;
            this.objZalvovexWinGridAccionesCampanya.ModificableHabilitado = true;
            this.objZalvovexWinGridAccionesCampanya.ModificableVisible = false;
            this.objZalvovexWinGridAccionesCampanya.Name = "objZalvovexWinGridAccionesCampanya";
            this.objZalvovexWinGridAccionesCampanya.ZalvovexVisible = true;
            this.objZalvovexWinGridAccionesCampanya.Size = new System.Drawing.Size(976, 616);
            this.objZalvovexWinGridAccionesCampanya.SoloLectura = false;
            this.objZalvovexWinGridAccionesCampanya.TabIndex = 0;
            this.objZalvovexWinGridAccionesCampanya.Text = "Listado de campañas y sus correspondientes acciones";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 13);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(128, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 1;
            this.zalvovexLabel1.Text = "Acciones para el cliente:";
            // 
            // objZalvovexTextEditorCliente
            // 
            this.objZalvovexTextEditorCliente.Clave = false;
            this.objZalvovexTextEditorCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCliente.Location = new System.Drawing.Point(136, 8);
            this.objZalvovexTextEditorCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCliente.Name = "objZalvovexTextEditorCliente";
            this.objZalvovexTextEditorCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCliente.Size = new System.Drawing.Size(376, 21);
            this.objZalvovexTextEditorCliente.SoloLectura = false;
            this.objZalvovexTextEditorCliente.TabIndex = 2;
            // 
            // objZalvovexButtonBusquedaCliente
            // 
            this.objZalvovexButtonBusquedaCliente.Clave = false;
            this.objZalvovexButtonBusquedaCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCliente.Location = new System.Drawing.Point(520, 6);
            this.objZalvovexButtonBusquedaCliente.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCliente.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCliente.Name = "objZalvovexButtonBusquedaCliente";
            this.objZalvovexButtonBusquedaCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCliente.Size = new System.Drawing.Size(37, 23);
            this.objZalvovexButtonBusquedaCliente.SoloLectura = false;
            this.objZalvovexButtonBusquedaCliente.TabIndex = 3;
            this.objZalvovexButtonBusquedaCliente.Text = "B";
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(881, 6);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 20;
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // FormCRMAccionesCampanya
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.objZalvovexButtonBusquedaCliente);
            this.Controls.Add(this.objZalvovexTextEditorCliente);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objZalvovexWinGridAccionesCampanya);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMAccionesCampanya";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acciones por Campaña";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAccionesCampanya)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCliente)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion INITIALIZE COMPONENT

        private void objZalvovexButtonCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Gives the Esc key named in the cancel button's caption the same effect as clicking it,
        /// and returns true to the FormKey base.
        /// </summary>
        protected override bool Escape() {
            this.Close();
            return true;
        }
    }
}

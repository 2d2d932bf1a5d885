/*
 * Shows a read-only breakdown of a reservation's mortgage amount: the amount itself, its VAT, a
 * Fase IV VAT amount looked up for the reservation, and their total. The constructor builds and
 * localizes the controls, tags the title with the screen id, stores its arguments in fields, and
 * only then fills the editors from those fields. The form takes no input: every currency editor is
 * read-only and the single button just closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;

using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using IxraRex;
using ORATHOR.Comunicacion;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public class FormDesglosarImporteHip : Form, IScreenId
    {
        #region Variables
        private ZalvovexGroupBox objZalvovexGroupBoxDesglose;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontante;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteHipoteca;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteFIV;
        private ZalvovexLabel objZalvovexLabelImporteFIV;
        private ZalvovexLabel objZalvovexLabeImporteHipoteca;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorIvaHipoteca;
        private ZalvovexLabel objZalvovexLabelIvaHipoteca;
        private ZalvovexLabel objZalvovexLabelMontante;
        
        private ZalvovexButton objZalvovexButtonSalir;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// These four fields are set once by the constructor and read only by InitializeForm.
        /// </summary>
        private long iCodigoReserva;
        private long iIvaPorcentaje;
        private string sCodigoEmpresa;
        private decimal dImpHipoteca;
        #endregion

        #region Constructor Y Destructor

        public FormDesglosarImporteHip(long iCodReserva, decimal dImporteHipoteca, long iPorcIva, string sCodEmpresa)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0800018", DatosUser.Idioma);
            setScreenId();

            iCodigoReserva = iCodReserva;
            iIvaPorcentaje = iPorcIva;
            sCodigoEmpresa = sCodEmpresa;
            dImpHipoteca = dImporteHipoteca;

            // This call must stay after the field assignments above, because InitializeForm reads
            // them. Called earlier, it would compute everything from zero and null.
            InitializeForm();
        }

        #endregion

        #region Eventos

        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Codigo Generado por el Diseñador de Windows Forms

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
 
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexGroupBoxDesglose = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorMontante = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteHipoteca = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteFIV = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelImporteFIV = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabeImporteHipoteca = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIvaHipoteca = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelIvaHipoteca = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMontante = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxDesglose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteHipoteca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaHipoteca)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDesglose
            // 
            this.objZalvovexGroupBoxDesglose.Clave = false;
            this.objZalvovexGroupBoxDesglose.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorMontante);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteHipoteca);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorImporteFIV);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabelImporteFIV);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabeImporteHipoteca);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexCurrencyEditorIvaHipoteca);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabelIvaHipoteca);
            this.objZalvovexGroupBoxDesglose.Controls.Add(this.objZalvovexLabelMontante);
            this.objZalvovexGroupBoxDesglose.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxDesglose.ModificableDiseño = true;
            this.objZalvovexGroupBoxDesglose.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDesglose.ModificableVisible = true;
            this.objZalvovexGroupBoxDesglose.Name = "objZalvovexGroupBoxDesglose";
            this.objZalvovexGroupBoxDesglose.Size = new System.Drawing.Size(272, 144);
            this.objZalvovexGroupBoxDesglose.SoloLectura = false;
            this.objZalvovexGroupBoxDesglose.TabIndex = 0;
            this.objZalvovexGroupBoxDesglose.TabStop = false;
            this.objZalvovexGroupBoxDesglose.Text = "Desglose";
            // 
            // objZalvovexCurrencyEditorMontante
            // 
            this.objZalvovexCurrencyEditorMontante.AutoSize = false;
            this.objZalvovexCurrencyEditorMontante.Clave = false;
            this.objZalvovexCurrencyEditorMontante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMontante.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorMontante.Location = new System.Drawing.Point(144, 110);
            this.objZalvovexCurrencyEditorMontante.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMontante.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMontante.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMontante.Name = "objZalvovexCurrencyEditorMontante";
            this.objZalvovexCurrencyEditorMontante.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMontante.ReadOnly = true;
            this.objZalvovexCurrencyEditorMontante.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorMontante.SoloLectura = true;
            this.objZalvovexCurrencyEditorMontante.TabIndex = 7;
            this.objZalvovexCurrencyEditorMontante.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorMontante.TabStop = false;
            // 
            // objZalvovexCurrencyEditorImporteHipoteca
            // 
            this.objZalvovexCurrencyEditorImporteHipoteca.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteHipoteca.Clave = false;
            this.objZalvovexCurrencyEditorImporteHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteHipoteca.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorImporteHipoteca.Location = new System.Drawing.Point(144, 16);
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.Name = "objZalvovexCurrencyEditorImporteHipoteca";
            this.objZalvovexCurrencyEditorImporteHipoteca.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteHipoteca.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteHipoteca.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabIndex = 1;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteHipoteca.TabStop = false;
            // 
            // objZalvovexCurrencyEditorImporteFIV
            // 
            this.objZalvovexCurrencyEditorImporteFIV.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteFIV.Clave = false;
            this.objZalvovexCurrencyEditorImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteFIV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorImporteFIV.Location = new System.Drawing.Point(144, 78);
            this.objZalvovexCurrencyEditorImporteFIV.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteFIV.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteFIV.Name = "objZalvovexCurrencyEditorImporteFIV";
            this.objZalvovexCurrencyEditorImporteFIV.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteFIV.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteFIV.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorImporteFIV.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteFIV.TabIndex = 5;
            this.objZalvovexCurrencyEditorImporteFIV.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteFIV.TabStop = false;
            // 
            // objZalvovexLabelImporteFIV
            // 
            this.objZalvovexLabelImporteFIV.Clave = false;
            this.objZalvovexLabelImporteFIV.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImporteFIV.Location = new System.Drawing.Point(8, 81);
            this.objZalvovexLabelImporteFIV.ModificableDiseño = true;
            this.objZalvovexLabelImporteFIV.ModificableHabilitado = true;
            this.objZalvovexLabelImporteFIV.ModificableVisible = true;
            this.objZalvovexLabelImporteFIV.Name = "objZalvovexLabelImporteFIV";
            this.objZalvovexLabelImporteFIV.Size = new System.Drawing.Size(128, 14);
            this.objZalvovexLabelImporteFIV.SoloLectura = false;
            this.objZalvovexLabelImporteFIV.TabIndex = 4;
            this.objZalvovexLabelImporteFIV.Text = "Importe I.V.A Fase IV";
            // 
            // objZalvovexLabeImporteHipoteca
            // 
            this.objZalvovexLabeImporteHipoteca.Clave = false;
            this.objZalvovexLabeImporteHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeImporteHipoteca.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexLabeImporteHipoteca.ModificableDiseño = true;
            this.objZalvovexLabeImporteHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabeImporteHipoteca.ModificableVisible = true;
            this.objZalvovexLabeImporteHipoteca.Name = "objZalvovexLabeImporteHipoteca";
            this.objZalvovexLabeImporteHipoteca.Size = new System.Drawing.Size(136, 14);
            this.objZalvovexLabeImporteHipoteca.SoloLectura = false;
            this.objZalvovexLabeImporteHipoteca.TabIndex = 0;
            this.objZalvovexLabeImporteHipoteca.Text = "Importe Hipoteca";
            // 
            // objZalvovexCurrencyEditorIvaHipoteca
            // 
            this.objZalvovexCurrencyEditorIvaHipoteca.AutoSize = false;
            this.objZalvovexCurrencyEditorIvaHipoteca.Clave = false;
            this.objZalvovexCurrencyEditorIvaHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIvaHipoteca.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorIvaHipoteca.Location = new System.Drawing.Point(144, 46);
            this.objZalvovexCurrencyEditorIvaHipoteca.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIvaHipoteca.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIvaHipoteca.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIvaHipoteca.Name = "objZalvovexCurrencyEditorIvaHipoteca";
            this.objZalvovexCurrencyEditorIvaHipoteca.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIvaHipoteca.ReadOnly = true;
            this.objZalvovexCurrencyEditorIvaHipoteca.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorIvaHipoteca.SoloLectura = true;
            this.objZalvovexCurrencyEditorIvaHipoteca.TabIndex = 3;
            this.objZalvovexCurrencyEditorIvaHipoteca.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorIvaHipoteca.TabStop = false;
            // 
            // objZalvovexLabelIvaHipoteca
            // 
            this.objZalvovexLabelIvaHipoteca.Clave = false;
            this.objZalvovexLabelIvaHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIvaHipoteca.Location = new System.Drawing.Point(8, 49);
            this.objZalvovexLabelIvaHipoteca.ModificableDiseño = true;
            this.objZalvovexLabelIvaHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabelIvaHipoteca.ModificableVisible = true;
            this.objZalvovexLabelIvaHipoteca.Name = "objZalvovexLabelIvaHipoteca";
            this.objZalvovexLabelIvaHipoteca.Size = new System.Drawing.Size(120, 14);
            this.objZalvovexLabelIvaHipoteca.SoloLectura = false;
            this.objZalvovexLabelIvaHipoteca.TabIndex = 2;
            this.objZalvovexLabelIvaHipoteca.Text = "Importe I.V.A Hipoteca";
            // 
            // objZalvovexLabelMontante
            // 
            this.objZalvovexLabelMontante.Clave = false;
            this.objZalvovexLabelMontante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMontante.Location = new System.Drawing.Point(8, 113);
            this.objZalvovexLabelMontante.ModificableDiseño = true;
            this.objZalvovexLabelMontante.ModificableHabilitado = true;
            this.objZalvovexLabelMontante.ModificableVisible = true;
            this.objZalvovexLabelMontante.Name = "objZalvovexLabelMontante";
            this.objZalvovexLabelMontante.Size = new System.Drawing.Size(136, 14);
            this.objZalvovexLabelMontante.SoloLectura = false;
            this.objZalvovexLabelMontante.TabIndex = 6;
            this.objZalvovexLabelMontante.Text = "Montante";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(192, 160);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 47;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // FormDesglosarImporteHip
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 189);
            this.Controls.Add(this.objZalvovexGroupBoxDesglose);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Name = "FormDesglosarImporteHip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hipoteca";
            this.objZalvovexGroupBoxDesglose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteFIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaHipoteca)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region Funciones

        private void InitializeForm()
        {
            objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();

            objZalvovexCurrencyEditorImporteHipoteca.Value = dImpHipoteca;
            // Decimal arithmetic keeps the fraction: 1000 at 7 percent gives 1000 * 7 / 100 = 70,
            // with no integer truncation.
            objZalvovexCurrencyEditorIvaHipoteca.Value = dImpHipoteca * iIvaPorcentaje / 100;
            // Queried through the main connection each time the form is constructed, using the
            // reservation, percentage and company passed in.
            objZalvovexCurrencyEditorImporteFIV.Value = VelvoRia.SQLOrathor.Tablas.ReFas4.ImporteIvaFaseIV(iCodigoReserva, iIvaPorcentaje, sCodigoEmpresa, BBDDOrathor.GetConexionPrincipal());
            // Sums the three editors after they are set, so the total matches what is shown: 1000
            // + 70 + 30 = 1100.
            objZalvovexCurrencyEditorMontante.Value = objZalvovexCurrencyEditorImporteHipoteca.Value + objZalvovexCurrencyEditorIvaHipoteca.Value + objZalvovexCurrencyEditorImporteFIV.Value;
        }

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId idPantalla = new ScreenId("08", "0800018");
            // Appends to the title set in InitializeComponent, so it must run after that method
            // and only once, or the id repeats.
            this.Text = this.Text + idPantalla;
        }

        #endregion
    }
}

/*
 * Shows every currency (Moneda) in a grid with read-only code and description columns, and lets
 * the user add, edit or delete one through modal dialogs, plus open a separate exchange-rate
 * dialog. The constructor builds the controls, localizes them, then fills the grid.
 * inicializarGrid does both the first load and every refresh: it makes a new grid manager, reads
 * the currencies again through core and restarts the manager. The F2, F3 and Delete handlers each
 * call it after their dialog closes, and show any exception in a FormException dialog instead of
 * letting it escape.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using WelriTor;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;


namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
    public class MonedasBoundInitialForm : InitialBoundBaseForm, IScreenId
    {
        private System.ComponentModel.IContainer components;
        #region Constructores
        public MonedasBoundInitialForm()
            : base()
        {
            // InitializeComponent later sets Text to "Monedas/Tipo de Cambio", so that designer
            // value replaces this title.
            this.Text = "Selección de Monedas/Tipo de Cambio";
            InitializeComponent();
            // Runs after InitializeComponent, because it uses objZalvovexButtonTipoCambio, which is
            // created there.
            initializeForm();
            inicializarGrid();
        }


        #endregion

        #region privadas
        private void initializeForm()
        {
            this.setScreenId();
            // Passes the same screen code that setScreenId uses, with the current user's language.
            Regionalizar.recorrerControles(this, "0200138", DatosUser.Idioma);

            objZalvovexButtonTipoCambio.Appearance.Image = IxraRex.Imagenes.GetImagenDolar();


        }
        #endregion

        #region metodos públicos
        public void setScreenId()
        {
            // The new instance isn't stored; any effect comes from its constructor.
            new ScreenId("02", "0200138");
        }
        #endregion

        #region IBoundOwner Members
        #endregion

        #region protegidas
        /// <summary>
        /// Each call replaces objZalvovexUltraGridManager with a new manager on the same grid, so
        /// the grid always shows the latest data from core.
        /// </summary>
        protected override void inicializarGrid()
        {
            //instanciar el objZalvovexUltraGridManager
            objZalvovexUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGrid);
            BusinessContainer<Moneda> container = core.readMoneda("", -1);
            objZalvovexUltraGridManager.SetSource(container);

            // A single column-info value is reused for both columns, so any field not set again
            // for Descripcion keeps its Codigo value, including IsKeyColumn = true, left alignment
            // and filtering on.
            ZalvovexUltraGridManager.StructColumnInfo strColInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            strColInfo.BandName = "Moneda";
            #region columnaCodigo
            strColInfo.ColHAlignment = ColHAlignment.Left;
            strColInfo.AllowFiltering = true;
            strColInfo.AllowGrouping = false;
            strColInfo.ReadOnly = true;
            strColInfo.AllowSummary = AllowRowSummaries.False;
            strColInfo.ColumnName = "Codigo";
            strColInfo.ColumnCaption = "Código";
            // Código may be sized from 20 to 200 pixels and starts at 50; Descripción below uses
            // 100, 200 and 350.
            strColInfo.MinWidth = 20;
            strColInfo.Width = 50;
            strColInfo.MaxWidth = 200;
            strColInfo.ReadOnly = true;
            strColInfo.IsKeyColumn = true;


            objZalvovexUltraGridManager.AddVisibleColumn(strColInfo);
            #endregion


            #region columnaDescripción
            strColInfo.ColumnName = "Descripcion";
            strColInfo.ColumnCaption = "Descripción";
            strColInfo.MinWidth = 100;
            strColInfo.Width = 200;
            strColInfo.MaxWidth = 350;
            strColInfo.ReadOnly = true;

            objZalvovexUltraGridManager.AddVisibleColumn(strColInfo);

            #endregion

            // These options are set before Start, which is called last, once the columns and
            // source are set.
            objZalvovexUltraGridManager.Autosave = false;
            // The manager gets the same core that supplied the data.
            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.UseLocking = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;

            objZalvovexUltraGridManager.Start();
        }

        /// <summary>
        /// Returns true only when no row is active; after an edit, or after an error, it returns
        /// false.
        /// </summary>
        protected override Boolean F3()
        {
            try
            {
                if (objZalvovexWinGrid.ActiveRow != null)
                {
                    // The cast works because the grid rows come from the Moneda container bound in
                    // inicializarGrid.
                    MonedasBoundEditForm objMonedasBoundEditForm = new MonedasBoundEditForm((Moneda)objZalvovexWinGrid.ActiveRow.ListObject);
                    objMonedasBoundEditForm.ShowDialog();
                    this.inicializarGrid();

                }
                else
                {
                    return true;
                }
            }
            #region captura de excepciones

            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
            #endregion
            return false;
        }

        protected override Boolean F2()
        {
            try
            {
                // Passes null instead of a row's Moneda. Returns true once the dialog closes,
                // false if an exception was shown.
                MonedasBoundEditForm objMonedasBoundEditForm = new MonedasBoundEditForm(null);
                objMonedasBoundEditForm.ShowDialog();
                this.inicializarGrid();
                return true;

            }
            #region captura de excepciones

            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
            #endregion

            return false;
        }

        protected override Boolean Delete()
        {
            try
            {
                // Answering No skips the deletion but still returns true.
                DialogResult result = ZalvovexMessageBox.Show("¿Desea Eliminar la moneda ahora?",
                                                             "Información:",
                                                                ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                                                    ZalvovexMessageBox.ZalvovexIcon.Question);
                if (result.Equals(DialogResult.Yes))
                {

                    // The currency removed is the object behind the grid's active row.
                    Moneda objTotal = (Moneda)objZalvovexWinGrid.ActiveRow.ListObject;
                    core.deleteMoneda(objTotal);


                    #region refrescar el grid
                    // Start runs on the current manager, then inicializarGrid builds a new
                    // manager, reloads the data and starts that one too.
                    this.objZalvovexUltraGridManager.Start();
                    this.inicializarGrid();
                    #endregion
                }
                return true;
            }
            #region captura de excepciones

            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
            #endregion

            return false;
        }
        #endregion

        #region 
        private void MonedasBoundInitialForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the form is closing, it is handed to the menu loader's liberarForm.
            VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.liberarForm(this);
        }
        #endregion

        #region region core y dispose
        /// <summary>
        /// Creates the core through CoreFactory only when core is still null, then returns it.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }
            return core;
        }

        private void releaseCore()
        {
            // Disposes the core when one is set; the field keeps its reference.
            if (core != null)
            {
                core.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed first, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        #region Windows Form Designer generated code
        /// <summary>
        /// Created in InitializeComponent and placed inside the inherited zalvovexGroupBox2.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonTipoCambio;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexButtonTipoCambio = new WelriTor.ZalvovexButton();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonTipoCambio);
            // 
            // objZalvovexButtonTipoCambio
            // 
            this.objZalvovexButtonTipoCambio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonTipoCambio.Clave = false;
            this.objZalvovexButtonTipoCambio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonTipoCambio.Location = new System.Drawing.Point(10, 16);
            this.objZalvovexButtonTipoCambio.ModificableDiseño = true;
            this.objZalvovexButtonTipoCambio.ModificableHabilitado = true;
            this.objZalvovexButtonTipoCambio.ModificableVisible = true;
            this.objZalvovexButtonTipoCambio.Name = "objZalvovexButtonTipoCambio";
            this.objZalvovexButtonTipoCambio.ZalvovexVisible = true;
            this.objZalvovexButtonTipoCambio.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonTipoCambio.SoloLectura = false;
            this.objZalvovexButtonTipoCambio.TabIndex = 19;
            this.objZalvovexButtonTipoCambio.Text = "Tipo de Cambio";
            this.objZalvovexButtonTipoCambio.Click += new System.EventHandler(this.objZalvovexButtonTipoCambio_Click);
            // 
            // MonedasBoundInitialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 477);
            this.Name = "MonedasBoundInitialForm";
            this.Text = "Monedas/Tipo de Cambio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonedasBoundInitialForm_FormClosing);
            this.ResumeLayout(false);

        }

        private void objZalvovexButtonTipoCambio_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the exchange-rate editor modally. The currency grid is not reloaded
                // afterward; errors go to FormException.
                TipoCambioBoundEditForm objTipoCambioBoundEditForm = new TipoCambioBoundEditForm();
                objTipoCambioBoundEditForm.ShowDialog();

            }
            #region captura de excepciones

            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
            #endregion

        }
        #endregion


    }
}

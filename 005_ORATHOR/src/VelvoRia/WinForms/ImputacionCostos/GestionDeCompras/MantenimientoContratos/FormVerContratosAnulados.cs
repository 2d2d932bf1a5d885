/*
 * Shows, in a read-only grid, the annulled contracts that the core returns for one contract code.
 * The constructor stores the code and translates the controls for this screen. The Load handler
 * then fetches the rows, defines the columns, and binds and starts the grid manager, in that order
 * because the manager is only created while the columns are defined. Errors during loading are
 * shown in an exception dialog instead of propagating. The exit button and the Escape key set the
 * dialog result to Cancel, F2 sets it to OK, and the core object is created on first use and
 * reused afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;

namespace VelvoRia.WinForms.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
    /// <summary>
    /// Screen 0700210 of group 07; the value from getScreenId is what the regionalisation helpers
    /// receive to translate this form's texts.
    /// </summary>
    public class FormVerContratosAnulados : FormKey, IScreenId
    {
        #region Constantes

        /// <summary>
        /// Column keys registered by inicializarColumnasGrid; several of them also serve as the
        /// visible caption.
        /// </summary>
        private const string COL_CONTRATO = "Contrato";
        private const string COL_EMPRESA = "Empresa";
        private const string COL_ARTICULO = "Articulo";
        private const string COL_OBRA = "Obra";
        private const string COL_PROVEEDOR = "Proveedor";
        private const string COL_UNICONTRATADAS = "UnidadesContratadas";
        private const string COL_UNIPEDIDAS = "UnidadesPedidas";
        private const string COL_UNIRECIBIDAS = "UnidadesRecibidas";
        private const string COL_UNIPENDIENTES = "UnidadesPendientes";
        private const string COL_PRECIO = "Precio";
        private const string COL_DESCUENTO = "Descuento";
        private const string COL_IVA = "Iva";
        private const string COL_FPAGO = "FormaPago";
        private const string COL_RETENCION = "Retencion";
        private const string COL_ANTICIPO = "Anticipo";
        private const string COL_AVAL = "Aval";
        private const string COL_OBSERV1 = "Observacion1";
        private const string COL_OBSERV2 = "Observacion2";

        #endregion

        #region variables privadas

        /// <summary>
        /// Stays null until the first getCore call, so code should go through getCore rather than
        /// read this field.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        /// <summary>
        /// Contract code received by the constructor and passed to getContratosAnulados when the
        /// form loads.
        /// </summary>
        private long icontrato;
        private ContratosAnulados objContratoAnulado;
        /// <summary>
        /// Created inside inicializarColumnasGrid, so it is null until Load reaches that call and
        /// loadGrid must run after it.
        /// </summary>
        private ZalvovexUltraGridManager objGridMgr;
        /// <summary>
        /// Rows fetched on Load and handed to the grid manager as its source.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<ContratosAnulados> objListaConAnulados;

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must come first because it creates the controls and the title that
        /// setScreenId and the translation pass work on. The contract's rows are not fetched here
        /// but in the Load handler.
        /// </summary>
        public FormVerContratosAnulados(long icodcontrato)
        {
            InitializeComponent();
            setScreenId();

            // Cambia el texto de los controles derivados de Infragistics
            Regionalizar.recorrerControles(this, getScreenId(), VelvoRia.LogicaNegocio.DatosUser.Idioma);

            icontrato = icodcontrato;

        }
        #endregion

        #region Inicializacion

        private void inicializarColumnasGrid()
        {
            // The manager wraps the designer grid, and every column below is registered through
            // it.
            objGridMgr = new ZalvovexUltraGridManager(objZalvovexWinGrid);

            ZalvovexUltraGridManager.StructColumnInfo structCol;
            // One StructColumnInfo variable is reused for every column, so a field keeps its last
            // assigned value until reassigned. BandName and ReadOnly, set once here, hold for all
            // columns. Decimal is true from UnidadesContratadas through Descuento, false for Iva
            // and FormaPago, true again for Retencion through Aval, and false for both
            // observations.
            structCol = new ZalvovexUltraGridManager.StructColumnInfo();

            structCol.BandName = "ContratosAnulados";
            structCol.ReadOnly = true;
            //Codigo contrato            
            structCol.ColumnName = COL_CONTRATO;
            structCol.ColumnCaption = COL_CONTRATO;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 65;
            objGridMgr.AddVisibleColumn(structCol);

            //Empresa
            structCol.ColumnName = COL_EMPRESA;
            structCol.ColumnCaption = COL_EMPRESA;
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Width = 70;
            objGridMgr.AddVisibleColumn(structCol);

            //articulo
            structCol.ColumnName = COL_ARTICULO;
            structCol.ColumnCaption = COL_ARTICULO;
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //obra
            structCol.ColumnName = COL_OBRA;
            structCol.ColumnCaption = COL_OBRA;
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //proveedor
            structCol.ColumnName = COL_PROVEEDOR;
            structCol.ColumnCaption = COL_PROVEEDOR;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //unidades contratadas
            structCol.ColumnName = COL_UNICONTRATADAS;
            // The \n splits the caption across two header lines, which loadGrid makes room for by
            // setting ColHeaderLines to 2.
            structCol.ColumnCaption = "Unidades\nCotratadas";
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Decimal = true;
            structCol.Width = 70;
            objGridMgr.AddVisibleColumn(structCol);

            //unidades pedidas
            structCol.ColumnName = COL_UNIPEDIDAS;
            structCol.ColumnCaption = "Unidades\nPedidas";
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //unidades recibidas
            structCol.ColumnName = COL_UNIRECIBIDAS;
            structCol.ColumnCaption = "Unidades\nRecibidas";
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //unidades pendientes
            structCol.ColumnName = COL_UNIPENDIENTES;
            structCol.ColumnCaption = "Unidades\nPendientes";
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //precio
            structCol.ColumnName = COL_PRECIO;
            structCol.ColumnCaption = COL_PRECIO;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //descuento
            structCol.ColumnName = COL_DESCUENTO;
            structCol.ColumnCaption = COL_DESCUENTO;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //iva
            structCol.ColumnName = COL_IVA;
            structCol.ColumnCaption = COL_IVA;
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Decimal = false;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //forma Pago
            structCol.ColumnName = COL_FPAGO;
            structCol.ColumnCaption = "Forma Pago";
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Width = 83;
            objGridMgr.AddVisibleColumn(structCol);

            //Retencion
            structCol.ColumnName = COL_RETENCION;
            structCol.ColumnCaption = COL_RETENCION;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Decimal = true;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //Anticipo
            structCol.ColumnName = COL_ANTICIPO;
            structCol.ColumnCaption = COL_ANTICIPO;
            structCol.ColHAlignment = ColHAlignment.DERECHA;            
            structCol.Width = 83;
            objGridMgr.AddVisibleColumn(structCol);

            //Aval
            structCol.ColumnName = COL_AVAL;
            structCol.ColumnCaption = COL_AVAL;
            structCol.ColHAlignment = ColHAlignment.DERECHA;
            structCol.Width = 75;
            objGridMgr.AddVisibleColumn(structCol);

            //Observacion1
            structCol.ColumnName = COL_OBSERV1;
            structCol.ColumnCaption = "Observación 1";
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Decimal = false;
            structCol.Width = 90;
            objGridMgr.AddVisibleColumn(structCol);

            //Observacion2
            structCol.ColumnName = COL_OBSERV2;
            structCol.ColumnCaption = "Observación 2";
            structCol.ColHAlignment = ColHAlignment.IZQUIERDA;
            structCol.Width = 90;
            objGridMgr.AddVisibleColumn(structCol);

            //Configuraciones del grid
            objGridMgr.CoreAccess = getCore();
            objGridMgr.UseLocking = false;
            objGridMgr.Autosave = false;
            objGridMgr.UseFixedAddRowFeature = false;
            objGridMgr.UseFixedAddRowFeature = false;
            objGridMgr.AvoidEditingKeys = true;
        }//fin inicializarColumnasGrid


        private void loadGrid(VelvoRia.Core.BusinessContainer<ContratosAnulados> objListaContraAnulados)
        {
            // The source must be set before Start. Two header lines are needed for the captions
            // that contain a line break, such as the four unit columns.
            objGridMgr.SetSource(objListaContraAnulados);
            objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            objGridMgr.Start();
        }

        private void FormVerContratosAnulados_Load(object sender, EventArgs e)
        {
            try
            {

                // The fetch comes first, so if it throws, the catch runs before the grid is
                // defined or bound and the grid stays empty.
                objListaConAnulados = getCore().getContratosAnulados(icontrato);

                //inializa las columnas del grid
                inicializarColumnasGrid();

                //carga el grid
                loadGrid(objListaConAnulados);

                F5();

            }
            catch (Exception ex)
            {
                // Exceptions from the fetch or the grid set-up are shown modally here and not
                // rethrown, so the form remains open with whatever had been set up.
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }
        #endregion
        #region eventos controles
        /// <summary>
        /// The Salir button shares the Escape path, so the button and the key both end with
        /// DialogResult.Cancel.
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        { Escape(); }
        protected override bool F2()
        {
            // On a form shown modally, assigning DialogResult also closes it; OK lets the caller
            // tell F2 apart from the Cancel given by Escape.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            return true;
        }
        protected override bool Escape()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            return true;
        }
        #endregion

        #region manejo Screen ID
        /// <summary>
        /// Appends the ScreenId built from group 07 and code 0700210 to the title set in
        /// InitializeComponent. The code must stay equal to the one returned by getScreenId.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId myControlID = new VelvoRia.WinForms.Util.ScreenId("07", "0700210");
            Text += myControlID;
        }

        /// <summary>
        /// The constructor's translation pass and traducir both use this code for their lookups.
        /// </summary>
        public string getScreenId()
        {
            return "0700210";
        }
        
        #endregion
        #region aux
        /// <summary>
        /// Created once through CoreFactory and then cached, so the Load fetch and the grid
        /// manager's CoreAccess share one instance.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Translates a phrase in the context of this screen's code.
        /// </summary>
        private string traducir(string sFrase)
        {
            return Regionalizar.traducirTexto(sFrase, this.getScreenId());
        }
        #endregion


        #region metodos autogenerados

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on explicit disposal, while base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region codigo autogenerado
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(7, 348);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(679, 43);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 3;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(550, 13);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Salir [Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(7, 8);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(679, 332);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Contratos anulados";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(667, 307);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 6;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // FormVerContratosAnulados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 396);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "FormVerContratosAnulados";
            this.Text = "Contratos anulados";
            this.Load += new System.EventHandler(this.FormVerContratosAnulados_Load);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer-created controls. After Load, the grid is configured and fed only through
        /// objGridMgr.
        /// </summary>
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexButton objZalvovexButton_Cancelar;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private IContainer components;
        #endregion
    }
}

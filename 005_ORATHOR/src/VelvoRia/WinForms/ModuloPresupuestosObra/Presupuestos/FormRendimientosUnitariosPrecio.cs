/*
 * A modal dialog that lists the unit items of one decomposed price and recomputes their estimated
 * quantities and totals for a daily production the user types in. On Load it reads the items
 * through the core, loads the row icons, builds the grid columns and sum rows, then runs F5 to
 * fill the computed columns. F5 scales quantities only for labour ("MAO") and machinery ("MAQ")
 * items, by the ratio of the original daily production to the new one. Other items, and a new
 * production of zero, keep their original quantity. The confirm and cancel buttons set
 * DialogResult, and getNuevaProduccionDiaria exposes the entered value.
 */
using System;
using System.Windows.Forms;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System.Drawing;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Precios;
using WorkflowEngine;
using System.Globalization;

using Controles = WelriTor;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Receives the decomposed price in its constructor, and creates its core object on first use
    /// through getCore.
    /// </summary>
    public class FormRendimientosUnitariosPrecio : FormKey, IScreenId
    {
        /// <summary>
        /// Each key names a grid column; the Unidades, PrecioCompra, Codigo and Descripcion columns
        /// are bound by name to the item's data, while the rest are filled by code.
        /// </summary>
        private const string COL_IMAGEN = "Imagen";
        private const string COL_CODIGO = "Codigo";
        private const string COL_DESCRIPCION = "Descripcion";
        private const string COL_CANTIDAD = "Unidades";
        private const string COL_PRECIO = "PrecioCompra";
        private const string COL_TOTAL = "Total";
        private const string COL_CANTIDAD_ESTIMADA = "ProdDiaria";
        private const string COL_TOTAL_ESTIMADO = "TotalEstimado";
        /// <summary>
        /// Sets both the grid column precision and the rounding in recalcularRendimientos; the
        /// summary format string holds its own six decimals and must be changed with it.
        /// </summary>
        private const int CANT_DECIMALES = 6;

        private ICore objCore;
        /// <summary>
        /// Set in the constructor and read only from Load onward; if it is null, Load throws and
        /// the error is shown through FormException.
        /// </summary>
        private DescompuestoPrecios objDescompuestoPrecios;
        private ZalvovexUltraGridManager objGridMgr;
        private BusinessContainer<UnitarioPrecios> objListaUnitarios;

        private System.ComponentModel.IContainer components;
        private Controles.ZalvovexGroupBox objZalvovexGroupBox1;
        private Controles.ZalvovexGroupBox objZalvovexGroupBox2;
        private Controles.ZalvovexGroupBox objZalvovexGroupBox3;
        private Controles.ZalvovexButton objZalvovexButtonConfirmar;
        private Controles.ZalvovexButton objZalvovexButtonSalir;
        private Controles.ZalvovexWinGrid objZalvovexWinGrid;
        private ImageList objImageList;
        private Controles.ZalvovexNumericEditor objZalvovexNumericEditor_pd;
        private Controles.ZalvovexLabel zalvovexLabel1;
        private Controles.ZalvovexNumericEditor obZalvovexNumericEditor_pdEstimada;
        private Controles.ZalvovexLabel zalvovexLabel2;
        private Controles.ZalvovexButton objZalvovexButtonRefrescar;
        private Controles.ZalvovexTextEditor objZalvovexTextEditor_descompDesc;
        private Controles.ZalvovexLabel zalvovexLabel3;

        /// <summary>
        /// inicializarForm runs before the descompuesto is stored, which works only because it does
        /// not read that field.
        /// </summary>
        public FormRendimientosUnitariosPrecio(DescompuestoPrecios descompuestoPrecios)
        {
            InitializeComponent();
            inicializarForm();
            this.objDescompuestoPrecios = descompuestoPrecios;
        }

        private void inicializarForm()
        {
            // The screen id is appended to the title before the controls are translated with the
            // same id.
            this.setScreenId();

            //Obtener las descripciones de los controles
            Regionalizar.recorrerControles(this, this.getScreenId(), VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        /// <summary>
        /// One StructColumnInfo is reused for every column, and each block changes only some
        /// fields, so the rest carry over. ReadOnly from Codigo applies to every later column,
        /// Decimal and Precision from Cantidad apply to Precio and after, and IsKeyColumn is
        /// cleared once past Codigo.
        /// </summary>
        private void inicializarColumnasGrid()
        {
            this.objGridMgr = new ZalvovexUltraGridManager(this.objZalvovexWinGrid);
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo;

            structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            structColumnInfo.BandName = "UnitarioPrecios";
            structColumnInfo.ColumnName = COL_IMAGEN;
            structColumnInfo.ColumnCaption = "";
            structColumnInfo.ExternalColumn = true;
            structColumnInfo.Image = true;
            structColumnInfo.Fixed = true;
            structColumnInfo.Width = 30;
            structColumnInfo.AllowFiltering = true;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            // Clears the image-column settings left over from the first column.
            structColumnInfo.ExternalColumn = false;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Image = false;
            structColumnInfo.Fixed = false;
            structColumnInfo.ColumnName = COL_CODIGO;
            structColumnInfo.ColumnCaption = "Código";
            structColumnInfo.ColHAlignment = ColHAlignment.CenterLeft;
            structColumnInfo.Width = 80;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.IsKeyColumn = true;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.IsKeyColumn = false;
            structColumnInfo.ColumnName = COL_DESCRIPCION;
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.ColHAlignment = ColHAlignment.CenterLeft;
            structColumnInfo.Width = 150;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_CANTIDAD;
            structColumnInfo.ColumnCaption = "Cantidad";
            structColumnInfo.ColHAlignment = ColHAlignment.CenterRight;
            structColumnInfo.Decimal = true;
            structColumnInfo.Width = 70;
            structColumnInfo.Precision = CANT_DECIMALES;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_PRECIO;
            structColumnInfo.ColumnCaption = "Precio\nCosto";
            structColumnInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_TOTAL;
            // ExternalColumn stays true from here, so Total, ProdDiaria and TotalEstimado are all
            // unbound and get their values only from recalcularRendimientos.
            structColumnInfo.ExternalColumn = true;
            structColumnInfo.ColumnCaption = COL_TOTAL;
            // AllowSummary is switched on only for ProdDiaria; the sums on Total and TotalEstimado
            // are added by code in loadGrid instead.
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_CANTIDAD_ESTIMADA;
            structColumnInfo.ColumnCaption = "Cantidad\nEstimada";
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_TOTAL_ESTIMADO;
            structColumnInfo.ColumnCaption = "Total\nEstimado";
            structColumnInfo.Width =  83;
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.objGridMgr.AddVisibleColumn(structColumnInfo);

            this.objGridMgr.CoreAccess = this.getCore();
            this.objGridMgr.UseLocking = false;
            this.objGridMgr.Autosave = false;
            this.objGridMgr.UseFixedAddRowFeature = false;
            this.objGridMgr.UseFixedAddRowFeature = false;
            this.objGridMgr.AvoidEditingKeys = true;
        }

        /// <summary>
        /// Binds the list and starts the manager before touching Bands[0], so the band's columns
        /// can be found by name. Summaries are cleared first, so calling this again does not
        /// duplicate the sum rows.
        /// </summary>
        private void loadGrid(BusinessContainer<UnitarioPrecios> objListaUnitarios)
        {
            this.objGridMgr.SetSource(objListaUnitarios);
            this.objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            this.objGridMgr.Start();
           
            Infragistics.Win.UltraWinGrid.UltraGridBand objUltraGridBand = this.objZalvovexWinGrid.DisplayLayout.Bands[0];
            objUltraGridBand.Summaries.Clear();
            Infragistics.Win.UltraWinGrid.UltraGridColumn objUltraGridColumnTotal = objUltraGridBand.Columns[COL_TOTAL];
            // Sums the Total column and shows the result under that same column.
            objUltraGridBand.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, objUltraGridColumnTotal, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, objUltraGridColumnTotal);
            Infragistics.Win.UltraWinGrid.UltraGridColumn objUltraGridColumnTotalEstimado = objUltraGridBand.Columns[COL_TOTAL_ESTIMADO];
            objUltraGridBand.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, objUltraGridColumnTotalEstimado, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, objUltraGridColumnTotalEstimado);

            Infragistics.Win.UltraWinGrid.UltraGridOverride objGridOverride = this.objZalvovexWinGrid.DisplayLayout.Override;
            objGridOverride.SummaryFooterCaptionAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            objGridOverride.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.Bottom;
            objGridOverride.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            foreach (Infragistics.Win.UltraWinGrid.SummarySettings objSummarySettings in objUltraGridBand.Summaries)
            {
                objSummarySettings.DisplayFormatProvider = CultureInfo.CurrentCulture;
                // Shows six decimals with group separators in the current culture. For example,
                // 1234.5 shows as 1,234.500000 where comma groups and dot marks decimals.
                objSummarySettings.DisplayFormat = "{0:##,##0.000000}";
                objSummarySettings.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }

            this.objZalvovexWinGrid.Refresh();
        }

        /// <summary>
        /// The add order fixes the indexes that GetImagenUnitario uses, so a new image must be
        /// appended at the end or that switch must change.
        /// </summary>
        private void cargarImagenes()
        {
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenCapitulo());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenDescompuesto());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioManoObra());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMaquinaria());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMateriales());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioGastos());
            this.objImageList.ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// Maps MAO, MAQ, MAT and GGE to images 2 to 5; any other nature returns null, and the cell
        /// then shows no image. The images must already be loaded, which Load ensures by calling
        /// cargarImagenes before loadGrid.
        /// </summary>
        private Image GetImagenUnitario(UnitarioPrecios unitario)
        {
            switch(unitario.Naturaleza)
            {
                case "MAO":
                    return this.objImageList.Images[2];
                case "MAQ":
                    return this.objImageList.Images[3];
                case "MAT":
                    return this.objImageList.Images[4];
                case "GGE":
                    return this.objImageList.Images[5];
            }
            return null;
        }

        /// <summary>
        /// Hooked in Load before the grid is bound, so the handler also runs for the first rows.
        /// </summary>
        private void inicializarEventos()
        {
            this.objZalvovexWinGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);
        }

        #region Eventos Asociados al grid
        /// <summary>
        /// Each row's ListObject is a UnitarioPrecios; the row gets a vertical light-green gradient
        /// and its nature icon.
        /// </summary>
        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow objUltraGridRow = e.Row;
            //Obtener el objeto UnitarioPrecios de la fila del grid
            VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios objUnitario = (VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios)objUltraGridRow.ListObject;

            objUltraGridRow.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            objUltraGridRow.Appearance.BackColor2 = Color.LightGreen;

            objUltraGridRow.Cells[COL_IMAGEN].Appearance.ImageBackground = this.GetImagenUnitario(objUnitario);
        }
        #endregion

        /// <summary>
        /// Example with Unidades 2, PrecioCompra 10, original production 8 and new production 4. A
        /// MAO row gets total 20, estimated quantity 2*8/4 = 4 and estimated total 40, while a MAT
        /// row keeps 2 and 20. A new production of 0 skips the division and copies the originals.
        /// </summary>
        private void recalcularRendimientos()
        {
            // Convert.ToDecimal turns a null editor value into 0, which selects the no-change
            // branch; the editor's MinValue of 0 keeps negatives out from the UI.
            decimal nuevaProdDiaria = Convert.ToDecimal(this.obZalvovexNumericEditor_pdEstimada.Value);
            decimal total = 0, cantEstimada = 0, totalEstimado = 0;
            // Writes all three computed cells of every top-level row, each rounded to
            // CANT_DECIMALES, so a refresh fully replaces earlier results.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objUltraGridRow in this.objZalvovexWinGrid.Rows)
            {
                UnitarioPrecios unitario = (UnitarioPrecios)objUltraGridRow.ListObject;
                total = unitario.Unidades * unitario.PrecioCompra;

                if (nuevaProdDiaria == 0)
                {
                    cantEstimada = unitario.Unidades;
                    totalEstimado = total;
                }
                else if(unitario.Naturaleza == "MAQ" || unitario.Naturaleza == "MAO")   //Si es MANO de OBRA o MAQUINARIA
                {
                    cantEstimada = (unitario.Unidades * this.objDescompuestoPrecios.ProduccionDiaria) / nuevaProdDiaria;
                    totalEstimado = cantEstimada * unitario.PrecioCompra;
                }
                else
                {
                    cantEstimada = unitario.Unidades;
                    totalEstimado = total;
                }
                objUltraGridRow.Cells[COL_TOTAL].Value = Decimal.Round(total, CANT_DECIMALES);
                objUltraGridRow.Cells[COL_CANTIDAD_ESTIMADA].Value = Decimal.Round(cantEstimada,CANT_DECIMALES);
                objUltraGridRow.Cells[COL_TOTAL_ESTIMADO].Value = Decimal.Round(totalEstimado, CANT_DECIMALES);
            }
        }

        /// <summary>
        /// Converts the editor value the same way as the recalculation, so 0 here means the user
        /// asked for no change.
        /// </summary>
        public decimal getNuevaProduccionDiaria()
        {
            return Convert.ToDecimal(obZalvovexNumericEditor_pdEstimada.Value);
        }

        /// <summary>
        /// The buttons call the same overrides as the keys named on their captions, so both paths
        /// share one behaviour.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            this.F5();
        }

        /// <summary>
        /// The order matters: events first, then the header fields, an estimated production of 0,
        /// the item list, the images, the columns and the binding. F5 runs last, so the first view
        /// shows the original values in the computed columns. Any failure is shown in a
        /// FormException dialog, and the form stays open.
        /// </summary>
        private void FormRendimientosUnitarios_Load(object sender, EventArgs e)
        {
            try
            {
                inicializarEventos();
                this.objZalvovexTextEditor_descompDesc.Text = this.objDescompuestoPrecios.Descripcion;
                this.objZalvovexNumericEditor_pd.Value = this.objDescompuestoPrecios.ProduccionDiaria;
                this.obZalvovexNumericEditor_pdEstimada.Value = 0m;
                // Items are read by the descompuesto's database id and descompuesto id.
                this.objListaUnitarios = this.getCore().readUnitarioPreciosDeDescompuesto(this.objDescompuestoPrecios.IdBaseDatos, this.objDescompuestoPrecios.IdDescompuesto);
                this.cargarImagenes();
                this.inicializarColumnasGrid();
                this.loadGrid(objListaUnitarios);
                this.F5();
            }
            catch (Exception ex)
            {
                FormException eForm = new FormException(ex);
                eForm.ShowDialog();
            }
         }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog and reports OK.
        /// </summary>
        protected override bool F2()
        {
            this.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// Recalculates from the current estimated production; nothing is saved.
        /// </summary>
        protected override bool F5()
        {
            this.recalcularRendimientos();
            return true;
        }

        /// <summary>
        /// Closes the dialog reporting Cancel, so the entered production should be ignored.
        /// </summary>
        protected override bool Escape()
        {
            this.DialogResult = DialogResult.Cancel;
            return true;
        }

        #region Implementación de IScreenId
        /// <summary>
        /// The ScreenId text is appended to the designer title, so a second call would append it
        /// again.
        /// </summary>
        public void setScreenId()
        {
            //Set del texto en el pie del Form
            ScreenId id = new ScreenId("12", "1200253");
            this.Text = this.Text + id.ToString();
        }
        /// <summary>
        /// Must return the same id used in setScreenId, since translation of both the controls and
        /// the phrases depends on it.
        /// </summary>
        public string getScreenId()
        {
            return "1200253";
        }
        #endregion  


        #region Acceso a Clases/Funciones
        /// <summary>
        /// Creates the core once and reuses it for the grid manager and for reading the items.
        /// </summary>
        private ICore getCore()
        {
            if ((objCore == null))
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Translates a phrase under this screen's id.
        /// </summary>
        private string traducir(string sFrase)
        {
            return Regionalizar.traducirTexto(sFrase, this.getScreenId());
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases the ImageList, which the designer created with
            // that container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRendimientosUnitariosPrecio));
            this.objZalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_descompDesc = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.obZalvovexNumericEditor_pdEstimada = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditor_pd = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.objZalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descompDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obZalvovexNumericEditor_pdEstimada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_pd)).BeginInit();
            this.objZalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.objZalvovexGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBox1
            // 
            this.objZalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox1.Clave = false;
            this.objZalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditor_descompDesc);
            this.objZalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBox1.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBox1.Controls.Add(this.obZalvovexNumericEditor_pdEstimada);
            this.objZalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditor_pd);
            this.objZalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox1.Location = new System.Drawing.Point(3, 4);
            this.objZalvovexGroupBox1.ModificableDiseño = true;
            this.objZalvovexGroupBox1.ModificableHabilitado = true;
            this.objZalvovexGroupBox1.ModificableVisible = true;
            this.objZalvovexGroupBox1.Name = "objZalvovexGroupBox1";
            this.objZalvovexGroupBox1.ZalvovexVisible = true;
            this.objZalvovexGroupBox1.Size = new System.Drawing.Size(717, 84);
            this.objZalvovexGroupBox1.SoloLectura = false;
            this.objZalvovexGroupBox1.TabIndex = 0;
            this.objZalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexTextEditor_descompDesc
            // 
            this.objZalvovexTextEditor_descompDesc.Clave = false;
            this.objZalvovexTextEditor_descompDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descompDesc.Enabled = false;
            this.objZalvovexTextEditor_descompDesc.Location = new System.Drawing.Point(116, 17);
            this.objZalvovexTextEditor_descompDesc.ModificableDiseño = true;
            this.objZalvovexTextEditor_descompDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descompDesc.ModificableVisible = false;
            this.objZalvovexTextEditor_descompDesc.Name = "objZalvovexTextEditor_descompDesc";
            this.objZalvovexTextEditor_descompDesc.ReadOnly = true;
            this.objZalvovexTextEditor_descompDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descompDesc.Size = new System.Drawing.Size(372, 21);
            this.objZalvovexTextEditor_descompDesc.SoloLectura = true;
            this.objZalvovexTextEditor_descompDesc.TabIndex = 1;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(26, 21);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 0;
            this.zalvovexLabel3.Text = "Descompuesto";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(584, 17);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 6;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // obZalvovexNumericEditor_pdEstimada
            // 
            this.obZalvovexNumericEditor_pdEstimada.Clave = false;
            this.obZalvovexNumericEditor_pdEstimada.ColorDeFondo = System.Drawing.Color.Empty;
            this.obZalvovexNumericEditor_pdEstimada.Location = new System.Drawing.Point(388, 50);
            this.obZalvovexNumericEditor_pdEstimada.MaskInput = "{double:10.6}";
            this.obZalvovexNumericEditor_pdEstimada.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            393216});
            this.obZalvovexNumericEditor_pdEstimada.MinValue = 0;
            this.obZalvovexNumericEditor_pdEstimada.ModificableDiseño = true;
            this.obZalvovexNumericEditor_pdEstimada.ModificableHabilitado = true;
            this.obZalvovexNumericEditor_pdEstimada.ModificableVisible = false;
            this.obZalvovexNumericEditor_pdEstimada.Name = "obZalvovexNumericEditor_pdEstimada";
            this.obZalvovexNumericEditor_pdEstimada.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.obZalvovexNumericEditor_pdEstimada.PromptChar = ' ';
            this.obZalvovexNumericEditor_pdEstimada.ZalvovexVisible = true;
            this.obZalvovexNumericEditor_pdEstimada.Size = new System.Drawing.Size(100, 21);
            this.obZalvovexNumericEditor_pdEstimada.SoloLectura = false;
            this.obZalvovexNumericEditor_pdEstimada.TabIndex = 5;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(251, 54);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(143, 23);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 4;
            this.zalvovexLabel2.Text = "Producción diaria estimada";
            // 
            // objZalvovexNumericEditor_pd
            // 
            this.objZalvovexNumericEditor_pd.Clave = false;
            this.objZalvovexNumericEditor_pd.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_pd.Enabled = false;
            this.objZalvovexNumericEditor_pd.Location = new System.Drawing.Point(116, 50);
            this.objZalvovexNumericEditor_pd.MaskInput = "{double:10.6}";
            this.objZalvovexNumericEditor_pd.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            393216});
            this.objZalvovexNumericEditor_pd.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.objZalvovexNumericEditor_pd.ModificableDiseño = true;
            this.objZalvovexNumericEditor_pd.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_pd.ModificableVisible = false;
            this.objZalvovexNumericEditor_pd.Name = "objZalvovexNumericEditor_pd";
            this.objZalvovexNumericEditor_pd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_pd.PromptChar = ' ';
            this.objZalvovexNumericEditor_pd.ReadOnly = true;
            this.objZalvovexNumericEditor_pd.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_pd.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditor_pd.SoloLectura = true;
            this.objZalvovexNumericEditor_pd.TabIndex = 3;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(26, 54);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 2;
            this.zalvovexLabel1.Text = "Producción diaria";
            // 
            // objZalvovexGroupBox2
            // 
            this.objZalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox2.Clave = false;
            this.objZalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox2.Controls.Add(this.objZalvovexWinGrid);
            this.objZalvovexGroupBox2.Location = new System.Drawing.Point(3, 91);
            this.objZalvovexGroupBox2.ModificableDiseño = true;
            this.objZalvovexGroupBox2.ModificableHabilitado = true;
            this.objZalvovexGroupBox2.ModificableVisible = true;
            this.objZalvovexGroupBox2.Name = "objZalvovexGroupBox2";
            this.objZalvovexGroupBox2.ZalvovexVisible = true;
            this.objZalvovexGroupBox2.Size = new System.Drawing.Size(717, 320);
            this.objZalvovexGroupBox2.SoloLectura = false;
            this.objZalvovexGroupBox2.TabIndex = 1;
            this.objZalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance24;
            this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance49.BackColor = System.Drawing.SystemColors.Highlight;
            appearance49.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance49;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance50;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance58.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance52;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
            this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(711, 301);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 0;
            this.objZalvovexWinGrid.Text = "zalvovexWinGrid1";
            // 
            // objZalvovexGroupBox3
            // 
            this.objZalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox3.Clave = false;
            this.objZalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox3.Controls.Add(this.objZalvovexButtonConfirmar);
            this.objZalvovexGroupBox3.Controls.Add(this.objZalvovexButtonSalir);
            this.objZalvovexGroupBox3.Location = new System.Drawing.Point(3, 413);
            this.objZalvovexGroupBox3.ModificableDiseño = true;
            this.objZalvovexGroupBox3.ModificableHabilitado = true;
            this.objZalvovexGroupBox3.ModificableVisible = true;
            this.objZalvovexGroupBox3.Name = "objZalvovexGroupBox3";
            this.objZalvovexGroupBox3.ZalvovexVisible = true;
            this.objZalvovexGroupBox3.Size = new System.Drawing.Size(717, 46);
            this.objZalvovexGroupBox3.SoloLectura = false;
            this.objZalvovexGroupBox3.TabIndex = 2;
            this.objZalvovexGroupBox3.TabStop = false;
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(492, 14);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 0;
            this.objZalvovexButtonConfirmar.Text = "Aceptar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(603, 14);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 1;
            this.objZalvovexButtonSalir.Text = "Cancelar [Esc]";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objImageList
            // 
            this.objImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.objImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormRendimientosUnitariosPrecio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 462);
            this.Controls.Add(this.objZalvovexGroupBox3);
            this.Controls.Add(this.objZalvovexGroupBox2);
            this.Controls.Add(this.objZalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRendimientosUnitariosPrecio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rendimientos de Unitarios";
            this.Load += new System.EventHandler(this.FormRendimientosUnitarios_Load);
            this.objZalvovexGroupBox1.ResumeLayout(false);
            this.objZalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descompDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obZalvovexNumericEditor_pdEstimada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_pd)).EndInit();
            this.objZalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.objZalvovexGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

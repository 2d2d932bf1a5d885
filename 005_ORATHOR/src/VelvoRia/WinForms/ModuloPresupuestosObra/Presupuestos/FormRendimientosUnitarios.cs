/*
 * Shows a dialog that lists the unitarios of one descompuesto and lets the user enter an estimated
 * daily output, to preview how their quantities and totals would change. The constructor sets the
 * decimal precision and the input masks. Load then fetches the unitarios from the core, fills the
 * image list, builds the grid columns, binds the list and calls F5. F5 runs
 * recalcularRendimientos, which writes Total, ProdDiaria and TotalEstimado into each row. The form
 * never writes to the descompuesto; the caller reads DialogResult and getNuevaProduccionDiaria.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using IxraRex;
using System.Drawing;
using System.ComponentModel;
using WelriTor;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Clase que implementa la pantalla para la edición de Rendimientos Unitarios.
    /// 
    /// Ojo!!, estos rendimientos son por descompuesto, no se afectan a los unitarios de la obra.
    /// </summary>
    public class FormRendimientosUnitarios : FormKey, IScreenId
    {
        #region Constantes

        /// <summary>
        /// Column keys shared by inicializarColumnasGrid, loadGrid, Grid_InitializeRow and
        /// recalcularRendimientos; renaming one means changing every lookup by that key.
        /// </summary>
        private const string COL_IMAGEN = "Imagen";
        private const string COL_CODIGO = "Codigo";
        private const string COL_DESCRIPCION = "Descripcion";
        /// <summary>
        /// These two keys equal the Unitario properties Unidades and PrecioCompra that
        /// recalcularRendimientos reads directly.
        /// </summary>
        private const string COL_CANTIDAD = "Unidades";
        private const string COL_PRECIO = "PrecioCompra";
        private const string COL_TOTAL = "Total";

        /// <summary>
        /// Estimated columns are filled only by recalcularRendimientos; they start empty until the
        /// first F5.
        /// </summary>
        private const string COL_CANTIDAD_ESTIMADA = "ProdDiaria";
        private const string COL_TOTAL_ESTIMADO = "TotalEstimado";

        #endregion

        #region Variables

        /// <summary>
        /// Created on first use by getCore and reused afterwards.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Default only; the constructor always overwrites it with its argument.
        /// </summary>
        private int iDecimales = 2;

        /// <summary>
        /// Source of the description, the current daily output, the code lookup and the divisor
        /// factor in recalcularRendimientos.
        /// </summary>
        private Descompuesto objDescompuesto;

        /// <summary>
        /// Built in inicializarColumnasGrid; loadGrid assumes it already exists.
        /// </summary>
        private ZalvovexUltraGridManager objGridMgr;
        /// <summary>
        /// Filled once in Load.
        /// </summary>
        private BusinessContainer<Unitario> objListaUnitarios;

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor principal de la clase.
        /// </summary>
        /// <param name="descompuesto">Descompuesto del que se deben editar los rendimientos de los unitarios.</param>
        /// <param name="iDecimales">Decimales con los que se muestra la cantidad de unidades</param>
        public FormRendimientosUnitarios(Descompuesto descompuesto, int iDecimales)
        {
            // InitializeComponent must run first, since setScreenId appends to the Text it assigns
            // and the editors configured below are created there.
            InitializeComponent();
            setScreenId();
            
            // Receives the form, the screen id and the user language, after the controls exist and
            // before any data is shown.
            Regionalizar.recorrerControles(this, getScreenId(), DatosUser.Idioma );
            
            objDescompuesto = descompuesto;
            this.iDecimales = iDecimales;

            // With iDecimales = 3 this gives the format "#,#.000" and the mask "{double:10.3}",
            // replacing the designer's two-decimal mask on both editors. A negative value makes
            // new string throw.
            string sNombreRedondeado = "#,#." + new string('0', this.iDecimales);
            obZalvovexNumericEditor_pdEstimada.MaskInput = "{double:10." + iDecimales.ToString() + "}";
            obZalvovexNumericEditor_pdEstimada.FormatString = sNombreRedondeado;

            objZalvovexNumericEditor_pd.MaskInput = "{double:10." + iDecimales.ToString() + "}";
            objZalvovexNumericEditor_pd.FormatString = sNombreRedondeado;
        }

        #endregion

        #region Inicializar

        /// <summary>
        /// Configuración de las columnas del grid principal
        /// </summary>
        private void inicializarColumnasGrid()
        {
            // The single info value is reused for all eight columns, so any setting not reset
            // before the next AddVisibleColumn carries over. For example, ReadOnly set for Codigo
            // applies to every later column, and Decimal and Precision set for Cantidad apply from
            // there on.
            objGridMgr = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            ZalvovexUltraGridManager.StructColumnInfo info = new ZalvovexUltraGridManager.StructColumnInfo();
                        
            info.BandName = "Unitario";
            info.ColumnName = COL_IMAGEN;
            info.ColumnCaption = string.Empty;
            // Imagen is marked external and as an image column; its picture is set per row in
            // Grid_InitializeRow.
            info.ExternalColumn = true;
            info.Image = true;
            info.Fixed = true;
            info.Width = 30;
            info.AllowFiltering = true;
            objGridMgr.AddVisibleColumn(info);

            info.ExternalColumn = false;
            info.ReadOnly = true;
            info.Image = false;
            info.Fixed = false;
            info.ColumnName = COL_CODIGO;
            info.ColumnCaption = "Código";
            info.ColHAlignment = ColHAlignment.centro;
            info.Width = 80;
            info.AllowFiltering = true;
            // Only Codigo is the key column; the flag is cleared again right after it is added.
            info.IsKeyColumn = true;
            objGridMgr.AddVisibleColumn(info);

            info.IsKeyColumn = false;
            info.ColumnName = COL_DESCRIPCION;
            info.ColumnCaption = "Descripción";
            info.ColHAlignment = ColHAlignment.centro;
            info.Width = 150;
            objGridMgr.AddVisibleColumn(info);

            info.ColumnName = COL_CANTIDAD;
            info.ColumnCaption = "Cantidad";
            info.ColHAlignment = ColHAlignment.derecha;
            info.Decimal = true;
            info.Precision = iDecimales;
            info.Width = 70;
            objGridMgr.AddVisibleColumn(info);

            info.ColumnName = COL_PRECIO;
            info.ColumnCaption = "Precio\nCosto";
            info.Width = 75;
            objGridMgr.AddVisibleColumn(info);

            info.ColumnName = COL_TOTAL;
            // ExternalColumn stays true for Total and for both estimated columns added after it,
            // which are the three columns recalcularRendimientos writes into.
            info.ExternalColumn = true;
            
            info.ColumnCaption = COL_TOTAL;
            
            // AllowSummary is true for Total and TotalEstimado and false for ProdDiaria, matching
            // the two Sum summaries created in loadGrid.
            info.AllowSummary = AllowRowSummaries.True;
            objGridMgr.AddVisibleColumn(info);

            info.ColumnName = COL_CANTIDAD_ESTIMADA;
            info.ColumnCaption = "Cantidad\nEstimada";
            info.AllowSummary = AllowRowSummaries.False;
            objGridMgr.AddVisibleColumn(info);

            info.ColumnName = COL_TOTAL_ESTIMADO;
            info.ColumnCaption = "Total\nEstimado";
            info.Width = 83;
            info.AllowSummary = AllowRowSummaries.True;
            objGridMgr.AddVisibleColumn(info);

            // Uses the same lazily created core as the rest of the form.
            objGridMgr.CoreAccess = getCore();
            objGridMgr.UseLocking = false;
            objGridMgr.Autosave = false;
            objGridMgr.UseFixedAddRowFeature = false;
            objGridMgr.UseFixedAddRowFeature = false;
            objGridMgr.AvoidEditingKeys = true;
        }

        /// <summary>
        /// Carga de la fuente de datos que tendrá el grid principal
        /// </summary>
        /// <param name="objListaUnitarios">Lista de unitarios que se deben mostrar</param>
        private void loadGrid(BusinessContainer<Unitario> objListaUnitarios)
        {
            // The source must be set before Start.
            objGridMgr.SetSource(objListaUnitarios);
            
            // Two header lines make room for the captions that contain "\n", such as
            // "Precio\nCosto".
            this.objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            objGridMgr.Start();

            UltraGridBand band = this.objZalvovexWinGrid.DisplayLayout.Bands[0];

            // Clearing first keeps exactly two summaries: one sum under Total and one under
            // TotalEstimado.
            band.Summaries.Clear();

            UltraGridColumn col = band.Columns[COL_TOTAL];
            band.Summaries.Add(SummaryType.Sum, null, col, SummaryPosition.UseSummaryPositionColumn, col);

            col = band.Columns[COL_TOTAL_ESTIMADO];
            band.Summaries.Add(SummaryType.Sum, null, col, SummaryPosition.UseSummaryPositionColumn, col);

            UltraGridOverride o = this.objZalvovexWinGrid.DisplayLayout.Override;
            o.SummaryFooterCaptionAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            
            // Summaries are shown in a fixed area at the top of the grid, without a caption.
            o.SummaryDisplayArea = SummaryDisplayAreas.TopFixed;

            o.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            
            foreach( SummarySettings sset in band.Summaries ){
                sset.DisplayFormatProvider = System.Globalization.CultureInfo.CurrentCulture;
                // The format ignores iDecimales. A sum of 1234.5 shows as "1,234.50" and 0.1255 as
                // "0.126", with separators taken from the current culture.
                sset.DisplayFormat = "{0:##,##0.00#}";
                sset.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }

            objZalvovexWinGrid.Refresh();
        }

        /// <summary>
        /// Carga de las imagenes que se mostrarán en el grid.
        /// </summary>
        private void cargarImagenes()
        {
            // The order of these adds fixes the indexes GetImagenUnitario reads: 2 labour, 3
            // machinery, 4 materials, 5 general costs. Inserting an image earlier shifts every one
            // of them.
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenCapitulo());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenDescompuesto());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioManoObra());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMaquinaria());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMateriales());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioGastos());
            //16x16
            this.objImageList.ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// Devuelve la imagen que le corresponde a un unitario en función de si es materia pima, maquinaria, etc...
        /// </summary>
        /// <param name="unitario">Unitario</param>
        /// <returns>Imagen que le corresponde</returns>
        private Image GetImagenUnitario(Unitario unitario)
        {
            // Any nature other than the four codes below leaves the image null, so the cell shows
            // no picture.
            Image imagen = null;

            // Naturaleza must not be null, because Trim is called on it. Trimming lets padded
            // codes such as "MAO " match.
            switch (unitario.Naturaleza.Trim())
            {
                case "MAO":
                    imagen = objImageList.Images[2];
                    break;
                case "MAQ":
                    imagen = objImageList.Images[3];
                    break;
                case "MAT":
                    imagen = objImageList.Images[4];
                    break;
                case "GGE":
                    imagen = objImageList.Images[5];
                    break;
            }
            
            return imagen;
        }

        /// <summary>
        /// Funciones para gestionar los eventos de los objetos
        /// </summary>
        private void inicializarEventos()
        {
            // Load attaches this before loadGrid binds the data, so rows initialized during
            // binding already get their colour and image.
            this.objZalvovexWinGrid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Método que dará color a las líneas y pondrá imagen a los unitarios en función de su naturaleza.
        /// </summary>
        /// <param name="sender">Evento que salta</param>
        /// <param name="e">Argumentos del evento</param>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            // Each row's ListObject is assumed to be a Unitario from the bound list; any other
            // type would throw on this cast.
            Unitario u = (Unitario)row.ListObject;

            row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            // With the vertical gradient style the row fades from its back colour to light green.
            row.Appearance.BackColor2 = Color.LightGreen;

            // Indexes into objImageList, so cargarImagenes must have run before any row is
            // initialized.
            row.Cells[COL_IMAGEN].Appearance.ImageBackground = GetImagenUnitario(u);           
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método que calculará los datos de producción diaria estimada y total estimado del descompuesto
        /// </summary>
        private void recalcularRendimientos()
        {
            // Obtenemos la producción diaria del descompuesto
            decimal nuevaPd = Convert.ToDecimal(obZalvovexNumericEditor_pdEstimada.Value);
            // Totals are computed from unrounded values, and only the three written cells are
            // rounded.
            decimal nuevoTotal = 0;
            decimal cantidadNuevoRedimiento = 0;
            decimal totalNuevoRendimiento = 0;

            // Recorremos los unitarios del grid para calcular los totales
            foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
            {
                // Obtenemos el unitario de la fila
                Unitario unit = (Unitario)row.ListObject;

                // Obtenemos el total en función de los datos de la fila
                nuevoTotal = unit.Unidades * unit.PrecioCompra;

                // Si el rendimiento está a 0, la cantidad estimada será la misma que la cantidad del descompuesto
                if (nuevaPd == 0)
                {
                    // With an estimated output of 0, which is the value Load sets, the estimated
                    // columns simply mirror the current ones. For example, 3 units at 1.5 give a
                    // quantity of 3 and a total of 4.5 in both pairs.
                    cantidadNuevoRedimiento = unit.Unidades;
                    totalNuevoRendimiento = nuevoTotal;
                }
                else
                {
                    // Si el unitario es maquinaria o mano de obra, la cantidad será la cantidad del desc * la nueva producción diaria
                    // si son materiales o gáseos, será la cantidad que tenga el descompuesto.
                    if (unit.Naturaleza.Trim() == "MAQ" || unit.Naturaleza.Trim() == "MAO")
                    {
                        // For labour (MAO) and machinery (MAQ) only, quantity scales inversely
                        // with the new daily output: e.g. 2 units at a daily output of 10 with a
                        // new output of 5 gives 2 * 10 / 5 = 4 units. Materials and other natures
                        // keep their quantity. The nature is compared here after Trim, like
                        // GetImagenUnitario, so padded codes are scaled as well.
                        cantidadNuevoRedimiento = unit.Unidades * objDescompuesto.ProduccionDiara / nuevaPd;
                        // Example: 3 units, a current output of 8 and an estimated output of 6
                        // give 3 * 8 / 6 = 4 units; at a price of 1.5 the estimated total is 6,
                        // against a current total of 4.5.
                        totalNuevoRendimiento = cantidadNuevoRedimiento * unit.PrecioCompra;
                    }
                    else
                    {
                        // Non-labour, non-machinery items keep their quantity and total whatever
                        // the estimated output.
                        cantidadNuevoRedimiento = unit.Unidades;
                        totalNuevoRendimiento = nuevoTotal;
                    }
                }

                // Asignamos los datos al grid
                row.Cells[COL_TOTAL].Value = Decimal.Round(nuevoTotal, iDecimales);
                // Decimal.Round without a mode rounds half to even. With 2 decimals, 2.125 shows
                // as 2.12 here, while getNuevaProduccionDiaria rounds the same value to 2.13.
                row.Cells[COL_CANTIDAD_ESTIMADA].Value = Decimal.Round(cantidadNuevoRedimiento, iDecimales);
                row.Cells[COL_TOTAL_ESTIMADO].Value = Decimal.Round(totalNuevoRendimiento, iDecimales);
            }
        }

        /// <summary>
        /// Método que devolverá el nuevo valor de producción diaria
        /// </summary>
        /// <returns>Nueva producción diaria del descompuesto</returns>
        public decimal getNuevaProduccionDiaria()
        {
            // Rounds half away from zero to iDecimales; if the editor was never changed it returns
            // 0, the value Load set.
            return decimal.Round(Convert.ToDecimal(obZalvovexNumericEditor_pdEstimada.Value), iDecimales, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento que salta al pulsar el botón de Aceptar
        /// </summary>
        /// <param name="sender">Evento que salta</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // The buttons route through the same handlers as the keyboard shortcuts, so both paths
            // behave identically.
            F2();
        }

        /// <summary>
        /// Evento que salta al pulsar el botón de Salir 
        /// </summary>
        /// <param name="sender">Evento que salta</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// Evento que salta al pulsar el botón refrescar
        /// </summary>
        /// <param name="sender">Evento que salta</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            F5();
        }

        #endregion

        #region Carga de la pantalla

        /// <summary>
        /// Método principal de carga de la pantalla
        /// </summary>
        /// <param name="sender">Evento que salta</param>
        /// <param name="e">Argumentos del evento</param>
        private void FormRendimientosUnitarios_Load(object sender, EventArgs e)
        {
            // Any failure while loading is shown in FormException and the form stays open with
            // whatever was loaded up to that point.
            try
            {
                // Actualizamos datos la pantalla
                inicializarEventos();

                objZalvovexTextEditor_descompDesc.Text = objDescompuesto.Descripcion;
                objZalvovexNumericEditor_pd.Value = objDescompuesto.ProduccionDiara;
                // Starting at 0 makes the first recalculation show the estimates equal to the
                // current values.
                obZalvovexNumericEditor_pdEstimada.Value = (decimal)0;

                // Obtenemos los unitarios del descompuesto
                string codigoDesc = (objDescompuesto.Tipo == "1") ? objDescompuesto.CodigoUnidadObra : objDescompuesto.CodigoSubdescompuesto;
                // The list is requested by obra, presupuesto and the code chosen above.
                objListaUnitarios = getCore().getUnitariosDeDescompuesto(objDescompuesto.Obra, objDescompuesto.Presupuesto, codigoDesc);

                // Cargamos las imagenes
                cargarImagenes();

                // Inicializamos el grid
                inicializarColumnasGrid();
                // Images and columns must exist before binding, because binding raises
                // InitializeRow, which reads the image list.
                loadGrid(objListaUnitarios);

                // The initial F5 fills the estimated and total columns before the user sees the
                // grid.
                this.F5();
            }
            catch (Exception ex)
            {
                FormException form = new FormException(ex);
                form.ShowDialog();
            }
        }

        #endregion

        #region Atajos de teclado

        /// <summary>
        /// Método que se ejecuta al pulsar el atajo de teclado F2.
        /// </summary>
        /// <returns></returns>
        protected override bool F2() {

            // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
            base.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// Método que se ejecuta al pulsar el atajo de teclado F5.
        /// </summary>
        /// <returns></returns>
        protected override bool F5() {

            // Rereads the estimated output each time, so the user can change it and press F5 or
            // Refrescar to preview again.
            this.recalcularRendimientos();
            
            return true;
        }

        /// <summary>
        /// Método que se ejecuta al pulsar el atajo de teclado Escape.
        /// </summary>
        /// <returns></returns>
        protected override bool Escape() {

            // Closes a modally shown form with Cancel.
            base.DialogResult = DialogResult.Cancel;
            return true;
        }

        #endregion

        #region Generales

        /// <summary>
        /// Función general para mostrar el identificador de la pantalla
        /// </summary>
        public void setScreenId()
        {
            // Called from the constructor after InitializeComponent, so the id is appended to the
            // designer title. The id passed here must stay equal to the one getScreenId returns.
            ScreenId v = new ScreenId("12", "1200253");
            this.Text = this.Text + v.ToString();
        }

        /// <summary>
        /// Devuelve el id de la pantalla
        /// </summary>
        /// <returns>Identificador de la pantalla</returns>
        public string getScreenId()
        {
            // Also used for the control walk in the constructor and for text lookups in traducir.
            return "1200253";
        }

        /// <summary>
        /// Función para obtener el entorno CORE de la aplicación.
        /// </summary>
        /// <returns>CORE</returns>
        private ICore getCore()
        {
            // Lazy creation: CoreFactory.createCore runs on first use, and later calls return the
            // stored instance.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Función para mostrar literales multi-idioma.
        /// </summary>
        /// <param name="sFrase">Literal a buscar</param>
        /// <returns>Literal en el idioma seleccionado</returns>
        private string traducir(string sFrase)
        {
            // Looks up the phrase under this form's screen id.
            return Regionalizar.traducirTexto(sFrase, getScreenId());
        }

        #endregion

        #region Raíz

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // objImageList was created with components, so it is released here too.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRendimientosUnitarios));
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
            this.obZalvovexNumericEditor_pdEstimada.MaskInput = "{double:10.2}";
            this.obZalvovexNumericEditor_pdEstimada.MaxValue = ((object)(new decimal(new int[] {
            1410065407,
            2,
            0,
            131072})));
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
            this.objZalvovexNumericEditor_pd.MaskInput = "{double:10.2}";
            this.objZalvovexNumericEditor_pd.MaxValue = ((object)(new decimal(new int[] {
            1410065407,
            2,
            0,
            131072})));
            this.objZalvovexNumericEditor_pd.MinValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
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
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance;
            this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = ((int)(0));
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMultiSelect;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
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
            // FormRendimientosUnitarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 462);
            this.Controls.Add(this.objZalvovexGroupBox3);
            this.Controls.Add(this.objZalvovexGroupBox2);
            this.Controls.Add(this.objZalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRendimientosUnitarios";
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

                #endregion

        #region Declaraciones

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox2;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox3;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        /// <summary>
        /// Read-only display of the descompuesto's current daily output.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_pd;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        /// <summary>
        /// The only editable numeric input; recalcularRendimientos and getNuevaProduccionDiaria
        /// both read its Value.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor obZalvovexNumericEditor_pdEstimada;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descompDesc;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        /// <summary>
        /// Filled by cargarImagenes; GetImagenUnitario depends on the order of its entries.
        /// </summary>
        private ImageList objImageList;
        private IContainer components;
        #endregion


    }
}

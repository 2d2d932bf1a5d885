using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion {
    public partial class FormCertificacionGenerada : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId {

        public void setScreenId() {

            VelvoRia.WinForms.Util.ScreenId _screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200267");
            this.Text += _screenId;

        }

        #region Instancias

        private VelvoRia.Core.ICore core;
        private VelvoRia.Core.ICore getCore() {
            if (core == null) core = VelvoRia.Core.CoreFactory.createCore();
            return core;
        }


        #endregion

        #region Constante

        private const int MAX_DIGITS = 6;

        #endregion

        #region Atributos

        private bool isPrincipal = true;
        private bool PanelLineasCertificacionColapsado
        {
            get { return objsplitContainerPrincipal.Panel2Collapsed; }
            set { objsplitContainerPrincipal.Panel2Collapsed = value; }
        }

        private bool abrir = true;
        private Zalvovex.Interfaces.Animacion objAnimacion;
        private System.Windows.Forms.ContextMenuStrip objContextMenu = new System.Windows.Forms.ContextMenuStrip();
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objGridMgr;
        private const string COL_IMAGEN = "Imagen";

        private const string COL_CODIGO = "Codigo";
        private const string COL_CODIGO_CONTRATO = "Contrato";
        private const string COL_DESCRIPCION = "Descripcion";
        private const string COL_UNIDAD_MEDIDA = "UnidadMedida";
        private const string COL_MEDIDAS_CERTIFICADAS_ACTUAL = "MedidasPorCertificarActual";
        private const string COL_MEDIDAS_CERTIFICADAS = "MedidasCertificadas";
        private const string COL_MEDIDAS_CERTIFICADAS_ANTERIOR = "MedidasCertificadasAnterior";
        private const string COL_LINEA_NUMERO = "NumeroLinea";
        private const string COL_TOTAL_A_ORIGEN = "TotalAOrigen";
        private const string COL_TOTAL_A_ORIGEN_ANTERIOR = "TotalAOrigenAnterior"; 
        private const string COL_TOTAL_A_ORIGEN_ACTUAL = "TotalAOrigenActual";
        private const string STR_VER_LINEAS_MED_CERTIFICACION = "Ver Lineas de Medición de Certificación";
        private const string SELECCIONE_PRES = "Debe seleccionar un presupuesto primero.";
        private const string COL_LIN_CERTI_DESCRIPCION = "Descripcion";
        private const string COL_LIN_CERTI_UNIDADES = "Unidades";
        private const string COL_LIN_CERTI_ALTURA = "Altura";
        private const string COL_LIN_CERTI_LATITUD = "Latitud";
        private const string COL_LIN_CERTI_LONGITUD = "Longitud";
        private const string COL_LIN_CERTI_CANTIDAD = "Cantidad";
        private const string COL_LIN_CERTI_SUBTOTAL = "SubTotal";
        private const string COL_LITERAL = "Literal";
        private const string COL_TOTAL = "Total";


        private string sCodigoObra = string.Empty;
        private string sCodigoPresupuesto = string.Empty; 
        private DateTime fecha = DateTime.MinValue;
        private int iCodigoCertificacion = 0;
        private VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objPadreActual;
        private VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objUlitmaUnidadObra;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objListaNodos;
        private Dictionary<string, VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objHistorialNodos = new Dictionary<string, VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> ();
        private VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCertiBase;
        private int iDigitosCalculoCosto = 2;
        private int iDigitosCalculoVenta = 2;
        private int iDigitosCantidad = 2;
        private int iDigitosPCosto = 2;
        private int iDigitosPVenta = 2;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objUltraGridManagerMedCertificadas;
        private int iPrecision;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> objLineaContainer;
        private VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCerti;
        private System.Windows.Forms.ContextMenuStrip objContextMenuCerti = new System.Windows.Forms.ContextMenuStrip();
        private System.Data.DataSet dsCapitulos;

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase FormCertificacionGenerada
        /// </summary>
        /// 
        public FormCertificacionGenerada(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedicionCertificacion) {
            InitializeComponent();
            setScreenId();
            InicializarForm();
            this.objsplitContainerPrincipal.Panel2Collapsed = true;
            this.isPrincipal = false;

            this.objMedCertiBase = objMedicionCertificacion;
        }

        public FormCertificacionGenerada() 
        {
            InitializeComponent();
            setScreenId();
            InicializarForm();
            this.objsplitContainerPrincipal.Panel2Collapsed = true;


            using (Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion obj = new Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion()) {

                if (obj.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    Clear();
                    object[] objCodigo;
                    objCodigo = obj.getSelection();
                    int CodCertificacion = Convert.ToInt32(objCodigo[5]);
                    

                    objMedCertiBase = getCore().readMedicionCertificacionCabecera(objCodigo[0].ToString(), objCodigo[1].ToString(), CodCertificacion);

                    this.isPrincipal = true;
                    this.abrir = true;
                }

                else {
                    this.abrir = false;

                }
            }

           
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Inicialización de controles auxiliares de la Forma
        /// </summary>
        private void InicializarForm() {

            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenCapitulo());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenDescompuesto());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMao());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMaq());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMateriales());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioGastos());
            this.objImageList.Images.Add(IxraRex.Imagenes.GetImagenSubDescompuesto());
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200263", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.InicializarEventos();
        }

        /// <summary>
        /// Inicializa los eventos de la clase
        /// </summary>
        private void InicializarEventos() {

            this.objGridMgr = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGrid);

            this.objZalvovexWinGrid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);

            this.objZalvovexWinGrid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);

            this.objUltraToolbarNiveles.ToolClick += new ToolClickEventHandler(ToolBarsNiveles_ToolClick);

            this.objGridMgr.ManagedClickCellButton += new Zalvovex.WinForms.Util.ManagedClickCellButtonEventHandler(objGridMgr_ManagedClickCellButton);

            this.objZalvovexWinGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);

            this.objZalvovexWinGrid.AfterRowActivate += new System.EventHandler(Grid_AfterRowActivate);

            this.objGridMgr.CoreAccess = getCore();

            this.objZalvovexWinGrid.InitializeLayout += new InitializeLayoutEventHandler(Grid_InitializeLayout);
        }

        private void InicializarColumnasGridCon() {
            this.objGridMgr.ClearColumns();

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo visAtribute = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            visAtribute.BandName = "NodoMedicionCertificacion";

            visAtribute.ColumnName = COL_IMAGEN;
            visAtribute.ColumnCaption = string.Empty;
            visAtribute.ExternalColumn = true;
            visAtribute.Image = true;
            visAtribute.Fixed = true;
            visAtribute.Width = 30;
            visAtribute.AllowFiltering = true;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ExternalColumn = false;
            visAtribute.Image = false;
            visAtribute.ColumnName = COL_CODIGO;
            visAtribute.ColumnCaption = "Código";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.LEFT;
            visAtribute.ReadOnly = true;
            visAtribute.Width = 80;
            visAtribute.IsKeyColumn = true;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.RaiseManagedClickCellButton = false;
            visAtribute.ColumnName = COL_CODIGO_CONTRATO;
            visAtribute.ColumnCaption = "Código\nContrato";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.Decimal = false;
            visAtribute.Width = 70;
            visAtribute.AllowSummary = AllowRowSummaries.False;
            visAtribute.IsKeyColumn = true;
            this.objGridMgr.AddVisibleColumn(visAtribute);
            visAtribute.EditButton = false;
            visAtribute.Decimal = false;
            visAtribute.RaiseManagedClickCellButton = false;
            visAtribute.Fixed = false;
            visAtribute.IsKeyColumn = false;




            visAtribute.ColumnName = COL_DESCRIPCION;
            visAtribute.RaiseManagedClickCellButton = true;
            visAtribute.ColumnCaption = "Descripción";
            visAtribute.Width = 160;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.LEFT;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_UNIDAD_MEDIDA;
            visAtribute.ColumnCaption = "U.M.";
            visAtribute.Width = 45;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.LEFT;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_MEDIDAS_CERTIFICADAS;
            visAtribute.ColumnCaption = "Cantidad\nOrigen";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.Decimal = true;
            visAtribute.Width = 85;
            visAtribute.Precision = this.iDigitosCantidad;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_TOTAL_A_ORIGEN;
            visAtribute.ColumnCaption = "Importe\nOrigen";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.AllowSummary = AllowRowSummaries.True;
            visAtribute.Decimal = true;
            visAtribute.Width = 90;
            visAtribute.Precision = this.iDigitosCalculoVenta;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_MEDIDAS_CERTIFICADAS_ANTERIOR;
            visAtribute.ColumnCaption = "Cantidad\nAnterior";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.Decimal = true;
            visAtribute.Width = 105;
            visAtribute.Precision = this.iDigitosCantidad;
            this.objGridMgr.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_TOTAL_A_ORIGEN_ANTERIOR;
            visAtribute.ColumnCaption = "Importe\nAnterior";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.AllowSummary = AllowRowSummaries.True;
            visAtribute.Decimal = true;
            visAtribute.Width = 90;
            visAtribute.Precision = this.iDigitosCalculoVenta;
            this.objGridMgr.AddVisibleColumn(visAtribute);


           visAtribute.ColumnName = COL_MEDIDAS_CERTIFICADAS_ACTUAL;
            visAtribute.ColumnCaption = "Cantidad\nActual";
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.Decimal = true;
            visAtribute.Width = 85;
            visAtribute.Precision = this.iDigitosCantidad;
            this.objGridMgr.AddVisibleColumn(visAtribute);


            visAtribute.ColumnName = COL_TOTAL_A_ORIGEN_ACTUAL;
           visAtribute.ColumnCaption = "Importe\nActual";
           visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
           visAtribute.AllowSummary = AllowRowSummaries.True;
           visAtribute.Decimal = true;
           visAtribute.Width = 90;
           visAtribute.Precision = this.iDigitosCalculoVenta;
           this.objGridMgr.AddVisibleColumn(visAtribute);
           

            
            this.objGridMgr.Autosave = false;
            this.objGridMgr.AvoidEditingKeys = true;
            this.objGridMgr.UseFixedAddRowFeature = false;

        }

        /// <summary>
        /// Devuelve la imagen en función del nodo
        /// </summary>
        /// <param name="objNodo"></param>
        /// <returns>Imagen correspondiente al nodo</returns>
        private System.Drawing.Image GetImagenNodo(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo) {
            System.Drawing.Image retorno = null;
            try {
                switch (objNodo.ElementoPresupuesto.TipoNodo) {

                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        retorno = this.objImageList.Images[0];
                        break;

                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                        if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1") {
                            retorno = this.objImageList.Images[1];
                        }
                        else {
                            retorno = this.objImageList.Images[6];
                        }

                        break;

                }
            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.ShowDialog();
            }
            return retorno;
        }

        /// <summary>
        /// Devuelve el texto del nodo a mostrar en el botón
        /// </summary>
        /// <param name="objNodo"></param>
        /// <returns>Texto a mostrar en el botón</returns>
        private string GetTextoNodo(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo) {
            string texto = string.Empty;
            string descripcion = string.Empty;
            switch (objNodo.ElementoPresupuesto.TipoNodo) {

                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                    texto = "Capítulo ";
                    break;

                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                    if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1") {
                        texto = "Unidad de Obra ";
                    }
                    else {
                        texto = "Descompuesto ";
                    }

                    break;

            }
            texto += (objNodo.Codigo + ", " + descripcion + objNodo.Descripcion);
            return texto;
        }

        /// <summary>
        /// Inicializa la apariencia de las filas dependiendo del estado
        /// </summary>
        private void InitializeRowAppeareance(Infragistics.Win.UltraWinGrid.UltraGridRow objRow) {
            if (!base.Disposing) {
                VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo;
                objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)objRow.ListObject;

                objRow.Appearance.BackGradientStyle = GradientStyle.Vertical;
                objRow.Cells[COL_IMAGEN].Appearance.ImageBackground = this.GetImagenNodo(objNodo);

                switch (objNodo.ElementoPresupuesto.TipoNodo) {

                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        objRow.Appearance.BackColor2 = System.Drawing.Color.LightBlue;
                        objRow.ToolTipText = "Capítulo ";
                        break;

                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:

                        if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1") {
                            objRow.Appearance.BackColor2 = System.Drawing.Color.LightPink;
                        }
                        else {
                            objRow.Appearance.BackColor2 = System.Drawing.Color.LightSalmon;
                        }
                        objRow.ToolTipText = "Descompuesto ";
                        break;

                }
            }
        }

        /// <summary>
        /// Muestra un descompuesto como si fuera una partida.
        /// Sin afectar al ElementoPresupuesto.
        /// </summary>
        private void PresentarComoPartida(Infragistics.Win.UltraWinGrid.UltraGridCell objCelda, bool bPartida) {
            if (bPartida) {
                objCelda.Appearance.ForeColor = System.Drawing.Color.Red;
                objCelda.Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            else {
                objCelda.Appearance.ForeColor = System.Drawing.Color.Black;
                objCelda.Appearance.FontData.Bold = DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Lee los nodos raiz del presupuesto
        /// </summary>
        private void LeerNodosRaiz() {
            try {
                this.objAnimacion.IniciarAnimacion();
                objListaNodos = getCore().readNodosMedicionesCertificacion(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion, fecha);
                foreach (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodoMedicion in objListaNodos) {
                    objNodoMedicion.ElementoPresupuesto.Padre = this.objPadreActual.ElementoPresupuesto;
                }
                this.MostrarNodosEnGrid(objListaNodos);
                this.objAnimacion.DetenerAnimacionThreadSafe();
            } catch (Exception ex) {
                this.objAnimacion.DetenerAnimacionThreadSafe();
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.Show();
            }



        }

        /// <summary>
        /// Lee los nodos hijos del nodo
        /// </summary>
        private void LeerNodosHijos(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo) {
            try {
                if ((objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto) &&
                        (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1"))
                    return;
                this.objAnimacion.IniciarAnimacionThreadSafe();
                VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objListaNodosLocal = getCore().readNodosMedicionesCertificacion(objNodo);



                this.objListaNodos = objListaNodosLocal;
                this.objAnimacion.DetenerAnimacionThreadSafe();
                this.MostrarNodosEnGrid(objListaNodosLocal);
            } catch (Exception ex) {
                this.objAnimacion.DetenerAnimacionThreadSafe();
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.Show();
            }

        }

        /// <summary>
        /// Muestra los elementos de los nodos en el Grid
        /// </summary>
        private void MostrarNodosEnGrid(VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objListaNodos) {

            objGridMgr.SetSource(objListaNodos);
            this.objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            this.objGridMgr.Start();

            colorHeader();
            //Sumatorios
            UltraGridBand objBand = this.objZalvovexWinGrid.DisplayLayout.Bands[0];
            objBand.Summaries.Clear();
            UltraGridColumn objColumnaTotal = objBand.Columns[COL_TOTAL_A_ORIGEN];
            objBand.Summaries.Add(SummaryType.Sum, null, objColumnaTotal, SummaryPosition.UseSummaryPositionColumn, objColumnaTotal);

            UltraGridColumn objColumnaTotalAnterior = objBand.Columns[COL_TOTAL_A_ORIGEN_ANTERIOR];
            objBand.Summaries.Add(SummaryType.Sum, null, objColumnaTotalAnterior, SummaryPosition.UseSummaryPositionColumn, objColumnaTotalAnterior);

            UltraGridColumn objColumnaTotalActual = objBand.Columns[COL_TOTAL_A_ORIGEN_ACTUAL];
            objBand.Summaries.Add(SummaryType.Sum, null, objColumnaTotalActual, SummaryPosition.UseSummaryPositionColumn, objColumnaTotalActual);

            UltraGridOverride objOverride = objZalvovexWinGrid.DisplayLayout.Override;
            objOverride.SummaryFooterCaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            objOverride.SummaryDisplayArea = SummaryDisplayAreas.TopFixed;
            objOverride.SummaryFooterCaptionVisible = DefaultableBoolean.False;

            string ceros = string.Empty.PadLeft(iDigitosCalculoVenta, '0');
            objBand.Summaries[0].DisplayFormatProvider = System.Globalization.CultureInfo.CurrentCulture;
            objBand.Summaries[0].DisplayFormat = "{0:##,##0." + ceros + "}";
            objBand.Summaries[0].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;

            objBand.Summaries[1].DisplayFormatProvider = System.Globalization.CultureInfo.CurrentCulture;
            objBand.Summaries[1].DisplayFormat = "{0:##,##0." + ceros + "}";
            objBand.Summaries[1].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;

            objBand.Summaries[2].DisplayFormatProvider = System.Globalization.CultureInfo.CurrentCulture;
            objBand.Summaries[2].DisplayFormat = "{0:##,##0." + ceros + "}";
            objBand.Summaries[2].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            this.objZalvovexWinGrid.Refresh();
        }

        /// <summary>
        /// Carga los datos del Presupuesto en el Grid
        /// </summary>
        private VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion CargarDatosPresupuesto(string sObra, 
            string sPresupuesto, DateTime dtfecha,int codCertificacion) {

            //Asignamos valores globales
            this.sCodigoObra = sObra;
            this.sCodigoPresupuesto = sPresupuesto;
            this.fecha = dtfecha;
            this.iCodigoCertificacion = codCertificacion;
            VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodoRaiz = null;

            this.iDigitosCalculoCosto = getCore().getDecimalesCalculoCostoPresupuesto(sObra, sPresupuesto);
            this.iDigitosCalculoVenta = getCore().getDecimalesCalculoVentaPresupuesto(sObra, sPresupuesto);
            this.iDigitosCantidad = getCore().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            this.iDigitosPCosto = getCore().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            this.iDigitosPVenta = getCore().getDecimalesPVentaPresupuesto(sObra, sPresupuesto);


            //Inicializa las columnas seleccionadas del grid
            InicializarColumnasGridCon();




            objNodoRaiz = getCore().createNodoMedicionCertificacion();
            objNodoRaiz.ElementoPresupuesto = getCore().createNodoPresupuestoRaiz(sObra, sPresupuesto);


            this.objPadreActual = objNodoRaiz;
            return objNodoRaiz;
        }

        /// <summary>
        /// Inicializa la apariencia de las celdas dependiendo del estado
        /// </summary>
        private void InicializarCeldas(Infragistics.Win.UltraWinGrid.UltraGridRow objRow) {
            VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo;
            objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)objRow.ListObject;

            switch (objNodo.ElementoPresupuesto.TipoNodo) {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                    break;
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                    objRow.Cells[VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion.COL_DESCRIPCION].Style = ColumnStyle.EditButton;
                    objRow.Cells[VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion.COL_DESCRIPCION].Column.CellButtonAppearance.Image = IxraRex.Imagenes.GetComentario();
                    objRow.Cells[VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion.COL_DESCRIPCION].Column.ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;
                    break;
            }
        }

        /// <summary>
        /// Rellena la barra de herramienta para los niveles
        /// </summary>
        private void InsertarBotonNivel(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo) {
            string sTexto = string.Empty;
            string sToolTipText = string.Empty;
            System.Drawing.Image objImage = GetImagenNodo(objNodo);

            switch (objNodo.ElementoPresupuesto.TipoNodo) {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                    if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)objNodo.ElementoPresupuesto.Elemento).Nivel >= 0) {
                        sTexto = objNodo.Descripcion;
                        sToolTipText = "Navegar a " + GetTextoNodo(objNodo);
                        objImage = GetImagenNodo(objNodo);
                    }
                    else {
                        sTexto = "Nivel cero";
                        sToolTipText = "Navegar al nivel cero.";
                        this.objUltraToolbarNiveles.Tools.Clear();
                        objImage = null;
                    }
                    break;

                default:
                    sTexto = objNodo.Descripcion;
                    sToolTipText = "Navegar a " + GetTextoNodo(objNodo);
                    objImage = GetImagenNodo(objNodo);
                    break;
            }

            int i = this.objUltraToolbarNiveles.Tools.Count;
            ButtonTool objButtonTool = new ButtonTool(i.ToString());
            objButtonTool.SharedProps.Caption = sTexto;
            objButtonTool.SharedProps.AppearancesSmall.Appearance.Image = objImage;
            objButtonTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            objButtonTool.SharedProps.ToolTipText = sToolTipText;
            if (!this.objHistorialNodos.ContainsKey(objButtonTool.Key)) {
                this.objHistorialNodos.Add(objButtonTool.Key, objNodo);
            }

            this.objUltraToolbarNiveles.Tools.Add(objButtonTool);
            this.objUltraToolbarNiveles.Toolbars["objToolbar"].Tools.AddTool(i.ToString());


        }

        private void CrearContextMenu() {
            this.objContextMenu.Items.Clear();

            this.objContextMenu.Items.Add(STR_VER_LINEAS_MED_CERTIFICACION, IxraRex.Imagenes.GetSearch(), new System.EventHandler(OptionClick));

           
        }

        /// <summary>
        /// Define las acciones que se lanzan cuando se pulsa un elemento del menú
        /// contextual asociado a la fila activa del grid de nodos
        /// </summary>

        private void OptionClick(object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.ToolStripDropDownItem objItemMenu = (System.Windows.Forms.ToolStripDropDownItem)sender;

                VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodoSel= (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)this.objGridMgr.Grid.ActiveRow.ListObject;
                objMedCerti = objNodoSel.ElementoMedicionCertificacion;
                iPrecision = this.iDigitosCantidad;

                switch (objItemMenu.Text) {

                    case STR_VER_LINEAS_MED_CERTIFICACION:
                        this.objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                        this.objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                       
                        if (this.objsplitContainerPrincipal.Panel2Collapsed) {
                            this.objsplitContainerPrincipal.Panel2Collapsed = false;
                            this.PanelLineasCertificacionColapsado = false;
                        }
                        else {
                            this.PanelLineasCertificacionColapsado = false;
                        }

                        this.LoadLineasMedicionCertificacion();
                        break;
                }

                

            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(ex);
                objException.Show();
            }
        }
        private string ConsigueMoneda(string sObra, string sPresupuesto)
        {
            string sMonCodigo = string.Empty;
            
            VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto objPresupBase = getCore().readObraPres(sObra, sPresupuesto);
                        


            if (!objPresupBase.ObrTPreCos && objPresupBase.ObrTPreCer && objPresupBase.ObrMonPC != " " && objPresupBase.ObrMonPC!=null)
            {
                //Cargo para esta obra los datos de la moneda y otros para su cálculo.
                
                VelvoRia.Core.Comunes.Moneda objMoneda = getCore().readMoneda(objPresupBase.ObrMonPC);

                if (objMoneda != null) sMonCodigo = "| " + objMoneda.Codigo + " " + "[" + objMoneda.Simbolo + "] " + "|";
            }
            else
            {
                VelvoRia.Core.PresupuestosObra.Obras.ObraOrathor objObraOrathor = getCore().readObraOrathor(sObra);
                VelvoRia.Core.Comunes.Empresa objEmpresaOrathor= getCore().readEmpresaOrathor(((VelvoRia.Core.PresupuestosObra.Obras.Obra)objObraOrathor).Empresa);


                VelvoRia.Core.Comunes.Moneda objMoneda = getCore().readMoneda(objEmpresaOrathor.MonedaLegal);

                if (objMoneda !=null) sMonCodigo = "| " + objMoneda.Codigo + " " +"[" + objMoneda.Simbolo +"] " +"|";
            }
                
               
            return sMonCodigo;


        }

        private void AbrirPresupuesto(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedicionCertificacion) {
            this.Clear();
            DateTime fechaMedicion;
            int numeroCertificacion = objMedicionCertificacion.Codigo;
            fechaMedicion = objMedicionCertificacion.Fecha;
            VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodoPadre = CargarDatosPresupuesto(objMedicionCertificacion.Obra,
                
                                        objMedicionCertificacion.Presupuesto,fechaMedicion,numeroCertificacion);
            string datos = string.Empty;
                VelvoRia.Core.PresupuestosObra.Obras.ObraOrathor objObraOrathorBase = getCore().readObraOrathor(this.objMedCertiBase.Obra);

                datos = "Obra " + this.objMedCertiBase.Obra + " " + ((VelvoRia.Core.PresupuestosObra.Obras.Obra)objObraOrathorBase).Descripcion;
                datos += ", . " + "Presupuesto " + this.objMedCertiBase.Presupuesto + ", " + "Certificación Nº" + " " + this.objMedCertiBase.Codigo + ", " + fecha.ToShortDateString() +" "+ConsigueMoneda(this.objMedCertiBase.Obra,this.objMedCertiBase.Presupuesto);
            objshmTitulo.Text = datos;


            objshmCertiActual.Text = "Ejecución Material de Obra (Certificación N°" + this.objMedCertiBase.Codigo + ")";
            objshmCertiAnterior.Text = "Importe Certificación Anterior (Certificación N°" + (this.objMedCertiBase.Codigo - 1) + ")";


           


            //Insertamos boton nivel en la barra de herramientas
            InsertarBotonNivel(objNodoPadre);

            this.LeerNodosRaiz();

            mostrarCapitulosEnGrid(objMedicionCertificacion);
            this.loadGrid();
            this.loadTotales();
        }

        public void Clear() {
            this.sCodigoObra = string.Empty;
            this.sCodigoPresupuesto = string.Empty; 
            this.objPadreActual = null;
            this.objUlitmaUnidadObra = null;
            this.objListaNodos = null;
           
            this.objHistorialNodos.Clear();
        }

        private void Refrescar() {
            //Si no es el top volvemos a leer los nodos del padre actual
            if (this.objPadreActual != null) {
                if (this.objPadreActual.Padre != null) {

                    this.LeerNodosHijos(this.objPadreActual);
                }
                else {
                    //Si es el top leemos los nodos raiz
                    this.LeerNodosRaiz();
                }
            }
        }

       public void colorHeader() 
        {

           
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_MEDIDAS_CERTIFICADAS].Header.Appearance.BackColor = Color.Firebrick;
           
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_TOTAL_A_ORIGEN].Header.Appearance.BackColor = Color.Firebrick;
           
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_MEDIDAS_CERTIFICADAS_ANTERIOR].Header.Appearance.BackColor = Color.Turquoise;
          
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_TOTAL_A_ORIGEN_ANTERIOR].Header.Appearance.BackColor = Color.Turquoise;

          
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_MEDIDAS_CERTIFICADAS_ACTUAL].Header.Appearance.BackColor = Color.SandyBrown;

          
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[COL_TOTAL_A_ORIGEN_ACTUAL].Header.Appearance.BackColor = Color.SandyBrown;

        }

        #endregion

        #region Events

        private void FormCertificacionGenerada_Load(object sender, EventArgs e) {
            if (abrir) 
            {
            this.objAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();
            this.objZalvovexWinGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.AbrirPresupuesto(objMedCertiBase);
            this.objUltraGridManagerMedCertificadas = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objshmGridLineasCertificadas);
            }
        }



        private void Grid_AfterRowActivate(object sender, System.EventArgs e) {
            VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo = null;

            objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)this.objZalvovexWinGrid.ActiveRow.ListObject;
            if (!this.objGridMgr.HasDataError && (objNodo != null)) {

                if (objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto) {
                    if (!this.objsplitContainerPrincipal.Panel2Collapsed) {
                        this.objMedCerti = objNodo.ElementoMedicionCertificacion;
                        this.iPrecision = this.iDigitosCantidad;

                        if (!this.PanelLineasCertificacionColapsado) {
                            this.objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                            this.objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            this.LoadLineasMedicionCertificacion();
                        }


                    }
                }
            }

        }

        private void Grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            WelriTor.ZalvovexWinGrid objGrid = (WelriTor.ZalvovexWinGrid)sender;
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement objElement = objGrid.DisplayLayout.UIElement.ElementFromPoint(point);
            Infragistics.Win.UltraWinGrid.UltraGridCell objGridCell = null;
            Infragistics.Win.UltraWinGrid.UltraGridRow objGridRow = null;

            this.CrearContextMenu();

            VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo=null;

            if (objElement != null) {
                objGridCell = (UltraGridCell)objElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
                objGridRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)objElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));

                if ((objGridCell != null) || (objGridRow != null)) {

                    switch (e.Button) {


                        //Si está pulsado el botón derecho
                        case System.Windows.Forms.MouseButtons.Right:

                            if (objGridRow != null) {
                                objGridRow.Activate();
                                objGridRow.Selected = true;
                            }
                            objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)objGrid.ActiveRow.ListObject;
                            // Si hay Context Menú lo mostramos
                            if ((this.objContextMenu != null) && (objNodo.ElementoPresupuesto.TipoNodo== VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto)) {
                                if (!this.objsplitContainerPrincipal.Panel2Collapsed) {
                                    this.objContextMenu.Items[0].Enabled = false;
                                }
                                if (this.objsplitContainerPrincipal.Panel2Collapsed) {
                                    this.objContextMenu.Items[0].Enabled = true;
                                }
                                

                            }
                            else {
                                this.objContextMenu.Items[0].Enabled = false;
                            }

                            this.objContextMenu.Show(this.objGridMgr.Grid, point);

                            break;
                    }


                }



            }

        }



        private void objGridMgr_ManagedClickCellButton(object sender, Zalvovex.WinForms.Util.GridManagedClickCellButonEventArgs e) {
            try {
                VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)e.BaseEvent.Cell.Row.ListObject;


                switch (objNodo.ElementoPresupuesto.TipoNodo) {
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        break;
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:

                        VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto objDescompuesto;
                        objDescompuesto = (VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento;


                        switch (e.BaseEvent.Cell.Column.Key) {
                            case COL_DESCRIPCION:
                                WelriTor.TextObject texto = new WelriTor.TextObject();
                                texto.FormattedText = objDescompuesto.DescripcionLarga;

                                using (Zalvovex.BusinessUtils.FormRichTextAndRibbon objDescripcionEnriquecida = new Zalvovex.BusinessUtils.FormRichTextAndRibbon("Descripción enriquecida de un Descompuesto", texto)) {
                                    objDescripcionEnriquecida.EditMode = true;
                                    objDescripcionEnriquecida.ShowDialog();
                                }

                                break;

                        }
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(ex);
                objException.ShowDialog();
            }
        }



        private void ToolBarsNiveles_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            try {

                //Si los datos en curso estan correctos
                if (!this.objGridMgr.HasDataError) {
                    Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objUltraBarManager = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)sender;
                    int iToolTag = int.Parse(e.Tool.Key);
                    for (int i = objUltraBarManager.Tools.Count - 1; i > iToolTag; i--) {
                        this.objHistorialNodos.Remove(((Infragistics.Win.UltraWinToolbars.ButtonTool)objUltraBarManager.Tools.GetItem(i)).Key);
                        objUltraBarManager.Tools.RemoveAt(i);
                    }

                    VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo = this.objHistorialNodos[e.Tool.Key];

                    int hashCode = this.objPadreActual.GetHashCode();
                    this.objPadreActual = objNodo;


                    if ((objNodo.ElementoPresupuesto.Elemento is VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo) && (((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)objNodo.ElementoPresupuesto.Elemento).Nivel < 0)) {
                        LeerNodosRaiz();
                    }
                    else {
                        LeerNodosHijos(objNodo);
                    }

                    objNodo.ElementoPresupuesto.Origen = VelvoRia.Core.PresupuestosObra.Presupuestos.Origen.CopiarDe;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in this.objGridMgr.Grid.Rows) {
                        if ((objRow != null) && (((VelvoRia.Core.BusinessObject)objRow.ListObject).GetHashCode() == hashCode)) {
                            objRow.Activate();

                            break;
                        }
                    }

                    if (!this.objsplitContainerPrincipal.Panel2Collapsed) {
                        objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)this.objZalvovexWinGrid.ActiveRow.ListObject;

                        if(objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto)
                        {
                            this.objMedCerti = objNodo.ElementoMedicionCertificacion;
                            if (!this.PanelLineasCertificacionColapsado) this.LoadLineasMedicionCertificacion();
                        }
                        else
                            this.objsplitContainerPrincipal.Panel2Collapsed = true;
                    }
                }
            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.Show();
            }

        }

        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {


            if (e.Row.ListObject != null) {
                InitializeRowAppeareance(e.Row);
                InicializarCeldas(e.Row);
            }
        }



        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {

            try {
                 VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo =(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)e.Row.ListObject;

                if ((!this.objGridMgr.HasDataError) && (objNodo != null)) {

                    objUlitmaUnidadObra = objNodo;
                    //Si no es un descompuesto creamos un nuevo botón de nivel

                    if (objNodo.ElementoPresupuesto.TipoNodo != VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Unitario && objNodo.ElementoPresupuesto.TipoNodo != VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto) {
                        //Incrementambos el nivel de profundidad de navegación
                        int NivelProfundidadNavegacion;
                        NivelProfundidadNavegacion = this.objPadreActual.ElementoPresupuesto.NivelProfundidadNavegacion++;

                        //No salvamos el incremento del nivel de profundidad de navegación
                        objNodo.ElementoPresupuesto.NivelProfundidadNavegacion = NivelProfundidadNavegacion;

                        this.objPadreActual = objNodo;
                        InsertarBotonNivel(objNodo);

                        this.LeerNodosHijos(objNodo);
                    }
                    else {
                        PanelLineasCertificacionColapsado = false;
                    }
                    //Si existe un registro seleccionado se actualiza gráfico y variables
                    if (this.objZalvovexWinGrid.ActiveRow != null) {
                        objNodo = (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion)this.objZalvovexWinGrid.ActiveRow.ListObject;

                        if (objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto) {
                            if (!this.objsplitContainerPrincipal.Panel2Collapsed) {
                                this.objMedCerti = objNodo.ElementoMedicionCertificacion;
                                this.iPrecision = this.iDigitosCantidad;

                                this.objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                                this.objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;

                                LoadLineasMedicionCertificacion();
                            }
                        }
                        else {
                            //No se muestra porque no se editan mediciones sobre capitulos
                            this.objsplitContainerPrincipal.Panel2Collapsed = true;

                        }
                    }

                }
            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(ex);
                objException.Show();
            }

        }

        private void Grid_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            foreach (UltraGridBand objBand in e.Layout.Bands) {
                foreach (UltraGridColumn objColumn in objBand.Columns) {
                    if (objColumn.Key == COL_MEDIDAS_CERTIFICADAS) {
                        objColumn.Header.Appearance.BackColor = Color.Firebrick;
                    }
                    if (objColumn.Key == COL_TOTAL_A_ORIGEN) {
                        objColumn.Header.Appearance.BackColor = Color.Firebrick;
                    }

                    if (objColumn.Key == COL_MEDIDAS_CERTIFICADAS_ANTERIOR) {
                        objColumn.Header.Appearance.BackColor = Color.Turquoise;
                    }
                    if (objColumn.Key == COL_TOTAL_A_ORIGEN_ANTERIOR) {
                        objColumn.Header.Appearance.BackColor = Color.Turquoise;
                    }
                    if (objColumn.Key == COL_MEDIDAS_CERTIFICADAS_ACTUAL) {
                        objColumn.Header.Appearance.BackColor = Color.SandyBrown;
                    }
                    if (objColumn.Key == COL_TOTAL_A_ORIGEN_ACTUAL) {
                        objColumn.Header.Appearance.BackColor = Color.SandyBrown;
                    }
                }
            }



        }
        #endregion

        #region Ventana Cerrar

        private void objshmButtonImprmir_Click(object sender, EventArgs e) {

          

            if (this.sCodigoObra != null && this.sCodigoObra != string.Empty) {
                //Creamos un objeto que convierta el grid al formato apropiado

                try {

                    System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
                    saveDialog.Filter = "Archivos Word (*.doc)|*.doc|Archivos Word 2007 (*.docx)|*.docx|Archivos HTML (*.html)|*.html|Archivos de Adobe Reader (*.pdf)|*.pdf|Archivos de texto enriquecido (*.rtf)|*.rtf|Archivos XML (*.xps)|*.xps|Imagenes (*.tiff)|*.tiff";
                    System.Windows.Forms.DialogResult dr = saveDialog.ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.OK) {
                        VelvoRia.Core.Comunes.ConvertFileFormat enumconvert;

                        enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.DOC;

                        if (saveDialog.FileName.Trim() != string.Empty) {
                            switch (saveDialog.FilterIndex) {
                                case 1:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.DOC;
                                    break;
                                case 2:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.DOCX;
                                    break;
                                case 3:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.HTML;
                                    break;
                                case 4:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.PDF;
                                    break;
                                case 5:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.RTF;
                                    break;
                                case 6:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.XPS;
                                    break;
                                case 7:
                                    enumconvert = VelvoRia.Core.Comunes.ConvertFileFormat.TIFF;
                                    break;
                            }

                            getCore().PlantillaFacturaDeCertificacion(this.sCodigoObra, this.sCodigoPresupuesto,37, iCodigoCertificacion,fecha, enumconvert, VelvoRia.Core.Comunes.ActionOnReturnReport.PRINT, saveDialog.FileName);

                        }


                    }




                } catch (Exception eq) {
                    Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(eq);
                    objException.Show();
                }
            }
            else {

                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(SELECCIONE_PRES), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }

        }

        private void objshmButtonExportar_Click(object sender, EventArgs e) {
        }


        private void objshmButtonFactura_Click(object sender, EventArgs e) {
            try {
                string sMessage = string.Empty;
                VelvoRia.Utils.ResultadoOperacion objResultado = this.getCore().generarFacturacion(this.objMedCertiBase.Obra, this.objMedCertiBase.Presupuesto, this.objMedCertiBase.Codigo);
                switch (objResultado.Tipo)
                 {
                    case VelvoRia.Utils.ResultadoOperacion.TipoResultado.OK:  
                        sMessage = "Facturación realizada con exito";
                          break;

                        case VelvoRia.Utils.ResultadoOperacion.TipoResultado.ExisteMedicionCertificacion:
                            sMessage = "La Certificación tiene importe 0 por lo tanto no se puede facturar";
                          break;

                        case VelvoRia.Utils.ResultadoOperacion.TipoResultado.ExisteTipoCambioIncorrecto:
                            sMessage = "No existe Tipo de Cambio para convertir la Factura";
                          break;


                 }
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(sMessage, "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            } catch (Exception ex) {
                Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(ex);
                objException.Show();
            }

            
        }



        private void FormCertificacionGenerada_VisibleChanged(object sender, EventArgs e) {

            // Closed once the menu has finished showing it: Mono's MDI manager fails on a child closed inside its Show.
            if (this.abrir == false && this.Visible) this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.Close));
        }

        private void InitializeGridMedCertificadas() {
            this.objUltraGridManagerMedCertificadas.ClearColumns();

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo visAtribute = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            visAtribute.BandName = VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion.NODE_NAME;

            visAtribute.ColHAlignment = default(Zalvovex.WinForms.Util.ColHAlignment);
            visAtribute.AllowFiltering = true;
            visAtribute.AllowGrouping = false;
            visAtribute.ReadOnly = true;

            visAtribute.ColumnName = COL_LIN_CERTI_DESCRIPCION;
            visAtribute.ColumnCaption = "Descripción";
            visAtribute.MinWidth = 160;
            visAtribute.Width = 160;
            visAtribute.MaxWidth = 200;
            visAtribute.AllowSummary = AllowRowSummaries.False;
            
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);
            visAtribute.AllowSummary = AllowRowSummaries.True;
            visAtribute.ColumnName = COL_LIN_CERTI_UNIDADES;
            visAtribute.ColumnCaption = COL_LIN_CERTI_UNIDADES;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.MinWidth = 90;
            visAtribute.Width = 90;
            visAtribute.MaxWidth = 120;
            visAtribute.Decimal = true;
            visAtribute.Precision = iPrecision;
            
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_LIN_CERTI_ALTURA;
            visAtribute.ColumnCaption = COL_LIN_CERTI_ALTURA;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.MinWidth = 90;
            visAtribute.Width = 90;
            visAtribute.MaxWidth = 120;
            
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_LIN_CERTI_LATITUD;
            visAtribute.ColumnCaption = COL_LIN_CERTI_LATITUD;
            visAtribute.MinWidth = 100;
            visAtribute.Width = 120;
            visAtribute.MaxWidth = 150;

            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_LIN_CERTI_LONGITUD;
            visAtribute.ColumnCaption = COL_LIN_CERTI_LONGITUD;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.MinWidth = 90;
            visAtribute.Width = 90;
            visAtribute.MaxWidth = 120;
            
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_LIN_CERTI_CANTIDAD;
            visAtribute.ColumnCaption = COL_LIN_CERTI_CANTIDAD;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.ReadOnly = true;
            visAtribute.MinWidth = 90;
            visAtribute.Width = 90;
            visAtribute.MaxWidth = 120;
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            visAtribute.ColumnName = COL_LIN_CERTI_SUBTOTAL;
            visAtribute.ColumnCaption = COL_LIN_CERTI_SUBTOTAL;
            visAtribute.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            visAtribute.ReadOnly = true;
            visAtribute.MinWidth = 90;
            visAtribute.Width = 90;
            visAtribute.MaxWidth = 120;
            this.objUltraGridManagerMedCertificadas.AddVisibleColumn(visAtribute);

            
            this.objUltraGridManagerMedCertificadas.CoreAccess = this.core;
            this.objUltraGridManagerMedCertificadas.Autosave = false;
            this.objUltraGridManagerMedCertificadas.UseFixedAddRowFeature = false;

            this.objUltraGridManagerMedCertificadas.SetSource(objLineaContainer);
            this.objUltraGridManagerMedCertificadas.Start();

        }



        private void InicializarCeldasLineasCertificacion(Infragistics.Win.UltraWinGrid.UltraGridRow objRow) {
            if ( objRow.Cells[COL_LIN_CERTI_DESCRIPCION].Value.ToString() == "#++" || objRow.Cells[COL_LIN_CERTI_DESCRIPCION].Value.ToString() == "#+") {
                switch (objRow.Cells[COL_LIN_CERTI_DESCRIPCION].Text) {
                    case "#+":
                        objRow.Appearance.BackColor = System.Drawing.Color.LightYellow;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                    case "#++":
                        objRow.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                }
            }
        }

        private void LoadLineasMedicionCertificacion() {

            objLineaContainer = getCore().readLineasMedicionCertificacion(this.objMedCerti.Obra, this.objMedCerti.Presupuesto, this.objMedCerti.Codigo, this.objMedCerti.Linea);

            this.InitializeGridMedCertificadas();
            this.colorHeaderLineas();

            this.objshmGridLineasCertificadas.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.objshmGridLineasCertificadas.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;


           


            //Calculo cantidad total y subtotales medición de certificación
            calcularCantidadCertificada(objLineaContainer);
            calcularSubTotalesMedCertificadas(objLineaContainer);

            this.objshmGridLineasCertificadas.Refresh();
         }
        private void calcularCantidadCertificada( VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> objLineaContainer)
        {

            decimal cantidadConsumida = 0;
            decimal cantidadnoconsumida;
            foreach (VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != VelvoRia.Core.PersistenceStateEnum.Removed)
                {
                            cantidadnoconsumida = Math.Round(objLinea.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                            cantidadConsumida += cantidadnoconsumida;
                }

            }

            if (this.iPrecision != 0)
                this.objZalvovexTotalCertificado.InputMask = "{double:-9." + this.iPrecision + ":c}";
            else this.objZalvovexTotalCertificado.InputMask = "{double:-9.0:c}";
            this.objZalvovexTotalCertificado.Text = cantidadConsumida.ToString();
        }

        public void calcularSubTotalesMedCertificadas( VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> objLineaContainer)
        {
            decimal cantidadCalculada = 0;
            decimal cantidadCalculadaTotal = 0;
            foreach (VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != VelvoRia.Core.PersistenceStateEnum.Removed)
                {
                    cantidadCalculada += objLinea.Cantidad;
                    cantidadCalculadaTotal += objLinea.Cantidad;
                    switch (objLinea.Descripcion)
                    {
                        case "#+":
                            objLinea.SubTotal = cantidadCalculada;
                            cantidadCalculada = 0;
                            break;
                        case "#++":
                            objLinea.SubTotal = cantidadCalculadaTotal;
                            break;
                    }
                }
            }
        }

           private void colorHeaderLineas() {
               this.objshmGridLineasCertificadas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_DESCRIPCION].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_UNIDADES].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_ALTURA].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_LATITUD].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_LONGITUD].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_CANTIDAD].Header.Appearance.BackColor = Color.Firebrick;
               this.objshmGridLineasCertificadas.DisplayLayout.Bands[0].Columns[COL_LIN_CERTI_SUBTOTAL].Header.Appearance.BackColor = Color.Firebrick;
           }

           


    private void objshmGridLineasCertificadas_InitializeRow(object sender, InitializeRowEventArgs e)
    {
        if (e.Row.ListObject != null)
        {
            this.InicializarCeldasLineasCertificacion(e.Row);
        }
    }

   
    private void objshmButtonCerrarCerti_Click(object sender, EventArgs e)
    {
        this.objsplitContainerPrincipal.Panel2Collapsed = true;
    }

    /*
         * @Seccion datos presupuesto
     */



    private void inicializarAparienciaWinGrid(WelriTor.ZalvovexWinGrid objWinGrid) {


        objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
        objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
        objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.HorizontalBump;



        objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

        objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
        objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
        objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.HorizontalBump;

        objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
        objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
        objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;


        objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;


        objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
        objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.Transparent;

        objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

        objWinGrid.BeforeRowsDeleted +=
            delegate(object sender, BeforeRowsDeletedEventArgs e) {
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            };

    }

    private void mostrarCapitulosEnGrid(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedicion) {
        this.objZalvovexWinGrid_Capitulos.DataSource = null;
        this.objZalvovexWinGrid_Capitulos.ResetDisplayLayout();
        this.objZalvovexWinGrid_Capitulos.ResetLayouts();
        this.inicializarAparienciaWinGrid(objZalvovexWinGrid_Capitulos);

        this.dsCapitulos = getCore().generarDataSetFromMedicionCertificacion(objMedicion);

        this.objZalvovexWinGrid_Capitulos.DataSource = dsCapitulos;
        this.objZalvovexWinGrid_Capitulos.Rows.ExpandAll(true);

        //hide header containing names of the bands
        BandsCollection bc = this.objZalvovexWinGrid_Capitulos.DisplayLayout.Bands;
        for (int i = 0; i < bc.Count; i++) {
            UltraGridBand band = bc[i];
            band.ColHeadersVisible = false;
        }

        this.objZalvovexWinGrid_Capitulos.CreationFilter = (gridCreationFilter = new Single_Column_Header_At_Top_Creation_Filter(this.objZalvovexWinGrid_Capitulos));
        this.SetFirstRowSpacing();
    }

    private FormCertificacionGenerada.Single_Column_Header_At_Top_Creation_Filter gridCreationFilter;

    private class Single_Column_Header_At_Top_Creation_Filter : Infragistics.Win.IUIElementCreationFilter {

        private const int ORIGIN_FROM_FIRST_COL_RIGHT_EDGE = 1;

        Infragistics.Win.UltraWinGrid.UltraGridBase grid;

        internal Single_Column_Header_At_Top_Creation_Filter(Infragistics.Win.UltraWinGrid.UltraGridBase grid) {
            this.grid = grid;
        }

        internal int GetHeadersHeight() {
            // all headers have the same height
            return grid.DisplayLayout.Bands[0].GetFirstVisibleCol(grid.ActiveColScrollRegion, true).Header.Height;
        }

        private void AddBandHeaders(BandHeadersUIElement parent) {
            // we rely on the fact that col scroll regions are only one column wide
            UltraGridColumn col = parent.Band.GetFirstVisibleCol(grid.ActiveColScrollRegion, true);

            int scrollOffset = grid.ActiveColScrollRegion.Position;

            Rectangle rect = parent.Rect;
            int left = rect.X;
            int bandOriginX = rect.X;

            bool first = true;
            int firstColWidth = 19;

            for (; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next)) {
                UltraGridColumn headerCol = col;

                GridHeaderUIElement headerElem = new GridHeaderUIElement(parent, headerCol.Header);

                Rectangle headerRect = new Rectangle(left, rect.Y, headerCol.Extent, rect.Height);

                if (first) {
                    headerRect.Width += firstColWidth;
                }

                first = false;

                left = headerRect.Right;

                // if the header is in a fixed area we position it relative to 0 not
                // taking into acccount any scrolling. If not, we need to offset it 
                // by the active scroll region offset in other words take into account
                // the scrolling thats occurred
                bool fixedHeaders = false;
                if (col.Layout.UseFixedHeaders) {
                    fixedHeaders = col.Header.Fixed;
                    if (!fixedHeaders)
                        headerRect.X -= scrollOffset;
                }

                headerElem.Rect = headerRect;

                // add at the end (in the case of fixed headers) or 
                // add anywhere (ok to add at 0 when using an active scroll region 
                // because all non-fixed cols are outside fixed headers and therefore
                // painted after)
                if (fixedHeaders)
                    parent.ChildElements.Add(headerElem);
                else
                    parent.ChildElements.Insert(0, headerElem);
            }
        }

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements(UIElement parent) {
            if (parent is RowColRegionIntersectionUIElement) {
                RowColRegionIntersectionUIElement rcRegion = (RowColRegionIntersectionUIElement)parent;

                RowScrollRegion r = rcRegion.RowScrollRegion;
                ColScrollRegion c = rcRegion.ColScrollRegion;

                UltraGridBand band;
                band = grid.DisplayLayout.Bands[0];
                BandHeadersUIElement element = new BandHeadersUIElement(parent, band, false, grid.Rows);

                int left = ORIGIN_FROM_FIRST_COL_RIGHT_EDGE + band.GetOrigin(BandOrigin.RowSelector);
                if (!band.Layout.UseFixedHeaders)
                    left -= c.Position;

                Rectangle elementRect = new Rectangle(
                    left,
                    parent.GetAncestor(typeof(DataAreaUIElement)).Rect.Y,
                    band.GetExtent(BandOrigin.RowSelector),
                    GetHeadersHeight());
                element.Rect = elementRect;
                parent.ChildElements.Add(element);
            } else if (parent is BandHeadersUIElement) // creating the band headers		
                this.AddBandHeaders(parent as BandHeadersUIElement);

        }

        public bool BeforeCreateChildElements(UIElement parent) {
            return false;
        }

        #endregion

        private class GridHeaderUIElement : Infragistics.Win.UltraWinGrid.HeaderUIElement {
            internal GridHeaderUIElement(UIElement parent, Infragistics.Win.UltraWinGrid.HeaderBase context)
                : base(parent) {
                this.PrimaryContext = context;
            }
        }
    }

    private void SetFirstRowSpacing() {
        if (this.objZalvovexWinGrid_Capitulos.ActiveRowScrollRegion.FirstRow != null)
            SetFirstRowSpacing(this.objZalvovexWinGrid_Capitulos.ActiveRowScrollRegion.FirstRow);
    }

    private void SetFirstRowSpacing(UltraGridRow newFirstRow) {
        if (this.lastFirstRow == newFirstRow)
            return;

        if (this.lastFirstRow != null)
            this.lastFirstRow.RowSpacingBefore = 0;

        newFirstRow.RowSpacingBefore = this.gridCreationFilter.GetHeadersHeight();
        this.lastFirstRow = newFirstRow;
    }

    private UltraGridRow lastFirstRow;



  

    private void objZalvovexWinGrid_Capitulos_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

        e.Layout.UseScrollWindow = UseScrollWindow.ScrollArea;
        e.Layout.ScrollStyle = ScrollStyle.Immediate;
        e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        
        e.Layout.Override.AllowRowFiltering = DefaultableBoolean.True;
        e.Layout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
        e.Layout.InterBandSpacing = 0;
        e.Layout.UseFixedHeaders = true;

        e.Layout.Override.FixedHeaderIndicator = FixedHeaderIndicator.None;

        foreach (UltraGridBand objBand in e.Layout.Bands) {

            foreach (UltraGridColumn objColumn in objBand.Columns) {
                
                objColumn.Hidden = true;
                switch (objColumn.Key) {
                    case "Descripcion":
                        objColumn.Hidden = false;
                        objColumn.Width = 300;
                        objColumn.CellActivation = Activation.NoEdit;
                        objColumn.Header.Caption = "Capítulos";
                        break;

                    case "Importe Origen":
                        objColumn.Hidden = false;
                        objColumn.Width = 150;
                        objColumn.Format = "#,#." + new string('0', iDigitosCalculoVenta);
                        objColumn.CellActivation = Activation.NoEdit;
                        objColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        objColumn.Header.Caption = objColumn.Key;
                        objColumn.Header.Appearance.BackColor = Color.Firebrick;
                        
                        break;
                    case "Importe Anterior":
                        objColumn.Hidden = false;
                        objColumn.Width = 150;
                        objColumn.Format = "#,#." + new string('0', iDigitosCalculoVenta);
                        objColumn.CellActivation = Activation.NoEdit;
                        objColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        objColumn.Header.Caption = objColumn.Key;
                       objColumn.Header.Appearance.BackColor = Color.Turquoise;

                        break;
                    case "Importe Actual":
                        objColumn.Hidden = false;
                        objColumn.Width = 150;
                        objColumn.Format = "#,#." + new string('0', iDigitosCalculoVenta);
                        objColumn.CellActivation = Activation.NoEdit;
                        objColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        objColumn.Header.Caption = objColumn.Key;
                        objColumn.Header.Appearance.BackColor = Color.SandyBrown;

                        break;
                }


              

              
            }


        }







    }

    private void loadGrid() {


        try {

            this.objGrdMgr = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGrid_presupuesto);
            objGrdMgr.ClearColumns();
            objGrdMgr.CoreAccess = this.getCore();
            objGrdMgr.DeleteEnabled = false;

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();

            //Inicializamos el STRUCT con la información de la Hoja Final
            objStructColumnInfo.BandName = VelvoRia.Core.PresupuestosObra.Mediciones.HojaFinalCertificacion.NODE_NAME;
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.IsKeyColumn = false;
            objStructColumnInfo.Fixed = false;


            objStructColumnInfo.ColumnName = COL_LITERAL;
            objStructColumnInfo.ColumnCaption = "Concepto";
            objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.LEFT;
            objStructColumnInfo.Width = 220;
            objStructColumnInfo.AllowFiltering = true;
            objGrdMgr.AddVisibleColumn(objStructColumnInfo);


            objStructColumnInfo.ColumnName = COL_TOTAL;
            objStructColumnInfo.ColumnCaption = COL_TOTAL;
            objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.RIGTH;
            objStructColumnInfo.Width = 130;
            objStructColumnInfo.Decimal =true;
            objStructColumnInfo.Precision= this.iDigitosCalculoVenta;
            objGrdMgr.AddVisibleColumn(objStructColumnInfo);




            objGrdMgr.CoreAccess = getCore();
            objGrdMgr.UseLocking = false;			
            objGrdMgr.Autosave = false;
            objGrdMgr.UseFixedAddRowFeature = false;
            objGrdMgr.SupportDataErrorInfo = SupportDataErrorInfo.RowsOnly;

            this.objContainer = getCore().readHojaFinalCertificacion(this.objMedCertiBase.Obra, this.objMedCertiBase.Presupuesto,this.objMedCertiBase.Codigo);
           

            this.objGrdMgr.SetSource(this.objContainer);

            objGrdMgr.Start();


            colorHeaderHojaFinal();

        } catch (Exception e) {
            Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(e);
            objException.Show();
        }

    }


    private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objGrdMgr;
    private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.HojaFinalCertificacion> objContainer;


   

    /**
     * @brief Función para asignar valor a los editores de totales, impuestos y observaciones
     */
    private void loadTotales() {

       

        try {
            if (objMedCertiBase != null) {

                this.formatoTotales();
                this.objshmTextTotalActual.Value = getCore().getTotalCostoMedicion(sCodigoObra, sCodigoPresupuesto, this.iCodigoCertificacion);
                if (this.iCodigoCertificacion != 1) {
                    this.objshmTotalAnterior.Value = getCore().getTotalCostoMedicion(sCodigoObra, sCodigoPresupuesto, this.iCodigoCertificacion-1);
                }
                else {
                    this.objshmTotalAnterior.Value = "0."+new string('0', this.iDigitosCalculoVenta);
                }
                this.objZalvovexNumericEditor_porcentaje.Value = Math.Round(this.objMedCertiBase.PorcentajeIVA, 2);
                this.objZalvovexNumericEditor_base.Value = this.objMedCertiBase.ImporteIVABase;
                this.objZalvovexNumericEditor_importe.Value = this.objMedCertiBase.IVATotal;
                this.objZalvovexNumericEditor_total.Value = this.objMedCertiBase.ImporteIVABase + this.objMedCertiBase.IVATotal;

                this.objshmObservaciones.TextEditor.ReadOnly = true;
                this.objshmObservaciones.TextEditor.Value = this.objMedCertiBase.Observacion;

            }
        } catch (Exception ex) {
            Zalvovex.WinForms.Util.FormException objException = new Zalvovex.WinForms.Util.FormException(ex);
            objException.Show();
        }

    }

    /**
     *  @brief Función para dar formato a los editores de total
    */
    private void formatoTotales() {
        this.objshmTextTotalActual.MaskInput = "{double:-9." + iDigitosCalculoVenta + ":c}";
        this.objshmTotalAnterior.MaskInput = "{double:-9." + iDigitosCalculoVenta + ":c}";

        this.objZalvovexNumericEditor_base.MaskInput = "{double:-9." + iDigitosCalculoVenta + ":c}";
        this.objZalvovexNumericEditor_importe.MaskInput = "{double:-9." + iDigitosCalculoVenta + ":c}";
        this.objZalvovexNumericEditor_total.MaskInput = "{double:-9." + iDigitosCalculoVenta + ":c}";


    }



    private void colorHeaderHojaFinal() {
        this.objshmGridLineasCertificadas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        

        objZalvovexWinGrid_presupuesto.DisplayLayout.Bands[0].Columns["Total"].Header.Appearance.BackColor = Color.SandyBrown;
    }

   #endregion

    }
}

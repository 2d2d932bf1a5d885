/*
 * Windows Forms screen that lets the user pick an obra, generate or load its acopio de necesidades
 * for the cost budget, adjust unit prices, consult the orders behind a row and print a report. A
 * typed or searched obra code resolves the budget code and description. Generar (F2) or Cargar
 * (F5) then fill objAcopNeceContainer through the core and rebind the grid through
 * objUltraGridManager, and the core adds ordered and received units before the total is shown. At
 * the Global level only, price edits are collected in ajusteManual and applied by the manual or
 * bulk adjustment, after which the budget totals are recalculated. The core is created lazily on
 * first use, while the animation object only exists after Load, so the load, generate, adjust and
 * print actions assume Load has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using IxraRex;
using ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra;
using VelvoRia.WinForms.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using ORATHOR.Comunicacion;

using Zalvovex.WinForms.Util;
namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AcopioNecesidades
{
    public class FormAcopioNecesidades : FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Names of the AcopiodeNecesidades properties bound as grid columns; InitializeGrid uses
        /// them as column keys and as the keys of the initial sort.
        /// </summary>
        private const string COL_CAPITULO = "AnCapCod";
        private const string COL_DESCOMPUESTO = "AnDesCod";
        private const string COL_CONTRATO = "AnDesCon";
        private const string COL_UNITARIO = "AnUniCod";
        private const string COL_DESCRIPCION_UNITARIO = "DescripcionUnitario";
        private const string COL_TIPO = "AnTipUni";
        private const string COL_UNIDAD_MEDIDA = "UnidadMedida";
        private const string COL_UNIDADES = "AnUnidad";
        private const string COL_UNIDADES_PEDIDAS = "UnidadesPedidas";
        private const string COL_UNIDADES_RECIBIDAS = "UnidadesRecibidas";
        private const string COL_PRECIO_UNITARIO = "PrecioUnitario";
        private const string COL_TOTAL = "Total";

        /// <summary>
        /// Price rows the user edited since the last load or generate, keyed by AnUniCod; a later
        /// edit of a row with the same key replaces the earlier entry, and the whole map goes to
        /// getAjusteManual.
        /// </summary>
        private Dictionary<String, AcopiodeNecesidades> ajusteManual = new Dictionary<string, AcopiodeNecesidades>();

        /// <summary>
        /// Codigo Del Tipo de Presupuesto
        /// </summary>
        public string TipoPresupuestoCodigo
        {
            get
            {
                return tipoPresupuestoCodigo;
            }
            set
            {
                tipoPresupuestoCodigo = value;
            }
        }

        /// <summary>
        /// Descripción del Tipo de Presupuesto
        /// </summary>
        public string TipoPresupuestoDescripcion
        {
            get
            {
                return tipoPresupuestoDescripcion;
            }
            set
            {
                tipoPresupuestoDescripcion = value;
            }
        }

        /// <summary>
        /// Código del tipo de presupuesto
        /// </summary>
        private string tipoPresupuestoCodigo = string.Empty;
        /// <summary>
        /// Descripcion del tipo del presupuesto
        /// </summary>
        private string tipoPresupuestoDescripcion = string.Empty;
        /// <summary>
        /// ICore
        /// </summary>
        private ICore core;
        /// <summary>
        /// Zalvovex Ultragrid Manager
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Contenedor de Acopio de Necesidades
        /// </summary>
        private BusinessContainer<AcopiodeNecesidades> objAcopNeceContainer;
        /// <summary>
        /// Índice de Fila Seleccionada en la celda
        /// </summary>
        private int filaEscogida;
        /// <summary>
        /// Objeto Animacion
        /// </summary>
        private Animacion objAnimacion;
        /// <summary>
        /// DataSet para el Reporte
        /// </summary>
        private DataSet objDataSet; 

        /// <summary>
        /// Designer-created components and controls; InitializeComponent instantiates and wires
        /// them, and Dispose releases components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridAcopio;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPrespuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPrespuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonCargar;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxNivel;
        private WelriTor.ZalvovexLabel objZalvovexLabelVer;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorNaturaleza;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatos;
        private System.Windows.Forms.ErrorProvider errorProviderAcopNece;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetNivel;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotal;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetAcciones;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAjuste;
        private WelriTor.ZalvovexButton objshmButtonEjecutarAjuste;
        private WelriTor.ZalvovexButton objshmButtonCerrar;
        private WelriTor.ZalvovexButton objshmButtonImprimir;
        private WelriTor.ZalvovexButton objshmButtonConslPedidos;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private System.Windows.Forms.ErrorProvider errorProviderCodigoObra;
        private WelriTor.ZalvovexMaskedEdit objshmTotal;
        private WelriTor.ZalvovexMaskedEdit objshmTextPorcentaje;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel4;

        /// <summary>
        /// InitializeComponent must run first because every later call uses the controls it
        /// creates. setScreenId therefore appends the id to the title "Acopio de Necesidades" that
        /// the designer sets, rather than the title being replaced afterwards.
        /// </summary>
        public FormAcopioNecesidades()
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridAcopio);
            setScreenId();
            PropiedadesIniciales();

        }

        /// <summary>
        /// Builds the grid columns on the shared StructColumnInfo value, so each column inherits
        /// every field not reset before its AddVisibleColumn call. For example, once Decimal and
        /// right alignment are set for the units column, they stay in force for all later columns.
        /// Decimal precision depends on the current obra and budget codes, so this must be called
        /// only after those editors hold the codes to display.
        /// </summary>
        private void InitializeGrid()
        {
            // Error icons for the grid sit at its top right corner, 2 pixels away.
            errorProviderAcopNece.SetIconAlignment(objZalvovexWinGridAcopio, ErrorIconAlignment.TopRight);
            errorProviderAcopNece.SetIconPadding(objZalvovexWinGridAcopio, 2);

            this.objUltraGridManager.UseContextMenu = true;
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = default(ZalvovexUltraGridManager.StructColumnInfo);
            structColumnInfo.BandName = "AcopiodeNecesidades";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = true;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;
            // The first column sets filtering, grouping, summaries and left alignment, which every
            // following column then keeps.
            structColumnInfo.ColumnName = COL_CAPITULO;
            structColumnInfo.ColumnCaption = "Capítulo";
            structColumnInfo.MaxLength = 10;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 80;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.IsKeyColumn = false;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);


            structColumnInfo.IsKeyColumn = false;
            structColumnInfo.ColumnName = COL_DESCOMPUESTO;
            structColumnInfo.ColumnCaption = "Unid. de Obra";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 170;
            structColumnInfo.ReadOnly = true;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);



            structColumnInfo.ColumnName = COL_CONTRATO;
            structColumnInfo.ColumnCaption = "Cont.";
            structColumnInfo.MaxLength = 4;
            structColumnInfo.MinWidth = 20;
            structColumnInfo.Width = 50;
            structColumnInfo.MaxWidth = 130;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_UNITARIO;
            structColumnInfo.ColumnCaption = "Unitario";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 170;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_DESCRIPCION_UNITARIO;
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.MaxLength = 40;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 145;
            structColumnInfo.MaxWidth = 1450;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_TIPO;
            structColumnInfo.ColumnCaption = "Tipo";
            structColumnInfo.MaxLength = 3;
            structColumnInfo.MinWidth = 20;
            structColumnInfo.Width = 70;
            structColumnInfo.MaxWidth = 130;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_UNIDAD_MEDIDA;
            structColumnInfo.ColumnCaption = "U.M.";
            structColumnInfo.MaxLength = 3;
            structColumnInfo.MinWidth = 20;
            structColumnInfo.Width = 70;
            structColumnInfo.MaxWidth = 130;
            structColumnInfo.ReadOnly = true;

            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_UNIDADES;
            structColumnInfo.ColumnCaption = "Unidades";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Decimal = true;
            // All three quantity columns take the same quantity decimals for this obra and budget;
            // for example, a value of 3 shows 12.5 as 12.500.
            structColumnInfo.Precision = this.getCore().getDecimalesCantidadPresupuesto(objZalvovexTextEditorCodigo.Text,objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_UNIDADES_PEDIDAS;
            structColumnInfo.ColumnCaption = "Unid. Ped.";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 80;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Decimal = true;
            structColumnInfo.Precision = this.getCore().getDecimalesCantidadPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_UNIDADES_RECIBIDAS;
            structColumnInfo.ColumnCaption = "Unid. Rec.";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 80;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Decimal = true;
            structColumnInfo.Precision = this.getCore().getDecimalesCantidadPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_PRECIO_UNITARIO;
            structColumnInfo.ColumnCaption = "Precio";
            structColumnInfo.MaxLength = 18;
            structColumnInfo.MinWidth = 20;
            structColumnInfo.Width = 70;
            structColumnInfo.MaxWidth = 130;
            // This is the only editable column, so editing a price is what raises AfterCellUpdate
            // and records the row in ajusteManual.
            structColumnInfo.ReadOnly = false;
            structColumnInfo.Decimal = true;
            // Price precision uses the budget's cost-price decimals, while the Total column below
            // uses the cost-calculation decimals that ObtenerTotales also applies to the total
            // box.
            structColumnInfo.Precision = this.getCore().getDecimalesPCostoPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = COL_TOTAL;
            structColumnInfo.ColumnCaption = COL_TOTAL;
            structColumnInfo.MaxLength = 18;
            structColumnInfo.MinWidth = 20;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 130;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Decimal = true;
            structColumnInfo.Precision = this.getCore().getDecimalesCalculoCostoPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Autosave is off, so this form sends edited prices to the core only through
            // getAjusteManual in the adjustment handler.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.AvoidEditingKeys = true;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            this.objUltraGridManager.CoreAccess = this.getCore();
            this.objUltraGridManager.UseColumnChooser = true;
            // The container must be set before Start, because the band "AcopiodeNecesidades" that
            // the sort below indexes comes from the bound objects.
            this.objUltraGridManager.SetSource(objAcopNeceContainer);
            this.objUltraGridManager.Start();

            //Ordenamiento inicial capitulo, unidad de obra, unitario
            objUltraGridManager.Grid.DisplayLayout.Bands["AcopiodeNecesidades"].SortedColumns.Add(COL_CAPITULO, false);
            // The second argument false asks for ascending order, giving the capítulo, then unidad
            // de obra, then unitario order stated above.
            objUltraGridManager.Grid.DisplayLayout.Bands["AcopiodeNecesidades"].SortedColumns.Add(COL_DESCOMPUESTO, false);
            objUltraGridManager.Grid.DisplayLayout.Bands["AcopiodeNecesidades"].SortedColumns.Add(COL_UNITARIO, false);
        }

        /// <summary>
        /// Sets the icon of the obra search button.
        /// </summary>
        private void PropiedadesIniciales()
        {
            objZalvovexButtonBuscarObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
        }

        /// <summary>
        /// Iniciarlizar los datos de filtros
        /// </summary>
        private void IniciarFiltrosInternos()
        {
            // GetPresupuesto fills the budget properties first; only then are they copied into the
            // disabled budget editors. Those editors are the only source of the budget code that
            // Cargar and Generar check.
            GetPresupuesto(objZalvovexTextEditorCodigo.Text);
            objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuestoCodigo;
            objZalvovexTextEditorDescripcionPrespuesto.Text = this.TipoPresupuestoDescripcion;
        }

        /// <summary>
        /// Obtener datos de presupuesto
        /// </summary>
        /// <param name="sCodigoObra">Código de Obra</param>
        private void GetPresupuesto(string sCodigoObra)
        {
            // A null result means the obra has no budget, and both budget values then become empty
            // strings. With an empty budget code, the empty-code check in Cargar and Generar
            // blocks both actions.
            Presupuesto objPresupuesto = getCore().readObraPres(sCodigoObra);

            if (objPresupuesto != null)
            {
                // The budget code comes from the core's cost-budget lookup for the obra, and the
                // description from the budget type read with that code.
                TipoPresupuestoCodigo = this.getCore().getCodigoPresupuestoCosto(sCodigoObra);
                TipoPresupuesto objTipoPresupuesto = this.getCore().readTipoPresupuesto(TipoPresupuestoCodigo);
                tipoPresupuestoDescripcion = objTipoPresupuesto.Descripcion;
            }
            else
            {
                TipoPresupuestoCodigo = string.Empty;
                tipoPresupuestoDescripcion = string.Empty;
            }
        }

        /// <summary>
        /// Método que carga el grid de acopio 
        /// </summary>
        private void CargarAcopio()
        {
            // Requires both the obra code and the resolved budget code. If either is empty, an
            // error is set on the obra editor and nothing is read.
            try
            {
                if (objZalvovexTextEditorCodigo.Text != "" && objZalvovexTextEditorCodigoPrespuesto.Text != "")
                {
                    errorProviderCodigoObra.Clear();
                    objAnimacion.IniciarAnimacion();

                    objAcopNeceContainer = this.getCore().readAcopNeceObra(objZalvovexTextEditorCodigo.Text, Convert.ToInt32(objZalvovexOptionSetNivel.Value), objZalvovexComboEditorNaturaleza.Value.ToString(), objZalvovexTextEditorCodigoPrespuesto.Text.Trim());

                    // Pending manual edits belong to the previous container, so they are discarded
                    // before the grid is rebound to the new one.
                    ajusteManual.Clear();
                    // Columns are cleared so that InitializeGrid can add the full set again, with
                    // precisions taken for the current obra and budget.
                    objUltraGridManager.ClearColumns();
                    InitializeGrid();
                    ObtenerTotales();
                    // The core fills received and then ordered units into the same container that
                    // is already bound to the grid.
                    this.getCore().getAcopNeceUnidadesRecibidas(objAcopNeceContainer, objZalvovexOptionSetNivel.Value.ToString());
                    this.getCore().getAcopNeceUnidadesPedidas(objAcopNeceContainer, objZalvovexOptionSetNivel.Value.ToString());

                    // The adjustment button is enabled only for the Global level.
                    habilitaAjustePrecios();
                }
                else
                {
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "No se puede generar un Acopio de Necesidades sin un código de Obra");
                }
                objAnimacion.DetenerAnimacion();

            }
            catch (Exception ex)
            {
                objAnimacion.DetenerAnimacion();
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Método que genera el Acopio de Necesidades
        /// </summary>
        private void GenerarAcopio()
        {
            // Regenerates the acopio in this order: delete the stored rows for the obra and level,
            // compute them for the selected level, write them, then read them back. The same
            // empty-code precondition and error message apply as in CargarAcopio.
            try
            {

                if (objZalvovexTextEditorCodigo.Text != "" && objZalvovexTextEditorCodigoPrespuesto.Text != "")
                {
                    errorProviderCodigoObra.Clear();
                    objAnimacion.IniciarAnimacion();
                    // Deleting first means the write below replaces the level's previous data for
                    // this obra instead of adding to it.
                    getCore().deleteAcopNeceObra(objZalvovexTextEditorCodigo.Text, int.Parse(objZalvovexOptionSetNivel.Value.ToString()));
                    // The level values "0", "1" and "2" are the Global, Capítulo and Unidad de
                    // obra items of the option set, and each calls its own core generator.
                    switch (objZalvovexOptionSetNivel.Value.ToString())
                    {
                        case "0":
                            objAcopNeceContainer = getCore().getAcopioNecesidadesGlobal(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim(), false);
                            break;
                        case "1":
                            objAcopNeceContainer = getCore().getAcopioNecesidadesCapitulo(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim(), false);
                            break;
                        case "2":
                            objAcopNeceContainer = getCore().getAcopioNecesidadesUnidadObra(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim(), false);
                            break;
                    }


                    getCore().writeAcopNeceObra(objAcopNeceContainer);

                    ajusteManual.Clear();
                    //Obtenemos los datos grabados con los datos adicionales (capitulo, unidad de obra y unitario)
                    objAcopNeceContainer = this.getCore().readAcopNeceObra(objZalvovexTextEditorCodigo.Text, Convert.ToInt32(objZalvovexOptionSetNivel.Value), objZalvovexComboEditorNaturaleza.Value.ToString(), objZalvovexTextEditorCodigoPrespuesto.Text.Trim());


                    objUltraGridManager.ClearColumns();
                    InitializeGrid();

                    // Here ordered and received units are filled before ObtenerTotales, whereas
                    // CargarAcopio computes the total before filling them.
                    this.getCore().getAcopNeceUnidadesRecibidas(objAcopNeceContainer, objZalvovexOptionSetNivel.Value.ToString());
                    this.getCore().getAcopNeceUnidadesPedidas(objAcopNeceContainer, objZalvovexOptionSetNivel.Value.ToString());
                    ObtenerTotales();
                    habilitaAjustePrecios();

                }
                else
                {
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "No se puede generar un Acopio de Necesidades sin un código de Obra");
                }
                objAnimacion.DetenerAnimacion();

            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Método que inicializa las celdas en color amarillo cuando alguien quiera 
        /// indicarle que ese material pertenece a una orden de compra
        /// </summary>
        private void InicializarCeldas(UltraGridRow objRow)
        {
            if (objZalvovexOptionSetNivel.Value.ToString() == "0")
            {
                AcopiodeNecesidades objAcopNece = (AcopiodeNecesidades)objRow.ListObject;

                // A row counts as linked to purchasing when both AnEmpCod and AnArtCod are neither
                // null nor a single space. For example, AnEmpCod "01" with AnArtCod " " leaves the
                // row uncolored. The yellow legend label in the actions group explains this color.
                if (objAcopNece.AnEmpCod != null && objAcopNece.AnArtCod != null &&
                    objAcopNece.AnEmpCod != " " && objAcopNece.AnArtCod != " ")
                {
                    objRow.Appearance.BackColor = Color.Yellow;
                }
            }

        }

        /// <summary>
        /// Reads the checked item's DataValue; "0" is Global. This is the only level where rows are
        /// colored and where price adjustment is offered.
        /// </summary>
        private void habilitaAjustePrecios()
        {
           
            if (objZalvovexOptionSetNivel.CheckedItem.DataValue.ToString() == "0")
            {
                objshmButtonEjecutarAjuste.Enabled = true;
            }

            else
            {
                objshmButtonEjecutarAjuste.Enabled = false;
            }
        }

        /// <summary>
        /// Método para consultar los pedidos
        /// </summary>
        /// <param name="objAcopNece">Acopio de necesidades</param>
        private void ConsultarPedidos(AcopiodeNecesidades objAcopNece)
        {
            try
            {
                // The selector number is 1-based, so subtracting 1 gives a 0-based index, and a
                // negative result is treated as no selection.
                int index = objUltraGridManager.Grid.ActiveRow.RowSelectorNumber - 1;
                if (index < 0)
                {
                    ZalvovexMessageBox.Show("Seleccione un fila");
                    return;
                }
                PedidosbyUnitarioBoundForm frmPedidosbyUnitario = new PedidosbyUnitarioBoundForm(objAcopNece, objZalvovexOptionSetNivel.Value.ToString());
                frmPedidosbyUnitario.Show();
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Formats and fills the read-only total box from the core's total of the container. For
        /// example, with 2 cost-calculation decimals the mask becomes "{double:-9.2:c}" and
        /// 1234.567 is shown as 1234.57. Math.Round with a decimal count rounds midpoint values to
        /// even.
        /// </summary>
        private void ObtenerTotales()
        {
            //Agregando formato de decimales en el text box para el total
            int decimalesTot = this.getCore().getDecimalesCalculoCostoPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
            objshmTotal.InputMask = "{double:-9." + decimalesTot.ToString() + ":c}";

            objshmTotal.Value = Math.Round(getCore().getTotalAcopNece(objAcopNeceContainer), decimalesTot).ToString();
        }

        /// <summary>
        /// Recoger la instancia del Core.
        /// </summary>
        private ICore getCore()
        {
            // Creates the core on first use and reuses that same instance for the rest of the
            // form's life.
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }
            return this.core;
        }

        #region IScreenId Members

        /// <summary>
        /// Part of IScreenId. It appends the screen id built from the two codes to the form's
        /// current title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId id = new VelvoRia.WinForms.Util.ScreenId("12", "1200261");
            this.Text += id;
        }

        #endregion

      


        #region Métodos del Evento Form Load
        /// <summary>
        /// Load del Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormAcopioNecesidades_Load(object sender, EventArgs e)
        {
            // The animation wraps the main menu's active animation object. Every action that
            // starts or stops it depends on this line having run.
            objAnimacion = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());

            // The grid is bound at startup to a container read with empty filters and level 0, so
            // the band and columns exist before any obra is chosen.
            objAcopNeceContainer = this.getCore().readAcopNeceObra("", 0, "", "");
            InitializeGrid();

            objZalvovexComboEditorNaturaleza.SelectedItem = objZalvovexComboEditorNaturaleza.Items[0];
            objZalvovexOptionSetNivel.CheckedItem = objZalvovexOptionSetNivel.Items[0];
            objZalvovexOptionSetAcciones.CheckedItem = objZalvovexOptionSetAcciones.Items[0];
            objZalvovexTextEditorCodigo.Focus();
        }
        #endregion

        #region Métodos de Eventos
        /// <summary>
        /// Boton Buscar Obra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarObra_Click(object sender, EventArgs e)
        {
            // The search dialog is modal and is disposed when the using block ends. The fields
            // change only when it returns OK with a selected row.
            using (ObraSearchsBoundForm objFormObra = new ObraSearchsBoundForm())
            {
                if (objFormObra.ShowDialog() == DialogResult.OK)
                {
                    if (objFormObra.getSelectedRow() != null)
                    {
                        ObraOrathor objObra = (ObraOrathor)objFormObra.getSelectedRow();
                        // Uses the same path as typing a valid code: the code and description are
                        // copied in, then the budget is resolved and the obra error is cleared.
                        objZalvovexTextEditorCodigo.Text = objObra.Codigo;
                        objZalvovexTextEditorDenominacion.Text = objObra.Descripcion;
                        IniciarFiltrosInternos();

                        errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                    }
                }

            }
        }

        /// <summary>
        /// Botón cargar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonCargar_Click(object sender, EventArgs e)
        {
            CargarAcopio();
        }

        /// <summary>
        /// Botón generar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
        {
            GenerarAcopio();
        }




        /// <summary>
        /// Botón cerrar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objshmButtonCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// InitializeRow Evento del grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridAcopio_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.ListObject != null)
            {
                InicializarCeldas(e.Row);
            }
        }

        /// <summary>
        /// AfterCellUpdate del Grid 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridAcopio_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                filaEscogida = this.objUltraGridManager.Grid.ActiveRow.Index;

                if (filaEscogida >= 0)
                {
                    AcopiodeNecesidades objAcopNece = (AcopiodeNecesidades)this.objUltraGridManager.Grid.ActiveRow.ListObject;

                    // Removing and re-adding the entry keeps only the latest object for a given
                    // AnUniCod, so repeated edits of one unitario send a single entry.
                    if (ajusteManual.ContainsKey(objAcopNece.AnUniCod) == true)
                    {
                        ajusteManual.Remove(objAcopNece.AnUniCod);                       
                        ajusteManual.Add(objAcopNece.AnUniCod, objAcopNece);
                    }
                    else
                    {
                        ajusteManual.Add(objAcopNece.AnUniCod, objAcopNece);
                    }
                    
          
                    objshmTotal.Text = getCore().getTotalAcopNece(objAcopNeceContainer).ToString();
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Button Ejecutar Ajuste de precios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objshmButtonEjecutarAjuste_Click(object sender, EventArgs e)
        {
            try
            {
                objAnimacion.IniciarAnimacion();
                switch (objZalvovexOptionSetAcciones.CheckedItem.DataValue.ToString())
                {
                    // Manual mode passes every row edited since the last load or generate to the
                    // core in a single call.
                    case "0": //Ajuste Manual

                        getCore().getAjusteManual(ajusteManual);
                     
                        break;

                    case "1": //Ajuste Masivo

                        // Bulk mode accepts values from -100 to 100, both inclusive. For example,
                        // 100.5 gets the message and is not applied, while -100 is applied.
                        if ((Convert.ToDecimal(objshmTextPorcentaje.Text)) < (-100) || (Convert.ToDecimal(objshmTextPorcentaje.Text) > 100))
                        {
                            ZalvovexMessageBox.Show("Ingrese valores entre -100 y 100");
                        }
                        else
                        {
                            getCore().getAjusteMasivo(Convert.ToDecimal(objshmTextPorcentaje.Text), objAcopNeceContainer);                         
                        }

                        // The total is refreshed whether or not the percentage was in range.
                        objshmTotal.Text = getCore().getTotalAcopNece(objAcopNeceContainer).ToString();
                       

                        break;
                }
                objAnimacion.DetenerAnimacion();
               
                // This runs after the switch, whichever option was chosen, and it is followed by
                // the confirmation message.
                getCore().recalcularTotalesPresupuesto(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text.Trim());
                ZalvovexMessageBox.Show("El ajuste de precios se ha realizado correctamente");
            }
            catch (Exception ex)
            {
                objAnimacion.DetenerAnimacion();
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Método que desactiva o activa el textbox de porcentaje a ajustar según la opción de ajuste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexOptionSetAcciones_ValueChanged(object sender, EventArgs e)
        {
            switch (this.objZalvovexOptionSetAcciones.CheckedItem.DataValue.ToString())
            {
                case "0": //Ajuste Manual

                    objshmTextPorcentaje.Enabled = false;
                    break;

                case "1": //Ajuste Masivo
                    objshmTextPorcentaje.Enabled = true;
                    objshmTextPorcentaje.Text = "0";
                    break;
            }
        }

        /// <summary>
        /// InitializaLayout del Ultragrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridAcopio_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            objZalvovexWinGridAcopio.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            objZalvovexWinGridAcopio.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;
            objZalvovexWinGridAcopio.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
            objZalvovexWinGridAcopio.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
        }

        /// <summary>
        /// Compares the pressed character's text with the name of Keys.Escape and closes the form
        /// when they match.
        /// </summary>
        private void objshmButtonCerrar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == Keys.Escape.ToString())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Validando si el código de obra existe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexTextEditorCodigo_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (objZalvovexTextEditorCodigo.Text != "")
                {
                    ObraOrathor objObra = getCore().readObraOrathor(objZalvovexTextEditorCodigo.Text);

                    if (objObra != null)
                    {
                        objZalvovexTextEditorDenominacion.Text = objObra.Descripcion;
                        IniciarFiltrosInternos();
                    }
                    else
                    {
                        objZalvovexTextEditorDenominacion.Text = string.Empty;
                        objZalvovexTextEditorCodigoPrespuesto.Text = string.Empty;
                        objZalvovexTextEditorDescripcionPrespuesto.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Does nothing if no row is active; otherwise the active row's object is passed to
        /// ConsultarPedidos.
        /// </summary>
        private void objshmButtonConslPedidos_Click(object sender, EventArgs e)
        {
            try
            {
                if (objUltraGridManager.Grid.ActiveRow != null)
                {
                    AcopiodeNecesidades objAcopNece = (AcopiodeNecesidades)objUltraGridManager.Grid.ActiveRow.ListObject;
                    this.ConsultarPedidos(objAcopNece);
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Overrides of FormKey's F2 and F5 handlers; they run the same actions as the Generar [F2]
        /// and Cargar [F5] buttons.
        /// </summary>
        protected override bool F2()
        {
            GenerarAcopio();
            return true;
        }
        protected override bool F5()
        {
            CargarAcopio();
            return true;
        }       
        #endregion       

        /// <summary>
        /// Builds the report data set from the current container, level text, obra description,
        /// budget description and total text. The report opens only when the container and the
        /// first table of the data set both have rows.
        /// </summary>
        private void objshmButtonImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                objAnimacion.IniciarAnimacion();
                if (objAcopNeceContainer.Count > 0)
                {                   
                    objDataSet = getCore().getDataSetAcopioNecesidades(objAcopNeceContainer, objZalvovexOptionSetNivel.Text, objZalvovexTextEditorDenominacion.Text, objZalvovexTextEditorDescripcionPrespuesto.Text, objshmTotal.Text);

                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        using (FormReporteAcopioNecesidades formReporte = new FormReporteAcopioNecesidades(objDataSet, "Reporte Acopio de Necesidades"))
                        {
                            // The animation is stopped before the modal report is shown, so it is
                            // not running while the report is open. The finally block stops it
                            // again on every path.
                            objAnimacion.DetenerAnimacion();
                            formReporte.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objAnimacion.DetenerAnimacion();
                FormException formException = new FormException(ex);
                formException.Show();
               
            }
            finally
            {
                objAnimacion.DetenerAnimacion();
            }
        }

        /// <summary>
        /// Clears the missing-obra error once the code editor holds any text, without checking that
        /// the obra exists.
        /// </summary>
        private void objZalvovexTextEditorCodigo_Validated(object sender, EventArgs e)
        {
            if (objZalvovexTextEditorCodigo.Text != "") errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
        }

        /// <summary>
        /// Double-clicking a row opens its orders, with the same active-row requirement as the
        /// Consultar Pedidos button.
        /// </summary>
        private void objZalvovexWinGridAcopio_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            AcopiodeNecesidades objAcopNece = (AcopiodeNecesidades)e.Row.ListObject;
            this.ConsultarPedidos(objAcopNece);
        }

        /// <summary>
        /// Disposes the designer's component container, which holds both error providers, and then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the form. A filter group holds the obra, budget, level and naturaleza
        /// inputs plus Generar and Cargar. A data group holds the grid and the total box. An
        /// actions group holds the price adjustment options, the percentage box limited to -100
        /// through 100, the yellow legend and the orders, print and close buttons. KeyPreview is
        /// true so the form sees keys before its controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            this.objZalvovexWinGridAcopio = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorNaturaleza = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelVer = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxNivel = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexOptionSetNivel = new WelriTor.ZalvovexOptionSet();
            this.objZalvovexButtonCargar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionPrespuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPrespuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
            this.objshmTotal = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.errorProviderAcopNece = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objshmButtonCerrar = new WelriTor.ZalvovexButton();
            this.objshmButtonImprimir = new WelriTor.ZalvovexButton();
            this.objshmButtonConslPedidos = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxAjuste = new WelriTor.ZalvovexGroupBox();
            this.objshmTextPorcentaje = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objshmButtonEjecutarAjuste = new WelriTor.ZalvovexButton();
            this.objZalvovexOptionSetAcciones = new WelriTor.ZalvovexOptionSet();
            this.errorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAcopio)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorNaturaleza)).BeginInit();
            this.objZalvovexGroupBoxNivel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPrespuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            this.objZalvovexGroupBoxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAcopNece)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            this.objZalvovexGroupBoxAjuste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetAcciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridAcopio
            // 
            this.objZalvovexWinGridAcopio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridAcopio.Clave = false;
            this.objZalvovexWinGridAcopio.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridAcopio.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridAcopio.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridAcopio.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAcopio.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridAcopio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridAcopio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridAcopio.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridAcopio.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridAcopio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridAcopio.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridAcopio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridAcopio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridAcopio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridAcopio.EventCounter = 0;
            this.objZalvovexWinGridAcopio.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridAcopio.ModificableDiseño = true;
            this.objZalvovexWinGridAcopio.ModificableHabilitado = true;
            this.objZalvovexWinGridAcopio.ModificableVisible = true;
            this.objZalvovexWinGridAcopio.Name = "objZalvovexWinGridAcopio";
            this.objZalvovexWinGridAcopio.ZalvovexVisible = true;
            this.objZalvovexWinGridAcopio.Size = new System.Drawing.Size(731, 248);
            this.objZalvovexWinGridAcopio.SoloLectura = false;
            this.objZalvovexWinGridAcopio.TabIndex = 0;
            this.objZalvovexWinGridAcopio.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGridAcopio.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridAcopio_InitializeLayout);
            this.objZalvovexWinGridAcopio.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAcopio_AfterCellUpdate);
            this.objZalvovexWinGridAcopio.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridAcopio_InitializeRow);
            this.objZalvovexWinGridAcopio.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridAcopio_DoubleClickRow);
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorNaturaleza);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelVer);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexGroupBoxNivel);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonCargar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonGenerar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDescripcionPrespuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarObra);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoPrespuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelCodigoObra);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(3, 1);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(751, 91);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 1;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Parámetro de Proceso";
            // 
            // objZalvovexComboEditorNaturaleza
            // 
            this.objZalvovexComboEditorNaturaleza.Clave = false;
            this.objZalvovexComboEditorNaturaleza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorNaturaleza.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Todos";
            valueListItem2.DataValue = "MAT";
            valueListItem2.DisplayText = "Materiales";
            valueListItem3.DataValue = "MAQ";
            valueListItem3.DisplayText = "Maquinaria";
            valueListItem4.DataValue = "MAO";
            valueListItem4.DisplayText = "Mano de Obra";
            valueListItem5.DataValue = "GGE";
            valueListItem5.DisplayText = "Gastos Generales";
            valueListItem6.DataValue = "PAR";
            valueListItem6.DisplayText = "Partida";
            this.objZalvovexComboEditorNaturaleza.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.objZalvovexComboEditorNaturaleza.Location = new System.Drawing.Point(427, 46);
            this.objZalvovexComboEditorNaturaleza.ModificableDiseño = true;
            this.objZalvovexComboEditorNaturaleza.ModificableHabilitado = true;
            this.objZalvovexComboEditorNaturaleza.ModificableVisible = true;
            this.objZalvovexComboEditorNaturaleza.Name = "objZalvovexComboEditorNaturaleza";
            this.objZalvovexComboEditorNaturaleza.ZalvovexVisible = true;
            this.objZalvovexComboEditorNaturaleza.Size = new System.Drawing.Size(187, 21);
            this.objZalvovexComboEditorNaturaleza.SoloLectura = false;
            this.objZalvovexComboEditorNaturaleza.TabIndex = 36;
            // 
            // objZalvovexLabelVer
            // 
            this.objZalvovexLabelVer.AutoSize = true;
            this.objZalvovexLabelVer.Clave = false;
            this.objZalvovexLabelVer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVer.Location = new System.Drawing.Point(360, 46);
            this.objZalvovexLabelVer.ModificableDiseño = true;
            this.objZalvovexLabelVer.ModificableHabilitado = true;
            this.objZalvovexLabelVer.ModificableVisible = true;
            this.objZalvovexLabelVer.Name = "objZalvovexLabelVer";
            this.objZalvovexLabelVer.ZalvovexVisible = true;
            this.objZalvovexLabelVer.Size = new System.Drawing.Size(22, 14);
            this.objZalvovexLabelVer.SoloLectura = false;
            this.objZalvovexLabelVer.TabIndex = 35;
            this.objZalvovexLabelVer.Text = "Ver";
            // 
            // objZalvovexGroupBoxNivel
            // 
            this.objZalvovexGroupBoxNivel.Clave = false;
            this.objZalvovexGroupBoxNivel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxNivel.Controls.Add(this.objZalvovexOptionSetNivel);
            this.objZalvovexGroupBoxNivel.Location = new System.Drawing.Point(6, 43);
            this.objZalvovexGroupBoxNivel.ModificableDiseño = true;
            this.objZalvovexGroupBoxNivel.ModificableHabilitado = true;
            this.objZalvovexGroupBoxNivel.ModificableVisible = true;
            this.objZalvovexGroupBoxNivel.Name = "objZalvovexGroupBoxNivel";
            this.objZalvovexGroupBoxNivel.ZalvovexVisible = true;
            this.objZalvovexGroupBoxNivel.Size = new System.Drawing.Size(336, 42);
            this.objZalvovexGroupBoxNivel.SoloLectura = false;
            this.objZalvovexGroupBoxNivel.TabIndex = 34;
            this.objZalvovexGroupBoxNivel.TabStop = false;
            this.objZalvovexGroupBoxNivel.Text = "Nivel";
            // 
            // objZalvovexOptionSetNivel
            // 
            this.objZalvovexOptionSetNivel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetNivel.Clave = false;
            this.objZalvovexOptionSetNivel.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem7.DataValue = "0";
            valueListItem7.DisplayText = "Global";
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "Capítulo";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "Unidad de obra";
            this.objZalvovexOptionSetNivel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.objZalvovexOptionSetNivel.Location = new System.Drawing.Point(28, 18);
            this.objZalvovexOptionSetNivel.ModificableDiseño = true;
            this.objZalvovexOptionSetNivel.ModificableHabilitado = true;
            this.objZalvovexOptionSetNivel.ModificableVisible = true;
            this.objZalvovexOptionSetNivel.Name = "objZalvovexOptionSetNivel";
            this.objZalvovexOptionSetNivel.ZalvovexVisible = true;
            this.objZalvovexOptionSetNivel.Size = new System.Drawing.Size(219, 14);
            this.objZalvovexOptionSetNivel.SoloLectura = false;
            this.objZalvovexOptionSetNivel.TabIndex = 0;
            // 
            // objZalvovexButtonCargar
            // 
            this.objZalvovexButtonCargar.Clave = false;
            this.objZalvovexButtonCargar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargar.Location = new System.Drawing.Point(620, 41);
            this.objZalvovexButtonCargar.ModificableDiseño = true;
            this.objZalvovexButtonCargar.ModificableHabilitado = true;
            this.objZalvovexButtonCargar.ModificableVisible = true;
            this.objZalvovexButtonCargar.Name = "objZalvovexButtonCargar";
            this.objZalvovexButtonCargar.ZalvovexVisible = true;
            this.objZalvovexButtonCargar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonCargar.SoloLectura = false;
            this.objZalvovexButtonCargar.TabIndex = 33;
            this.objZalvovexButtonCargar.Text = "Cargar [F5]";
            this.objZalvovexButtonCargar.Click += new System.EventHandler(this.objZalvovexButtonCargar_Click);
            // 
            // objZalvovexButtonGenerar
            // 
            this.objZalvovexButtonGenerar.Clave = false;
            this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(620, 16);
            this.objZalvovexButtonGenerar.ModificableDiseño = true;
            this.objZalvovexButtonGenerar.ModificableHabilitado = true;
            this.objZalvovexButtonGenerar.ModificableVisible = true;
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.ZalvovexVisible = true;
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonGenerar.SoloLectura = false;
            this.objZalvovexButtonGenerar.TabIndex = 32;
            this.objZalvovexButtonGenerar.Text = "Generar [F2]";
            this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
            // 
            // objZalvovexTextEditorDescripcionPrespuesto
            // 
            this.objZalvovexTextEditorDescripcionPrespuesto.Clave = false;
            this.objZalvovexTextEditorDescripcionPrespuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPrespuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionPrespuesto.Enabled = false;
            this.objZalvovexTextEditorDescripcionPrespuesto.Location = new System.Drawing.Point(486, 17);
            this.objZalvovexTextEditorDescripcionPrespuesto.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionPrespuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPrespuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPrespuesto.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPrespuesto.Name = "objZalvovexTextEditorDescripcionPrespuesto";
            this.objZalvovexTextEditorDescripcionPrespuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPrespuesto.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexTextEditorDescripcionPrespuesto.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPrespuesto.TabIndex = 31;
            // 
            // objZalvovexButtonBuscarObra
            // 
            this.objZalvovexButtonBuscarObra.Clave = false;
            this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(116, 17);
            this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
            this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarObra.ModificableVisible = true;
            this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
            this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarObra.SoloLectura = false;
            this.objZalvovexButtonBuscarObra.TabIndex = 30;
            this.objZalvovexButtonBuscarObra.Text = "B";
            this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
            // 
            // objZalvovexTextEditorCodigoPrespuesto
            // 
            this.objZalvovexTextEditorCodigoPrespuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPrespuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPrespuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPrespuesto.Enabled = false;
            this.objZalvovexTextEditorCodigoPrespuesto.Location = new System.Drawing.Point(427, 17);
            this.objZalvovexTextEditorCodigoPrespuesto.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPrespuesto.Name = "objZalvovexTextEditorCodigoPrespuesto";
            this.objZalvovexTextEditorCodigoPrespuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPrespuesto.Size = new System.Drawing.Size(53, 21);
            this.objZalvovexTextEditorCodigoPrespuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPrespuesto.TabIndex = 29;
            // 
            // objZalvovexTextEditorDenominacion
            // 
            this.objZalvovexTextEditorDenominacion.Clave = false;
            this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDenominacion.Enabled = false;
            this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(141, 17);
            this.objZalvovexTextEditorDenominacion.MaxLength = 30;
            this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
            this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(201, 21);
            this.objZalvovexTextEditorDenominacion.SoloLectura = false;
            this.objZalvovexTextEditorDenominacion.TabIndex = 28;
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.AutoSize = true;
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(360, 19);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(68, 14);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 27;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(34, 17);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(53, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 24;
            this.objZalvovexTextEditorCodigo.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigo_AfterExitEditMode);
            this.objZalvovexTextEditorCodigo.Validated += new System.EventHandler(this.objZalvovexTextEditorCodigo_Validated);
            // 
            // objZalvovexLabelCodigoObra
            // 
            this.objZalvovexLabelCodigoObra.AutoSize = true;
            this.objZalvovexLabelCodigoObra.Clave = false;
            this.objZalvovexLabelCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoObra.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexLabelCodigoObra.ModificableDiseño = true;
            this.objZalvovexLabelCodigoObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoObra.ModificableVisible = true;
            this.objZalvovexLabelCodigoObra.Name = "objZalvovexLabelCodigoObra";
            this.objZalvovexLabelCodigoObra.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoObra.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelCodigoObra.SoloLectura = false;
            this.objZalvovexLabelCodigoObra.TabIndex = 25;
            this.objZalvovexLabelCodigoObra.Text = "Obra";
            // 
            // objZalvovexGroupBoxDatos
            // 
            this.objZalvovexGroupBoxDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatos.Clave = false;
            this.objZalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objshmTotal);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexLabelTotal);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexWinGridAcopio);
            this.objZalvovexGroupBoxDatos.Location = new System.Drawing.Point(3, 98);
            this.objZalvovexGroupBoxDatos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatos.Name = "objZalvovexGroupBoxDatos";
            this.objZalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatos.Size = new System.Drawing.Size(751, 300);
            this.objZalvovexGroupBoxDatos.SoloLectura = false;
            this.objZalvovexGroupBoxDatos.TabIndex = 2;
            this.objZalvovexGroupBoxDatos.TabStop = false;
            this.objZalvovexGroupBoxDatos.Text = "Datos";
            // 
            // objshmTotal
            // 
            this.objshmTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.objshmTotal.Appearance = appearance13;
            this.objshmTotal.Clave = false;
            this.objshmTotal.ColorDeFondo = System.Drawing.Color.White;
            this.objshmTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTotal.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.objshmTotal.Enabled = false;
            this.objshmTotal.ImageTransparentColor = System.Drawing.Color.White;
            this.objshmTotal.InputMask = "{double:-9.4:c}";
            this.objshmTotal.Location = new System.Drawing.Point(624, 274);
            appearance14.BackColor = System.Drawing.Color.White;
            this.objshmTotal.MaskLiteralsAppearance = appearance14;
            this.objshmTotal.ModificableDiseño = true;
            this.objshmTotal.ModificableHabilitado = true;
            this.objshmTotal.ModificableVisible = false;
            this.objshmTotal.Name = "objshmTotal";
            this.objshmTotal.PromptChar = ' ';
            this.objshmTotal.ReadOnly = true;
            this.objshmTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objshmTotal.ZalvovexVisible = true;
            this.objshmTotal.Size = new System.Drawing.Size(113, 20);
            this.objshmTotal.SoloLectura = true;
            this.objshmTotal.SpinWrap = true;
            this.objshmTotal.TabIndex = 37;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel2.AutoSize = true;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(589, 277);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(29, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 36;
            this.zalvovexLabel2.Text = "Total";
            // 
            // objZalvovexLabelTotal
            // 
            this.objZalvovexLabelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelTotal.AutoSize = true;
            this.objZalvovexLabelTotal.Clave = false;
            this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotal.Location = new System.Drawing.Point(607, 366);
            this.objZalvovexLabelTotal.ModificableDiseño = true;
            this.objZalvovexLabelTotal.ModificableHabilitado = true;
            this.objZalvovexLabelTotal.ModificableVisible = true;
            this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            this.objZalvovexLabelTotal.ZalvovexVisible = true;
            this.objZalvovexLabelTotal.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelTotal.SoloLectura = false;
            this.objZalvovexLabelTotal.TabIndex = 30;
            this.objZalvovexLabelTotal.Text = "Total";
            // 
            // errorProviderAcopNece
            // 
            this.errorProviderAcopNece.ContainerControl = this;
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objshmButtonCerrar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objshmButtonImprimir);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objshmButtonConslPedidos);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexGroupBoxAjuste);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(3, 404);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(751, 73);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 3;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel4.BackColorInternal = System.Drawing.Color.Yellow;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Yellow;
            this.zalvovexLabel4.Location = new System.Drawing.Point(415, 20);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(19, 15);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 37;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.zalvovexLabel3.Appearance = appearance15;
            this.zalvovexLabel3.AutoSize = true;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.6F);
            this.zalvovexLabel3.Location = new System.Drawing.Point(434, 20);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(311, 13);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 36;
            this.zalvovexLabel3.Text = "Necesidades Relacionadas con el módulo de Gestión de Compras";
            // 
            // objshmButtonCerrar
            // 
            this.objshmButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonCerrar.Clave = false;
            this.objshmButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCerrar.Location = new System.Drawing.Point(640, 40);
            this.objshmButtonCerrar.ModificableDiseño = true;
            this.objshmButtonCerrar.ModificableHabilitado = true;
            this.objshmButtonCerrar.ModificableVisible = true;
            this.objshmButtonCerrar.Name = "objshmButtonCerrar";
            this.objshmButtonCerrar.ZalvovexVisible = true;
            this.objshmButtonCerrar.Size = new System.Drawing.Size(96, 23);
            this.objshmButtonCerrar.SoloLectura = false;
            this.objshmButtonCerrar.TabIndex = 35;
            this.objshmButtonCerrar.Text = "Cerrar [Esc]";
            this.objshmButtonCerrar.Click += new System.EventHandler(this.objshmButtonCerrar_Click);
            this.objshmButtonCerrar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objshmButtonCerrar_KeyPress);
            // 
            // objshmButtonImprimir
            // 
            this.objshmButtonImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonImprimir.Clave = false;
            this.objshmButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonImprimir.Location = new System.Drawing.Point(544, 39);
            this.objshmButtonImprimir.ModificableDiseño = true;
            this.objshmButtonImprimir.ModificableHabilitado = true;
            this.objshmButtonImprimir.ModificableVisible = true;
            this.objshmButtonImprimir.Name = "objshmButtonImprimir";
            this.objshmButtonImprimir.ZalvovexVisible = true;
            this.objshmButtonImprimir.Size = new System.Drawing.Size(83, 23);
            this.objshmButtonImprimir.SoloLectura = false;
            this.objshmButtonImprimir.TabIndex = 34;
            this.objshmButtonImprimir.Text = "Imprimir";
            this.objshmButtonImprimir.Click += new System.EventHandler(this.objshmButtonImprimir_Click);
            // 
            // objshmButtonConslPedidos
            // 
            this.objshmButtonConslPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonConslPedidos.Clave = false;
            this.objshmButtonConslPedidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonConslPedidos.Location = new System.Drawing.Point(417, 40);
            this.objshmButtonConslPedidos.ModificableDiseño = true;
            this.objshmButtonConslPedidos.ModificableHabilitado = true;
            this.objshmButtonConslPedidos.ModificableVisible = true;
            this.objshmButtonConslPedidos.Name = "objshmButtonConslPedidos";
            this.objshmButtonConslPedidos.ZalvovexVisible = true;
            this.objshmButtonConslPedidos.Size = new System.Drawing.Size(114, 23);
            this.objshmButtonConslPedidos.SoloLectura = false;
            this.objshmButtonConslPedidos.TabIndex = 33;
            this.objshmButtonConslPedidos.Text = "Consultar Pedidos";
            this.objshmButtonConslPedidos.Click += new System.EventHandler(this.objshmButtonConslPedidos_Click);
            // 
            // objZalvovexGroupBoxAjuste
            // 
            this.objZalvovexGroupBoxAjuste.Clave = false;
            this.objZalvovexGroupBoxAjuste.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAjuste.Controls.Add(this.objshmTextPorcentaje);
            this.objZalvovexGroupBoxAjuste.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxAjuste.Controls.Add(this.objshmButtonEjecutarAjuste);
            this.objZalvovexGroupBoxAjuste.Controls.Add(this.objZalvovexOptionSetAcciones);
            this.objZalvovexGroupBoxAjuste.Location = new System.Drawing.Point(9, 12);
            this.objZalvovexGroupBoxAjuste.ModificableDiseño = true;
            this.objZalvovexGroupBoxAjuste.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAjuste.ModificableVisible = true;
            this.objZalvovexGroupBoxAjuste.Name = "objZalvovexGroupBoxAjuste";
            this.objZalvovexGroupBoxAjuste.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAjuste.Size = new System.Drawing.Size(397, 52);
            this.objZalvovexGroupBoxAjuste.SoloLectura = false;
            this.objZalvovexGroupBoxAjuste.TabIndex = 2;
            this.objZalvovexGroupBoxAjuste.TabStop = false;
            this.objZalvovexGroupBoxAjuste.Text = "Ajuste de Precios de Costo";
            // 
            // objshmTextPorcentaje
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.objshmTextPorcentaje.Appearance = appearance16;
            this.objshmTextPorcentaje.Clave = false;
            this.objshmTextPorcentaje.ColorDeFondo = System.Drawing.Color.White;
            this.objshmTextPorcentaje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextPorcentaje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.objshmTextPorcentaje.InputMask = "{double:3.2}";
            this.objshmTextPorcentaje.Location = new System.Drawing.Point(208, 18);
            this.objshmTextPorcentaje.MaxValue = 100;
            this.objshmTextPorcentaje.MinValue = -100;
            this.objshmTextPorcentaje.ModificableDiseño = true;
            this.objshmTextPorcentaje.ModificableHabilitado = true;
            this.objshmTextPorcentaje.ModificableVisible = true;
            this.objshmTextPorcentaje.Name = "objshmTextPorcentaje";
            this.objshmTextPorcentaje.PromptChar = ' ';
            this.objshmTextPorcentaje.ZalvovexVisible = true;
            this.objshmTextPorcentaje.Size = new System.Drawing.Size(44, 20);
            this.objshmTextPorcentaje.SoloLectura = false;
            this.objshmTextPorcentaje.TabIndex = 37;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.AutoSize = true;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(258, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(14, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 36;
            this.zalvovexLabel1.Text = "%";
            // 
            // objshmButtonEjecutarAjuste
            // 
            this.objshmButtonEjecutarAjuste.Clave = false;
            this.objshmButtonEjecutarAjuste.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonEjecutarAjuste.Location = new System.Drawing.Point(275, 16);
            this.objshmButtonEjecutarAjuste.ModificableDiseño = true;
            this.objshmButtonEjecutarAjuste.ModificableHabilitado = true;
            this.objshmButtonEjecutarAjuste.ModificableVisible = true;
            this.objshmButtonEjecutarAjuste.Name = "objshmButtonEjecutarAjuste";
            this.objshmButtonEjecutarAjuste.ZalvovexVisible = true;
            this.objshmButtonEjecutarAjuste.Size = new System.Drawing.Size(114, 23);
            this.objshmButtonEjecutarAjuste.SoloLectura = false;
            this.objshmButtonEjecutarAjuste.TabIndex = 34;
            this.objshmButtonEjecutarAjuste.Text = "Ejecutar Ajuste";
            this.objshmButtonEjecutarAjuste.Click += new System.EventHandler(this.objshmButtonEjecutarAjuste_Click);
            // 
            // objZalvovexOptionSetAcciones
            // 
            this.objZalvovexOptionSetAcciones.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetAcciones.Clave = false;
            this.objZalvovexOptionSetAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem10.DataValue = "0";
            valueListItem10.DisplayText = "Ajuste Manual";
            valueListItem11.DataValue = "1";
            valueListItem11.DisplayText = "Ajuste Masivo";
            this.objZalvovexOptionSetAcciones.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11});
            this.objZalvovexOptionSetAcciones.Location = new System.Drawing.Point(11, 21);
            this.objZalvovexOptionSetAcciones.ModificableDiseño = true;
            this.objZalvovexOptionSetAcciones.ModificableHabilitado = true;
            this.objZalvovexOptionSetAcciones.ModificableVisible = true;
            this.objZalvovexOptionSetAcciones.Name = "objZalvovexOptionSetAcciones";
            this.objZalvovexOptionSetAcciones.ZalvovexVisible = true;
            this.objZalvovexOptionSetAcciones.Size = new System.Drawing.Size(191, 14);
            this.objZalvovexOptionSetAcciones.SoloLectura = false;
            this.objZalvovexOptionSetAcciones.TabIndex = 1;
            this.objZalvovexOptionSetAcciones.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetAcciones_ValueChanged);
            // 
            // errorProviderCodigoObra
            // 
            this.errorProviderCodigoObra.ContainerControl = this;
            // 
            // FormAcopioNecesidades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 479);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxDatos);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.KeyPreview = true;
            this.Name = "FormAcopioNecesidades";
            this.Text = "Acopio de Necesidades";
            this.Load += new System.EventHandler(this.FormAcopioNecesidades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAcopio)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorNaturaleza)).EndInit();
            this.objZalvovexGroupBoxNivel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPrespuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            this.objZalvovexGroupBoxDatos.ResumeLayout(false);
            this.objZalvovexGroupBoxDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAcopNece)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.objZalvovexGroupBoxAcciones.PerformLayout();
            this.objZalvovexGroupBoxAjuste.ResumeLayout(false);
            this.objZalvovexGroupBoxAjuste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetAcciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).EndInit();
            this.ResumeLayout(false);

        }
     
    }
}

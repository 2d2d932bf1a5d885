/*
 * Shows one cost record's details and lets the user link it to a unitario picked from a grid. The
 * constructor keeps its own copy of the selected node, stores the level and chapter code, and
 * builds the controls. It then sets up the grid columns, loads the candidate unitarios for that
 * level, and fills the detail labels. Double-clicking a row asks for confirmation; on OK it passes
 * the copied node and the row's Codigo to the core's actualizarEnlaceUnitario. The form closes
 * after either answer. All data access goes through one lazily created core, which the grid
 * manager also receives.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PresupuestosObra.Informes;
using WelriTor;

#endregion

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    public class AnalisisActualizacionBoundForm : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components = null;
        private ICore core;
        
        /// <summary>
        /// Constantes de nivel.
        /// </summary>
        private const int NIVEL_OBRA = 0;
        /// <summary>
        /// Values for iNivelActual; CargarGrid picks which keys filter readEnlaceUnitarios by
        /// comparing against them.
        /// </summary>
        private const int NIVEL_CAPITULO = 1;
        private const int NIVEL_DESCOMP = 2;
        /// <summary>
        /// Chapter code from the caller, used only at NIVEL_CAPITULO in place of the node's own
        /// Capitulo.
        /// </summary>
        private string sCapCod = string.Empty;
        private ZalvovexUltraGridManager objZalvovexUltraGridManager;
        private NodoAnalisisGlobal nodo;
        private int iNivelActual;
        private ZalvovexWinGrid objZalvovexWinGridEnlace;
        private ZalvovexLabel objZalvovexLabel2;
        private ZalvovexLabel objZalvovexLabel1;
        private ZalvovexLabel objZalvovexLabelDatos;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexLabel zalvovexLabelDescObra;
        private ZalvovexLabel zalvovexLabelDescCap;
        private ZalvovexLabel zalvovexLabelDescDes;
        private ZalvovexLabel zalvovexLabelDescTipo;
        private ZalvovexLabel zalvovexLabelDescUni;
        private ZalvovexLabel zalvovexLabelDescPre;
        private ZalvovexLabel zalvovexLabelDescImp;
        private ZalvovexLabel zalvovexLabelDescFecha;
        private ZalvovexLabel zalvovexLabelDescFact;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalisisActualizacionBoundForm"/> class.
        /// </summary>
        public AnalisisActualizacionBoundForm(NodoAnalisisGlobal nodoSeleccionado, string capitulo, int nivelActual)
        {
            // The form works on a new node built with the same Tipo and filled through Copy;
            // CargarDatos later writes looked-up names into this object, not into the caller's
            // one.
            nodo = new NodoAnalisisGlobal(nodoSeleccionado.Tipo);
            this.nodo.Copy(nodoSeleccionado);
            this.iNivelActual = nivelActual;
            this.sCapCod = capitulo;      
            // Order matters: InitializeComponent creates the grid, InicializarGrid builds the
            // manager on it, and CargarGrid needs that manager before it can set the source.
            InitializeComponent();
            Regionalizar.recorrerControles(this);
            this.InicializarGrid();
            this.CargarGrid();
            this.CargarDatos();
        }

        /// <summary>
        /// Inicializar el grid.
        /// </summary>
        private void InicializarGrid()
        {
            // One column-info variable is reused for all three columns, and any field not
            // reassigned carries over. Descripcion therefore stays read-only and filterable, and
            // Naturaleza keeps MinWidth 80 and MaxWidth 300.
            ZalvovexUltraGridManager.StructColumnInfo objColInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            this.objZalvovexUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridEnlace);
            this.objZalvovexUltraGridManager.Grid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);
            objColInfo.BandName = "Unitario";
            // Overwritten by the Center assignment below before the first column is added.
            objColInfo.ColHAlignment = ColHAlignment.Left;
            objColInfo.AllowFiltering = true;
            objColInfo.AllowGrouping = false;
            objColInfo.AllowSummary = AllowRowSummaries.True;
            objColInfo.ColumnName = "Codigo";
            objColInfo.ColumnCaption = "Unitario";
            // Codigo is the key column, and the double-click handler reads this cell to pick the
            // unitario.
            objColInfo.IsKeyColumn = true;
            objColInfo.ReadOnly = true;
            objColInfo.MinWidth = 80;
            objColInfo.Width = 100;
            objColInfo.MaxWidth = 150;
            objColInfo.ColHAlignment = ColHAlignment.Center;
            this.objZalvovexUltraGridManager.AddVisibleColumn(objColInfo);
            objColInfo.ColumnName = "Descripcion";
            objColInfo.ColumnCaption = "Descripción";
            objColInfo.IsKeyColumn = false;
            objColInfo.MinWidth = 80;
            objColInfo.Width = 250;
            objColInfo.MaxWidth = 300;
            objColInfo.ColHAlignment = ColHAlignment.Center;
            this.objZalvovexUltraGridManager.AddVisibleColumn(objColInfo);
            objColInfo.ColumnName = "Naturaleza";
            objColInfo.ColumnCaption = "Tipo";
            objColInfo.Width = 70;
            objColInfo.ColHAlignment = ColHAlignment.Right;
            this.objZalvovexUltraGridManager.AddVisibleColumn(objColInfo);
            this.objZalvovexUltraGridManager.AvoidEditingKeys = false;
            this.objZalvovexUltraGridManager.Autosave = false;
            this.objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
        }

        /// <summary>
        /// Evento de doble click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The prompt joins the translated text, a space and the trimmed code followed by a
            // quote and question mark.
            DialogResult resp = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿Confirma que desea enlazar el unitario'") + " " +
                                Convert.ToString(e.Row.Cells["Codigo"].Text.Trim() + "'?"),
                                Regionalizar.traducirTexto("Confirmación de enlace"),
                                ZalvovexMessageBox.ZalvovexButtons.OKCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
            if (resp == DialogResult.OK)
            {
                // The only write in this form; it uses the copied node, which carries any names
                // CargarDatos added to it.
                getCore().actualizarEnlaceUnitario(this.nodo, e.Row.Cells["Codigo"].Text.Trim());
                
            }
            // Reached on OK and on Cancel alike, so a single double-click always ends the dialog.
            this.Close();
        }
        /// <summary>
        /// Carga los datos dentro del grid.
        /// </summary>
        private void CargarGrid()
        {
            BusinessContainer<Unitario> unitarios = new BusinessContainer<Unitario>();
            // Narrows the lookup by level. For example, level 1 with chapter "C01" calls
            // readEnlaceUnitarios(obra, "C01", ""). Level 2 uses the node's own Capitulo and
            // Descompuesto. Any other level leaves the new empty container as the grid source.
            switch (this.iNivelActual)
            {
                case NIVEL_OBRA:
                    unitarios = getCore().readEnlaceUnitarios(nodo.Obra, string.Empty, string.Empty);
                break;

                case NIVEL_CAPITULO:
                    unitarios = getCore().readEnlaceUnitarios(nodo.Obra, sCapCod, string.Empty);
                break;

                case NIVEL_DESCOMP:
                    unitarios = getCore().readEnlaceUnitarios(nodo.Obra, nodo.Capitulo, nodo.Descompuesto);
                break;
            }

            // Source and core are set first, and Start runs after them and after the column setup
            // in InicializarGrid. The core field passed here is the one the getCore call in the
            // matching switch case created.
            this.objZalvovexUltraGridManager.SetSource(unitarios);
            this.objZalvovexUltraGridManager.CoreAccess = core;

            this.objZalvovexUltraGridManager.Start();
            this.objZalvovexWinGridEnlace.Refresh();
        }

        /// <summary>
        /// Carga los datos del registro.
        /// </summary>
        private void CargarDatos()
        {
            // The budget is read only for its TPreCod, which the chapter and descompuesto lookups
            // below need.
            Presupuesto PRESUPUESTO = getCore().readObraPres(this.nodo.Obra);
            objZalvovexLabelDatos.Visible = false;
            // Each description label shows the code, three spaces, then the description read from
            // the core.
            zalvovexLabelDescObra.Text = nodo.Obra + "   " + ((Obra)getCore().readObraOrathor(nodo.Obra)).Descripcion;
            // Chapter and descompuesto labels are filled only when the node has a non-blank code;
            // otherwise they stay empty.
            if (nodo.Capitulo.Trim() != String.Empty) zalvovexLabelDescCap.Text = nodo.Capitulo + "   " + getCore().readCapitulo(nodo.Obra, PRESUPUESTO.TPreCod, nodo.Capitulo).Descripcion;
            if (nodo.Descompuesto.Trim() !=String.Empty) zalvovexLabelDescDes.Text = nodo.Descompuesto + "   " + getCore().readDescompuesto(nodo.Obra, PRESUPUESTO.TPreCod, nodo.Descompuesto).Descripcion;

            zalvovexLabelDescFecha.Text = nodo.Fecha.ToShortDateString();

            // Tipo picks the caption of the fifth label and which code and name pair is shown. MAO
            // and MAQ hide the invoice caption, and only MAT fills the invoice label with document
            // number and type. Any other Tipo keeps the caption "Tipo" and leaves the detail text
            // empty.
            switch (nodo.Tipo)
            {
                case "MAO" :
                    zalvovexLabel5.Text = "Trabajador:";
                    // The worker code is stored as text but looked up as an Int32. A blank code
                    // skips the lookup and keeps whatever name the node already had.
                    if (!nodo.CodTrabajador.Trim().Equals(string.Empty))  nodo.NombTrabajador = ((Trabajador)getCore().readTrabajadorOrathor(Convert.ToInt32(nodo.CodTrabajador))).NombreCompleto;
                    zalvovexLabelDescTipo.Text = nodo.CodTrabajador + "   " + nodo.NombTrabajador; 
                    zalvovexLabel6.Visible = false;
                break;

                case "MAQ":
                    zalvovexLabel5.Text = "Inmovilizado:";
                    if (!nodo.CodInmovilizado.Trim().Equals(string.Empty)) nodo.DesInmovilizado = getCore().readInmovilizado(nodo.CodInmovilizado).Descripcion;
                    zalvovexLabelDescTipo.Text = nodo.CodInmovilizado + "   " + nodo.DesInmovilizado;
                    zalvovexLabel6.Visible = false;
                break;

                case "MAT" :
                    zalvovexLabel5.Text = "Proveedor:";
                    // The supplier code is numeric, and 0 means no lookup is done, so the existing
                    // name is shown.
                    if (nodo.CodProveedor != 0) nodo.NombProveedor = ((Proveedor)getCore().readProveedorOrathor(nodo.CodProveedor)).NombreCompleto;
                    zalvovexLabelDescTipo.Text = nodo.CodProveedor + "   " + nodo.NombProveedor;
                    zalvovexLabelDescFact.Text = nodo.NumeroDoc + "   " + nodo.TipoDoc;
                break;

               
            }
            
            // Numbers are formatted with the current culture's defaults.
            zalvovexLabelDescUni.Text = nodo.Unidades.ToString();
            zalvovexLabelDescPre.Text = nodo.Precio.ToString();
            zalvovexLabelDescImp.Text = nodo.Importe.ToString();
           
        }
      
        /// <summary>
        /// Ayuda en lineas.
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier's string form to the window title, after any text
            // already there.
            VelvoRia.WinForms.Util.ScreenId scrID = new VelvoRia.WinForms.Util.ScreenId("12", "1200255");
            this.Text += scrID;
        }

        /// <summary>
        /// Acceso a la interfaz.
        /// </summary>
        /// <returns>Objeto core</returns>
        private ICore getCore()
        {
            // Created on first use and kept for the life of the form, so every call here and the
            // grid manager share one core.
            if (core == null)
            {
                core = CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: the detail labels sit at fixed positions in the upper area, and the
        /// grid below them starts at y=205, anchored on all four sides. The form has a fixed border
        /// and no maximize or minimize box.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance _zalvovexLabelDatos_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel1_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel2_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel3_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel4_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel5_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel6_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel7_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel8_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabel9_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescObra_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescCap_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescDes_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescTipo_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescUni_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescPre_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescImp_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescFecha_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _zalvovexLabelDescFact_Appearance = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridEnlace = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDatos = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescObra = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescCap = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescDes = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescTipo = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescUni = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescPre = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescImp = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescFecha = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelDescFact = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridEnlace
            // 
            this.objZalvovexWinGridEnlace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridEnlace.Clave = false;
            this.objZalvovexWinGridEnlace.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridEnlace.EventCounter = 0;
            this.objZalvovexWinGridEnlace.Location = new System.Drawing.Point(12, 205);
            this.objZalvovexWinGridEnlace.ModificableDiseño = true;
            this.objZalvovexWinGridEnlace.ModificableHabilitado = true;
            this.objZalvovexWinGridEnlace.ModificableVisible = true;
            this.objZalvovexWinGridEnlace.Name = "objZalvovexWinGridEnlace";
            this.objZalvovexWinGridEnlace.ZalvovexVisible = true;
            this.objZalvovexWinGridEnlace.Size = new System.Drawing.Size(524, 291);
            this.objZalvovexWinGridEnlace.SoloLectura = false;
            this.objZalvovexWinGridEnlace.TabIndex = 11;
            // 
            // objZalvovexLabel2
            // 
            this.objZalvovexLabel2.Clave = false;
            this.objZalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel2.Location = new System.Drawing.Point(12, 187);
            this.objZalvovexLabel2.ModificableDiseño = true;
            this.objZalvovexLabel2.ModificableHabilitado = true;
            this.objZalvovexLabel2.ModificableVisible = true;
            this.objZalvovexLabel2.Name = "objZalvovexLabel2";
            this.objZalvovexLabel2.ZalvovexVisible = true;
            this.objZalvovexLabel2.Size = new System.Drawing.Size(403, 17);
            this.objZalvovexLabel2.SoloLectura = false;
            this.objZalvovexLabel2.TabIndex = 12;
            this.objZalvovexLabel2.Text = "Seleccione el unitario ...";
            // 
            // objZalvovexLabel1
            // 
            this.objZalvovexLabel1.Clave = false;
            this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel1.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexLabel1.ModificableDiseño = true;
            this.objZalvovexLabel1.ModificableHabilitado = true;
            this.objZalvovexLabel1.ModificableVisible = true;
            this.objZalvovexLabel1.Name = "objZalvovexLabel1";
            this.objZalvovexLabel1.ZalvovexVisible = true;
            this.objZalvovexLabel1.Size = new System.Drawing.Size(403, 17);
            this.objZalvovexLabel1.SoloLectura = false;
            this.objZalvovexLabel1.TabIndex = 13;
            this.objZalvovexLabel1.Text = "Información del registro";
            // 
            // objZalvovexLabelDatos
            // 
            _zalvovexLabelDatos_Appearance.TextHAlignAsString = "Left";
            this.objZalvovexLabelDatos.Appearance = _zalvovexLabelDatos_Appearance;
            this.objZalvovexLabelDatos.Clave = false;
            this.objZalvovexLabelDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDatos.Location = new System.Drawing.Point(445, 168);
            this.objZalvovexLabelDatos.ModificableDiseño = true;
            this.objZalvovexLabelDatos.ModificableHabilitado = true;
            this.objZalvovexLabelDatos.ModificableVisible = true;
            this.objZalvovexLabelDatos.Name = "objZalvovexLabelDatos";
            this.objZalvovexLabelDatos.ZalvovexVisible = true;
            this.objZalvovexLabelDatos.Size = new System.Drawing.Size(68, 15);
            this.objZalvovexLabelDatos.SoloLectura = false;
            this.objZalvovexLabelDatos.TabIndex = 14;
            // 
            // zalvovexLabel1
            // 
            _zalvovexLabel1_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel1.Appearance = _zalvovexLabel1_Appearance;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(32, 35);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(68, 15);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 15;
            this.zalvovexLabel1.Text = "Obra:";
            // 
            // zalvovexLabel2
            // 
            _zalvovexLabel2_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel2.Appearance = _zalvovexLabel2_Appearance;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(32, 56);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(68, 15);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 16;
            this.zalvovexLabel2.Text = "Capítulo:";
            // 
            // zalvovexLabel3
            // 
            _zalvovexLabel3_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel3.Appearance = _zalvovexLabel3_Appearance;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(32, 77);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 17;
            this.zalvovexLabel3.Text = "Descompuesto:";
            // 
            // zalvovexLabel4
            // 
            _zalvovexLabel4_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel4.Appearance = _zalvovexLabel4_Appearance;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(326, 35);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(68, 15);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 18;
            this.zalvovexLabel4.Text = "Fecha:";
            // 
            // zalvovexLabel5
            // 
            _zalvovexLabel5_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel5.Appearance = _zalvovexLabel5_Appearance;
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(32, 99);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 19;
            this.zalvovexLabel5.Text = "Tipo";
            // 
            // zalvovexLabel6
            // 
            _zalvovexLabel6_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel6.Appearance = _zalvovexLabel6_Appearance;
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(326, 99);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 20;
            this.zalvovexLabel6.Text = "Factura:";
            // 
            // zalvovexLabel7
            // 
            _zalvovexLabel7_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel7.Appearance = _zalvovexLabel7_Appearance;
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(32, 121);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 21;
            this.zalvovexLabel7.Text = "Unidades:";
            // 
            // zalvovexLabel8
            // 
            _zalvovexLabel8_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel8.Appearance = _zalvovexLabel8_Appearance;
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(32, 143);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 22;
            this.zalvovexLabel8.Text = "Precio:";
            // 
            // zalvovexLabel9
            // 
            _zalvovexLabel9_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabel9.Appearance = _zalvovexLabel9_Appearance;
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(32, 165);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(93, 16);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 23;
            this.zalvovexLabel9.Text = "Importe:";
            // 
            // zalvovexLabelDescObra
            // 
            _zalvovexLabelDescObra_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescObra.Appearance = _zalvovexLabelDescObra_Appearance;
            this.zalvovexLabelDescObra.Clave = false;
            this.zalvovexLabelDescObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescObra.Location = new System.Drawing.Point(116, 35);
            this.zalvovexLabelDescObra.ModificableDiseño = true;
            this.zalvovexLabelDescObra.ModificableHabilitado = true;
            this.zalvovexLabelDescObra.ModificableVisible = true;
            this.zalvovexLabelDescObra.Name = "zalvovexLabelDescObra";
            this.zalvovexLabelDescObra.ZalvovexVisible = true;
            this.zalvovexLabelDescObra.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescObra.SoloLectura = false;
            this.zalvovexLabelDescObra.TabIndex = 24;
            // 
            // zalvovexLabelDescCap
            // 
            _zalvovexLabelDescCap_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescCap.Appearance = _zalvovexLabelDescCap_Appearance;
            this.zalvovexLabelDescCap.Clave = false;
            this.zalvovexLabelDescCap.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescCap.Location = new System.Drawing.Point(116, 56);
            this.zalvovexLabelDescCap.ModificableDiseño = true;
            this.zalvovexLabelDescCap.ModificableHabilitado = true;
            this.zalvovexLabelDescCap.ModificableVisible = true;
            this.zalvovexLabelDescCap.Name = "zalvovexLabelDescCap";
            this.zalvovexLabelDescCap.ZalvovexVisible = true;
            this.zalvovexLabelDescCap.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescCap.SoloLectura = false;
            this.zalvovexLabelDescCap.TabIndex = 25;
            // 
            // zalvovexLabelDescDes
            // 
            _zalvovexLabelDescDes_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescDes.Appearance = _zalvovexLabelDescDes_Appearance;
            this.zalvovexLabelDescDes.Clave = false;
            this.zalvovexLabelDescDes.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescDes.Location = new System.Drawing.Point(116, 77);
            this.zalvovexLabelDescDes.ModificableDiseño = true;
            this.zalvovexLabelDescDes.ModificableHabilitado = true;
            this.zalvovexLabelDescDes.ModificableVisible = true;
            this.zalvovexLabelDescDes.Name = "zalvovexLabelDescDes";
            this.zalvovexLabelDescDes.ZalvovexVisible = true;
            this.zalvovexLabelDescDes.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescDes.SoloLectura = false;
            this.zalvovexLabelDescDes.TabIndex = 26;
            // 
            // zalvovexLabelDescTipo
            // 
            _zalvovexLabelDescTipo_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescTipo.Appearance = _zalvovexLabelDescTipo_Appearance;
            this.zalvovexLabelDescTipo.Clave = false;
            this.zalvovexLabelDescTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescTipo.Location = new System.Drawing.Point(116, 98);
            this.zalvovexLabelDescTipo.ModificableDiseño = true;
            this.zalvovexLabelDescTipo.ModificableHabilitado = true;
            this.zalvovexLabelDescTipo.ModificableVisible = true;
            this.zalvovexLabelDescTipo.Name = "zalvovexLabelDescTipo";
            this.zalvovexLabelDescTipo.ZalvovexVisible = true;
            this.zalvovexLabelDescTipo.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescTipo.SoloLectura = false;
            this.zalvovexLabelDescTipo.TabIndex = 27;
            // 
            // zalvovexLabelDescUni
            // 
            _zalvovexLabelDescUni_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescUni.Appearance = _zalvovexLabelDescUni_Appearance;
            this.zalvovexLabelDescUni.Clave = false;
            this.zalvovexLabelDescUni.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescUni.Location = new System.Drawing.Point(116, 119);
            this.zalvovexLabelDescUni.ModificableDiseño = true;
            this.zalvovexLabelDescUni.ModificableHabilitado = true;
            this.zalvovexLabelDescUni.ModificableVisible = true;
            this.zalvovexLabelDescUni.Name = "zalvovexLabelDescUni";
            this.zalvovexLabelDescUni.ZalvovexVisible = true;
            this.zalvovexLabelDescUni.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescUni.SoloLectura = false;
            this.zalvovexLabelDescUni.TabIndex = 28;
            // 
            // zalvovexLabelDescPre
            // 
            _zalvovexLabelDescPre_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescPre.Appearance = _zalvovexLabelDescPre_Appearance;
            this.zalvovexLabelDescPre.Clave = false;
            this.zalvovexLabelDescPre.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescPre.Location = new System.Drawing.Point(116, 143);
            this.zalvovexLabelDescPre.ModificableDiseño = true;
            this.zalvovexLabelDescPre.ModificableHabilitado = true;
            this.zalvovexLabelDescPre.ModificableVisible = true;
            this.zalvovexLabelDescPre.Name = "zalvovexLabelDescPre";
            this.zalvovexLabelDescPre.ZalvovexVisible = true;
            this.zalvovexLabelDescPre.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescPre.SoloLectura = false;
            this.zalvovexLabelDescPre.TabIndex = 29;
            // 
            // zalvovexLabelDescImp
            // 
            _zalvovexLabelDescImp_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescImp.Appearance = _zalvovexLabelDescImp_Appearance;
            this.zalvovexLabelDescImp.Clave = false;
            this.zalvovexLabelDescImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescImp.Location = new System.Drawing.Point(116, 164);
            this.zalvovexLabelDescImp.ModificableDiseño = true;
            this.zalvovexLabelDescImp.ModificableHabilitado = true;
            this.zalvovexLabelDescImp.ModificableVisible = true;
            this.zalvovexLabelDescImp.Name = "zalvovexLabelDescImp";
            this.zalvovexLabelDescImp.ZalvovexVisible = true;
            this.zalvovexLabelDescImp.Size = new System.Drawing.Size(179, 15);
            this.zalvovexLabelDescImp.SoloLectura = false;
            this.zalvovexLabelDescImp.TabIndex = 30;
            // 
            // zalvovexLabelDescFecha
            // 
            _zalvovexLabelDescFecha_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescFecha.Appearance = _zalvovexLabelDescFecha_Appearance;
            this.zalvovexLabelDescFecha.Clave = false;
            this.zalvovexLabelDescFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescFecha.Location = new System.Drawing.Point(386, 35);
            this.zalvovexLabelDescFecha.ModificableDiseño = true;
            this.zalvovexLabelDescFecha.ModificableHabilitado = true;
            this.zalvovexLabelDescFecha.ModificableVisible = true;
            this.zalvovexLabelDescFecha.Name = "zalvovexLabelDescFecha";
            this.zalvovexLabelDescFecha.ZalvovexVisible = true;
            this.zalvovexLabelDescFecha.Size = new System.Drawing.Size(90, 15);
            this.zalvovexLabelDescFecha.SoloLectura = false;
            this.zalvovexLabelDescFecha.TabIndex = 31;
            // 
            // zalvovexLabelDescFact
            // 
            _zalvovexLabelDescFact_Appearance.TextHAlignAsString = "Left";
            this.zalvovexLabelDescFact.Appearance = _zalvovexLabelDescFact_Appearance;
            this.zalvovexLabelDescFact.Clave = false;
            this.zalvovexLabelDescFact.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelDescFact.Location = new System.Drawing.Point(386, 98);
            this.zalvovexLabelDescFact.ModificableDiseño = true;
            this.zalvovexLabelDescFact.ModificableHabilitado = true;
            this.zalvovexLabelDescFact.ModificableVisible = true;
            this.zalvovexLabelDescFact.Name = "zalvovexLabelDescFact";
            this.zalvovexLabelDescFact.ZalvovexVisible = true;
            this.zalvovexLabelDescFact.Size = new System.Drawing.Size(90, 15);
            this.zalvovexLabelDescFact.SoloLectura = false;
            this.zalvovexLabelDescFact.TabIndex = 32;
            // 
            // AnalisisActualizacionBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 508);
            this.Controls.Add(this.zalvovexLabelDescFact);
            this.Controls.Add(this.zalvovexLabelDescFecha);
            this.Controls.Add(this.zalvovexLabelDescImp);
            this.Controls.Add(this.zalvovexLabelDescPre);
            this.Controls.Add(this.zalvovexLabelDescUni);
            this.Controls.Add(this.zalvovexLabelDescTipo);
            this.Controls.Add(this.zalvovexLabelDescDes);
            this.Controls.Add(this.zalvovexLabelDescCap);
            this.Controls.Add(this.zalvovexLabelDescObra);
            this.Controls.Add(this.zalvovexLabel9);
            this.Controls.Add(this.zalvovexLabel8);
            this.Controls.Add(this.zalvovexLabel7);
            this.Controls.Add(this.zalvovexLabel6);
            this.Controls.Add(this.zalvovexLabel5);
            this.Controls.Add(this.zalvovexLabel4);
            this.Controls.Add(this.zalvovexLabel3);
            this.Controls.Add(this.zalvovexLabel2);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objZalvovexLabelDatos);
            this.Controls.Add(this.objZalvovexLabel1);
            this.Controls.Add(this.objZalvovexLabel2);
            this.Controls.Add(this.objZalvovexWinGridEnlace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalisisActualizacionBoundForm";
            this.ShowInTaskbar = false;
            this.Text = "Actualizar el enlace a unitarios";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

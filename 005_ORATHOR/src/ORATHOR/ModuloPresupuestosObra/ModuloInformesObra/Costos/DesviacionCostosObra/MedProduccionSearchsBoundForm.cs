using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core.PresupuestosObra.Mediciones;
using Zalvovex.WinForms.Util;

using VelvoRia.Core;

using Infragistics.Win.UltraWinGrid;


namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra
{
    /// <summary>
    /// Búsqueda de una cabecera de Medición de Producción.
    /// </summary>
    public partial class MedProduccionSearchsBoundForm : Zalvovex.WinForms.Util.FormKey
    {
        // Acceso a la core con otro objeto.
        private VelvoRia.Core.ICore objCore = null;
        private ZalvovexUltraGridManager objUltraGridManager;

        // Cabeceras de medición de producción
        private BusinessContainer<MedicionProduccion> objCabMedPrContainer;

        // Variables del objeto
        private string obra = string.Empty;
        private string tipoObra = string.Empty;

        public string Obra
        {
            get { return obra; }
            set { obra = value; }
        }
        public string TipoObra
        {
            get { return tipoObra; }
            set { tipoObra = value; }
        }
        private VelvoRia.Core.ICore GetCore()
        {
            // The core is created on first use and then shared with the grid manager through
            // CoreAccess. Both constructors reach here before Load.
            if (objCore == null) 
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        
        private void DisposeCore() 
        {
            if (objCore != null) 
            {
                // The reference is not cleared after Dispose, so a later GetCore returns the same
                // object.
                objCore.Dispose();
            }      
        }

        // Objeto de retorno
        private VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion objCabMedPrRetorno;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MedProduccionSearchsBoundForm(string Obra, string TipoObra)
        {
            // Inicializamos los componentes.
            InitializeComponent();

            // Creance el administrador de ultragrid
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            // Traducimos el formulario a la region seleccionada por el usuario
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            // Guarda la obra y el tipo de obra.
            this.Obra = Obra;
            // An empty Obra here makes CargaInformacion list headers from every project.
            this.TipoObra = TipoObra;

            // Ponemos el resultado a false.
            this.DialogResult = DialogResult.Cancel;

            // Asignamos el icono.
            this.Icon = IxraRex.Imagenes.GetIconoSearch();

            // Carga la lista de cabeceras de medición de produccion
            objCabMedPrContainer = GetCore().readMedicionProduccionCabByCodigo(Obra, TipoObra);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MedProduccionSearchsBoundForm()
        {
            // Inicializamos los componentes.
            InitializeComponent();

            // Creance el administrador de ultragrid
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            // Traducimos el formulario a la region seleccionada por el usuario
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            // Ponemos el resultado a false.
            this.DialogResult = DialogResult.Cancel;

            // Asignamos el icono.
            this.Icon = IxraRex.Imagenes.GetIconoSearch();

            // Obtiene todas las cabeceras de medición de producción
            objCabMedPrContainer = GetCore().readMedicionProduccionCab("", -1);
        }

        /// <summary>
        /// Se ejecuta al cargar el formulario (Load)
        /// </summary>
        private void MedProduccionSearchsBoundForm_Load(object sender, EventArgs e) 
        {
            // Asignamos las imagenes a los botones.
            this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            // Inicializa el grid
            InitializeGrid();

            // Pone el título al formulario.
            SetTitulo("Búsqueda Medición de Producción");           
            // This reload runs after InitializeGrid and replaces the container the constructor
            // read. The grid ends up showing this second read.
            CargaInformacion();
        }

        private void MedProduccionSearchsBoundForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (objCore != null)
            {
                // The core is released when the form closes. The grid manager still holds a
                // reference to it through CoreAccess.
                objCore.Dispose();
            }

        }

        /// <summary>
        /// Se ejecuta al cerrar el form
        /// </summary>
        private void MedProduccionSearchsBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Si se ha aceptado y no hay filas seleccionadas, no se cierra el form.
            if ((DialogResult == DialogResult.OK) && (objZalvovexWinGrid.Selected.Rows.Count == 0))
            {               
                // Cancelling the close keeps the dialog open when OK was set without any selected
                // row, so a caller never receives OK together with an empty selection.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Se ejecuta al pulsar cancelar.
        /// </summary>
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            // Resetting to Cancel first matters because FormClosing only blocks the close when the
            // result is OK.
            DialogResult = DialogResult.Cancel;
            this.Escape();
        }

        /// <summary>
        /// Se ejecuta al pulsar aceptar
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            if (objZalvovexWinGrid.ActiveRow != null)
            {
                // Establece la línea seleccionada como activa
                objZalvovexWinGrid.Selected.Rows.Clear();
                objZalvovexWinGrid.Selected.Rows.Add(objZalvovexWinGrid.ActiveRow);
                DialogResult = DialogResult.OK;
            }
            
            // F2 runs even when there is no active row. With nothing selected it only shows the
            // warning and the dialog stays open.
            this.F2();

        }

        /// <summary>
        /// Se ejecuta al hacer doble click.
        /// </summary>
        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Comprueba si se ha hecho doble click sobre una linea del grid
            objZalvovexWinGrid.Selected.Rows.Clear();
            // Add new Selected row
            objZalvovexWinGrid.Selected.Rows.Add(e.Row);
            // Acepta la selección
            DialogResult = DialogResult.OK;
            // Unlike the cell handler, this one relies on the result being OK to end the modal
            // dialog instead of calling Close.
            this.F2();
        }

        private void objZalvovexWinGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Comprueba si se ha hecho doble click sobre una linea del grid
            if (objZalvovexWinGrid.ActiveRow != null)
            {
                // Pone seleccionada una fila
                objZalvovexWinGrid.Selected.Rows.Clear();
                // Add new Selected row
                objZalvovexWinGrid.Selected.Rows.Add(objZalvovexWinGrid.ActiveRow);
                DialogResult = DialogResult.OK;
                this.F2();
                // Close is called explicitly after F2, so a cell double-click always attempts to
                // close. FormClosing still keeps the form open if no row ended up selected.
                this.Close();
            }
        }

       /// <summary>
        /// Establece la información que muestra el grid.
        /// </summary>
        private void CargaInformacion() 
        {
            // An empty project code means "all projects", and the project type is then ignored.
            // The parameterless constructor leaves Obra empty, so that dialog and its F5 reloads
            // always list every header.
            if (!Obra.Equals(String.Empty))
            {
                // Lee del objeto de Negocio la información       
                objCabMedPrContainer = GetCore().readMedicionProduccionCabByCodigo(Obra, TipoObra);
            }
            else
            {
                // Obtiene todas las cabeceras de medición de producción
                objCabMedPrContainer = GetCore().readMedicionProduccionCab("", -1);
            }
            // Se lo asigna al manejador de ultragrids
            objUltraGridManager.SetSource(objCabMedPrContainer);
            // This reassigns the same core instance, because GetCore only creates one per form.
            objUltraGridManager.CoreAccess = GetCore();

            // Da de alta las ultragrid en la pantalla.
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Retorna el item seleccionado. 
        /// </summary>
        public MedicionProduccion getSelectedRow() 
        {
           // This stays null until F2 runs with a selected row, so callers should check
           // DialogResult before using it.
           return objCabMedPrRetorno;
        }

        /// <summary>
        /// Establece el título del formulario
        /// </summary>
        private void SetTitulo(string sTitulo) 
        {
            this.Text = sTitulo;
        }

        /// <summary>
        /// Inicializa los componentes del grid.
        /// </summary>
        private void InitializeGrid()
        {
            // The struct starts from its defaults. Any field not set below keeps its zero or false
            // value.
            ZalvovexUltraGridManager.StructColumnInfo strctDato = default(ZalvovexUltraGridManager.StructColumnInfo);

            // BandName
            strctDato.BandName = "MedicionProduccion";

            // ColHAlignment
            strctDato.ColHAlignment = ColHAlignment.Left;

            // AllowFiltering
            strctDato.AllowFiltering = true;

            // AllowGrouping
            strctDato.AllowGrouping = false;

            // AllowSummary
            strctDato.AllowSummary = AllowRowSummaries.True;

            // ColumnName
            strctDato.ColumnName = "Fecha";

            // ColumnCaption
            strctDato.ColumnCaption = "Fecha";

            // ReadOnly
            strctDato.ReadOnly = true;

            // Ancho MinWidth
            strctDato.MinWidth = 30;
            // The width must stay between MinWidth and MaxWidth. Here 30 ≤ 180 ≤ 200.
            strctDato.Width = 180;
            strctDato.MaxWidth = 200;
            // Alineación cabecera
            strctDato.ColHAlignment = ColHAlignment.Center;

            // Seteamos las columnas visibles
            this.objUltraGridManager.AddVisibleColumn(strctDato);

            // Grid parameter
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;

            // Core access
            objUltraGridManager.CoreAccess = GetCore();

            // Se lo asigna al manejador de ultragrids
            objUltraGridManager.SetSource(objCabMedPrContainer);

            // Da de alta las ultragrid en la pantalla.
            objUltraGridManager.Start();

        }

        /// <summary>
        /// Recibe los eventos de F5.
        /// </summary>
        protected override bool F5()
        {
            // F5 repeats the same read that Load performs, so it honours Obra and TipoObra in the
            // same way.
            CargaInformacion();
            return true;
        }

        /// <summary>
        /// Accion del F2
        /// </summary>
        protected override Boolean F2() 
        {
            if (objZalvovexWinGrid.Selected.Rows.Count > 0)
            {
                // The returned header comes from the active row, not from the selected collection.
                // Every caller first replaces the selection with the row it accepts, so the check
                // above and this cast refer to the same row. A selection made any other way is not
                // read here.
                objCabMedPrRetorno = (MedicionProduccion)objZalvovexWinGrid.ActiveRow.ListObject;
                this.DialogResult = DialogResult.OK;

            }
            else
            {
                // Muestra mensaje de error.
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe Seleccionar un Item o presionar Cancelar");
                // The method returns true on both paths, so the key counts as handled even when
                // nothing was chosen.
                return true;
            }
            return true;
        }

    }
}

/*
 * Lists manual sales invoices in a filterable grid and lets the user add, edit, delete or export
 * them. Search (F5) first runs isDataOk, which turns the filter controls into the company code
 * list, serie, date range and row limit held in fields. Refrescar then builds the filter strings
 * from those fields, rebuilds the grid columns and loads the result of
 * readFacturasDeVentaManuales. Add, edit and delete each open a dialog or call the core and then
 * reload the grid. Export writes the selected invoice through the first "Manuales" Word template
 * in a format chosen from the save dialog's filter.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Facturacion;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.Comunes;

namespace ORATHOR.ModuloFacturacion.Facturacion
{
	public class FacturaManualInitialBoundForm : FormKey, IScreenId
	{
        private const string SELECCIONE_PRES = "Debe seleccionar un presupuesto primero.";
        private const string PLANTILLA_NO_EXISTE = "No existe plantilla para el tipo de la factura seleccionada.";

        /// <summary>
        /// Appends the screen id built from the module code and screen code to the window title;
        /// the constructor calls it once after the designer has set the base title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = 
                new VelvoRia.WinForms.Util.ScreenId("06","0600107");

            this.Text += screenId.ToString();
        }
		#region Variables
		/// <summary>
		/// Core service reached through getCore; stays null until the first getCore call, and
		/// Refrescar hands this field directly to the grid manager.
		/// </summary>
		private VelvoRia.Core.ICore core;
		/// <summary>
		/// Wraps objZalvovexWinGridFacturas; InicializarGridVenta defines its columns and Refrescar
		/// gives it the data source.
		/// </summary>
		private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Holds the invoices shown in the grid; each Refrescar replaces it with a new result from
        /// the core.
        /// </summary>
        private BusinessContainer<FacturaDeVenta> objFacturaVContainer;
        /// <summary>
        /// Row limit passed to the invoice query; isDataOk copies it from the numeric editor, or
        /// sets 0 when the editor is empty.
        /// </summary>
        private int registros;

        /// <summary>
        /// Creates the core on the first call and returns the same instance on later calls.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }
            return core;
        }

        #endregion Variables

        #region Propiedades

        /// <summary>
        /// Company codes to filter on; isDataOk clears and refills this on every search.
        /// </summary>
        private System.Collections.ArrayList empresas = new System.Collections.ArrayList();
        /// <summary>
        /// Serie filter values; isDataOk clears it and adds exactly one entry, the serie box text,
        /// which may be empty.
        /// </summary>
        private System.Collections.ArrayList series = new System.Collections.ArrayList();
        /// <summary>
        /// Lower date bound for the query; starts at year 1 and changes only when isDataOk copies a
        /// date from the control.
        /// </summary>
        private System.DateTime fechaDesde = new System.DateTime(1, 1, 1);
        /// <summary>
        /// Upper date bound; starts at construction time until isDataOk copies the control's date.
        /// </summary>
        private System.DateTime fechaHasta = System.DateTime.Now;

        #endregion Propiedades

        #region InitializeBoundForm

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the controls it
        /// creates.
        /// </summary>
        public FacturaManualInitialBoundForm()
		{
            InitializeComponent();
            

            // Inicializo Campos de la Factura
            objZalvovexDTDesde.DateTime = System.DateTime.Today;
            // Both date editors start at today, replacing the designer's null value, so the first
            // search covers only the current day.
            objZalvovexDTHasta.DateTime = System.DateTime.Today;

            this.objFacturaVContainer = new BusinessContainer<FacturaDeVenta>();
            // The grid manager wraps the grid created by InitializeComponent, so it can only be
            // built after that call.
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridFacturas);
            setScreenId();
            
            // Walks the form's controls with the same screen code and the user's language; this
            // runs after setScreenId, so the title already contains the screen id.
            Regionalizar.recorrerControles(this, "0600107", DatosUser.Idioma);

            // Obtener la imagen de los botones
            objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexBtnBuscar.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexBtnModificar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexBtnAgregar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            objZalvovexBtnEliminar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
        }
		#endregion InitializeBoundForm

		#region Métodos

        #region MétodosUltraGrid

		/// <summary>
		/// Rebuilds the grid columns from scratch. Refrescar calls this before every load, so
		/// column setup is repeated on each search.
		/// </summary>
		private void InicializarGridVenta()
		{
			ZalvovexUltraGridManager.StructColumnInfo newCmd;
			newCmd = new ZalvovexUltraGridManager.StructColumnInfo();
			this.objUltraGridManager.ClearColumns();
            // Removing the handler before adding it keeps a single DoubleClickRow subscription,
            // however many times this method runs.
            this.objUltraGridManager.Grid.DoubleClickRow -= new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(Grid_DoubleClickRow);
            this.objUltraGridManager.Grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(Grid_DoubleClickRow);
				
			// ***************************************

        

			// Columna - Empresa
			newCmd.BandName = "FacturaDeVenta";
			// Each property set on newCmd stays in place for the following columns until it is
			// changed again. For example, Serie keeps MaxLength 10 and MinWidth 30 from Empresa,
			// and the columns after NroFactura keep 30 and 50.
			newCmd.ColHAlignment = ColHAlignment.Left;
			newCmd.AllowFiltering = true;
			newCmd.AllowGrouping = false;
            // Every column up to FechaTipoCambio is read-only; only ImpTotalMOrigen changes this
            // to false.
            newCmd.ReadOnly = true;
			newCmd.ColumnName =  "Empresa";
			newCmd.ColumnCaption = "Empresa";
                newCmd.MaxLength=10;
                newCmd.MinWidth = 30;
                newCmd.Width = 70;
			this.objUltraGridManager.AddVisibleColumn(newCmd);

			// Columna - Serie
			newCmd.ColumnName =  "Serie";
            newCmd.ColumnCaption="Serie";
            newCmd.Width = 60;
			this.objUltraGridManager.AddVisibleColumn(newCmd);

			// Columna - NroFactura
            newCmd.ColumnName = "NroFactura";
            newCmd.ColumnCaption = "Num. Factura";
            newCmd.MaxLength = 30;
            newCmd.MinWidth = 50;
            newCmd.Width = 95;
			this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Delegación
			newCmd.ColumnName =  "CodDelegacion";
            newCmd.ColumnCaption="Delegacion";
            newCmd.Width = 60;
			this.objUltraGridManager.AddVisibleColumn(newCmd);
	
			// Columna - Fecha
			newCmd.ColumnName =  "Fecha";
            newCmd.ColumnCaption="Fecha Factura";
            newCmd.Width = 60;
			this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Forma de Pago
            newCmd.ColumnName = "FormaPago";
            newCmd.ColumnCaption = "Forma de Pago";
            newCmd.Width = 60;
            this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Moneda
            newCmd.ColumnName = "MonedaOrigen";
            newCmd.ColumnCaption = "Moneda";
            newCmd.MaxLength = 30;
            newCmd.MinWidth = 50;
            newCmd.Width = 85;
            this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Tipo de Cambio
            newCmd.ColumnName = "ImpTipoCambio";
            newCmd.ColumnCaption = "Tipo de Cambio";
            newCmd.Width = 60;
            this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Fecha Tipo de Cambio
            newCmd.ColumnName = "FechaTipoCambio";
            newCmd.ColumnCaption = "Fecha T. de Cambio";
            newCmd.Width = 80;
            this.objUltraGridManager.AddVisibleColumn(newCmd);

            // Columna - Total Factura (Importe con IVA) en Moneda Origen
            newCmd.ColumnName = "ImpTotalMOrigen";
            newCmd.ColumnCaption = "Total Factura";
            newCmd.ReadOnly = false;
            newCmd.Width = 100;
            this.objUltraGridManager.AddVisibleColumn(newCmd);



			// The band is added after all its columns are defined, using the same name set in
			// BandName.
			this.objUltraGridManager.AddVisibleBand("FacturaDeVenta");

			this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
		}
		#endregion MétodosUltraGrid


        #region MétodosAuxiliares

        /// <summary>
        /// Builds text filters from the lists filled by isDataOk and reloads the grid. Delete calls
        /// it directly, so a reload after a delete reuses the last validated lists and dates, while
        /// the invoice number is read again from its box.
        /// </summary>
        private void Refrescar()
        {
            string filtroEmpresa;
            string filtroSerie;
            filtroEmpresa = string.Empty;
            filtroSerie = string.Empty;

            objZalvovexWinGridFacturas.Visible = true;
            //Se cargan las empresas según el filtro en un string que es concatenación de las empresas
            int tamEmpresas = empresas.Count;
            // Company codes are quoted one by one and joined with commas. For example, codes 01
            // and 02 give '01','02'. An empty list leaves the filter as an empty string.
            if (tamEmpresas != 0)
            {
                if (tamEmpresas == 1)
                {
                    filtroEmpresa = "'" + empresas[0].ToString() + "'";
                }
                else
                {
                    for (int i = 0; i < tamEmpresas - 1; i++)
                    {
                        filtroEmpresa = filtroEmpresa + "'" + empresas[i].ToString() + "',";
                    }

                    filtroEmpresa = filtroEmpresa + "'" + empresas[tamEmpresas-1].ToString() + "'";
                }   

            }

            //Se cargan las series según el filtro en un string
            int tamSeries = series.Count;
            // Series are joined without quotes, using a comma and a space. Because isDataOk always
            // adds exactly one entry, the result is simply the serie box text.
            if (tamSeries != 0)
            {
                if (tamSeries == 1)
                {
                    filtroSerie = series[0].ToString();
                }
                else
                {
                    for (int i = 0; i < tamSeries - 1; i++)
                    {
                        filtroSerie = filtroSerie + series[i].ToString() + ", ";
                    }
                    filtroSerie += series[tamSeries-1].ToString();
                }
            }
            
            //Limpio el Grid
            objUltraGridManager.ClearColumns();

            //Refresco las columnas
            InicializarGridVenta();
            // The old container is cleared before the new query result replaces it.
            objFacturaVContainer.Clear();

            // Stays 0 when the invoice number box is blank, so 0 is what the query receives when
            // no number is given.
            long nfactura=0;

            //Variable de filtrado
            if (!objZalvovexTxtNroFactura.Text.Trim().Equals(string.Empty))
            {
                // Non-numeric text throws a FormatException here. It is shown to the user and the
                // grid is not reloaded.
                try
                {
                    nfactura = System.Convert.ToInt64(objZalvovexTxtNroFactura.Text);
                }
                catch (FormatException ex)
                {
                    FormException frex = new FormException(ex);
                    frex.Show();
                    return;
                }
            }

            // Every filter built above goes into one core call; the returned container replaces
            // the field before it is bound to the grid.
            objFacturaVContainer = getCore().readFacturasDeVentaManuales(filtroEmpresa, filtroSerie, nfactura, fechaDesde, fechaHasta, registros);
            
            // The source must be set before Start. CoreAccess takes the core field, which getCore
            // has already filled in the line above.
            objUltraGridManager.SetSource(this.objFacturaVContainer);
            objUltraGridManager.CoreAccess = core;
            objUltraGridManager.Start();

            // Export stays hidden until the first successful load, because the designer creates it
            // with Visible set to false.
            this.objZalvovexButtonImprimir.Visible = true;
            
        }        

        
       /// <summary>
       /// Turns the filter controls into the fields used by Refrescar, and returns false when a
       /// company filter matches nothing. If an exception is thrown, it is shown and the method
       /// returns whatever status it had reached.
       /// </summary>
       private bool isDataOk ()

        {
        bool status=true;
        // Both lists are cleared first, so the results of an earlier search never mix with this
        // one.
        empresas.Clear();
        series.Clear();
        try {
            
            //Cargo el grupo de empresas
            
            if (!objZalvovexTxtEmpresa.Text.Trim().Equals(string.Empty))
            {
                BusinessContainer<EmpresaBCtl> empUsuarioBCtl = new BusinessContainer<EmpresaBCtl>();
                empUsuarioBCtl = getCore().getEmpresasUsuarioBCtl(BrariTor.DatosUserGeneral.Nombre);

                // When the user has assigned companies, each one is read again by its code and
                // kept only if its name or code exactly equals the typed text.
                if (empUsuarioBCtl.Count > 0)
                {
                    foreach (EmpresaBCtl empBCtl in empUsuarioBCtl)
                    {
                        EmpresaBCtl emp1 = getCore().readEmpresaBCtl(empBCtl.CodEmpresa);
                        if (emp1.Denominacion.Equals(objZalvovexTxtEmpresa.Text) || emp1.CodEmpresa.Equals(objZalvovexTxtEmpresa.Text))
                        {
                            empresas.Add(empBCtl.CodEmpresa);
                        }
                    }

                    // A company typed by the user that is not among the user's own companies
                    // produces this message and stops the search.
                    if (empresas.Count == 0)
                    {
                        ZalvovexMessageBox.Show("El usuario no tiene permisos para ver la empresa", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        status = false;
                    }
                }
                else
                {
                    // When the user has no assigned companies, all companies are read. Matching
                    // here is looser: the code must be equal, or the name only has to contain the
                    // typed text.
                    BusinessContainer<EmpresaBCtl> emp;
                    emp = new BusinessContainer<VelvoRia.Core.Comunes.EmpresaBCtl>();

                    emp = getCore().readEmpresaBCtl("", -1);
                    foreach (EmpresaBCtl empBCtl in emp)
                    {
                        if (empBCtl.CodEmpresa.Equals(objZalvovexTxtEmpresa.Text)|| empBCtl.Denominacion.Contains(objZalvovexTxtEmpresa.Text))
                        {
                            empresas.Add(empBCtl.CodEmpresa);
                        }
                    }

                    if (empresas.Count == 0)
                    {
                        ZalvovexMessageBox.Show("El filtro sobre empresa no dio resultados", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        status = false;
                    }
                }

            }
            else
            {
                // With no company typed, the filter becomes all of the user's companies, or all
                // companies when the user has none.
                BusinessContainer<EmpresaBCtl> empUsuarioBCtl=new BusinessContainer<EmpresaBCtl>();

                empUsuarioBCtl = core.getEmpresasUsuarioBCtl(BrariTor.DatosUserGeneral.Nombre);

                if(empUsuarioBCtl.Count>0)
                {
                    foreach (EmpresaBCtl empBCtl in empUsuarioBCtl)
                    {
                        empresas.Add(empBCtl.CodEmpresa);
                    }
                }
                else
                {
                    BusinessContainer<EmpresaBCtl> emp;
                    emp = new BusinessContainer<VelvoRia.Core.Comunes.EmpresaBCtl>();
                    emp = getCore().readEmpresaBCtl("", -1);
                    foreach (EmpresaBCtl empBCtl in emp)
                    {
                        empresas.Add(empBCtl.CodEmpresa);
                    }
                }



            }

            //Se Carga la serie

            series.Add(objZalvovexTxtSerie.Text);


            //Se cargan al datetime Desde

            if (System.Convert.ToString(objZalvovexDTDesde.DateTime) != "01/01/1753 0:00:00") {  
                // The date is copied only when its text form under the current culture differs
                // from the fixed string. Otherwise the field keeps its previous value.
                fechaDesde = objZalvovexDTDesde.DateTime;
            }


            //Se cargan al datetime Hasta
            if (System.Convert.ToString(objZalvovexDTHasta.DateTime) != "01/01/1753 0:00:00")
            {
                     fechaHasta = objZalvovexDTHasta.DateTime;
            }

            //Cargo los registros

            if (!objZalvovexNumEditorRegistros.Value.ToString().Equals(string.Empty))
            {
                // The editor's value, which the designer limits to 0 through 2000000, becomes the
                // query row limit.
                registros = Convert.ToInt32(objZalvovexNumEditorRegistros.Value);
            }
            else
            {
                registros = 0;
            }
        }
        catch (Exception ex) 
        {
           FormException frex=new FormException(ex);
           frex.Show();
        }
        return status;


        }

        #endregion MétodosAuxiliares

        #endregion Métodos

		#region Eventos

        #region BotonesControl


        #region BotonBuscar

        /// <summary>
        /// Search goes through F5, so the filters are checked before the grid is reloaded.
        /// </summary>
        private void objZalvovexBtnBuscar_Click(object sender, System.EventArgs e)
        {
            // Se efectua la consulta sobre el criterio especificado
            this.F5();
            
        }

        /// <summary>
        /// Runs when the form loads. This is also the first getCore call, so it creates the core.
        /// When the user record is found, the row limit drops from the designer's 40 to 10.
        /// </summary>
        private void SeleccionFactura_Load(object sender, EventArgs e)
        {

            VelvoRia.Core.Seguridad.UsuarioOrathor usuOrathor=new VelvoRia.Core.Seguridad.UsuarioOrathor();

            usuOrathor = getCore().readUsuarioOrathor(BrariTor.DatosUserGeneral.Nombre);

            if (usuOrathor != null)
            {
                this.objZalvovexNumEditorRegistros.Value = 10;
            }
            
        }

        #endregion BotonBuscar

        #region BotonModificar

        /// <summary>
        /// The Modify button and a double-click on a row both go through F3.
        /// </summary>
        private void objZalvovexBtnModificar_Click(object sender, System.EventArgs e)
        {
            F3();
        }

        #endregion BotonModificar

        #region BotonAgregar

        private void objZalvovexBtnAgregar_Click(object sender, System.EventArgs e)
        {
            F2();
        }

        #endregion BotonAgregar


        #region BotonEliminar

        /// <summary>
        /// The Delete button goes through Delete, which asks for confirmation before anything is
        /// removed.
        /// </summary>
        private void objZalvovexBtnEliminar_Click(object sender, System.EventArgs e)
        {
            Delete();
        }

        #endregion BotonEliminar

        #region BotonCerrar

        private void objZalvovexButtonCerrar_Click(object sender, System.EventArgs e)
        {
            Escape();
        }

        #endregion BotonCerrar

        #endregion BotonesControl

        #region EventosGrid

        /// <summary>
        /// A double-clicked row becomes the grid's active row, which F3 then opens.
        /// </summary>
        private void Grid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            F3();
        }

        #endregion EventosGrid


        #endregion Eventos

        #region Teclas de Control

        #region F3

        /// <summary>
        /// Opens the active row's invoice in a modal edit form, then reloads through F5 so the grid
        /// shows any changes. It returns true when no row is active, and false only after an
        /// exception has been shown.
        /// </summary>
        protected override bool F3()
        {

            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = this.objUltraGridManager.Grid.ActiveRow;
                if (activeRow != null)
                {
                    // Each grid row is bound to a FacturaDeVenta from objFacturaVContainer, so
                    // ListObject can be cast back to one.
                    FacturaDeVenta objFacturaSeleccionada = ((FacturaDeVenta)activeRow.ListObject); // FacturaDeVenta seleccionada

                    
                    //Modifica una factura manual de venta
                        FacturaManualBoundForm frmFacturaManualBoundForm = new FacturaManualBoundForm(objFacturaSeleccionada);
                        frmFacturaManualBoundForm.ShowDialog();
                        F5();
                }
            
            return true;
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
            return false;
        }

        #endregion F3

        #region F2

        /// <summary>
        /// Opens an empty invoice form in a modal window, then reloads through F5 after it closes.
        /// </summary>
        protected override bool F2()
        {
            // Cargar un formulario con los datos únicamente de la Venta
            try
            {
                FacturaManualBoundForm frmFacturaManualForm = new FacturaManualBoundForm();
                frmFacturaManualForm.ShowDialog();
                F5();
                return true;
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
            return false;
        }

       
        


        #endregion F2

        #region F5

        /// <summary>
        /// Reloads only when the filters pass isDataOk, yet it reports success in every case.
        /// </summary>
        protected override bool F5()
        {
            if (isDataOk() == true)
            {
                Refrescar();
            }
            return true;
        }

        #endregion F5



        #region Delete

        /// <summary>
        /// Deletes the active invoice after a Yes answer, then reloads the grid. If there is no
        /// active row or the user answers No, nothing changes and the method returns true.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                if (this.objZalvovexWinGridFacturas.ActiveRow != null)
                {
                    DialogResult res = ZalvovexMessageBox.Show("¿Desea Eliminar la factura ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);

                    if (res.Equals(DialogResult.Yes))
                    {

                        FacturaDeVenta objFactura = (FacturaDeVenta)this.objZalvovexWinGridFacturas.ActiveRow.ListObject; // Factura seleccionada
                        // The delete runs before Refrescar, so the reloaded grid no longer shows
                        // the removed invoice.
                        getCore().deleteFacturaDeVenta(objFactura);
                        Refrescar();
                    }

                }
                
                    return true;
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
            return false;
        }

        #endregion Delete
        #endregion Teclas de Control

        /// <summary>
        /// Exports the selected invoice to a file. The invoice must have one of four type codes, a
        /// non-empty company and serie, and a number above 0. Failing one of these checks shows a
        /// message instead.
        /// </summary>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = objUltraGridManager.Grid.ActiveRow;
            if (activeRow == null)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            FacturaDeVenta objFacturaSeleccionada = ((FacturaDeVenta)activeRow.ListObject);
            // Types other than the four listed produce the message that no template exists for
            // that invoice type.
            if (objFacturaSeleccionada.TipoFactura.Equals("M") || objFacturaSeleccionada.TipoFactura.Equals("L") || objFacturaSeleccionada.TipoFactura.Equals("C") || objFacturaSeleccionada.TipoFactura.Equals("A") )
            {

                if (!objFacturaSeleccionada.Empresa.Equals(string.Empty) && !objFacturaSeleccionada.Serie.Equals(string.Empty) && objFacturaSeleccionada.NroFactura > 0)
                {
                    try
                    {

                        SaveFileDialog dlgExportar = new SaveFileDialog();
                        // The order of the filter entries sets FilterIndex, which is 1-based. The
                        // switch below maps each index to the format in the same position, so the
                        // two lists must be kept in the same order.
                        dlgExportar.Filter = "Archivos Word (*.doc)|*.doc|Archivos Word 2007 (*.docx)|*.docx|Archivos HTML (*.html)|*.html|Archivos de Adobe Reader (*.pdf)|*.pdf|Archivos de texto enriquecido (*.rtf)|*.rtf|Archivos XML (*.xps)|*.xps|Imagenes (*.tiff)|*.tiff";
                        DialogResult resDialog = dlgExportar.ShowDialog();

                        if (resDialog == DialogResult.OK)
                        {
                            // Word03 is the default when the index matches no case. For example,
                            // index 4 selects Pdf.
                            ConvertFileFormat cvFileFormat = ConvertFileFormat.Word03;
                            if (dlgExportar.FileName.Trim() != string.Empty)
                            {
                                switch (dlgExportar.FilterIndex)
                                {
                                    case 1: cvFileFormat = ConvertFileFormat.Word03; break;
                                    case 2: cvFileFormat = ConvertFileFormat.Word07; break;
                                    case 3: cvFileFormat = ConvertFileFormat.HTML; break;
                                    case 4: cvFileFormat = ConvertFileFormat.Pdf; break;
                                    case 5: cvFileFormat = ConvertFileFormat.RTF; break;
                                    case 6: cvFileFormat = ConvertFileFormat.XPS; break;
                                    case 7: cvFileFormat = ConvertFileFormat.Tiff; break;
                                }
                                
                                int nroPlantillaDefecto = 0;
                                // Only the first template returned is used, and its Codigo is
                                // passed as the template number. An empty result shows the
                                // missing-template message.
                                BusinessContainer<PlantillaWord> pw = getCore().readPlantillaWord("Manuales","Manual",-1);
                                if (pw.Count > 0)
                                {
                                    nroPlantillaDefecto = pw[0].Codigo;
                                    

                                    // doOnlySaveFile writes the generated document to the path
                                    // picked in the save dialog, using the invoice's company,
                                    // serie and number to choose what is generated.
                                    getCore().PlantillaFacturaDeVenta(cvFileFormat, VelvoRia.Core.Comunes.ActionOnReturnReport.doOnlySaveFile, nroPlantillaDefecto, dlgExportar.FileName, objFacturaSeleccionada.Empresa, objFacturaSeleccionada.Serie, objFacturaSeleccionada.NroFactura);
                                }
                                else
                                {
                                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto(PLANTILLA_NO_EXISTE), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                                }
                            }


                        }

                    }
                    catch (Exception ex)
                    {
                        FormException formException = new FormException(ex);
                        formException.Show();
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return;
                }
            }
            else
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto(PLANTILLA_NO_EXISTE), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }

        #region Código generado por el Diseñador

        /// <summary>
        /// Container whose contents Dispose releases; the controls listed below are created and
        /// laid out by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexBtnBuscar;
        private WelriTor.ZalvovexButton objZalvovexBtnAgregar;
        private WelriTor.ZalvovexButton objZalvovexBtnModificar;
        private WelriTor.ZalvovexButton objZalvovexBtnEliminar;
        private WelriTor.ZalvovexTextEditor objZalvovexTxtSerie;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTxtEmpresa;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDTHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDTDesde;
        private WelriTor.ZalvovexTextEditor objZalvovexTxtNroFactura;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        protected WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        protected WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        protected WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturas;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumEditorRegistros;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel objZalvovexLabelSearch;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;

        /// <summary>
        /// Releases the components container only when disposing is true and it exists, then lets
        /// the base form release the rest.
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
        /// Creates and places every control and wires its event handlers. It also hides the export
        /// button and sets the row limit editor to the range 0 through 2000000, starting at 40,
        /// before the constructor and Load change things.
        /// </summary>
        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.objZalvovexTxtNroFactura = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTxtSerie = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTxtEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDTHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDTDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexBtnEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnModificar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnAgregar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnBuscar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridFacturas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumEditorRegistros = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelSearch = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTxtNroFactura
            // 
            this.objZalvovexTxtNroFactura.Clave = false;
            this.objZalvovexTxtNroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtNroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTxtNroFactura.Location = new System.Drawing.Point(437, 24);
            this.objZalvovexTxtNroFactura.ModificableDiseño = true;
            this.objZalvovexTxtNroFactura.ModificableHabilitado = true;
            this.objZalvovexTxtNroFactura.ModificableVisible = true;
            this.objZalvovexTxtNroFactura.Name = "objZalvovexTxtNroFactura";
            this.objZalvovexTxtNroFactura.ZalvovexVisible = true;
            this.objZalvovexTxtNroFactura.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexTxtNroFactura.SoloLectura = false;
            this.objZalvovexTxtNroFactura.TabIndex = 3;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(350, 26);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(87, 17);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 10;
            this.zalvovexLabel6.Text = "Número Factura";
            // 
            // objZalvovexTxtSerie
            // 
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexTxtSerie.Appearance = appearance1;
            this.objZalvovexTxtSerie.Clave = false;
            this.objZalvovexTxtSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtSerie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTxtSerie.Location = new System.Drawing.Point(247, 24);
            this.objZalvovexTxtSerie.ModificableDiseño = true;
            this.objZalvovexTxtSerie.ModificableHabilitado = true;
            this.objZalvovexTxtSerie.ModificableVisible = true;
            this.objZalvovexTxtSerie.Name = "objZalvovexTxtSerie";
            this.objZalvovexTxtSerie.ZalvovexVisible = true;
            this.objZalvovexTxtSerie.Size = new System.Drawing.Size(83, 21);
            this.objZalvovexTxtSerie.SoloLectura = false;
            this.objZalvovexTxtSerie.TabIndex = 2;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(188, 25);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(53, 18);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 11;
            this.zalvovexLabel2.Text = "Serie";
            // 
            // objZalvovexTxtEmpresa
            // 
            this.objZalvovexTxtEmpresa.Clave = false;
            this.objZalvovexTxtEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTxtEmpresa.Location = new System.Drawing.Point(91, 24);
            this.objZalvovexTxtEmpresa.ModificableDiseño = true;
            this.objZalvovexTxtEmpresa.ModificableHabilitado = true;
            this.objZalvovexTxtEmpresa.ModificableVisible = true;
            this.objZalvovexTxtEmpresa.Name = "objZalvovexTxtEmpresa";
            this.objZalvovexTxtEmpresa.ZalvovexVisible = true;
            this.objZalvovexTxtEmpresa.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexTxtEmpresa.SoloLectura = false;
            this.objZalvovexTxtEmpresa.TabIndex = 1;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(196, 58);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(71, 17);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 10;
            this.zalvovexLabel5.Text = "Fecha hasta";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(14, 58);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(71, 17);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 10;
            this.zalvovexLabel4.Text = "Fecha desde";
            // 
            // objZalvovexDTHasta
            // 
            this.objZalvovexDTHasta.Clave = false;
            this.objZalvovexDTHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDTHasta.Location = new System.Drawing.Point(267, 56);
            this.objZalvovexDTHasta.ModificableDiseño = true;
            this.objZalvovexDTHasta.ModificableHabilitado = true;
            this.objZalvovexDTHasta.ModificableVisible = true;
            this.objZalvovexDTHasta.Name = "objZalvovexDTHasta";
            this.objZalvovexDTHasta.ZalvovexVisible = true;
            this.objZalvovexDTHasta.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexDTHasta.SoloLectura = false;
            this.objZalvovexDTHasta.TabIndex = 5;
            this.objZalvovexDTHasta.Value = null;
            // 
            // objZalvovexDTDesde
            // 
            this.objZalvovexDTDesde.Clave = false;
            this.objZalvovexDTDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDTDesde.Location = new System.Drawing.Point(91, 56);
            this.objZalvovexDTDesde.ModificableDiseño = true;
            this.objZalvovexDTDesde.ModificableHabilitado = true;
            this.objZalvovexDTDesde.ModificableVisible = true;
            this.objZalvovexDTDesde.Name = "objZalvovexDTDesde";
            this.objZalvovexDTDesde.ZalvovexVisible = true;
            this.objZalvovexDTDesde.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexDTDesde.SoloLectura = false;
            this.objZalvovexDTDesde.TabIndex = 4;
            this.objZalvovexDTDesde.Value = null;
            // 
            // objZalvovexBtnEliminar
            // 
            this.objZalvovexBtnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexBtnEliminar.Clave = false;
            this.objZalvovexBtnEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnEliminar.Location = new System.Drawing.Point(450, 16);
            this.objZalvovexBtnEliminar.ModificableDiseño = true;
            this.objZalvovexBtnEliminar.ModificableHabilitado = true;
            this.objZalvovexBtnEliminar.ModificableVisible = true;
            this.objZalvovexBtnEliminar.Name = "objZalvovexBtnEliminar";
            this.objZalvovexBtnEliminar.ZalvovexVisible = true;
            this.objZalvovexBtnEliminar.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexBtnEliminar.SoloLectura = false;
            this.objZalvovexBtnEliminar.TabIndex = 3;
            this.objZalvovexBtnEliminar.Text = "Eliminar [F11]";
            this.objZalvovexBtnEliminar.Click += new System.EventHandler(this.objZalvovexBtnEliminar_Click);
            // 
            // objZalvovexBtnModificar
            // 
            this.objZalvovexBtnModificar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexBtnModificar.Clave = false;
            this.objZalvovexBtnModificar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnModificar.Location = new System.Drawing.Point(336, 16);
            this.objZalvovexBtnModificar.ModificableDiseño = true;
            this.objZalvovexBtnModificar.ModificableHabilitado = true;
            this.objZalvovexBtnModificar.ModificableVisible = true;
            this.objZalvovexBtnModificar.Name = "objZalvovexBtnModificar";
            this.objZalvovexBtnModificar.ZalvovexVisible = true;
            this.objZalvovexBtnModificar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexBtnModificar.SoloLectura = false;
            this.objZalvovexBtnModificar.TabIndex = 2;
            this.objZalvovexBtnModificar.Text = "Modificar [F3]";
            this.objZalvovexBtnModificar.Click += new System.EventHandler(this.objZalvovexBtnModificar_Click);
            // 
            // objZalvovexBtnAgregar
            // 
            this.objZalvovexBtnAgregar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexBtnAgregar.Clave = false;
            this.objZalvovexBtnAgregar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnAgregar.Location = new System.Drawing.Point(217, 16);
            this.objZalvovexBtnAgregar.ModificableDiseño = true;
            this.objZalvovexBtnAgregar.ModificableHabilitado = true;
            this.objZalvovexBtnAgregar.ModificableVisible = true;
            this.objZalvovexBtnAgregar.Name = "objZalvovexBtnAgregar";
            this.objZalvovexBtnAgregar.ZalvovexVisible = true;
            this.objZalvovexBtnAgregar.Size = new System.Drawing.Size(113, 23);
            this.objZalvovexBtnAgregar.SoloLectura = false;
            this.objZalvovexBtnAgregar.TabIndex = 1;
            this.objZalvovexBtnAgregar.Text = "Agregar [F2]";
            this.objZalvovexBtnAgregar.Click += new System.EventHandler(this.objZalvovexBtnAgregar_Click);
            // 
            // objZalvovexBtnBuscar
            // 
            this.objZalvovexBtnBuscar.Clave = false;
            this.objZalvovexBtnBuscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnBuscar.Location = new System.Drawing.Point(572, 55);
            this.objZalvovexBtnBuscar.ModificableDiseño = true;
            this.objZalvovexBtnBuscar.ModificableHabilitado = true;
            this.objZalvovexBtnBuscar.ModificableVisible = true;
            this.objZalvovexBtnBuscar.Name = "objZalvovexBtnBuscar";
            this.objZalvovexBtnBuscar.ZalvovexVisible = true;
            this.objZalvovexBtnBuscar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexBtnBuscar.SoloLectura = false;
            this.objZalvovexBtnBuscar.TabIndex = 7;
            this.objZalvovexBtnBuscar.Text = "Buscar [F5]";
            this.objZalvovexBtnBuscar.Click += new System.EventHandler(this.objZalvovexBtnBuscar_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonCerrar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnEliminar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnModificar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnAgregar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(13, 467);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(701, 45);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 30;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Acciones";
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCerrar.Clave = false;
            this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(569, 16);
            this.objZalvovexButtonCerrar.ModificableDiseño = true;
            this.objZalvovexButtonCerrar.ModificableHabilitado = true;
            this.objZalvovexButtonCerrar.ModificableVisible = true;
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.ZalvovexVisible = true;
            this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCerrar.SoloLectura = false;
            this.objZalvovexButtonCerrar.TabIndex = 18;
            this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
            this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGridFacturas);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(13, 111);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(701, 347);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 31;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos";
            // 
            // objZalvovexWinGridFacturas
            // 
            this.objZalvovexWinGridFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturas.Clave = false;
            this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridFacturas.DisplayLayout.Appearance = appearance2;
            this.objZalvovexWinGridFacturas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridFacturas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellAppearance = appearance9;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowAppearance = appearance12;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridFacturas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridFacturas.EventCounter = 0;
            this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexWinGridFacturas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturas.ModificableVisible = true;
            this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
            this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(684, 322);
            this.objZalvovexWinGridFacturas.SoloLectura = false;
            this.objZalvovexWinGridFacturas.TabIndex = 1;
            this.objZalvovexWinGridFacturas.Text = "zalvovexWinGrid1";
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtNroFactura);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexBtnBuscar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtSerie);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumEditorRegistros);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelSearch);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDTHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDTDesde);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(13, 12);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(701, 93);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 32;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtro de búsqueda";
            // 
            // objZalvovexNumEditorRegistros
            // 
            this.objZalvovexNumEditorRegistros.Clave = false;
            this.objZalvovexNumEditorRegistros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumEditorRegistros.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumEditorRegistros.Location = new System.Drawing.Point(491, 56);
            this.objZalvovexNumEditorRegistros.MaxValue = 2000000;
            this.objZalvovexNumEditorRegistros.MinValue = 0;
            this.objZalvovexNumEditorRegistros.ModificableDiseño = true;
            this.objZalvovexNumEditorRegistros.ModificableHabilitado = true;
            this.objZalvovexNumEditorRegistros.ModificableVisible = true;
            this.objZalvovexNumEditorRegistros.Name = "objZalvovexNumEditorRegistros";
            this.objZalvovexNumEditorRegistros.PromptChar = ' ';
            this.objZalvovexNumEditorRegistros.ZalvovexVisible = true;
            this.objZalvovexNumEditorRegistros.Size = new System.Drawing.Size(47, 21);
            this.objZalvovexNumEditorRegistros.SoloLectura = false;
            this.objZalvovexNumEditorRegistros.TabIndex = 6;
            this.objZalvovexNumEditorRegistros.Value = 40;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(378, 57);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(116, 18);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 10;
            this.zalvovexLabel7.Text = "Número de Registros";
            // 
            // objZalvovexLabelSearch
            // 
            this.objZalvovexLabelSearch.Clave = false;
            this.objZalvovexLabelSearch.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSearch.Location = new System.Drawing.Point(16, 25);
            this.objZalvovexLabelSearch.ModificableDiseño = true;
            this.objZalvovexLabelSearch.ModificableHabilitado = true;
            this.objZalvovexLabelSearch.ModificableVisible = true;
            this.objZalvovexLabelSearch.Name = "objZalvovexLabelSearch";
            this.objZalvovexLabelSearch.ZalvovexVisible = true;
            this.objZalvovexLabelSearch.Size = new System.Drawing.Size(69, 18);
            this.objZalvovexLabelSearch.SoloLectura = false;
            this.objZalvovexLabelSearch.TabIndex = 12;
            this.objZalvovexLabelSearch.Text = "Empresa";
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(572, 22);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 13;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Visible = false;
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // FacturaManualInitialBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 519);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Name = "FacturaManualInitialBoundForm";
            this.Text = "Trabajar con Facturas Manuales";
            this.Load += new System.EventHandler(this.SeleccionFactura_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Código generado por el Diseñador
    }
}

/*
 * Lets a user search purchase or sale invoices by company, provider or series text, invoice
 * number, date range and a row limit, lists them in a grid, opens another form to add or edit one,
 * and deletes the selected one. A search runs isDataOk first, which fills the empresas and
 * proveeds lists, esCompra, the date fields and registros. Refrescar then turns those lists into
 * filter strings, rebuilds the grid columns for the chosen kind, reads a container through the
 * core and binds it. esCompra is shared by every handler and decides which invoice type the grid
 * rows are cast to. The core object is created on first use and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.Facturacion;
using VelvoRia.WinForms.Util;
using WelriTor;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using BrariTor;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.ImputacionCostos;

namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
	/// <summary>
	/// Form for invoice selection; every search, edit and delete goes through the shared grid
	/// manager and the lazily created core.
	/// </summary>
	public class SeleccionFactura : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created on demand by getCore; the Load handler makes the first call, so later code that
		/// reads this field directly finds it set.
		/// </summary>
		private ICore core;
        /// <summary>
        /// Wraps the results grid; its columns and band are rebuilt on every search, because
        /// purchase and sale invoices show different fields.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        private BusinessContainer<FacturaDeVenta> objFacturaVContainer;
        private BusinessContainer<FacturaDeCompra> objFacturaCContainer;

        /// <summary>
        /// True selects purchase invoices, false selects sales; set by the option set handler, by
        /// isDataOk and by the Add button.
        /// </summary>
        private bool esCompra = true;
        /// <summary>
        /// Row limit passed to the core reads; copied from the numeric editor in isDataOk.
        /// </summary>
        private int registros;

		private System.ComponentModel.IContainer components;

		# region Designer Variables

		private ZalvovexButton objZalvovexBtnBuscar;
		private ZalvovexButton objZalvovexBtnAgregar;
		private ZalvovexButton objZalvovexBtnModificar;
		private ZalvovexButton objZalvovexBtnEliminar;

		private ZalvovexPanel zalvovexPanel1;
		private ZalvovexLabel zalvovexLabel3;
		private ZalvovexTextEditor objZalvovexTxtProveedor;
		private ZalvovexLabel zalvovexLabel2;
		private ZalvovexTextEditor objZalvovexTxtEmpresa;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexLabel zalvovexLabel5;
		private ZalvovexLabel zalvovexLabel4;
		private ZalvovexDateTimeEditor objZalvovexDTHasta;
		private ZalvovexDateTimeEditor objZalvovexDTDesde;
		private ZalvovexTextEditor objZalvovexTxtNroFactura;
		private ZalvovexLabel zalvovexLabel6;
		private ZalvovexWinGrid objZalvovexWinGridFacturas;
		private ZalvovexNumericEditor objZalvovexNumEditorRegistros;
        private ZalvovexOptionSet objZalvovexOptionSet_nodoTipo;
		#endregion

        /// <summary>
        /// Company codes chosen by isDataOk; cleared at the start of each validation.
        /// </summary>
        private System.Collections.ArrayList empresas = new System.Collections.ArrayList();
        /// <summary>
        /// Provider codes found by the provider filter, or, when that filter does not apply, the
        /// raw provider text as typed (possibly empty).
        /// </summary>
        private System.Collections.ArrayList proveeds = new System.Collections.ArrayList();
        /// <summary>
        /// Lower date bound; stays at year 1 until isDataOk accepts a date from the editor, and
        /// keeps its last value between searches.
        /// </summary>
        private DateTime fechaDesde = new DateTime(1, 1, 1);
        /// <summary>
        /// Upper date bound; holds the time the form was built until isDataOk replaces it.
        /// </summary>
        private DateTime fechaHasta = DateTime.Now;

		/// <summary>
		/// The date editors are set to today here, replacing the null the designer gives them. Both
		/// containers are created before any option change can call Clear on them.
		/// </summary>
		public SeleccionFactura()
		{
			InitializeComponent();
            objZalvovexDTDesde.DateTime = DateTime.Today;
            objZalvovexDTHasta.DateTime = DateTime.Today;
            objFacturaVContainer = new BusinessContainer<FacturaDeVenta>();
            objFacturaCContainer = new BusinessContainer<FacturaDeCompra>();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridFacturas);

            setScreenId();
            // Localises the form's controls for the current user's language, using the same screen
            // code given to ScreenId.
            Regionalizar.recorrerControles(this, "0700155", DatosUser.Idioma);
		}

        /// <summary>
        /// Appends the screen identifier text to the caption the designer set.
        /// </summary>
        public void setScreenId()
        {
            ScreenId inf = new ScreenId("07", "0700155");
            this.Text = this.Text + inf.ToString();
        }

        /// <summary>
        /// Lazily creates the core on first call and returns the same instance afterwards.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
                core = CoreFactory.createCore();
            return core;
        }

        /// <summary>
        /// Defines six columns for sale invoices. One column-info value is reused, so any field not
        /// set again before AddVisibleColumn keeps the previous column's value; for example Serie
        /// keeps MaxLength 10 from Empresa.
        /// </summary>
        private void InicializarGridVenta()
        {
            ZalvovexUltraGridManager.StructColumnInfo str = new ZalvovexUltraGridManager.StructColumnInfo();

            str.BandName = "FacturaDeVenta";
            str.ColHAlignment = ColHAlignment.LEFT;
            str.AllowFiltering = true;
            str.AllowGrouping = false;


            str.ColumnName = "Empresa";
            str.ColumnCaption = "Cód. Emp";
            str.MaxLength = 10;
            str.MinWidth = 30;
            str.Width = 100;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "Serie";
            str.ColumnCaption = "Serie";
            str.MinWidth = 100;
            str.Width = 170;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "NroFactura";
            str.ColumnCaption = "Número Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "Fecha";
            str.ColumnCaption = "Fecha Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "MonedaOrigen";
            str.ColumnCaption = "Moneda";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "ImpTotalMOrigen";
            str.ColumnCaption = "Total Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            // The band is added after its columns, which all carry the band name FacturaDeVenta
            // set above.
            objUltraGridManager.AddVisibleBand("FacturaDeVenta");
            objUltraGridManager.Autosave = false;
            objUltraGridManager.UseFixedAddRowFeature = false;

        }

        /// <summary>
        /// Defines eight columns for purchase invoices under the FacturaDeCompra band, reusing one
        /// column-info value the same way as the sale layout.
        /// </summary>
        private void InicializarGridCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo str = new ZalvovexUltraGridManager.StructColumnInfo();

            str.BandName = "FacturaDeCompra";
            str.ColHAlignment = ColHAlignment.LEFT;
            str.AllowFiltering = true;
            str.AllowGrouping = false;


            str.ColumnName = "Empresa";
            str.ColumnCaption = "Cód. Emp";
            str.MaxLength = 10;
            str.MinWidth = 30;
            str.Width = 100;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "DescEmpresa";
            str.ColumnCaption = "Nombre Empresa";
            str.MaxLength = 10;
            str.MinWidth = 30;
            str.Width = 100;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "CodProveedor";
            str.ColumnCaption = "Cód. Prov,";
            str.MaxLength = 10;
            str.MinWidth = 30;
            str.Width = 100;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "NomProveedor";
            str.ColumnCaption = "Nombre Proveedor";
            str.MaxLength = 10;
            str.MinWidth = 30;
            str.Width = 100;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "NroFactura";
            str.ColumnCaption = "Número Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "FechaFactura";
            str.ColumnCaption = "Fecha Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "MonedaOrigen";
            str.ColumnCaption = "Moneda";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            str.ColumnName = "ImporteOrigen";
            str.ColumnCaption = "Total Factura";
            str.MaxLength = 30;
            str.MinWidth = 100;
            str.Width = 200;
            objUltraGridManager.AddVisibleColumn(str);

            objUltraGridManager.AddVisibleBand("FacturaDeCompra");
            objUltraGridManager.Autosave = false;
            objUltraGridManager.UseFixedAddRowFeature = false;

        }

        /// <summary>
        /// Searches only when validation passes, so Refrescar always sees lists and fields from a
        /// fresh isDataOk run.
        /// </summary>
        private void objZalvovexBtnBuscar_Click(object sender, System.EventArgs e)
        {
            if (isDataOk())
            {
                Refrescar();
            }
        }

        /// <summary>
        /// Builds the company and provider filters from the lists filled by isDataOk, swaps in the
        /// column layout for the current kind, loads the invoices through the core and starts the
        /// grid on them.
        /// </summary>
        private void Refrescar()
        {
            string strEmpresas = string.Empty;
            string strProveedores = string.Empty;
            this.objZalvovexWinGridFacturas.Visible = true;
            // Companies are joined as quoted, comma-separated codes with no spaces: codes 01, 02
            // and 03 give '01','02','03'. One code gives '01', and none gives an empty string.
            int cant = empresas.Count;
            if (cant > 0)
            {
                if (cant == 1)
                {
                    strEmpresas = "'" + empresas[0].ToString() + "'";
                }
                else
                {
                    for (int i = 0; i < cant - 1; i++)
                    {
                        strEmpresas = strEmpresas + "'" + empresas[i].ToString() + "',";
                    }
                    strEmpresas = strEmpresas + "'" + empresas[cant - 1].ToString() + "'";
                }
            }

            // Providers are joined without quotes and separated by a comma and a space: codes 5
            // and 7 give 5, 7. A single empty text entry gives an empty string.
            int cantP = proveeds.Count;
            if (cantP > 0)
            {
                if (cantP == 1)
                {
                    strProveedores = proveeds[0].ToString();
                }
                else
                {
                    for (int i = 0; i < cantP - 1; i++)
                    {
                        strProveedores = strProveedores + proveeds[i].ToString() + ", ";
                    }
                    strProveedores += proveeds[cantP - 1].ToString();
                }
            }

            // Columns from the previous search are removed before either layout is added, so
            // switching between purchase and sale never mixes the two column sets.
            objUltraGridManager.ClearColumns();

            if (esCompra)
            {
                InicializarGridCompra();
                
                objFacturaCContainer.Clear();

                // For purchases the invoice number goes to the core as raw text.
                objFacturaCContainer = getCore().readFacturasCompraGlobales(strEmpresas,
                                                           strProveedores,
                                                           this.objZalvovexTxtNroFactura.Text,
                                                           fechaDesde,
                                                           fechaHasta,
                                                           registros);
                
                objUltraGridManager.SetSource(objFacturaCContainer);

            }
            else
            {
                // For sales the number must parse as a long; empty text leaves it at 0, and text
                // such as 12A stops the search with a message after the columns above have already
                // been cleared.
                long nroFactura = 0;
                if (!this.objZalvovexTxtNroFactura.Text.Trim().Equals(string.Empty))
                {
                    if (!long.TryParse(this.objZalvovexTxtNroFactura.Text, out nroFactura))
                    {
                        ZalvovexMessageBox.Show("El número de factura debe ser numérico", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                        return;
                    }
                }

                InicializarGridVenta();
                objFacturaVContainer.Clear();
                objFacturaVContainer = getCore().readFacturasDeVenta(strEmpresas,
                                                                     strProveedores,
                                                                     nroFactura,
                                                                    fechaDesde,
                                                                    fechaHasta,
                                                                    registros);
                                



                objUltraGridManager.SetSource(objFacturaVContainer);
            }
            
            // The core field is set by this point, because both branches above called getCore.
            objUltraGridManager.CoreAccess = core;            
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Checks the filters and fills the shared search state, showing a message and returning
        /// false when a filter finds nothing. A thrown exception opens the exception form, and the
        /// method returns esta as it stood at that moment.
        /// </summary>
        private bool isDataOk()
        {
            empresas.Clear();
            proveeds.Clear();
            bool esta = true;

            try
            {
                if (objZalvovexOptionSet_nodoTipo.Value == null)
                {
                    ZalvovexMessageBox.Show("Debe seleccionar una opcion de factura","Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                    esta = false;
                }
                else
                {
                    // Only VTA and CPA change esCompra; any other value leaves the previous
                    // setting in place.
                    if (objZalvovexOptionSet_nodoTipo.Value.Equals("VTA"))
                        esCompra = false;
                    if (objZalvovexOptionSet_nodoTipo.Value.Equals("CPA"))
                        esCompra = true;
                }
                if (esta)
                {
                    // With company text entered, the user's own companies are checked first, and
                    // only an exact match on name or code is accepted. Text Norte does not match a
                    // company named Norte SA here, and the result is the permission message.
                    if (!objZalvovexTxtEmpresa.Text.Trim().Equals(string.Empty))
                    {
                        BusinessContainer<EmpresaBCtl> aux = new BusinessContainer<EmpresaBCtl>();

                        aux = getCore().getEmpresasUsuarioBCtl(BrariTor.DatosUserGeneral.Nombre);
                        if (aux.Count > 0)
                        {
                            foreach (EmpresaBCtl emp in aux)
                            {
                                // Each of the user's companies is read again by code to get its
                                // name for the comparison, which costs one extra core read per
                                // company.
                                EmpresaBCtl auxEmp = getCore().readEmpresaBCtl(emp.CodEmpresa);
                                if (auxEmp.Denominacion.Equals(this.objZalvovexTxtEmpresa.Text) ||
                                    auxEmp.CodEmpresa.Equals(this.objZalvovexTxtEmpresa.Text))
                                {
                                    empresas.Add(emp.CodEmpresa);
                                }
                            }
                            if (empresas.Count == 0)
                            {
                                ZalvovexMessageBox.Show("El usuario no tiene permisos para ver la empresa", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                esta = false;
                            }
                        }
                        else
                        {
                            // When the user has no companies assigned, all companies are searched
                            // instead, and here a name that contains the text is enough, so Norte
                            // matches Norte SA.
                            BusinessContainer<EmpresaBCtl> todasLasEmpresas = new BusinessContainer<EmpresaBCtl>();
                            todasLasEmpresas = getCore().readEmpresaBCtl("", -1);
                            foreach (EmpresaBCtl emp in todasLasEmpresas)
                            {
                                if (emp.CodEmpresa.Equals(this.objZalvovexTxtEmpresa.Text) || emp.Denominacion.Contains(this.objZalvovexTxtEmpresa.Text))
                                    empresas.Add(emp.CodEmpresa);
                            }
                            if (empresas.Count == 0)
                            {

                                ZalvovexMessageBox.Show("El filtro sobre empresa no dio resultados", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                esta = false;
                            }

                        }
                    }
                    else
                    {
                        // With no company text, every company assigned to the user is used, or
                        // every company when the user has none. This branch reads the core field
                        // directly and depends on the Load handler having created it.
                        BusinessContainer<EmpresaBCtl> emps = new BusinessContainer<EmpresaBCtl>();
                        emps = core.getEmpresasUsuarioBCtl(BrariTor.DatosUserGeneral.Nombre);
                        if (emps.Count > 0)
                        {
                            foreach (EmpresaBCtl ep in emps)
                            {
                                empresas.Add(ep.CodEmpresa);
                            }
                        }
                        else
                        {
                            BusinessContainer<EmpresaBCtl> todasLasEmpresas = new BusinessContainer<EmpresaBCtl>();
                            todasLasEmpresas = getCore().readEmpresaBCtl("", -1);
                            foreach (EmpresaBCtl emp in todasLasEmpresas)
                            {
                                empresas.Add(emp.CodEmpresa);
                            }
                        }
                    }

                    //PROVEEDORES
                    if (!objZalvovexTxtProveedor.Text.Trim().Equals(string.Empty) && esCompra)
                    {
                        BusinessContainer<ProveedorBCtl> todosLosProvee = new BusinessContainer<ProveedorBCtl>();
                        todosLosProvee = getCore().readProveedorBCtl(objZalvovexTxtProveedor.Text, -1);
                        if (todosLosProvee.Count > 0)
                        {
                            foreach (ProveedorBCtl prov in todosLosProvee)
                            {
                                if (prov.Codigo.ToString().Equals(this.objZalvovexTxtProveedor.Text) ||
                                        prov.NombreCompleto.Contains(this.objZalvovexTxtProveedor.Text))
                                    proveeds.Add(prov.Codigo);
                            }
                            if (proveeds.Count == 0)
                            {
                                ZalvovexMessageBox.Show("El filtro sobre proveedor no dio resultados", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                esta = false;
                            }
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El filtro sobre proveedor no dio resultados", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                            esta = false;
                        }
                    }
                    else
                    {
                        // Sales, and purchases with an empty provider box, pass the text through
                        // as a single entry. Refrescar turns it into the provider filter as it
                        // stands.
                        proveeds.Add(this.objZalvovexTxtProveedor.Text);                    
                    }

                    // A date is taken only when its text form differs from this literal; otherwise
                    // the field keeps its earlier value. The result depends on how the current
                    // culture formats dates.
                    if (this.objZalvovexDTDesde.DateTime.ToString() != "01/01/1753 0:00:00")
                    {
                        fechaDesde = objZalvovexDTDesde.DateTime;
                    }

                    if (this.objZalvovexDTHasta.DateTime.ToString() != "01/01/1753 0:00:00")
                    {
                        fechaHasta = objZalvovexDTHasta.DateTime;
                    }

                    // Convert.ToInt32 turns the editor value into the row limit for the core
                    // reads.
                    registros = Convert.ToInt32(objZalvovexNumEditorRegistros.Value);
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }

            return esta;
        }

        /// <summary>
        /// This is also the first getCore call, so the core exists before any button handler runs.
        /// When a user record is found, the row limit shown goes from the designer default of 5 to
        /// 10.
        /// </summary>
        private void SeleccionFactura_Load(object sender, System.EventArgs e)
        {
            UsuarioOrathor aux = new UsuarioOrathor();
            aux = getCore().readUsuarioOrathor(BrariTor.DatosUserGeneral.Nombre);
            if (aux != null)
                objZalvovexNumEditorRegistros.Value = 10;
        }

        /// <summary>
        /// Opens the edit form for the grid's active row and does nothing when no row is active.
        /// The row object is cast by the current esCompra, so the option should match the kind the
        /// grid was loaded with.
        /// </summary>
        private void objZalvovexBtnModificar_Click(object sender, System.EventArgs e)
        {
            UltraGridRow fila = this.objUltraGridManager.Grid.ActiveRow;

            if (fila != null)
            {
                if (esCompra)
                {
                    FacturaDeCompra fac = (FacturaDeCompra)fila.ListObject;
                    FacturaBCTest factwin = new FacturaBCTest(fac, esCompra);
                    factwin.Show();
                    // The edit form is shown first and then attached to this form's MDI parent.
                    factwin.MdiParent = this.MdiParent;
                }
                else
                {
                    FacturaDeVenta fac = (FacturaDeVenta)fila.ListObject;
                    FacturaBCTest factwin = new FacturaBCTest(fac, esCompra);
                    factwin.Show();
                    factwin.MdiParent = this.MdiParent;
                }
            }
        }

        /// <summary>
        /// Opens an empty edit form for the selected invoice kind; the kind has to be chosen first,
        /// and no search is needed.
        /// </summary>
        private void objZalvovexBtnAgregar_Click(object sender, System.EventArgs e)
        {
            if (this.objZalvovexOptionSet_nodoTipo.Value == null)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una opcion de factura", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                return;
            }
            else
            {
                if (objZalvovexOptionSet_nodoTipo.Value.Equals("VTA"))
                    esCompra = false;
                if (objZalvovexOptionSet_nodoTipo.Value.Equals("CPA"))
                    esCompra = true;
            }

            
                FacturaBCTest factwin = new FacturaBCTest(esCompra);
                factwin.Show();
                factwin.MdiParent = this.MdiParent;
            
            
            
        }

        /// <summary>
        /// Asks for confirmation, deletes the active row's invoice through the matching core call
        /// and searches again with the filters kept from the last validation. With no active row
        /// the cast fails and the exception form opens.
        /// </summary>
        private void objZalvovexBtnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult r = ZalvovexMessageBox.Show("¿Desea Eliminar la factura ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Error);
                if (r.Equals(DialogResult.Yes))
                {
                    if (esCompra)
                    {
                        FacturaDeCompra fac = (FacturaDeCompra)this.objZalvovexWinGridFacturas.ActiveRow.ListObject;
                        getCore().deleteFacturaDeCompra(fac);
                        Refrescar();
                    }
                    else
                    {
                        FacturaDeVenta fac = (FacturaDeVenta)this.objZalvovexWinGridFacturas.ActiveRow.ListObject;
                        getCore().deleteFacturaDeVenta(fac);
                        Refrescar();

                    }
                    
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
        }
        #region Designer

        /// <summary>
        /// Designer layout: the grid starts hidden and read-only until the first search, the option
        /// set offers CPA (Compra) and VTA (Venta), and the four buttons, the option set and the
        /// form Load event are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.objZalvovexWinGridFacturas = new WelriTor.ZalvovexWinGrid();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexNumEditorRegistros = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTxtNroFactura = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDTHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDTDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTxtProveedor = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTxtEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexBtnEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnModificar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnAgregar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnBuscar = new WelriTor.ZalvovexButton();
            this.objZalvovexOptionSet_nodoTipo = new WelriTor.ZalvovexOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridFacturas
            // 
            this.objZalvovexWinGridFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturas.Clave = false;
            this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.FontData.BoldAsString = "False";
            this.objZalvovexWinGridFacturas.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridFacturas.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            this.objZalvovexWinGridFacturas.EventCounter = 0;
            this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(12, 138);
            this.objZalvovexWinGridFacturas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturas.ModificableVisible = false;
            this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
            this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(800, 333);
            this.objZalvovexWinGridFacturas.SoloLectura = true;
            this.objZalvovexWinGridFacturas.TabIndex = 5;
            this.objZalvovexWinGridFacturas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFacturas.Visible = false;
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexNumEditorRegistros);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTxtNroFactura);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel6);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDTHasta);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDTDesde);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTxtProveedor);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTxtEmpresa);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Location = new System.Drawing.Point(13, 47);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = true;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(796, 85);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 4;
            // 
            // objZalvovexNumEditorRegistros
            // 
            this.objZalvovexNumEditorRegistros.Clave = false;
            this.objZalvovexNumEditorRegistros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumEditorRegistros.Location = new System.Drawing.Point(609, 14);
            this.objZalvovexNumEditorRegistros.ModificableDiseño = true;
            this.objZalvovexNumEditorRegistros.ModificableHabilitado = true;
            this.objZalvovexNumEditorRegistros.ModificableVisible = true;
            this.objZalvovexNumEditorRegistros.Name = "objZalvovexNumEditorRegistros";
            this.objZalvovexNumEditorRegistros.NullText = "0";
            this.objZalvovexNumEditorRegistros.PromptChar = ' ';
            this.objZalvovexNumEditorRegistros.ZalvovexVisible = true;
            this.objZalvovexNumEditorRegistros.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumEditorRegistros.SoloLectura = false;
            this.objZalvovexNumEditorRegistros.TabIndex = 12;
            this.objZalvovexNumEditorRegistros.Value = 5;
            // 
            // objZalvovexTxtNroFactura
            // 
            this.objZalvovexTxtNroFactura.Clave = false;
            this.objZalvovexTxtNroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtNroFactura.Location = new System.Drawing.Point(609, 52);
            this.objZalvovexTxtNroFactura.ModificableDiseño = true;
            this.objZalvovexTxtNroFactura.ModificableHabilitado = true;
            this.objZalvovexTxtNroFactura.ModificableVisible = true;
            this.objZalvovexTxtNroFactura.Name = "objZalvovexTxtNroFactura";
            this.objZalvovexTxtNroFactura.ZalvovexVisible = true;
            this.objZalvovexTxtNroFactura.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexTxtNroFactura.SoloLectura = false;
            this.objZalvovexTxtNroFactura.TabIndex = 11;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(499, 56);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(104, 22);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 10;
            this.zalvovexLabel6.Text = "Número de factura";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(241, 56);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(71, 17);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 9;
            this.zalvovexLabel5.Text = "Fecha hasta";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(20, 56);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(71, 17);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 8;
            this.zalvovexLabel4.Text = "Fecha desde";
            // 
            // objZalvovexDTHasta
            // 
            this.objZalvovexDTHasta.Clave = false;
            this.objZalvovexDTHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDTHasta.Location = new System.Drawing.Point(327, 52);
            this.objZalvovexDTHasta.ModificableDiseño = true;
            this.objZalvovexDTHasta.ModificableHabilitado = true;
            this.objZalvovexDTHasta.ModificableVisible = true;
            this.objZalvovexDTHasta.Name = "objZalvovexDTHasta";
            this.objZalvovexDTHasta.ZalvovexVisible = true;
            this.objZalvovexDTHasta.Size = new System.Drawing.Size(103, 21);
            this.objZalvovexDTHasta.SoloLectura = false;
            this.objZalvovexDTHasta.TabIndex = 7;
            this.objZalvovexDTHasta.Value = null;
            // 
            // objZalvovexDTDesde
            // 
            this.objZalvovexDTDesde.Clave = false;
            this.objZalvovexDTDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDTDesde.Location = new System.Drawing.Point(107, 52);
            this.objZalvovexDTDesde.ModificableDiseño = true;
            this.objZalvovexDTDesde.ModificableHabilitado = true;
            this.objZalvovexDTDesde.ModificableVisible = true;
            this.objZalvovexDTDesde.Name = "objZalvovexDTDesde";
            this.objZalvovexDTDesde.ZalvovexVisible = true;
            this.objZalvovexDTDesde.Size = new System.Drawing.Size(110, 21);
            this.objZalvovexDTDesde.SoloLectura = false;
            this.objZalvovexDTDesde.TabIndex = 6;
            this.objZalvovexDTDesde.Value = null;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(540, 18);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Registros";
            // 
            // objZalvovexTxtProveedor
            // 
            this.objZalvovexTxtProveedor.Clave = false;
            this.objZalvovexTxtProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtProveedor.Location = new System.Drawing.Point(365, 14);
            this.objZalvovexTxtProveedor.ModificableDiseño = true;
            this.objZalvovexTxtProveedor.ModificableHabilitado = true;
            this.objZalvovexTxtProveedor.ModificableVisible = true;
            this.objZalvovexTxtProveedor.Name = "objZalvovexTxtProveedor";
            this.objZalvovexTxtProveedor.ZalvovexVisible = true;
            this.objZalvovexTxtProveedor.Size = new System.Drawing.Size(155, 21);
            this.objZalvovexTxtProveedor.SoloLectura = false;
            this.objZalvovexTxtProveedor.TabIndex = 3;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(286, 18);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(63, 23);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Serie";
            // 
            // objZalvovexTxtEmpresa
            // 
            this.objZalvovexTxtEmpresa.Clave = false;
            this.objZalvovexTxtEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTxtEmpresa.Location = new System.Drawing.Point(84, 14);
            this.objZalvovexTxtEmpresa.ModificableDiseño = true;
            this.objZalvovexTxtEmpresa.ModificableHabilitado = true;
            this.objZalvovexTxtEmpresa.ModificableVisible = true;
            this.objZalvovexTxtEmpresa.Name = "objZalvovexTxtEmpresa";
            this.objZalvovexTxtEmpresa.ZalvovexVisible = true;
            this.objZalvovexTxtEmpresa.Size = new System.Drawing.Size(180, 21);
            this.objZalvovexTxtEmpresa.SoloLectura = false;
            this.objZalvovexTxtEmpresa.TabIndex = 1;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(20, 19);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(67, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Empresa";
            // 
            // objZalvovexBtnEliminar
            // 
            this.objZalvovexBtnEliminar.Clave = false;
            this.objZalvovexBtnEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnEliminar.Location = new System.Drawing.Point(378, 12);
            this.objZalvovexBtnEliminar.ModificableDiseño = true;
            this.objZalvovexBtnEliminar.ModificableHabilitado = true;
            this.objZalvovexBtnEliminar.ModificableVisible = true;
            this.objZalvovexBtnEliminar.Name = "objZalvovexBtnEliminar";
            this.objZalvovexBtnEliminar.ZalvovexVisible = true;
            this.objZalvovexBtnEliminar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexBtnEliminar.SoloLectura = false;
            this.objZalvovexBtnEliminar.TabIndex = 3;
            this.objZalvovexBtnEliminar.Text = "Eliminar";
            this.objZalvovexBtnEliminar.Click += new System.EventHandler(this.objZalvovexBtnEliminar_Click);
            // 
            // objZalvovexBtnModificar
            // 
            this.objZalvovexBtnModificar.Clave = false;
            this.objZalvovexBtnModificar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnModificar.Location = new System.Drawing.Point(254, 12);
            this.objZalvovexBtnModificar.ModificableDiseño = true;
            this.objZalvovexBtnModificar.ModificableHabilitado = true;
            this.objZalvovexBtnModificar.ModificableVisible = true;
            this.objZalvovexBtnModificar.Name = "objZalvovexBtnModificar";
            this.objZalvovexBtnModificar.ZalvovexVisible = true;
            this.objZalvovexBtnModificar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexBtnModificar.SoloLectura = false;
            this.objZalvovexBtnModificar.TabIndex = 2;
            this.objZalvovexBtnModificar.Text = "Modificar";
            this.objZalvovexBtnModificar.Click += new System.EventHandler(this.objZalvovexBtnModificar_Click);
            // 
            // objZalvovexBtnAgregar
            // 
            this.objZalvovexBtnAgregar.Clave = false;
            this.objZalvovexBtnAgregar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnAgregar.Location = new System.Drawing.Point(132, 12);
            this.objZalvovexBtnAgregar.ModificableDiseño = true;
            this.objZalvovexBtnAgregar.ModificableHabilitado = true;
            this.objZalvovexBtnAgregar.ModificableVisible = true;
            this.objZalvovexBtnAgregar.Name = "objZalvovexBtnAgregar";
            this.objZalvovexBtnAgregar.ZalvovexVisible = true;
            this.objZalvovexBtnAgregar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexBtnAgregar.SoloLectura = false;
            this.objZalvovexBtnAgregar.TabIndex = 1;
            this.objZalvovexBtnAgregar.Text = "Agregar";
            this.objZalvovexBtnAgregar.Click += new System.EventHandler(this.objZalvovexBtnAgregar_Click);
            // 
            // objZalvovexBtnBuscar
            // 
            this.objZalvovexBtnBuscar.Clave = false;
            this.objZalvovexBtnBuscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnBuscar.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexBtnBuscar.ModificableDiseño = true;
            this.objZalvovexBtnBuscar.ModificableHabilitado = true;
            this.objZalvovexBtnBuscar.ModificableVisible = true;
            this.objZalvovexBtnBuscar.Name = "objZalvovexBtnBuscar";
            this.objZalvovexBtnBuscar.ZalvovexVisible = true;
            this.objZalvovexBtnBuscar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexBtnBuscar.SoloLectura = false;
            this.objZalvovexBtnBuscar.TabIndex = 0;
            this.objZalvovexBtnBuscar.Text = "Buscar";
            this.objZalvovexBtnBuscar.Click += new System.EventHandler(this.objZalvovexBtnBuscar_Click);
            // 
            // objZalvovexOptionSet_nodoTipo
            // 
            this.objZalvovexOptionSet_nodoTipo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSet_nodoTipo.Clave = false;
            this.objZalvovexOptionSet_nodoTipo.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem1.DataValue = "CPA";
            valueListItem1.DisplayText = "Compra";
            valueListItem2.DataValue = "VTA";
            valueListItem2.DisplayText = "Venta";
            this.objZalvovexOptionSet_nodoTipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSet_nodoTipo.ItemSpacingHorizontal = 10;
            this.objZalvovexOptionSet_nodoTipo.Location = new System.Drawing.Point(622, 17);
            this.objZalvovexOptionSet_nodoTipo.ModificableDiseño = true;
            this.objZalvovexOptionSet_nodoTipo.ModificableHabilitado = true;
            this.objZalvovexOptionSet_nodoTipo.ModificableVisible = true;
            this.objZalvovexOptionSet_nodoTipo.Name = "objZalvovexOptionSet_nodoTipo";
            this.objZalvovexOptionSet_nodoTipo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexOptionSet_nodoTipo.ZalvovexVisible = true;
            this.objZalvovexOptionSet_nodoTipo.Size = new System.Drawing.Size(146, 16);
            this.objZalvovexOptionSet_nodoTipo.SoloLectura = false;
            this.objZalvovexOptionSet_nodoTipo.TabIndex = 29;
            this.objZalvovexOptionSet_nodoTipo.TabStop = false;
            this.objZalvovexOptionSet_nodoTipo.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexOptionSet_nodoTipo.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.objZalvovexOptionSet_nodoTipo.ValueChanged += new System.EventHandler(this.objZalvovexOptionSet_nodoTipo_ValueChanged);
            // 
            // SeleccionFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 483);
            this.Controls.Add(this.objZalvovexOptionSet_nodoTipo);
            this.Controls.Add(this.objZalvovexWinGridFacturas);
            this.Controls.Add(this.zalvovexPanel1);
            this.Controls.Add(this.objZalvovexBtnEliminar);
            this.Controls.Add(this.objZalvovexBtnModificar);
            this.Controls.Add(this.objZalvovexBtnAgregar);
            this.Controls.Add(this.objZalvovexBtnBuscar);
            this.Name = "SeleccionFactura";
            this.Text = "Trabajar con Facturas";
            this.Load += new System.EventHandler(this.SeleccionFactura_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet_nodoTipo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Changing the invoice kind empties both containers and redraws the grid, so rows of the
        /// other kind are not left on screen. The filter label switches between Serie and
        /// Proveedor.
        /// </summary>
        private void objZalvovexOptionSet_nodoTipo_ValueChanged(object sender, System.EventArgs e)
        {
            this.objFacturaVContainer.Clear();
            this.objFacturaCContainer.Clear();
            this.objZalvovexWinGridFacturas.Refresh();
            // Any value other than VTA counts as a purchase.
            if (objZalvovexOptionSet_nodoTipo.Value.Equals("VTA"))
            {
                this.zalvovexLabel2.Text = "Serie";
                esCompra = false;
            }
            else
            {
                this.zalvovexLabel2.Text = "Proveedor";
                esCompra = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its controls.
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
	}
}

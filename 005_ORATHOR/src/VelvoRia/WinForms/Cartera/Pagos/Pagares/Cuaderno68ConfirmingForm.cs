/*
 * Lets the user pick supplier payments (CarPago records) of one of two types, assign them to a
 * domiciliation, and produce one payment file per domiciliation on the Cuaderno 68 or Confirming
 * tab. The Búsqueda tab lists the payments the core returns for the chosen type and date range. F2
 * and F3 move rows from that list into the per-type list, store the domiciliation code on each
 * CarPago, and record the row key in diccPagosCuaderno68 or diccPagosConfirming, so later searches
 * leave that payment out. Each type tab groups its rows by domiciliation in a totals list;
 * generating a file for the selected total runs a core transaction, writes the text the core
 * returned, and then drops those rows. On load, loadLastWorks runs before F5, so earlier work
 * fills the type lists and the key sets first, and every core call in the form goes through one
 * lazily created ICore that is disposed when the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BrariTor;
using WelriTor;
using VelvoRia.Core;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;
using Zalvovex.WinForms.Searchs.Implementations.Domiciliaciones;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;

namespace VelvoRia.WinForms.Cartera.Pagos.Pagares
{
    public class Cuaderno68ConfirmingForm : FormKey, IScreenId
    {
        /// <summary>
        /// Report titles passed to the report forms by F7 and F8. generateDataSetLDocDomiciliados
        /// also compares against the Cuaderno 68 value to choose which list to read, so any other
        /// string selects the Confirming list.
        /// </summary>
        private const string TIPO_REPORTE_CUADERNO68 = "Cuaderno 68";
        private const string TIPO_REPORTE_CONFIRMING = "Confirming";

        /// <summary>
        /// Type codes passed as given to the core queries, getNroPago and
        /// updateDocCPFromCarPagoContainer to choose between Cuaderno 68 and Confirming payments.
        /// </summary>
        private const string TIPO_CUADERNO68 = "D";
        private const string TIPO_CONFIRMING = "G";

        /// <summary>
        /// Created on first use by getCoreFactory and disposed in the FormClosed handler; it stays
        /// null if no core call was ever made, and then nothing is disposed.
        /// </summary>
        private ICore coreFactory = null;
        /// <summary>
        /// Set only by the tab-change handler. F2, F3, F7 and F8 switch on it, so each key acts on
        /// the list of the tab that is showing.
        /// </summary>
        private Tabs activeTab = Tabs.Busqueda;
        /// <summary>
        /// Row colours double as state: loadListView treats a search row painted with one of these
        /// colours as domiciliated. The radio buttons get the same colours so the user can match
        /// them.
        /// </summary>
        private readonly Color BKG_Cuaderno68 = Color.LightGreen;
        private readonly Color BKG_Confirming = Color.LightSalmon;
        /// <summary>
        /// Filled in the Load handler from DatosUserGeneral.Empresa. Every core query and the
        /// domiciliation search are filtered by it.
        /// </summary>
        private String sCodigoEmpresa = string.Empty;
        private String sNombreEmpresa = string.Empty;
        /// <summary>
        /// Used as sets: keys are row keys built by convertItem2Key or convertArray2Key, and values
        /// are always null. A key is added when a payment is domiciliated and removed when that is
        /// undone; loadListView and loadLastWorks skip any payment whose key is in either set.
        /// </summary>
        private Hashtable diccPagosCuaderno68 = new Hashtable();
        /// <summary>
        /// Scratch maps from domiciliation code to structTotalesDomiciliacion, cleared and rebuilt
        /// on every recalculation.
        /// </summary>
        private Hashtable diccTotalesCuaderno68 = new Hashtable();
        private Hashtable diccPagosConfirming = new Hashtable();
        private Hashtable diccTotalesConfirming = new Hashtable();
        /// <summary>
        /// Written by loadListView from the radio buttons and read by F2 and F3 on the Búsqueda
        /// tab. Before the first load it holds the enum default, Cuaderno68.
        /// </summary>
        private ActiveSearch activeSearch;

        private System.ComponentModel.IContainer components = null;
        private ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage objZalvovexTabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objZalvovexTabPageBusqueda;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objZalvovexTabPageCuaderno68;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objZalvovexTabPageConfirming;
        private ZalvovexGroupBox objZalvovexGroupBoxDatos;
        private ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private ListView objLlistViewPagos;
        private ZalvovexDateTimeEditor objZalvovexDateTimeDesde;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexDateTimeEditor objZalvovexDateTimeHasta;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexButton objZalvovexButtonCargar;
        private ZalvovexTextEditor objZalvovexTextEditorDomiciliCodigo;
        private ZalvovexButton objZalvovexButtonBuscaDomicili;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexButton objZalvovexButtonDomiciliar;
        private ZalvovexButton objZalvovexButtonDomiciliarTodos;
        private RadioButton objRadioButtonConfirming;
        private RadioButton objRadioButtonCuaderno68;
        private ErrorProvider errorProvider;
        private ZalvovexGroupBox objZalvovexGroupBoxDataCuaderno;
        private ListView objLlistViewCuaderno68Pagos;
        private ZalvovexGroupBox objZalvovexGroupBoxTotalesCuaderno;
        private ListView objLlistViewCuaderno68Totales;
        private ZalvovexButton objZalvovexButtonArchivoCuaderno;
        private ZalvovexButton objZalvovexButtonUndoDomiciliCuaderno;
        private SplitContainer splitContainer1;
        private ZalvovexTextEditor objZalvovexTextEditorDomiciliNombre;
        private SplitContainer splitContainer2;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ListView objLlistViewConfirmingPagos;
        private ZalvovexButton objZalvovexButtonUndoDomiciliConfirming;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexButton objZalvovexButtonArchivoConfirming;
        private ListView objLlistViewConfirmingTotales;
        private ZalvovexButton objZalvovexButtonCerrar;
        private ZalvovexGroupBox objZalvovexGroupBoxFechas;
        private ZalvovexCheckEditor objZalvovexCheckEditorFechas;
        private RadioButton objRadioButtonTransfer;
        private RadioButton objRadioButtonCheque;
        private ZalvovexButton buttonLDocDomiciliados;
        private ZalvovexButton buttonLDocPendientes;
        private ZalvovexButton buttonLDocPendientes2;
        private ZalvovexButton buttonLDocDomiciliados2;
        private ZalvovexCheckEditor objZalvovexCheckEditorAgrupar;

        /// <summary>
        /// Columns must exist before any rows are added, so they are built here; the Load handler,
        /// which fetches the data, runs later.
        /// </summary>
        public Cuaderno68ConfirmingForm()
        {
            this.InitializeComponent();
            // Called with the same screen code that setScreenId appends to the title, together
            // with the user's language.
            Regionalizar.recorrerControles(this, "0500080", DatosUser.Idioma);
            this.setScreenId();

            objRadioButtonCuaderno68.BackColor = BKG_Cuaderno68;
            objRadioButtonConfirming.BackColor = BKG_Confirming;

            this.loadColumns();
            this.loadColumnsCuaderno68Datos();
            this.loadColumnsCuaderno68Totales();
            this.loadColumnsConfirmingDatos();
            this.loadColumnsConfirmingTotales();

            objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButtonCargar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
        }

        /// <summary>
        /// Clears only the error on the Hasta editor, the one control that dataOk ever flags.
        /// </summary>
        private void clearErrors()
        {
            this.errorProvider.SetError(objZalvovexDateTimeHasta, string.Empty);
        }

        /// <summary>
        /// Validates the date filter before a load and returns at the first problem found. Hasta
        /// must hold a value even when the date group is disabled, while Desde may be empty. Both
        /// errors are shown on the Hasta editor.
        /// </summary>
        private bool dataOk()
        {
            this.clearErrors();
            if (objZalvovexDateTimeHasta.Value == null)
            {
                this.errorProvider.SetError(objZalvovexDateTimeHasta, "Fecha hasta no puede ser nula");
                return false;
            }
            // Example: a Desde ten days after Hasta fails here. Equal dates pass, because only a
            // strictly greater Desde is rejected.
            if (objZalvovexDateTimeDesde.Value != null && (DateTime)objZalvovexDateTimeDesde.Value > (DateTime)objZalvovexDateTimeHasta.Value)
            {
                this.errorProvider.SetError(objZalvovexDateTimeHasta, "Fecha desde no puede ser mayor a fecha hasta");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lazy creation keeps one ICore for the life of the form, so beginTransaction, the updates
        /// and commitTransaction in the file methods all run on the same instance.
        /// </summary>
        private ICore getCoreFactory()
        {
            if (this.coreFactory == null)
            {
                this.coreFactory = CoreFactory.createCore();
            }
            return this.coreFactory;
        }

        /// <summary>
        /// Clearing the existing columns makes each loader safe to call again. The list's own font
        /// is made bold, while the rows added in this form set a regular Courier New font of their
        /// own.
        /// </summary>
        private void loadColumnsStyle(ListView listView)
        {
            listView.Columns.Clear();
            listView.Font = new Font(listView.Font, listView.Font.Style | FontStyle.Bold);
        }

        /// <summary>
        /// The three zero-width columns line up with subitems 0 to 2: the blank item text, the
        /// company code and the supplier code. These stay on each row for building keys and reading
        /// CarPago records but are not shown, so the visible columns start at subitem 3, the
        /// supplier name.
        /// </summary>
        private void loadColumns()
        {
            this.loadColumnsStyle(objLlistViewPagos);
            ColumnHeader dummy;
            dummy = objLlistViewPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            objLlistViewPagos.Columns.Add("Proveedor", 300, HorizontalAlignment.Left);
            objLlistViewPagos.Columns.Add("Nº Fact.", 80, HorizontalAlignment.Right);
            objLlistViewPagos.Columns.Add("F.Fact.", 85, HorizontalAlignment.Left);
            objLlistViewPagos.Columns.Add("Nº Rec.", 60, HorizontalAlignment.Right);
            objLlistViewPagos.Columns.Add("F.Vto.", 85, HorizontalAlignment.Left);
            objLlistViewPagos.Columns.Add("Importe", 100, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Same layout as the search list plus two columns for subitems 9 and 10, the domiciliation
        /// code and name appended by domiciliarItemCuaderno68. recalcularTotalesCuaderno68,
        /// getCarPagosByDomiciliacion and the reports read those indices.
        /// </summary>
        private void loadColumnsCuaderno68Datos()
        {
            this.loadColumnsStyle(objLlistViewCuaderno68Pagos);
            ColumnHeader dummy;
            dummy = objLlistViewCuaderno68Pagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewCuaderno68Pagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewCuaderno68Pagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            objLlistViewCuaderno68Pagos.Columns.Add("Proveedor", 300, HorizontalAlignment.Left);
            objLlistViewCuaderno68Pagos.Columns.Add("Nº Fact.", 80, HorizontalAlignment.Right);
            objLlistViewCuaderno68Pagos.Columns.Add("F.Fact.", 85, HorizontalAlignment.Left);
            objLlistViewCuaderno68Pagos.Columns.Add("Nº Rec.", 60, HorizontalAlignment.Right);
            objLlistViewCuaderno68Pagos.Columns.Add("F.Vto.", 85, HorizontalAlignment.Left);
            objLlistViewCuaderno68Pagos.Columns.Add("Importe", 100, HorizontalAlignment.Right);
            objLlistViewCuaderno68Pagos.Columns.Add("Dom.", 70, HorizontalAlignment.Right);
            objLlistViewCuaderno68Pagos.Columns.Add("Nombre", 300, HorizontalAlignment.Left);
        }

        /// <summary>
        /// One row per domiciliation. The file methods take the code from column 0 of the selected
        /// row.
        /// </summary>
        private void loadColumnsCuaderno68Totales()
        {
            this.loadColumnsStyle(objLlistViewCuaderno68Totales);
            objLlistViewCuaderno68Totales.Columns.Add("Código", 60, HorizontalAlignment.Left);
            objLlistViewCuaderno68Totales.Columns.Add("Nombre", 300, HorizontalAlignment.Left);
            objLlistViewCuaderno68Totales.Columns.Add("Cantidad", 80, HorizontalAlignment.Right);
            objLlistViewCuaderno68Totales.Columns.Add("Importe", 100, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Same eleven-column layout as the Cuaderno 68 list, with the same subitem indices.
        /// </summary>
        private void loadColumnsConfirmingDatos()
        {
            this.loadColumnsStyle(objLlistViewConfirmingPagos);
            ColumnHeader dummy;
            dummy = objLlistViewConfirmingPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewConfirmingPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            dummy = objLlistViewConfirmingPagos.Columns.Add("", 0);
            dummy.AutoResize(ColumnHeaderAutoResizeStyle.None);
            objLlistViewConfirmingPagos.Columns.Add("Proveedor", 300, HorizontalAlignment.Left);
            objLlistViewConfirmingPagos.Columns.Add("Nº Fact.", 80, HorizontalAlignment.Right);
            objLlistViewConfirmingPagos.Columns.Add("F.Fact.", 85, HorizontalAlignment.Left);
            objLlistViewConfirmingPagos.Columns.Add("Nº Rec.", 60, HorizontalAlignment.Right);
            objLlistViewConfirmingPagos.Columns.Add("F.Vto.", 85, HorizontalAlignment.Left);
            objLlistViewConfirmingPagos.Columns.Add("Importe", 100, HorizontalAlignment.Right);
            objLlistViewConfirmingPagos.Columns.Add("Dom.", 70, HorizontalAlignment.Right);
            objLlistViewConfirmingPagos.Columns.Add("Nombre", 300, HorizontalAlignment.Left);
        }

        private void loadColumnsConfirmingTotales()
        {
            this.loadColumnsStyle(objLlistViewConfirmingTotales);
            objLlistViewConfirmingTotales.Columns.Add("Código", 60, HorizontalAlignment.Left);            
            objLlistViewConfirmingTotales.Columns.Add("Nombre", 300, HorizontalAlignment.Left);
            objLlistViewConfirmingTotales.Columns.Add("Cantidad", 80, HorizontalAlignment.Right);
            objLlistViewConfirmingTotales.Columns.Add("Importe", 100, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Only the search list is emptied. The per-type lists and the key sets keep their content
        /// across reloads, which is what lets loadListView filter against them.
        /// </summary>
        private void clearAllListViews()
        {
            objLlistViewPagos.Items.Clear();
        }

        /// <summary>
        /// Maps a core row into the nine-subitem layout: a blank item text, then array indices 1,
        /// 2, 0 and 3 to 7. Example: [n, e, p, f, ff, r, v, i] becomes the subitems "", e, p, n, f,
        /// ff, r, v, i. Any element beyond index 7 is ignored here.
        /// </summary>
        private ListViewItem addItemListViewPagos(string[] sFila)
        {
            ListViewItem item = objLlistViewPagos.Items.Add("");
            item.SubItems.Add(sFila[1]); // cod empre
            item.SubItems.Add(sFila[2]); // cod prov
            item.SubItems.Add(sFila[0]); // nom prov
            item.SubItems.Add(sFila[3]);// nro fact
            item.SubItems.Add(sFila[4]);// fec fact
            item.SubItems.Add(sFila[5]);// nro rec
            item.SubItems.Add(sFila[6]);// fec vto
            item.SubItems.Add(sFila[7]);// importe
            item.Font = new Font("Courier new", 9, FontStyle.Regular);
            return item;
        }

        /// <summary>
        /// Restores payments already assigned to a domiciliation. For each type it asks the core
        /// for those payments and sends each one through domiciliarItemCuaderno68 or
        /// domiciliarItemConfirming, which moves the row into the type list and adds its key to the
        /// set. An exception is shown in a FormException dialog and stops the rest of the loading.
        /// </summary>
        private void loadLastWorks()
        {
            try
            {
                // The date editors report Enabled as false while their group box is disabled (the
                // filter check box is unchecked), so in that case the range becomes MinValue to
                // MaxValue.
                DateTime fromDate = objZalvovexDateTimeDesde.Enabled ? (DateTime)objZalvovexDateTimeDesde.Value : DateTime.MinValue;
                DateTime toDate = objZalvovexDateTimeHasta.Enabled ? (DateTime)objZalvovexDateTimeHasta.Value : DateTime.MaxValue;
                string[][] aPagos = null;

                // CUADERNO68
                aPagos = this.getCoreFactory().getCarPagoLastWorksByFilter(this.sCodigoEmpresa, TIPO_CUADERNO68, fromDate, toDate);
                // This first pass restores Cuaderno 68 work and the second pass below restores
                // Confirming work. Both passes check both sets.
                foreach (string[] aFila in aPagos)
                {
                    string key = this.convertArray2Key(aFila);
                    // A payment whose key is already in either set is skipped, so it is not added
                    // twice.
                    if (!this.diccPagosCuaderno68.Contains(key) && !this.diccPagosConfirming.Contains(key))
                    {
                        ListViewItem item = this.addItemListViewPagos(aFila);
                        // Index 8 carries the domiciliation code already stored for the payment.
                        // Its name is read from the core and left empty when none is found.
                        string codDom = aFila[8];
                        string nomDom = this.getDenominacionDomicili(codDom);

                        // This also writes the same code back to the CarPago through
                        // domiciliarItem.
                        this.domiciliarItemCuaderno68(item, codDom, nomDom);
                    }
                }

                // CONFIRMING
                aPagos = this.getCoreFactory().getCarPagoLastWorksByFilter(this.sCodigoEmpresa, TIPO_CONFIRMING, fromDate, toDate);
                foreach (string[] aFila in aPagos)
                {
                    string key = this.convertArray2Key(aFila);
                    if (!this.diccPagosCuaderno68.Contains(key) && !this.diccPagosConfirming.Contains(key))
                    {
                        ListViewItem item = this.addItemListViewPagos(aFila);
                        string codDom = aFila[8];
                        string nomDom = this.getDenominacionDomicili(codDom);

                        this.domiciliarItemConfirming(item, codDom, nomDom);
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the search list for the type chosen by the radio buttons, records that type in
        /// activeSearch, and leaves out any payment whose key is already domiciliated in either
        /// type. It relies on F5 having emptied the list first. Failures are shown in a
        /// FormException dialog.
        /// </summary>
        private void loadListView()
        {
            try
            {
                // Desde may be empty, unlike Hasta, so an empty or disabled Desde falls back to
                // MinValue. A disabled Hasta gives MaxValue.
                DateTime fromDate = objZalvovexDateTimeDesde.Enabled && objZalvovexDateTimeDesde.Value != null ? (DateTime)objZalvovexDateTimeDesde.Value : DateTime.MinValue;
                DateTime toDate = objZalvovexDateTimeHasta.Enabled ? (DateTime)objZalvovexDateTimeHasta.Value : DateTime.MaxValue;
                string[][] aPagos = null;

                // Both checks run in turn, but the two radio buttons share a group box and exclude
                // each other, so only one branch sets aPagos.
                if (objRadioButtonCuaderno68.Checked)
                {
                    this.activeSearch = ActiveSearch.Cuaderno68;
                    // elimino los elementos que estan en la lista Cuaderno68
                    foreach (ListViewItem item in objLlistViewCuaderno68Pagos.Items)
                    {
                        ListViewItem newItem = (ListViewItem)item.Clone();
                        newItem.BackColor = BKG_Cuaderno68;
                        newItem.Checked = true;
                        newItem.SubItems.RemoveAt(newItem.SubItems.Count - 1); // elimino subitems nom
                        newItem.SubItems.RemoveAt(newItem.SubItems.Count - 1); // elimino subitems cod
                        objLlistViewPagos.Items.Add(newItem);
                    }
                    foreach (ListViewItem item in objLlistViewPagos.Items)
                    {
                        if (item.BackColor == this.BKG_Cuaderno68)
                        {
                            item.Remove();
                        }
                    }

                    aPagos = this.getCoreFactory().getCarPagoByFilter(this.sCodigoEmpresa, TIPO_CUADERNO68, fromDate, toDate);
                }

                if (objRadioButtonConfirming.Checked)
                {
                    this.activeSearch = ActiveSearch.Confirming;
                    // elimino los elementos que estan en la lista Confirming
                    foreach (ListViewItem item in objLlistViewConfirmingPagos.Items)
                    {
                        ListViewItem newItem = (ListViewItem)item.Clone();
                        newItem.BackColor = BKG_Confirming;
                        newItem.Checked = true;
                        newItem.SubItems.RemoveAt(newItem.SubItems.Count - 1); // elimino subitems nom
                        newItem.SubItems.RemoveAt(newItem.SubItems.Count - 1); // elimino subitems cod
                        objLlistViewPagos.Items.Add(newItem);
                    }
                    foreach (ListViewItem item in objLlistViewPagos.Items)
                    {
                        if (item.BackColor == this.BKG_Confirming)
                        {
                            item.Remove();
                        }
                    }

                    aPagos = this.getCoreFactory().getCarPagoByFilter(this.sCodigoEmpresa, TIPO_CONFIRMING, fromDate, toDate);
                }

                // Builds rows in the same layout as addItemListViewPagos, so the convertItem2Key
                // key of each row matches the convertArray2Key key of its core row.
                foreach (string[] aFila in aPagos)
                {
                    string key = this.convertArray2Key(aFila);
                    // The array key equals the key that the domiciliation methods stored for the
                    // same payment, so domiciliated payments stay out of the search list.
                    if (!this.diccPagosCuaderno68.Contains(key) && !this.diccPagosConfirming.Contains(key))
                    {
                        ListViewItem item = objLlistViewPagos.Items.Add("");
                        item.SubItems.Add(aFila[1]); // cod empre
                        item.SubItems.Add(aFila[2]); // cod prov
                        item.SubItems.Add(aFila[0]); // nom prov
                        item.SubItems.Add(aFila[3]);// nro fact
                        item.SubItems.Add(aFila[4]);// fec fact
                        item.SubItems.Add(aFila[5]);// nro rec
                        item.SubItems.Add(aFila[6]);// fec vto
                        item.SubItems.Add(aFila[7]);// importe
                        item.Font = new Font("Courier new", 9, FontStyle.Regular);
                    }
                }
            }
            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Moves one search row into the Cuaderno 68 list. It records the row's key, adds a clone
        /// carrying the domiciliation code and name as subitems 9 and 10, removes the row from the
        /// search list, and stores the code on the CarPago.
        /// </summary>
        private void domiciliarItemCuaderno68(ListViewItem item, string domCod, string domNom)
        {
            // The key is taken from the nine-subitem row before the two extra subitems exist,
            // which matches what desDomiciliarItemCuaderno68 rebuilds after trimming.
            // Hashtable.Add throws if the key is already present, and that stops the move before
            // any list changes.
            diccPagosCuaderno68.Add(this.convertItem2Key(item), null);
            // A ListViewItem can belong to only one ListView at a time, so the Cuaderno 68 list
            // gets a clone rather than the row itself.
            ListViewItem newItem = (ListViewItem)item.Clone();
            item.BackColor = this.BKG_Cuaderno68;
            item.Checked = true;

            newItem.SubItems.Add(domCod);
            newItem.SubItems.Add(domNom);
            objLlistViewCuaderno68Pagos.Items.Add(newItem);

            // Removing the original keeps the payment from appearing in both lists.
            item.Remove();
            // Runs after the clone is in place. If the CarPago update fails, the error is shown in
            // a dialog, but the row stays in the Cuaderno 68 list and its key stays in the set.
            this.domiciliarItem(newItem, domCod);
        }

        /// <summary>
        /// Same steps as domiciliarItemCuaderno68, applied to the Confirming list and set.
        /// </summary>
        private void domiciliarItemConfirming(ListViewItem item, string domCod, string domNom)
        {
            diccPagosConfirming.Add(this.convertItem2Key(item), null);
            ListViewItem newItem = (ListViewItem)item.Clone();
            item.BackColor = this.BKG_Confirming;
            item.Checked = true;

            newItem.SubItems.Add(domCod);
            newItem.SubItems.Add(domNom);
            objLlistViewConfirmingPagos.Items.Add(newItem);

            item.Remove();
            this.domiciliarItem(newItem, domCod);
        }

        /// <summary>
        /// Reverses domiciliarItemCuaderno68 for one row. It takes the row out of the Cuaderno 68
        /// list, blanks the domiciliation on the CarPago, trims subitems 10 and 9, and drops the
        /// key from the set. The row goes back into the search list only when Cuaderno 68 is the
        /// chosen type.
        /// </summary>
        private void desDomiciliarItemCuaderno68(ListViewItem item)
        {
            objLlistViewCuaderno68Pagos.Items.Remove(item);
            // Called before trimming. It reads only subitems 1, 2, 4, 5 and 6, which the trim does
            // not touch.
            this.desDomiciliarItem(item);
            // The trim must come before the key is rebuilt, because the stored key was made from
            // the nine-subitem row. With 11 subitems, the Remove below would find nothing.
            item.SubItems.RemoveAt(item.SubItems.Count - 1);
            item.SubItems.RemoveAt(item.SubItems.Count - 1);
            diccPagosCuaderno68.Remove(this.convertItem2Key(item));

            if (objRadioButtonCuaderno68.Checked)
            {
                // Adding works because the row was already removed from the Cuaderno 68 list
                // above.
                objLlistViewPagos.Items.Add(item);
            }

            // The re-added row still carries the colour it had in the Cuaderno 68 list. This loop
            // matches it, and any row equal to it, by content and resets it to white and
            // unchecked, so F2 and F3 treat it as available again.
            foreach (ListViewItem effItem in objLlistViewPagos.Items)
            {
                if (itemsIguales(effItem, item))
                {
                    effItem.BackColor = Color.White;
                    effItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// Confirming counterpart of desDomiciliarItemCuaderno68, with the same order of steps.
        /// </summary>
        private void desDomiciliarConfirming(ListViewItem item)
        {
            objLlistViewConfirmingPagos.Items.Remove(item);
            this.desDomiciliarItem(item);
            item.SubItems.RemoveAt(item.SubItems.Count - 1);
            item.SubItems.RemoveAt(item.SubItems.Count - 1);
            diccPagosConfirming.Remove(this.convertItem2Key(item));
            if (objRadioButtonConfirming.Checked)
            {
                objLlistViewPagos.Items.Add(item);
            }

            foreach (ListViewItem effItem in objLlistViewPagos.Items)
            {
                if (itemsIguales(effItem, item))
                {
                    effItem.BackColor = Color.White;
                    effItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// Reads the CarPago identified by subitems 1, 2 (parsed as int), 4, 5 (parsed with
        /// DateTime.Parse) and 6 (parsed as int), sets its domiciliation and saves it. Parse errors
        /// and core errors are shown in a dialog and not rethrown, so callers carry on.
        /// </summary>
        private void domiciliarItem(ListViewItem item, string domCod)
        {
            try
            {
                ListViewItem.ListViewSubItemCollection aFila = item.SubItems;
                String codEmpre = aFila[1].Text;
                int codProv = int.Parse(aFila[2].Text);
                String nrfact = aFila[4].Text;
                DateTime fecha_vto = DateTime.Parse(aFila[5].Text);
                int nrrec = int.Parse(aFila[6].Text);
                CarPago carPago = this.getCoreFactory().readCarPago(codEmpre, codProv, nrfact, fecha_vto, nrrec);
                carPago.setDomiciliacion(domCod);
                this.getCoreFactory().updateCarPago(carPago);
            }
            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Same record lookup as domiciliarItem, but the domiciliation is set to a single space.
        /// Errors are shown and not rethrown.
        /// </summary>
        private void desDomiciliarItem(ListViewItem item)
        {
            try
            {
                ListViewItem.ListViewSubItemCollection aFila = item.SubItems;
                String codEmpre = aFila[1].Text;
                int codProv = int.Parse(aFila[2].Text);
                String nrfact = aFila[4].Text;
                DateTime fecha_vto = DateTime.Parse(aFila[5].Text);
                int nrrec = int.Parse(aFila[6].Text);
                CarPago carPago = this.getCoreFactory().readCarPago(codEmpre, codProv, nrfact, fecha_vto, nrrec);
                carPago.setDomiciliacion(" ");
                this.getCoreFactory().updateCarPago(carPago);
            }
            catch (Exception e)
            {
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Joins the text of every subitem, each followed by a semicolon. Example: a search row
        /// with subitems "", e, p, n, f, ff, r, v, i gives ";e;p;n;f;ff;r;v;i;". Rows in the type
        /// lists have two more subitems, so their key differs until those two are removed.
        /// </summary>
        private string convertItem2Key(ListViewItem item)
        {
            string key = string.Empty;
            foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
            {
                key += subitem.Text + ";";
            }
            return key;
        }

        /// <summary>
        /// Builds the same key from a core row without creating a ListViewItem: it writes the
        /// separator for the empty item text and then follows the subitem order of
        /// addItemListViewPagos. Example: [n, e, p, f, ff, r, v, i] gives ";e;p;n;f;ff;r;v;i;",
        /// which equals convertItem2Key of that row.
        /// </summary>
        private string convertArray2Key(string[] array)
        {
            string key = string.Empty;

            // Only arrays of exactly eight elements get a key. Any other length returns an empty
            // string, which never equals a key from convertItem2Key, since those always contain at
            // least one semicolon.
            if (array.Length == 8)
            {
                key += ";";
                key += array[1] + ";";
                key += array[2] + ";";
                key += array[0] + ";";
                key += array[3] + ";";
                key += array[4] + ";";
                key += array[5] + ";";
                key += array[6] + ";";
                key += array[7] + ";";
            }
            return key;
        }

        /// <summary>
        /// Compares subitems 0 to 8 by text, so both items need at least nine subitems or the
        /// indexing throws. Subitems 9 and 10, the domiciliation columns, are not compared.
        /// </summary>
        private bool itemsIguales(ListViewItem item1, ListViewItem item2)
        {
            return item1.SubItems[0].Text == item2.SubItems[0].Text &&
                item1.SubItems[1].Text == item2.SubItems[1].Text &&
                item1.SubItems[2].Text == item2.SubItems[2].Text &&
                item1.SubItems[3].Text == item2.SubItems[3].Text &&
                item1.SubItems[4].Text == item2.SubItems[4].Text &&
                item1.SubItems[5].Text == item2.SubItems[5].Text &&
                item1.SubItems[6].Text == item2.SubItems[6].Text &&
                item1.SubItems[7].Text == item2.SubItems[7].Text &&
                item1.SubItems[8].Text == item2.SubItems[8].Text;
        }

        /// <summary>
        /// Rebuilds the Cuaderno 68 totals from scratch. It groups the list's rows by domiciliation
        /// code (subitem 9), counts the rows and sums the amount in subitem 8, then writes one
        /// totals row per code. Example: rows A 10.50, A 4.50 and B 3.00 give A with 2 and 15.00,
        /// and B with 1 and 3.00. decimal.Parse follows the current culture, and an amount that
        /// does not parse throws out of this method.
        /// </summary>
        private void recalcularTotalesCuaderno68()
        {
            objLlistViewCuaderno68Totales.Items.Clear();
            diccTotalesCuaderno68.Clear();

            foreach (ListViewItem item in this.objLlistViewCuaderno68Pagos.Items)
            {
                if (!diccTotalesCuaderno68.Contains(item.SubItems[9].Text))
                {
                    structTotalesDomiciliacion str = new structTotalesDomiciliacion();
                    str.cantidad = 1;
                    str.importe = decimal.Parse(item.SubItems[8].Text);
                    str.codigo = item.SubItems[9].Text;
                    str.nombre = item.SubItems[10].Text;
                    diccTotalesCuaderno68.Add(str.codigo, str);
                }
                else
                {
                    // The struct comes out of the Hashtable as an unboxed copy, so changing it
                    // does not touch the stored value. Removing and re-adding it stores the
                    // updated copy.
                    structTotalesDomiciliacion str = (structTotalesDomiciliacion)diccTotalesCuaderno68[item.SubItems[9].Text];
                    str.cantidad = str.cantidad + 1;
                    str.importe = str.importe + decimal.Parse(item.SubItems[8].Text);
                    diccTotalesCuaderno68.Remove(str.codigo);
                    diccTotalesCuaderno68.Add(str.codigo, str);
                }
            }

            // Rows are written in Hashtable enumeration order, not in the order the codes were
            // first seen. The counter only alternates the background colour.
            int a = 0;
            foreach (structTotalesDomiciliacion str in this.diccTotalesCuaderno68.Values)
            {
                ListViewItem item = objLlistViewCuaderno68Totales.Items.Add(str.codigo);
                item.SubItems.Add(str.nombre);
                item.SubItems.Add(str.cantidad.ToString());
                // The custom format drops a leading zero, and its separators follow the current
                // culture. For example, 1234.5 shows as 1,234.50 under a culture that uses those
                // symbols, and 0.5 shows as .50.
                item.SubItems.Add(str.importe.ToString("###,###.00"));
                item.Font = new Font("Courier new", 9, FontStyle.Regular);
                if (a % 2 == 0)
                {
                    item.BackColor = Color.FromArgb(0xf0f0ff);
                }
                else
                {
                    item.BackColor = Color.White;
                }
                a++;
            }
        }

        /// <summary>
        /// Same grouping as recalcularTotalesCuaderno68, except that each amount is added as its
        /// absolute value. Example: rows A -20.00 and A 5.00 give A with 2 and 25.00.
        /// </summary>
        private void recalcularTotalesConfirming()
        {
            objLlistViewConfirmingTotales.Items.Clear();
            diccTotalesConfirming.Clear();

            foreach (ListViewItem item in this.objLlistViewConfirmingPagos.Items)
            {
                if (!diccTotalesConfirming.Contains(item.SubItems[9].Text))
                {
                    structTotalesDomiciliacion str = new structTotalesDomiciliacion();
                    str.cantidad = 1;
                    str.importe = decimal.Parse(item.SubItems[8].Text);
                    if (str.importe < 0) // si importe es negativo lo convierto a positivo
                    {
                        str.importe = str.importe * -1;
                    }
                    str.codigo = item.SubItems[9].Text;
                    str.nombre = item.SubItems[10].Text;                    
                    diccTotalesConfirming.Add(str.codigo, str);
                }
                else
                {
                    structTotalesDomiciliacion str = (structTotalesDomiciliacion)diccTotalesConfirming[item.SubItems[9].Text];
                    str.cantidad = str.cantidad + 1;
                    decimal importe = decimal.Parse(item.SubItems[8].Text);
                    if (importe < 0)  // si importe es negativo lo convierto a positivo
                    {
                        importe *= -1;
                    }
                    str.importe = str.importe + importe;
                    diccTotalesConfirming.Remove(str.codigo);
                    diccTotalesConfirming.Add(str.codigo, str);
                }
            }

            int a = 0;
            foreach (structTotalesDomiciliacion str in this.diccTotalesConfirming.Values)
            {
                ListViewItem item = objLlistViewConfirmingTotales.Items.Add(str.codigo);
                item.SubItems.Add(str.nombre);
                item.SubItems.Add(str.cantidad.ToString());
                item.SubItems.Add(str.importe.ToString("###,###.00"));
                item.Font = new Font("Courier new", 9, FontStyle.Regular);
                if (a % 2 == 0)
                {
                    item.BackColor = Color.FromArgb(0xf0f0ff);
                }
                else
                {
                    item.BackColor = Color.White;
                }
                a++;
            }
        }

        // cuando se quita un elemento de la lista ordena de nuevos los colores
        private void colorearFilasListView(ListView list)
        {
            // Restripes the rows from the top after rows are added or removed, overwriting every
            // row's BackColor.
            int a = 0;
            foreach (ListViewItem item in list.Items)
            {
                if (a % 2 == 0)
                {
                    item.BackColor = Color.FromArgb(0xf0f0ff);
                }
                else
                {
                    item.BackColor = Color.White;
                }
                a++;
            }
        }

        /// <summary>
        /// Checks a typed domiciliation code: it must belong to the current company, and its DC
        /// must not be "**". On either failure, an error is set on the name editor and the name is
        /// left as it was. F2 and F3 on a Cuaderno 68 search refuse to act while that error is set.
        /// </summary>
        private void loadDomiciliacion(ZalvovexTextEditor obxjTextBox)
        {
            if (!this.getCoreFactory().existsDomiciliacionParaEmpresa(obxjTextBox.Text, this.sCodigoEmpresa))
            {
                errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "La domiciliacion no pertenece a la empresa actual.");
                return;
            }
            Domiciliacion domicili = this.getCoreFactory().readDomiciliacion(obxjTextBox.Text);
            if (domicili.DC == "**")
            {
                errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "La cuenta contable de esta domiciliación tiene Digitos de Control igual a \"**\".\n" );
                return;
            }
            objZalvovexTextEditorDomiciliNombre.Text = domicili.Denominacion;
        }

        /// <summary>
        /// Returns an empty string when the core finds no domiciliation for the code.
        /// </summary>
        private string getDenominacionDomicili(string codDom)
        {
            Domiciliacion domicili = this.getCoreFactory().readDomiciliacion(codDom);
            if (domicili != null)
            {
                return domicili.Denominacion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs transaccionCuaderno68 for the selected totals row. With nothing selected and
        /// exactly one totals row, that row is selected first; otherwise the user is asked to pick
        /// one. A successful file triggers F5 to reload the search list. An OrathorException whose
        /// message is NO_CUENTA_RECEPCION gets a configuration warning, and other errors go to a
        /// FormException dialog.
        /// </summary>
        private void generarArchivoCuaderno68()
        {
            try
            {
                bool result = false;
                if (objLlistViewCuaderno68Totales.SelectedItems.Count > 0) // si esta seleccionado genero archivo
                {
                    result = this.transaccionCuaderno68();
                }
                else if (objLlistViewCuaderno68Totales.SelectedItems.Count == 0 && objLlistViewCuaderno68Totales.Items.Count == 1)
                {
                    // Selecting the row is what lets transaccionCuaderno68 read SelectedItems[0].
                    objLlistViewCuaderno68Totales.Items[0].Selected = true;
                    result = this.transaccionCuaderno68();                    
                }
                else
                {
                    ZalvovexMessageBox.Show("Seleccione una Domiciliacion para Generar Archivo.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }

                if (result)
                {
                    this.F5();
                }
            }
            catch (OrathorException e)
            {
                if (e.Message == "NO_CUENTA_RECEPCION")
                {
                    ZalvovexMessageBox.Show("Proceso detenido.\nConfigure su cartera de cuentas.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    FormException formEx = new FormException(e);
                    formEx.ShowDialog();
                }
            }
            catch (Exception e)
            {
                FormException formEx = new FormException(e);
                formEx.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the payment set for the selected domiciliation and asks the core for the file
        /// text before showing any dialog. It handles the status strings the core can return in
        /// place of file text, then lets the user choose a path. The update runs in a core
        /// transaction and the file is written before the commit; only after the commit are the
        /// domiciliation's rows and its totals row removed. Returns true only when the file was
        /// written and committed.
        /// </summary>
        private bool transaccionCuaderno68()
        {
            bool result = false;
            String codEmpre = this.sCodigoEmpresa;
            // MultiSelect is off on the totals list, so SelectedItems[0] is the one selected row.
            String codDom = objLlistViewCuaderno68Totales.SelectedItems[0].SubItems[0].Text;
            Hashtable diccPayments = this.getCarPagosByDomiciliacion(objLlistViewCuaderno68Pagos, codDom);

            // SortedList orders the containers by their string key, supplier code first, so the
            // core receives them in that order. updateDocCPFromCarPagoContainer still gets the
            // unsorted Hashtable.
            SortedList dictForArchiveGeneration = new SortedList();
            IDictionaryEnumerator enum1 = diccPayments.GetEnumerator();

            while (enum1.MoveNext())
            {
                String key = (String)enum1.Key;
                CarPagoContainer value = (CarPagoContainer)enum1.Value;
                dictForArchiveGeneration.Add(key, value);
            }

            // The payment number is requested before the user sees the save dialog, so the request
            // happens even if the dialog is cancelled.
            string nroPago = this.getCoreFactory().getNroPago(codDom, TIPO_CUADERNO68);
            bool agrupar = this.objZalvovexCheckEditorAgrupar.Checked;
            // The check box value is passed both here and to updateDocCPFromCarPagoContainer, so
            // the file and the database update use the same grouping choice.
            string archivo = this.getCoreFactory().generarArchivoCuaderno68(codEmpre, codDom, nroPago, dictForArchiveGeneration,agrupar);

            // The core reports a problem by returning a status string; for this one, the supplier
            // code follows the first '|'. Example: "C68_NO_CP|42" names supplier 42. Processing
            // stops before any transaction is opened.
            if (archivo.StartsWith("C68_NO_CP"))
            {
                string codProv = archivo.Split('|')[1];
                ZalvovexMessageBox.Show("Proceso detenido.\nEl código postal del proveedor " + codProv + " no es válido.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                return false;
            }

            if (archivo == "C68_NO_EMPRE")
            {
                ZalvovexMessageBox.Show("Proceso detenido.\nLa empresa no es válida.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                return false;
            }

            // Answering No stops here. Answering Yes keeps only the segment after the first '|',
            // up to a second '|' if there is one, as the file content.
            if (archivo.StartsWith("C68_LARGO_FACTURA_INVALIDO"))
            {
                if (ZalvovexMessageBox.Show("Existen facturas con un número de tamaño superior al permitido (12 posiciones)\n¿desea que el sistema lo trunque?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning) == DialogResult.No)
                {
                    ZalvovexMessageBox.Show("No se ha generado el archivo pues hay inconsistencias con el tamaño de los número de factura, resuelva estas inconsistencias y vuelva a ejecutar el proceso", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    return false;
                }
                archivo = archivo.Split('|')[1];
            }

            // Cancelling the dialog returns false with no transaction started and nothing written.
            SaveFileDialog saveFile1 = new SaveFileDialog();
            saveFile1.Filter = "Ficheros de texto (*.txt)|*.txt|All files (*.*)|*.*";
            saveFile1.FilterIndex = 1;

            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The document update and the file write share one core transaction. Any
                    // exception rolls the transaction back and is rethrown to
                    // generarArchivoCuaderno68, which displays it.
                    this.getCoreFactory().beginTransaction();
                    result = this.getCoreFactory().updateDocCPFromCarPagoContainer(codEmpre, codDom, nroPago, diccPayments, TIPO_CUADERNO68, agrupar);
                    if (result)
                    {
                        Stream myStream;
                        if ((myStream = saveFile1.OpenFile()) != null)
                        {
                            // Encoding.Default is the runtime's default encoding rather than a
                            // fixed one, so the bytes written for accented characters depend on
                            // where the program runs.
                            byte[] bytes1 = System.Text.Encoding.Default.GetBytes(archivo);
                            myStream.Write(bytes1, 0, bytes1.Length);
                            myStream.Flush();
                            myStream.Close();
                        }
                        this.getCoreFactory().commitTransaction();
                        objLlistViewCuaderno68Totales.SelectedItems[0].Checked = true;
                        objLlistViewCuaderno68Totales.SelectedItems[0].BackColor = BKG_Cuaderno68;

                        // Removes every payment row of this domiciliation from the Cuaderno 68
                        // list. Their keys stay in diccPagosCuaderno68, so if the core still
                        // returns those payments, the F5 reload that follows keeps them out of the
                        // search list.
                        foreach (ListViewItem item in objLlistViewCuaderno68Pagos.Items)
                        {
                            if (item.SubItems[9].Text == codDom)
                            {
                                objLlistViewCuaderno68Pagos.Items.Remove(item);
                            }
                        }

                        ListViewItem selectedItem = objLlistViewCuaderno68Totales.SelectedItems[0];
                        objLlistViewCuaderno68Totales.Items.Remove(selectedItem);

                        ZalvovexMessageBox.Show("Archivo generado con exito.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        return true;
                    }
                    // A false result from updateDocCPFromCarPagoContainer rolls back without
                    // writing the file, and the method returns false.
                    this.getCoreFactory().rollbackTransaction();
                }
                catch (Exception e)
                {
                    this.getCoreFactory().rollbackTransaction();
                    throw e;
                }
            }
            return false;
        }

        /// <summary>
        /// Confirming counterpart of generarArchivoCuaderno68, with the same selection rule and F5
        /// reload. It also turns a plain exception whose message is NO_CUENTA_PROVEEDOR into a
        /// warning about suppliers without a bank account.
        /// </summary>
        private void generarArchivoConfirmingCajaMadrid()
        {
            try
            {
                bool result = false;
                if (objLlistViewConfirmingTotales.SelectedItems.Count > 0) // si esta seleccionado genero archivo
                {
                    result = this.transaccionCajaMadrid();
                }
                else if (objLlistViewConfirmingTotales.SelectedItems.Count == 0 && objLlistViewConfirmingTotales.Items.Count == 1)
                {
                    objLlistViewConfirmingTotales.Items[0].Selected = true;
                    result = this.transaccionCajaMadrid(); 
                }
                else // si no esta seleccionado muestro mensaje
                {
                    ZalvovexMessageBox.Show("Seleccione una Domiciliacion para Generar Archivo.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }

                if (result)
                {
                    this.F5();
                }
            }
            catch (OrathorException e)
            {
                if (e.Message == "NO_CUENTA_RECEPCION")
                {
                    ZalvovexMessageBox.Show("Proceso detenido.\nConfigure su cartera de cuentas.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    FormException formEx = new FormException(e);
                    formEx.ShowDialog();
                }
            }
            catch (Exception e)
            {
                if (e.Message == "NO_CUENTA_PROVEEDOR")
                {
                    ZalvovexMessageBox.Show("Proceso detenido.\nHay uno o mas Proveedores sin cuenta bancaria.\nConfigure su cartera de cuentas.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    FormException formEx = new FormException(e);
                    formEx.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Unlike the Cuaderno 68 path, the file text is requested from the core after the save
        /// dialog and inside the transaction, so a core error while building it is also rolled
        /// back.
        /// </summary>
        private bool transaccionCajaMadrid()
        {
            String codEmpre = this.sCodigoEmpresa;
            String codDom = objLlistViewConfirmingTotales.SelectedItems[0].SubItems[0].Text;
            Domiciliacion dom = this.getCoreFactory().readDomiciliacion(codDom);
            // Only a domiciliation whose ArchivoControl equals 1 may produce this file. Any other
            // value stops with a warning before the payments are read.
            if (dom.ArchivoControl != 1)
            {
                ZalvovexMessageBox.Show("No es posible generar el archivo.\nLa domiciliación seleccionada no tiene asociado\nun código de formato de archivo.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                return false;
            }

            Hashtable diccPayments = this.getCarPagosByDomiciliacion(objLlistViewConfirmingPagos, codDom);
            // Requested before the save dialog, as in transaccionCuaderno68.
            string nroPago = this.getCoreFactory().getNroPago(codDom, TIPO_CONFIRMING);
            string tipoPago = string.Empty;
            // The Cheque radio button starts checked, and its state picks the payment kind passed
            // to the core, "C" or "T".
            if (this.objRadioButtonCheque.Checked)
            {
                tipoPago = "C";
            }
            else
            {
                tipoPago = "T";
            }
            string archivo = string.Empty;
            bool result = false;           

            SaveFileDialog saveFile1 = new SaveFileDialog();
            saveFile1.Filter = "Ficheros de texto (*.txt)|*.txt|All files (*.*)|*.*";
            saveFile1.FilterIndex = 1;            

            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.getCoreFactory().beginTransaction();
                    archivo = this.getCoreFactory().generarArchivoConfirmingCajaMadrid(codEmpre, codDom, nroPago, tipoPago, diccPayments);
                    // Grouping is always off for this type.
                    result = this.getCoreFactory().updateDocCPFromCarPagoContainer(codEmpre, codDom, nroPago, diccPayments, TIPO_CONFIRMING, false);
                    if (result)
                    {
                        Stream myStream;
                        if ((myStream = saveFile1.OpenFile()) != null)
                        {
                            byte[] bytes1 = System.Text.Encoding.Default.GetBytes(archivo);

                            // Writes all but the last two bytes of the encoded text.
                            myStream.Write(bytes1, 0, bytes1.Length - 2);
                            myStream.Flush();
                            myStream.Close();
                        }
                        this.getCoreFactory().commitTransaction();
                        objLlistViewConfirmingTotales.SelectedItems[0].Checked = true;
                        objLlistViewConfirmingTotales.SelectedItems[0].BackColor = BKG_Confirming;

                        foreach (ListViewItem item in objLlistViewConfirmingPagos.Items)
                        {
                            if (item.SubItems[9].Text == codDom)
                            {
                                objLlistViewConfirmingPagos.Items.Remove(item);
                            }
                        }

                        ListViewItem selectedItem = objLlistViewConfirmingTotales.SelectedItems[0];
                        objLlistViewConfirmingTotales.Items.Remove(selectedItem);

                        ZalvovexMessageBox.Show("Archivo generado con exito.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        return true;
                    }
                    this.getCoreFactory().rollbackTransaction();
                }
                catch (Exception e)
                {
                    this.getCoreFactory().rollbackTransaction();
                    throw e;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the payment set handed to the core, one CarPagoContainer per CarPago, from the
        /// rows whose subitem 9 equals the domiciliation code. Each key joins supplier code, due
        /// date, source account and a running counter with '|'. The counter keeps keys unique: two
        /// payments of supplier 42 with the same date and account get keys ending in |0 and |1
        /// instead of making Hashtable.Add throw.
        /// </summary>
        private Hashtable getCarPagosByDomiciliacion(ListView listViewPagos, string codDomiciliacion)
        {
            Hashtable result = new Hashtable();
            int a = 0;
            foreach (ListViewItem item in listViewPagos.Items)
            {
                if (item.SubItems[9].Text == codDomiciliacion)
                {
                    string[][] aNroAgru = null;

                    // A row whose invoice number (subitem 4) is a single space is treated as
                    // grouped. The core is asked, by company and receipt number, for the rows that
                    // group contains.
                    if (item.SubItems[4].Text.Equals(" "))
                    {
                        aNroAgru = this.getCoreFactory().getCarPagoNroAGRUByFilter(item.SubItems[1].Text, int.Parse(item.SubItems[6].Text));                        
                    }
                    
                    // aNroAgru stays null for rows with any other invoice text, and those rows are
                    // read directly in the else branch.
                    if (aNroAgru != null)
                    {
                        // When the grouped query returns zero or one row, nothing is added for
                        // this list row.
                        if (aNroAgru.Length > 1)
                        {
                            foreach (string[] a5 in aNroAgru)
                            {
                                // Each grouped record is read with its own company, supplier,
                                // invoice and date (parsed by DateUtil.parseDate), together with
                                // the receipt number of the list row.
                                CarPago carPago = this.getCoreFactory().readCarPagoAgru(a5[1], int.Parse(a5[2]), a5[3],DateUtil.parseDate(a5[4],0), int.Parse(item.SubItems[6].Text));

                                int codProv = carPago.getCodProv();
                                DateTime fechaVto = carPago.getFechaVto();
                                string ctaOrigen = carPago.getCtaOrigen();

                                string key = codProv.ToString() + "|" + fechaVto.ToString() + "|" + ctaOrigen+ "|" + a.ToString();
                                a++;

                                CarPagoContainer container = this.getCoreFactory().createCarPagoContainer();
                                container.Add(carPago);
                                result.Add(key, container);
                            }
                        }
                    }
                    else
                    {

                        // Reads the single CarPago from subitems 1, 2, 4, 5 and 6 of the row.
                        CarPago carPago = this.getCoreFactory().readCarPago(item.SubItems[1].Text, int.Parse(item.SubItems[2].Text), item.SubItems[4].Text, DateUtil.parseDate(item.SubItems[5].Text, 0), int.Parse(item.SubItems[6].Text));

                        int codProv = carPago.getCodProv();
                        DateTime fechaVto = carPago.getFechaVto();
                        string ctaOrigen = carPago.getCtaOrigen();

                        string key = codProv.ToString() + "|" + fechaVto.ToString() + "|" + ctaOrigen + "|" + a.ToString();
                        a++;

                        CarPagoContainer container = this.getCoreFactory().createCarPagoContainer();
                        container.Add(carPago);
                        result.Add(key, container);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the CIF of the current company. A null result blocks the file with an error, and a
        /// blank one asks the user whether to continue. Returns true when the CIF is present or the
        /// user answers Yes.
        /// </summary>
        private bool validaCifEmpresa(string codEmpresa)
        {
            bool result = true;

            string cif = this.getCoreFactory().getCifEmpresaOrathor(this.sCodigoEmpresa);
            if (cif == null)
            {
                ZalvovexMessageBox.Show("Empresa inexistente.\nSeleccione una empresa y abra nuevamente este formulario.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                result = false;
            }
            else if (cif.Trim() == string.Empty)
            {
                DialogResult dlgr = ZalvovexMessageBox.Show("El código CIF de esta empresa esta vacio.\n¿Desea continuar?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                if (dlgr == DialogResult.No)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Handles assign and undo, depending on the tab. On Búsqueda it moves the selected rows
        /// into the list for the type of the last load, skipping checked rows. On a type tab it
        /// undoes the selected rows of that list and recalculates its totals. Totals for
        /// assignments made on Búsqueda are refreshed when the user switches to the type tab.
        /// Always returns true.
        /// </summary>
        protected override bool F2()
        {
            switch (this.activeTab)
            {
                case Tabs.Busqueda:
                    // activeSearch, not the current radio buttons, picks the target list. The two
                    // match after any load that passed dataOk, because changing the radio button
                    // runs F5.
                    if (this.activeSearch == ActiveSearch.Cuaderno68)
                    {
                        // Cuaderno 68 also requires that no error is shown on the name editor, so
                        // a code rejected by loadDomiciliacion cannot be used. The Confirming
                        // branch checks only that a code was typed.
                        if (!objZalvovexTextEditorDomiciliCodigo.Text.Equals(string.Empty) &&
                          errorProvider.GetError(objZalvovexTextEditorDomiciliNombre).Equals(string.Empty))
                        {
                            foreach (ListViewItem item in objLlistViewPagos.SelectedItems)
                            {
                                // Rows marked as checked are left alone. Rows added by
                                // loadListView start unchecked, and undone rows are reset to
                                // unchecked.
                                if (!item.Checked)
                                {
                                    this.domiciliarItemCuaderno68(item, objZalvovexTextEditorDomiciliCodigo.Text, objZalvovexTextEditorDomiciliNombre.Text);
                                }
                            }
                            this.colorearFilasListView(objLlistViewCuaderno68Pagos);
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("Debe seleccionar una domiciliación", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    else
                    {
                        if (!objZalvovexTextEditorDomiciliCodigo.Text.Equals(string.Empty))
                        {
                            foreach (ListViewItem item in objLlistViewPagos.SelectedItems)
                            {
                                if (!item.Checked)
                                {
                                    this.domiciliarItemConfirming(item, objZalvovexTextEditorDomiciliCodigo.Text, objZalvovexTextEditorDomiciliNombre.Text);
                                }
                            }
                            this.colorearFilasListView(objLlistViewConfirmingPagos);
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("Debe seleccionar una domiciliación", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    break;
                case Tabs.Cauderno68:

                    // Undo works on the rows selected in the Cuaderno 68 list.
                    // desDomiciliarItemCuaderno68 removes each one from that list.
                    if (objLlistViewCuaderno68Pagos.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem item in objLlistViewCuaderno68Pagos.SelectedItems)
                        {
                            this.desDomiciliarItemCuaderno68(item);
                        }
                        this.colorearFilasListView(objLlistViewCuaderno68Pagos);
                        // Totals are rebuilt after all removals, so the counts match the list.
                        this.recalcularTotalesCuaderno68();
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una domiciliación para deshacer.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }

                    break;
                case Tabs.Confirming:
                    if (objLlistViewConfirmingPagos.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem item in objLlistViewConfirmingPagos.SelectedItems)
                        {
                            this.desDomiciliarConfirming(item);
                        }
                        this.colorearFilasListView(objLlistViewConfirmingPagos);
                        this.recalcularTotalesConfirming();
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una domiciliación para deshacer.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Works like F2 on Búsqueda, but over every unchecked row in the search list. On a type
        /// tab it validates the company CIF and then generates the file for the selected
        /// domiciliation. Returns false only when the CIF check stops it.
        /// </summary>
        protected override bool F3()
        {
            switch (this.activeTab)
            {
                case Tabs.Busqueda:

                    if (this.activeSearch == ActiveSearch.Cuaderno68)
                    {
                        if (!objZalvovexTextEditorDomiciliCodigo.Text.Equals(string.Empty) &&
                          errorProvider.GetError(objZalvovexTextEditorDomiciliNombre).Equals(string.Empty))
                        {
                            foreach (ListViewItem item in objLlistViewPagos.Items)
                            {
                                if (!item.Checked)
                                {
                                    this.domiciliarItemCuaderno68(item, objZalvovexTextEditorDomiciliCodigo.Text, objZalvovexTextEditorDomiciliNombre.Text);
                                }
                            }
                            this.colorearFilasListView(objLlistViewCuaderno68Pagos);
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("Debe seleccionar una domiciliacion", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    else
                    {
                        if (!objZalvovexTextEditorDomiciliCodigo.Text.Equals(string.Empty))
                        {
                            foreach (ListViewItem item in objLlistViewPagos.Items)
                            {
                                if (!item.Checked)
                                {
                                    this.domiciliarItemConfirming(item, objZalvovexTextEditorDomiciliCodigo.Text, objZalvovexTextEditorDomiciliNombre.Text);
                                }
                            }
                            this.colorearFilasListView(objLlistViewConfirmingPagos);
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("Debe seleccionar una domiciliacion", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }

                    break;
                // The CIF check runs before any file work, so a refusal leaves the lists and the
                // database untouched.
                case Tabs.Cauderno68:
                    //valido cif empresa
                    if (!this.validaCifEmpresa(this.sCodigoEmpresa))
                    {
                        return false;
                    }
                    this.generarArchivoCuaderno68();
                    break;
                case Tabs.Confirming:
                    //valido cif empresa
                    if (!this.validaCifEmpresa(this.sCodigoEmpresa))
                    {
                        return false;
                    }
                    this.generarArchivoConfirmingCajaMadrid();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reloads the search list. The list is emptied first and refilled only when dataOk passes,
        /// so a bad date range leaves it empty with the error shown.
        /// </summary>
        protected override bool F5()
        {
            this.clearAllListViews();
            if (this.dataOk())
            {
                // The wait cursor is always restored here, because loadListView catches its own
                // exceptions.
                this.Cursor = Cursors.WaitCursor;
                this.loadListView();
                this.Cursor = Cursors.Arrow;
            }

            return true;
        }

        /// <summary>
        /// Shows the report of domiciliated documents, built from the rows of the current type
        /// tab's list. An empty table shows an information message instead. Returns false only when
        /// an exception was caught.
        /// </summary>
        protected override bool F7()
        {
            try
            {
                DataSet ds = null;
                string tipo = String.Empty;
                switch (this.activeTab)
                {
                    case Tabs.Cauderno68:
                        ds = this.generateDataSetLDocDomiciliados(TIPO_REPORTE_CUADERNO68);
                        tipo = TIPO_REPORTE_CUADERNO68;
                        break;
                    case Tabs.Confirming:
                        ds = this.generateDataSetLDocDomiciliados(TIPO_REPORTE_CONFIRMING);
                        tipo = TIPO_REPORTE_CONFIRMING;
                        break;
                }
                // ds stays null on the Búsqueda tab, so F7 does nothing there and still returns
                // true.
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        using (FormDocDomiciliadosSinGenerar formReport = new FormDocDomiciliadosSinGenerar(ds, "Doc. Domiciliados Sin Generar", tipo))
                        {
                            formReport.ShowDialog();
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("No existen datos para el informe seleccionado", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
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

        /// <summary>
        /// Like F7, but the data set comes from a fresh core query of the tab's type using the
        /// current date filter, not from the rows in the list.
        /// </summary>
        protected override bool F8()
        {
            try
            {
                DataSet ds = null;
                string tipo = String.Empty;
                switch (this.activeTab)
                {
                    case Tabs.Cauderno68:
                        ds = this.generateDataSetLDocPendientes(TIPO_REPORTE_CUADERNO68);
                        tipo = TIPO_REPORTE_CUADERNO68;
                        break;
                    case Tabs.Confirming:
                        ds = this.generateDataSetLDocPendientes(TIPO_REPORTE_CONFIRMING);
                        tipo = TIPO_REPORTE_CONFIRMING;
                        break;
                }
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        using (FormDocPendientesDeDomiciliar formReport = new FormDocPendientesDeDomiciliar(ds, "Doc. Pendientes De Domiciliar", tipo))
                        {
                            formReport.ShowDialog();
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("No existen datos para el informe seleccionado", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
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

        /// <summary>
        /// Runs once the controls exist. It reads the company and fills its name (empty when the
        /// company is not found), sets Hasta to now and Desde to 30 days earlier, then loads
        /// earlier work before the first search.
        /// </summary>
        private void FormCuaderno86Confirming_Load(object sender, EventArgs e)
        {
            try
            {
                // Every later core query in the form is scoped to this company code.
                this.sCodigoEmpresa = DatosUserGeneral.Empresa;
                EmpresaOrathor empresaOrathor = this.getCoreFactory().readEmpresaOrathor(this.sCodigoEmpresa);
                if (empresaOrathor != null)
                {
                    this.sNombreEmpresa = empresaOrathor.Denominacion;
                }
                else
                {
                    this.sNombreEmpresa = "";
                }
                this.objZalvovexTextEditorEmpresa.Text = this.sNombreEmpresa;
                // Hasta gets a value even though the date group starts disabled, because dataOk
                // rejects an empty Hasta in every case.
                this.objZalvovexDateTimeHasta.Value = DateTime.Now;
                this.objZalvovexDateTimeDesde.Value = DateTime.Now.AddDays(-30);
                objZalvovexButtonBuscaDomicili.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
                // loadLastWorks must run before F5: it fills diccPagosCuaderno68 and
                // diccPagosConfirming, which loadListView uses to leave those payments out of the
                // search list.
                this.loadLastWorks();
                this.F5();
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the ICore only if getCoreFactory ever created one.
        /// </summary>
        private void Cuaderno68ConfirmingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.coreFactory != null)
            {
                this.coreFactory.Dispose();
            }
        }

        /// <summary>
        /// Maps the tab index to activeTab and refreshes the totals of the tab being entered. This
        /// is how assignments made on Búsqueda reach the totals lists.
        /// </summary>
        private void objZalvovexTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            switch (objZalvovexTabControl.SelectedTab.Index)
            {
                case 0:
                    this.activeTab = Tabs.Busqueda;
                    break;
                case 1:
                    this.activeTab = Tabs.Cauderno68;
                    this.recalcularTotalesCuaderno68();
                    break;
                case 2:
                    this.activeTab = Tabs.Confirming;
                    this.recalcularTotalesConfirming();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both undo buttons, the Domiciliar button and a double-click on the search list all call
        /// F2, which acts according to the active tab.
        /// </summary>
        private void objZalvovexButtonUndoDomiciliCuaderno_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objZalvovexButtonUndoDomiciliConfirming_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objZalvovexButtonDomiciliar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objLlistViewPagos_DoubleClick(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objZalvovexButtonDomiciliarTodos_Click(object sender, EventArgs e)
        {
            this.F3();
        }

        private void objZalvovexButtonArchivoCuaderno_Click(object sender, EventArgs e)
        {
            this.F3();
        }

        private void objZalvovexButtonArchivoConfirming_Click(object sender, EventArgs e)
        {
            this.F3();
        }

        /// <summary>
        /// Checking one radio button unchecks the other, so both handlers fire. Only the newly
        /// checked one reloads the list and clears the domiciliation code and name typed for the
        /// previous type.
        /// </summary>
        private void objRadioButtonConfirming_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButtonConfirming.Checked)
            {
                this.F5();
                this.objZalvovexTextEditorDomiciliCodigo.Text = string.Empty;
                this.objZalvovexTextEditorDomiciliNombre.Text = string.Empty;
            }
        }

        private void objRadioButtonCuaderno68_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButtonCuaderno68.Checked)
            {
                this.F5();
                this.objZalvovexTextEditorDomiciliCodigo.Text = string.Empty;
                this.objZalvovexTextEditorDomiciliNombre.Text = string.Empty;
            }
        }

        private void objZalvovexButtonCargar_Click(object sender, EventArgs e)
        {
            this.F5();
        }

        /// <summary>
        /// The report buttons on each type tab map to F7 and F8, which read activeTab.
        /// </summary>
        private void buttonLDocDomiciliados_Click(object sender, EventArgs e)
        {
            this.F7();
        }

        private void buttonLDocDomiciliados2_Click(object sender, EventArgs e)
        {
            this.F7();
        }

        private void buttonLDocPendientes_Click(object sender, EventArgs e)
        {
            this.F8();
        }

        private void buttonLDocPendientes2_Click(object sender, EventArgs e)
        {
            this.F8();
        }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        /// <summary>
        /// Enabling the group also enables the date editors inside it. loadListView and
        /// generateDataSetLDocPendientes read that Enabled state to decide whether to apply the
        /// dates.
        /// </summary>
        private void objZalvovexCheckEditorFechas_CheckedChanged(object sender, EventArgs e)
        {
            this.objZalvovexGroupBoxFechas.Enabled = this.objZalvovexCheckEditorFechas.Checked;
        }

        /// <summary>
        /// Key value 13 is Enter. The code is validated only when the box is not empty, after any
        /// earlier error is cleared.
        /// </summary>
        private void objZalvovexTextEditorDomiciliCodigo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(13) && !((ZalvovexTextEditor)sender).Text.Equals(string.Empty))
            {
                this.errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "");
                this.loadDomiciliacion((ZalvovexTextEditor)sender);
            }
        }

        /// <summary>
        /// Validates again when the box loses focus, so a code typed without pressing Enter is
        /// still checked.
        /// </summary>
        private void objZalvovexTextEditorDomiciliCodigo_Leave(object sender, EventArgs e)
        {
            if (!((ZalvovexTextEditor)sender).Text.Equals(string.Empty))
            {
                this.errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "");
                this.loadDomiciliacion((ZalvovexTextEditor)sender);
            }
        }

        /// <summary>
        /// Opens the domiciliation search for the current company and reads the chosen code back
        /// from the core to check its DC. When the DC equals "**", the code is kept, the name is
        /// not updated, and an error is set that blocks F2 and F3 on a Cuaderno 68 search.
        /// </summary>
        private void objZalvovexButtonBuscaDomicili_Click(object sender, EventArgs e)
        {
            this.errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "");

            using (DomiciliacionesSearchForm formSearch = new DomiciliacionesSearchForm(this.sCodigoEmpresa))
            {
                if (formSearch.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Column 0 of the selected search row is the code, and column 1 supplies
                        // the name shown.
                        Domiciliacion dom = this.getCoreFactory().readDomiciliacion(formSearch.getSelectedRow()[0]);
                        this.objZalvovexTextEditorDomiciliCodigo.Text = dom.Codigo;
                        if (dom.DC == "**")
                        {
                            errorProvider.SetError(objZalvovexTextEditorDomiciliNombre, "La cuenta contable de esta domiciliación tiene Digitos de Control igual a \"**\".\n");
                        }
                        else
                        {
                            this.objZalvovexTextEditorDomiciliNombre.Text = formSearch.getSelectedRow()[1];
                        }
                    }
                    catch (Exception ex)
                    {
                        FormException formException = new FormException(ex);
                        // Shown with Show, so the error window does not block the form.
                        formException.Show();
                    }
                }
            }
        }

        /// <summary>
        /// The column order matches the index assignments in generateDataSetLDocDomiciliados.
        /// </summary>
        private System.Data.DataTable generateDataTableLDocDomiciliados()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable("DocDomiciliadosSinGenerar");
            dataTable.Columns.Add(new System.Data.DataColumn("codDomicili", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("denDomicili", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("proveedor", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("nroFactura", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("fechaFactura", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("nroRecibo", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("fechaVto", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("importe", typeof(string)));
            return dataTable;
        }

        /// <summary>
        /// Seven columns, which generateDataSetLDocPendientes fills by index.
        /// </summary>
        private DataTable generateDataTableLDocPendientes()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable("DocPendientesDeDomiciliar");
            dataTable.Columns.Add(new System.Data.DataColumn("codEmpresa", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("denEmpresa", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("proveedor", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("nroFactura", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("fechaFactura", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("fechaVto", typeof(string)));
            dataTable.Columns.Add(new System.Data.DataColumn("importe", typeof(string)));
            return dataTable;
        }

        /// <summary>
        /// Builds the report data from the rows currently in the chosen type list. It reads the
        /// domiciliation columns 9 and 10 and the payment columns 3 to 8.
        /// </summary>
        private DataSet generateDataSetLDocDomiciliados(string tipo)
        {
            System.Data.DataTable dataTable = this.generateDataTableLDocDomiciliados();

            ListView list;
            if (tipo.Equals(TIPO_REPORTE_CUADERNO68))
            {
                list = this.objLlistViewCuaderno68Pagos;
            }
            else
            {
                list = this.objLlistViewConfirmingPagos;
            }

            // Each list row becomes one table row. An empty list gives an empty table, which F7
            // reports as having no data.
            for (int a = 0; a < list.Items.Count; a++)
            {
                ListViewItem item = list.Items[a];
                System.Data.DataRow dataRow = dataTable.NewRow();
                dataRow[0] = item.SubItems[9].Text; // cod domi
                dataRow[1] = item.SubItems[10].Text; // nom domi                
                dataRow[2] = item.SubItems[3].Text; // prov
                dataRow[3] = item.SubItems[4].Text; // nro fact
                dataRow[4] = item.SubItems[5].Text; // fecha fact
                dataRow[5] = item.SubItems[6].Text; // nro rec
                dataRow[6] = item.SubItems[7].Text; // fecha vto
                dataRow[7] = item.SubItems[8].Text; // importe
                dataTable.Rows.Add(dataRow);
            }

            //ORDENO EL DATATABLE POR COD DOMICILI
            DataView dataView = dataTable.DefaultView;
            // Sorting the view does not reorder the table, so the rows are copied in view order
            // into a clone of the schema. The returned table is therefore ordered by domiciliation
            // code, using string comparison.
            dataView.Sort = "codDomicili";
            System.Data.DataTable dtCopied = dataTable.Clone();

            foreach (DataRowView rowView in dataView)
            {
                DataRow row = dtCopied.NewRow();
                row[0] = rowView[0].ToString();
                row[1] = rowView[1].ToString();
                row[2] = rowView[2].ToString();
                row[3] = rowView[3].ToString();
                row[4] = rowView[4].ToString();
                row[5] = rowView[5].ToString();
                row[6] = rowView[6].ToString();
                row[7] = rowView[7].ToString();
                dtCopied.Rows.Add(row);
            }

            System.Data.DataSet dataSet = new System.Data.DataSet
            {
                Tables = { dtCopied }
            };
            return dataSet;
        }

        /// <summary>
        /// Ignores the lists and queries the core with getCarPagoByFilter, the same call and date
        /// rules as loadListView. Each row is labelled with the current company code and the
        /// company name shown on the form.
        /// </summary>
        private DataSet generateDataSetLDocPendientes(string tipo)
        {
            System.Data.DataTable dataTable = this.generateDataTableLDocPendientes();
            DateTime fromDate = objZalvovexDateTimeDesde.Enabled && objZalvovexDateTimeDesde.Value != null ? (DateTime)objZalvovexDateTimeDesde.Value : DateTime.MinValue;
            DateTime toDate = objZalvovexDateTimeHasta.Enabled ? (DateTime)objZalvovexDateTimeHasta.Value : DateTime.MaxValue;
            string[][] aPagos = null;

            if (tipo.Equals(TIPO_REPORTE_CUADERNO68))
            {
                aPagos = this.getCoreFactory().getCarPagoByFilter(this.sCodigoEmpresa, TIPO_CUADERNO68, fromDate, toDate);
            }
            else
            {
                aPagos = this.getCoreFactory().getCarPagoByFilter(this.sCodigoEmpresa, TIPO_CONFIRMING, fromDate, toDate);
            }
            // Unlike loadListView, rows are not filtered against diccPagosCuaderno68 or
            // diccPagosConfirming, and the receipt number at index 5 is not copied.
            foreach (string[] aFila in aPagos)
            {
                System.Data.DataRow dataRow = dataTable.NewRow();
                dataRow[0] = this.sCodigoEmpresa;
                dataRow[1] = this.objZalvovexTextEditorEmpresa.Text;
                dataRow[2] = aFila[0]; // nom prov                
                dataRow[3] = aFila[3];// nro fact
                dataRow[4] = aFila[4];// fec fact
                dataRow[5] = aFila[6];// fec vto
                dataRow[6] = aFila[7];// importe
                dataTable.Rows.Add(dataRow);
            }

            System.Data.DataSet dataSet = new System.Data.DataSet
            {
                Tables = { dataTable }
            };

            return dataSet;
        }

        /// <summary>
        /// Appends the ScreenId's string form to the title. The constructor calls this after
        /// InitializeComponent has set that title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId sc = new ScreenId("05", "0500080");
            this.Text = this.Text + sc;
        }

        /// <summary>
        /// Disposes the designer components. The ICore is disposed separately, in the FormClosed
        /// handler.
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
        /// Designer-built layout. Several settings here are ones the logic relies on. The date
        /// group starts disabled, so no date filter applies until its check box is ticked.
        /// Cuaderno68 and Cheque start checked. Both totals lists have MultiSelect off, so the file
        /// methods can read SelectedItems[0]. The tab order Búsqueda, Cuaderno 68, Confirming gives
        /// the indices 0 to 2 used by the tab-change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cuaderno68ConfirmingForm));
            this.objZalvovexTabPageBusqueda = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxDatos = new ZalvovexGroupBox();
            this.objLlistViewPagos = new ListView();
            this.objZalvovexGroupBoxFiltros = new ZalvovexGroupBox();
            this.objZalvovexCheckEditorFechas = new ZalvovexCheckEditor();
            this.objRadioButtonConfirming = new RadioButton();
            this.objRadioButtonCuaderno68 = new RadioButton();
            this.objZalvovexButtonCargar = new ZalvovexButton();
            this.objZalvovexGroupBoxFechas = new ZalvovexGroupBox();
            this.objZalvovexDateTimeHasta = new ZalvovexDateTimeEditor();
            this.zalvovexLabel2 = new ZalvovexLabel();
            this.objZalvovexDateTimeDesde = new ZalvovexDateTimeEditor();
            this.zalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexGroupBoxAcciones = new ZalvovexGroupBox();
            this.objZalvovexTextEditorDomiciliNombre = new ZalvovexTextEditor();
            this.objZalvovexButtonDomiciliar = new ZalvovexButton();
            this.objZalvovexButtonDomiciliarTodos = new ZalvovexButton();
            this.objZalvovexTextEditorDomiciliCodigo = new ZalvovexTextEditor();
            this.objZalvovexButtonBuscaDomicili = new ZalvovexButton();
            this.zalvovexLabel3 = new ZalvovexLabel();
            this.objZalvovexTabPageCuaderno68 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer1 = new SplitContainer();
            this.objZalvovexGroupBoxDataCuaderno = new ZalvovexGroupBox();
            this.buttonLDocPendientes = new ZalvovexButton();
            this.buttonLDocDomiciliados = new ZalvovexButton();
            this.objLlistViewCuaderno68Pagos = new ListView();
            this.objZalvovexButtonUndoDomiciliCuaderno = new ZalvovexButton();
            this.objZalvovexGroupBoxTotalesCuaderno = new ZalvovexGroupBox();
            this.objZalvovexCheckEditorAgrupar = new ZalvovexCheckEditor();
            this.objZalvovexButtonArchivoCuaderno = new ZalvovexButton();
            this.objLlistViewCuaderno68Totales = new ListView();
            this.objZalvovexTabPageConfirming = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer2 = new SplitContainer();
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.buttonLDocPendientes2 = new ZalvovexButton();
            this.buttonLDocDomiciliados2 = new ZalvovexButton();
            this.objLlistViewConfirmingPagos = new ListView();
            this.objZalvovexButtonUndoDomiciliConfirming = new ZalvovexButton();
            this.zalvovexGroupBox2 = new ZalvovexGroupBox();
            this.objRadioButtonTransfer = new RadioButton();
            this.objRadioButtonCheque = new RadioButton();
            this.objZalvovexButtonArchivoConfirming = new ZalvovexButton();
            this.objLlistViewConfirmingTotales = new ListView();
            this.objZalvovexGroupBoxEmpresa = new ZalvovexGroupBox();
            this.objZalvovexButtonCerrar = new ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new ZalvovexTextEditor();
            this.objZalvovexTabControl = new ZalvovexTabControl();
            this.objZalvovexTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.errorProvider = new ErrorProvider(this.components);
            this.objZalvovexTabPageBusqueda.SuspendLayout();
            this.objZalvovexGroupBoxDatos.SuspendLayout();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            this.objZalvovexGroupBoxFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeDesde)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliCodigo)).BeginInit();
            this.objZalvovexTabPageCuaderno68.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.objZalvovexGroupBoxDataCuaderno.SuspendLayout();
            this.objZalvovexGroupBoxTotalesCuaderno.SuspendLayout();
            this.objZalvovexTabPageConfirming.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTabPageBusqueda
            // 
            this.objZalvovexTabPageBusqueda.Controls.Add(this.objZalvovexGroupBoxDatos);
            this.objZalvovexTabPageBusqueda.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.objZalvovexTabPageBusqueda.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.objZalvovexTabPageBusqueda.Location = new Point(-10000, -10000);
            this.objZalvovexTabPageBusqueda.Name = "objZalvovexTabPageBusqueda";
            this.objZalvovexTabPageBusqueda.Size = new Size(718, 479);
            // 
            // objZalvovexGroupBoxDatos
            // 
            this.objZalvovexGroupBoxDatos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatos.Clave = false;
            this.objZalvovexGroupBoxDatos.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objLlistViewPagos);
            this.objZalvovexGroupBoxDatos.Location = new Point(3, 93);
            this.objZalvovexGroupBoxDatos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatos.Name = "objZalvovexGroupBoxDatos";
            this.objZalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatos.Size = new Size(712, 302);
            this.objZalvovexGroupBoxDatos.SoloLectura = false;
            this.objZalvovexGroupBoxDatos.TabIndex = 3;
            this.objZalvovexGroupBoxDatos.TabStop = false;
            this.objZalvovexGroupBoxDatos.Text = "Datos";
            // 
            // objLlistViewPagos
            // 
            this.objLlistViewPagos.Dock = DockStyle.Fill;
            this.objLlistViewPagos.FullRowSelect = true;
            this.objLlistViewPagos.GridLines = true;
            this.objLlistViewPagos.Location = new Point(3, 16);
            this.objLlistViewPagos.Name = "objLlistViewPagos";
            this.objLlistViewPagos.Size = new Size(706, 283);
            this.objLlistViewPagos.TabIndex = 0;
            this.objLlistViewPagos.UseCompatibleStateImageBehavior = false;
            this.objLlistViewPagos.View = View.Details;
            this.objLlistViewPagos.DoubleClick += new EventHandler(this.objLlistViewPagos_DoubleClick);
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCheckEditorFechas);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objRadioButtonConfirming);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objRadioButtonCuaderno68);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonCargar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexGroupBoxFechas);
            this.objZalvovexGroupBoxFiltros.Location = new Point(3, 3);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new Size(712, 84);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros";
            // 
            // objZalvovexCheckEditorFechas
            // 
            this.objZalvovexCheckEditorFechas.Clave = false;
            this.objZalvovexCheckEditorFechas.ColorDeFondo = Color.Empty;
            this.objZalvovexCheckEditorFechas.Location = new Point(30, 15);
            this.objZalvovexCheckEditorFechas.ModificableDiseño = true;
            this.objZalvovexCheckEditorFechas.ModificableHabilitado = true;
            this.objZalvovexCheckEditorFechas.ModificableVisible = true;
            this.objZalvovexCheckEditorFechas.Name = "objZalvovexCheckEditorFechas";
            this.objZalvovexCheckEditorFechas.ZalvovexVisible = true;
            this.objZalvovexCheckEditorFechas.Size = new Size(153, 17);
            this.objZalvovexCheckEditorFechas.SoloLectura = false;
            this.objZalvovexCheckEditorFechas.TabIndex = 8;
            this.objZalvovexCheckEditorFechas.Text = "Habilitar filtrado de fechas";
            this.objZalvovexCheckEditorFechas.CheckedChanged += new EventHandler(this.objZalvovexCheckEditorFechas_CheckedChanged);
            // 
            // objRadioButtonConfirming
            // 
            this.objRadioButtonConfirming.AutoSize = true;
            this.objRadioButtonConfirming.Location = new Point(512, 47);
            this.objRadioButtonConfirming.Name = "objRadioButtonConfirming";
            this.objRadioButtonConfirming.Size = new Size(83, 17);
            this.objRadioButtonConfirming.TabIndex = 5;
            this.objRadioButtonConfirming.Text = "Confirming   ";
            this.objRadioButtonConfirming.UseVisualStyleBackColor = false;
            this.objRadioButtonConfirming.CheckedChanged += new EventHandler(this.objRadioButtonConfirming_CheckedChanged);
            // 
            // objRadioButtonCuaderno68
            // 
            this.objRadioButtonCuaderno68.AutoSize = true;
            this.objRadioButtonCuaderno68.Checked = true;
            this.objRadioButtonCuaderno68.Location = new Point(512, 30);
            this.objRadioButtonCuaderno68.Name = "objRadioButtonCuaderno68";
            this.objRadioButtonCuaderno68.Size = new Size(83, 17);
            this.objRadioButtonCuaderno68.TabIndex = 4;
            this.objRadioButtonCuaderno68.TabStop = true;
            this.objRadioButtonCuaderno68.Text = "Cuaderno68";
            this.objRadioButtonCuaderno68.UseVisualStyleBackColor = false;
            this.objRadioButtonCuaderno68.CheckedChanged += new EventHandler(this.objRadioButtonCuaderno68_CheckedChanged);
            // 
            // objZalvovexButtonCargar
            // 
            this.objZalvovexButtonCargar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.objZalvovexButtonCargar.Clave = false;
            this.objZalvovexButtonCargar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonCargar.Location = new Point(602, 24);
            this.objZalvovexButtonCargar.ModificableDiseño = true;
            this.objZalvovexButtonCargar.ModificableHabilitado = true;
            this.objZalvovexButtonCargar.ModificableVisible = true;
            this.objZalvovexButtonCargar.Name = "objZalvovexButtonCargar";
            this.objZalvovexButtonCargar.ZalvovexVisible = true;
            this.objZalvovexButtonCargar.Size = new Size(100, 24);
            this.objZalvovexButtonCargar.SoloLectura = false;
            this.objZalvovexButtonCargar.TabIndex = 6;
            this.objZalvovexButtonCargar.Text = "Cargar [F5]";
            this.objZalvovexButtonCargar.Click += new EventHandler(this.objZalvovexButtonCargar_Click);
            // 
            // objZalvovexGroupBoxFechas
            // 
            this.objZalvovexGroupBoxFechas.Clave = false;
            this.objZalvovexGroupBoxFechas.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeHasta);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeDesde);
            this.objZalvovexGroupBoxFechas.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxFechas.Enabled = false;
            this.objZalvovexGroupBoxFechas.Location = new Point(13, 19);
            this.objZalvovexGroupBoxFechas.ModificableDiseño = true;
            this.objZalvovexGroupBoxFechas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFechas.ModificableVisible = true;
            this.objZalvovexGroupBoxFechas.Name = "objZalvovexGroupBoxFechas";
            this.objZalvovexGroupBoxFechas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFechas.Size = new Size(491, 52);
            this.objZalvovexGroupBoxFechas.SoloLectura = false;
            this.objZalvovexGroupBoxFechas.TabIndex = 9;
            this.objZalvovexGroupBoxFechas.TabStop = false;
            // 
            // objZalvovexDateTimeHasta
            // 
            this.objZalvovexDateTimeHasta.Clave = false;
            this.objZalvovexDateTimeHasta.ColorDeFondo = Color.Empty;
            this.objZalvovexDateTimeHasta.Location = new Point(379, 18);
            this.objZalvovexDateTimeHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeHasta.ModificableVisible = true;
            this.objZalvovexDateTimeHasta.Name = "objZalvovexDateTimeHasta";
            this.objZalvovexDateTimeHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeHasta.Size = new Size(89, 21);
            this.objZalvovexDateTimeHasta.SoloLectura = false;
            this.objZalvovexDateTimeHasta.TabIndex = 3;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = Color.Empty;
            this.zalvovexLabel2.Location = new Point(246, 21);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new Size(138, 20);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Fecha Vencimiento Hasta";
            // 
            // objZalvovexDateTimeDesde
            // 
            this.objZalvovexDateTimeDesde.Clave = false;
            this.objZalvovexDateTimeDesde.ColorDeFondo = Color.Empty;
            this.objZalvovexDateTimeDesde.Location = new Point(145, 19);
            this.objZalvovexDateTimeDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeDesde.ModificableVisible = true;
            this.objZalvovexDateTimeDesde.Name = "objZalvovexDateTimeDesde";
            this.objZalvovexDateTimeDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeDesde.Size = new Size(89, 21);
            this.objZalvovexDateTimeDesde.SoloLectura = false;
            this.objZalvovexDateTimeDesde.TabIndex = 1;
            this.objZalvovexDateTimeDesde.Value = null;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = Color.Empty;
            this.zalvovexLabel1.Location = new Point(6, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new Size(138, 20);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Fecha Vencimiento Desde";
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexTextEditorDomiciliNombre);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonDomiciliar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonDomiciliarTodos);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexTextEditorDomiciliCodigo);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonBuscaDomicili);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxAcciones.Location = new Point(3, 398);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new Size(712, 78);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 1;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexTextEditorDomiciliNombre
            // 
            this.objZalvovexTextEditorDomiciliNombre.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexTextEditorDomiciliNombre.Clave = false;
            this.objZalvovexTextEditorDomiciliNombre.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorDomiciliNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomiciliNombre.Enabled = false;
            this.objZalvovexTextEditorDomiciliNombre.Location = new Point(260, 35);
            this.objZalvovexTextEditorDomiciliNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorDomiciliNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomiciliNombre.ModificableVisible = false;
            this.objZalvovexTextEditorDomiciliNombre.Name = "objZalvovexTextEditorDomiciliNombre";
            this.objZalvovexTextEditorDomiciliNombre.ReadOnly = true;
            this.objZalvovexTextEditorDomiciliNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomiciliNombre.Size = new Size(270, 21);
            this.objZalvovexTextEditorDomiciliNombre.SoloLectura = true;
            this.objZalvovexTextEditorDomiciliNombre.TabIndex = 10;
            // 
            // objZalvovexButtonDomiciliar
            // 
            this.objZalvovexButtonDomiciliar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonDomiciliar.Clave = false;
            this.objZalvovexButtonDomiciliar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonDomiciliar.Location = new Point(577, 14);
            this.objZalvovexButtonDomiciliar.ModificableDiseño = true;
            this.objZalvovexButtonDomiciliar.ModificableHabilitado = true;
            this.objZalvovexButtonDomiciliar.ModificableVisible = true;
            this.objZalvovexButtonDomiciliar.Name = "objZalvovexButtonDomiciliar";
            this.objZalvovexButtonDomiciliar.ZalvovexVisible = true;
            this.objZalvovexButtonDomiciliar.Size = new Size(129, 26);
            this.objZalvovexButtonDomiciliar.SoloLectura = false;
            this.objZalvovexButtonDomiciliar.TabIndex = 5;
            this.objZalvovexButtonDomiciliar.Text = "Domiciliar [F2]";
            this.objZalvovexButtonDomiciliar.Click += new EventHandler(this.objZalvovexButtonDomiciliar_Click);
            // 
            // objZalvovexButtonDomiciliarTodos
            // 
            this.objZalvovexButtonDomiciliarTodos.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonDomiciliarTodos.Clave = false;
            this.objZalvovexButtonDomiciliarTodos.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonDomiciliarTodos.Location = new Point(577, 46);
            this.objZalvovexButtonDomiciliarTodos.ModificableDiseño = true;
            this.objZalvovexButtonDomiciliarTodos.ModificableHabilitado = true;
            this.objZalvovexButtonDomiciliarTodos.ModificableVisible = true;
            this.objZalvovexButtonDomiciliarTodos.Name = "objZalvovexButtonDomiciliarTodos";
            this.objZalvovexButtonDomiciliarTodos.ZalvovexVisible = true;
            this.objZalvovexButtonDomiciliarTodos.Size = new Size(129, 26);
            this.objZalvovexButtonDomiciliarTodos.SoloLectura = false;
            this.objZalvovexButtonDomiciliarTodos.TabIndex = 6;
            this.objZalvovexButtonDomiciliarTodos.Text = "Domiciliar Todos [F3]";
            this.objZalvovexButtonDomiciliarTodos.Click += new EventHandler(this.objZalvovexButtonDomiciliarTodos_Click);
            // 
            // objZalvovexTextEditorDomiciliCodigo
            // 
            this.objZalvovexTextEditorDomiciliCodigo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.objZalvovexTextEditorDomiciliCodigo.Clave = false;
            this.objZalvovexTextEditorDomiciliCodigo.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorDomiciliCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomiciliCodigo.Location = new Point(90, 35);
            this.objZalvovexTextEditorDomiciliCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorDomiciliCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomiciliCodigo.ModificableVisible = true;
            this.objZalvovexTextEditorDomiciliCodigo.Name = "objZalvovexTextEditorDomiciliCodigo";
            this.objZalvovexTextEditorDomiciliCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomiciliCodigo.Size = new Size(137, 21);
            this.objZalvovexTextEditorDomiciliCodigo.SoloLectura = false;
            this.objZalvovexTextEditorDomiciliCodigo.TabIndex = 1;
            this.objZalvovexTextEditorDomiciliCodigo.Leave += new EventHandler(this.objZalvovexTextEditorDomiciliCodigo_Leave);
            this.objZalvovexTextEditorDomiciliCodigo.KeyUp += new KeyEventHandler(this.objZalvovexTextEditorDomiciliCodigo_KeyUp);
            // 
            // objZalvovexButtonBuscaDomicili
            // 
            this.objZalvovexButtonBuscaDomicili.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.objZalvovexButtonBuscaDomicili.Clave = false;
            this.objZalvovexButtonBuscaDomicili.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonBuscaDomicili.ImageSize = new Size(18, 18);
            this.objZalvovexButtonBuscaDomicili.Location = new Point(230, 33);
            this.objZalvovexButtonBuscaDomicili.ModificableDiseño = true;
            this.objZalvovexButtonBuscaDomicili.ModificableHabilitado = true;
            this.objZalvovexButtonBuscaDomicili.ModificableVisible = true;
            this.objZalvovexButtonBuscaDomicili.Name = "objZalvovexButtonBuscaDomicili";
            this.objZalvovexButtonBuscaDomicili.ZalvovexVisible = true;
            this.objZalvovexButtonBuscaDomicili.Size = new Size(27, 24);
            this.objZalvovexButtonBuscaDomicili.SoloLectura = false;
            this.objZalvovexButtonBuscaDomicili.TabIndex = 6;
            this.objZalvovexButtonBuscaDomicili.Click += new EventHandler(this.objZalvovexButtonBuscaDomicili_Click);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = Color.Empty;
            this.zalvovexLabel3.Location = new Point(17, 37);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new Size(72, 19);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 5;
            this.zalvovexLabel3.Text = "Domiciliacion";
            // 
            // objZalvovexTabPageCuaderno68
            // 
            this.objZalvovexTabPageCuaderno68.Controls.Add(this.splitContainer1);
            this.objZalvovexTabPageCuaderno68.Location = new Point(2, 24);
            this.objZalvovexTabPageCuaderno68.Name = "objZalvovexTabPageCuaderno68";
            this.objZalvovexTabPageCuaderno68.Size = new Size(718, 479);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.objZalvovexGroupBoxDataCuaderno);
            this.splitContainer1.Panel2.Controls.Add(this.objZalvovexGroupBoxTotalesCuaderno);
            this.splitContainer1.Size = new Size(718, 479);
            this.splitContainer1.SplitterDistance = 217;
            this.splitContainer1.TabIndex = 2;
            // 
            // objZalvovexGroupBoxDataCuaderno
            // 
            this.objZalvovexGroupBoxDataCuaderno.Clave = false;
            this.objZalvovexGroupBoxDataCuaderno.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxDataCuaderno.Controls.Add(this.buttonLDocPendientes);
            this.objZalvovexGroupBoxDataCuaderno.Controls.Add(this.buttonLDocDomiciliados);
            this.objZalvovexGroupBoxDataCuaderno.Controls.Add(this.objLlistViewCuaderno68Pagos);
            this.objZalvovexGroupBoxDataCuaderno.Controls.Add(this.objZalvovexButtonUndoDomiciliCuaderno);
            this.objZalvovexGroupBoxDataCuaderno.Dock = DockStyle.Fill;
            this.objZalvovexGroupBoxDataCuaderno.Location = new Point(0, 0);
            this.objZalvovexGroupBoxDataCuaderno.ModificableDiseño = true;
            this.objZalvovexGroupBoxDataCuaderno.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDataCuaderno.ModificableVisible = true;
            this.objZalvovexGroupBoxDataCuaderno.Name = "objZalvovexGroupBoxDataCuaderno";
            this.objZalvovexGroupBoxDataCuaderno.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDataCuaderno.Size = new Size(718, 217);
            this.objZalvovexGroupBoxDataCuaderno.SoloLectura = false;
            this.objZalvovexGroupBoxDataCuaderno.TabIndex = 0;
            this.objZalvovexGroupBoxDataCuaderno.TabStop = false;
            this.objZalvovexGroupBoxDataCuaderno.Text = "Datos";
            // 
            // buttonLDocPendientes
            // 
            this.buttonLDocPendientes.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonLDocPendientes.Clave = false;
            this.buttonLDocPendientes.ColorDeFondo = Color.Empty;
            this.buttonLDocPendientes.Location = new Point(374, 188);
            this.buttonLDocPendientes.ModificableDiseño = true;
            this.buttonLDocPendientes.ModificableHabilitado = true;
            this.buttonLDocPendientes.ModificableVisible = true;
            this.buttonLDocPendientes.Name = "buttonLDocPendientes";
            this.buttonLDocPendientes.ZalvovexVisible = true;
            this.buttonLDocPendientes.Size = new Size(166, 23);
            this.buttonLDocPendientes.SoloLectura = false;
            this.buttonLDocPendientes.TabIndex = 4;
            this.buttonLDocPendientes.Text = "L. Doc. Pendientes [F8]";
            this.buttonLDocPendientes.Click += new EventHandler(this.buttonLDocPendientes_Click);
            // 
            // buttonLDocDomiciliados
            // 
            this.buttonLDocDomiciliados.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonLDocDomiciliados.Clave = false;
            this.buttonLDocDomiciliados.ColorDeFondo = Color.Empty;
            this.buttonLDocDomiciliados.Location = new Point(202, 188);
            this.buttonLDocDomiciliados.ModificableDiseño = true;
            this.buttonLDocDomiciliados.ModificableHabilitado = true;
            this.buttonLDocDomiciliados.ModificableVisible = true;
            this.buttonLDocDomiciliados.Name = "buttonLDocDomiciliados";
            this.buttonLDocDomiciliados.ZalvovexVisible = true;
            this.buttonLDocDomiciliados.Size = new Size(166, 23);
            this.buttonLDocDomiciliados.SoloLectura = false;
            this.buttonLDocDomiciliados.TabIndex = 3;
            this.buttonLDocDomiciliados.Text = "L. Doc. Domiciliados [F7]";
            this.buttonLDocDomiciliados.Click += new EventHandler(this.buttonLDocDomiciliados_Click);
            // 
            // objLlistViewCuaderno68Pagos
            // 
            this.objLlistViewCuaderno68Pagos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objLlistViewCuaderno68Pagos.FullRowSelect = true;
            this.objLlistViewCuaderno68Pagos.GridLines = true;
            this.objLlistViewCuaderno68Pagos.Location = new Point(3, 16);
            this.objLlistViewCuaderno68Pagos.Name = "objLlistViewCuaderno68Pagos";
            this.objLlistViewCuaderno68Pagos.Size = new Size(712, 166);
            this.objLlistViewCuaderno68Pagos.TabIndex = 0;
            this.objLlistViewCuaderno68Pagos.UseCompatibleStateImageBehavior = false;
            this.objLlistViewCuaderno68Pagos.View = View.Details;
            // 
            // objZalvovexButtonUndoDomiciliCuaderno
            // 
            this.objZalvovexButtonUndoDomiciliCuaderno.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonUndoDomiciliCuaderno.Clave = false;
            this.objZalvovexButtonUndoDomiciliCuaderno.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonUndoDomiciliCuaderno.Location = new Point(546, 188);
            this.objZalvovexButtonUndoDomiciliCuaderno.ModificableDiseño = true;
            this.objZalvovexButtonUndoDomiciliCuaderno.ModificableHabilitado = true;
            this.objZalvovexButtonUndoDomiciliCuaderno.ModificableVisible = true;
            this.objZalvovexButtonUndoDomiciliCuaderno.Name = "objZalvovexButtonUndoDomiciliCuaderno";
            this.objZalvovexButtonUndoDomiciliCuaderno.ZalvovexVisible = true;
            this.objZalvovexButtonUndoDomiciliCuaderno.Size = new Size(166, 23);
            this.objZalvovexButtonUndoDomiciliCuaderno.SoloLectura = false;
            this.objZalvovexButtonUndoDomiciliCuaderno.TabIndex = 2;
            this.objZalvovexButtonUndoDomiciliCuaderno.Text = "Deshacer Domiciliación [F2]";
            this.objZalvovexButtonUndoDomiciliCuaderno.Click += new EventHandler(this.objZalvovexButtonUndoDomiciliCuaderno_Click);
            // 
            // objZalvovexGroupBoxTotalesCuaderno
            // 
            this.objZalvovexGroupBoxTotalesCuaderno.Clave = false;
            this.objZalvovexGroupBoxTotalesCuaderno.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxTotalesCuaderno.Controls.Add(this.objZalvovexCheckEditorAgrupar);
            this.objZalvovexGroupBoxTotalesCuaderno.Controls.Add(this.objZalvovexButtonArchivoCuaderno);
            this.objZalvovexGroupBoxTotalesCuaderno.Controls.Add(this.objLlistViewCuaderno68Totales);
            this.objZalvovexGroupBoxTotalesCuaderno.Dock = DockStyle.Fill;
            this.objZalvovexGroupBoxTotalesCuaderno.Location = new Point(0, 0);
            this.objZalvovexGroupBoxTotalesCuaderno.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotalesCuaderno.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotalesCuaderno.ModificableVisible = true;
            this.objZalvovexGroupBoxTotalesCuaderno.Name = "objZalvovexGroupBoxTotalesCuaderno";
            this.objZalvovexGroupBoxTotalesCuaderno.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotalesCuaderno.Size = new Size(718, 258);
            this.objZalvovexGroupBoxTotalesCuaderno.SoloLectura = false;
            this.objZalvovexGroupBoxTotalesCuaderno.TabIndex = 1;
            this.objZalvovexGroupBoxTotalesCuaderno.TabStop = false;
            this.objZalvovexGroupBoxTotalesCuaderno.Text = "Totales Domiciliaciones";
            // 
            // objZalvovexCheckEditorAgrupar
            // 
            this.objZalvovexCheckEditorAgrupar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexCheckEditorAgrupar.Clave = false;
            this.objZalvovexCheckEditorAgrupar.ColorDeFondo = Color.Empty;
            this.objZalvovexCheckEditorAgrupar.Location = new Point(184, 230);
            this.objZalvovexCheckEditorAgrupar.ModificableDiseño = true;
            this.objZalvovexCheckEditorAgrupar.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAgrupar.ModificableVisible = true;
            this.objZalvovexCheckEditorAgrupar.Name = "objZalvovexCheckEditorAgrupar";
            this.objZalvovexCheckEditorAgrupar.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAgrupar.Size = new Size(341, 20);
            this.objZalvovexCheckEditorAgrupar.SoloLectura = false;
            this.objZalvovexCheckEditorAgrupar.TabIndex = 4;
            this.objZalvovexCheckEditorAgrupar.Text = "¿Agrupar información por Proveedor y Fecha de Vencimiento?";
            // 
            // objZalvovexButtonArchivoCuaderno
            // 
            this.objZalvovexButtonArchivoCuaderno.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonArchivoCuaderno.Clave = false;
            this.objZalvovexButtonArchivoCuaderno.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonArchivoCuaderno.Location = new Point(527, 229);
            this.objZalvovexButtonArchivoCuaderno.ModificableDiseño = true;
            this.objZalvovexButtonArchivoCuaderno.ModificableHabilitado = true;
            this.objZalvovexButtonArchivoCuaderno.ModificableVisible = true;
            this.objZalvovexButtonArchivoCuaderno.Name = "objZalvovexButtonArchivoCuaderno";
            this.objZalvovexButtonArchivoCuaderno.ZalvovexVisible = true;
            this.objZalvovexButtonArchivoCuaderno.Size = new Size(185, 23);
            this.objZalvovexButtonArchivoCuaderno.SoloLectura = false;
            this.objZalvovexButtonArchivoCuaderno.TabIndex = 3;
            this.objZalvovexButtonArchivoCuaderno.Text = "Generar Archivo Cuaderno68 [F3]";
            this.objZalvovexButtonArchivoCuaderno.Click += new EventHandler(this.objZalvovexButtonArchivoCuaderno_Click);
            // 
            // objLlistViewCuaderno68Totales
            // 
            this.objLlistViewCuaderno68Totales.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objLlistViewCuaderno68Totales.FullRowSelect = true;
            this.objLlistViewCuaderno68Totales.GridLines = true;
            this.objLlistViewCuaderno68Totales.Location = new Point(3, 16);
            this.objLlistViewCuaderno68Totales.MultiSelect = false;
            this.objLlistViewCuaderno68Totales.Name = "objLlistViewCuaderno68Totales";
            this.objLlistViewCuaderno68Totales.Size = new Size(712, 207);
            this.objLlistViewCuaderno68Totales.TabIndex = 0;
            this.objLlistViewCuaderno68Totales.UseCompatibleStateImageBehavior = false;
            this.objLlistViewCuaderno68Totales.View = View.Details;
            // 
            // objZalvovexTabPageConfirming
            // 
            this.objZalvovexTabPageConfirming.Controls.Add(this.splitContainer2);
            this.objZalvovexTabPageConfirming.Location = new Point(-10000, -10000);
            this.objZalvovexTabPageConfirming.Name = "objZalvovexTabPageConfirming";
            this.objZalvovexTabPageConfirming.Size = new Size(718, 479);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.zalvovexGroupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.zalvovexGroupBox2);
            this.splitContainer2.Size = new Size(718, 479);
            this.splitContainer2.SplitterDistance = 217;
            this.splitContainer2.TabIndex = 3;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.buttonLDocPendientes2);
            this.zalvovexGroupBox1.Controls.Add(this.buttonLDocDomiciliados2);
            this.zalvovexGroupBox1.Controls.Add(this.objLlistViewConfirmingPagos);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonUndoDomiciliConfirming);
            this.zalvovexGroupBox1.Dock = DockStyle.Fill;
            this.zalvovexGroupBox1.Location = new Point(0, 0);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new Size(718, 217);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos";
            // 
            // buttonLDocPendientes2
            // 
            this.buttonLDocPendientes2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonLDocPendientes2.Clave = false;
            this.buttonLDocPendientes2.ColorDeFondo = Color.Empty;
            this.buttonLDocPendientes2.Location = new Point(374, 188);
            this.buttonLDocPendientes2.ModificableDiseño = true;
            this.buttonLDocPendientes2.ModificableHabilitado = true;
            this.buttonLDocPendientes2.ModificableVisible = true;
            this.buttonLDocPendientes2.Name = "buttonLDocPendientes2";
            this.buttonLDocPendientes2.ZalvovexVisible = true;
            this.buttonLDocPendientes2.Size = new Size(166, 23);
            this.buttonLDocPendientes2.SoloLectura = false;
            this.buttonLDocPendientes2.TabIndex = 6;
            this.buttonLDocPendientes2.Text = "L. Doc. Pendientes [F8]";
            this.buttonLDocPendientes2.Click += new EventHandler(this.buttonLDocPendientes2_Click);
            // 
            // buttonLDocDomiciliados2
            // 
            this.buttonLDocDomiciliados2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonLDocDomiciliados2.Clave = false;
            this.buttonLDocDomiciliados2.ColorDeFondo = Color.Empty;
            this.buttonLDocDomiciliados2.Location = new Point(202, 188);
            this.buttonLDocDomiciliados2.ModificableDiseño = true;
            this.buttonLDocDomiciliados2.ModificableHabilitado = true;
            this.buttonLDocDomiciliados2.ModificableVisible = true;
            this.buttonLDocDomiciliados2.Name = "buttonLDocDomiciliados2";
            this.buttonLDocDomiciliados2.ZalvovexVisible = true;
            this.buttonLDocDomiciliados2.Size = new Size(166, 23);
            this.buttonLDocDomiciliados2.SoloLectura = false;
            this.buttonLDocDomiciliados2.TabIndex = 5;
            this.buttonLDocDomiciliados2.Text = "L. Doc. Domiciliados [F7]";
            this.buttonLDocDomiciliados2.Click += new EventHandler(this.buttonLDocDomiciliados2_Click);
            // 
            // objLlistViewConfirmingPagos
            // 
            this.objLlistViewConfirmingPagos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objLlistViewConfirmingPagos.FullRowSelect = true;
            this.objLlistViewConfirmingPagos.GridLines = true;
            this.objLlistViewConfirmingPagos.Location = new Point(3, 16);
            this.objLlistViewConfirmingPagos.Name = "objLlistViewConfirmingPagos";
            this.objLlistViewConfirmingPagos.Size = new Size(712, 166);
            this.objLlistViewConfirmingPagos.TabIndex = 0;
            this.objLlistViewConfirmingPagos.UseCompatibleStateImageBehavior = false;
            this.objLlistViewConfirmingPagos.View = View.Details;
            // 
            // objZalvovexButtonUndoDomiciliConfirming
            // 
            this.objZalvovexButtonUndoDomiciliConfirming.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonUndoDomiciliConfirming.Clave = false;
            this.objZalvovexButtonUndoDomiciliConfirming.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonUndoDomiciliConfirming.Location = new Point(546, 188);
            this.objZalvovexButtonUndoDomiciliConfirming.ModificableDiseño = true;
            this.objZalvovexButtonUndoDomiciliConfirming.ModificableHabilitado = true;
            this.objZalvovexButtonUndoDomiciliConfirming.ModificableVisible = true;
            this.objZalvovexButtonUndoDomiciliConfirming.Name = "objZalvovexButtonUndoDomiciliConfirming";
            this.objZalvovexButtonUndoDomiciliConfirming.ZalvovexVisible = true;
            this.objZalvovexButtonUndoDomiciliConfirming.Size = new Size(166, 23);
            this.objZalvovexButtonUndoDomiciliConfirming.SoloLectura = false;
            this.objZalvovexButtonUndoDomiciliConfirming.TabIndex = 2;
            this.objZalvovexButtonUndoDomiciliConfirming.Text = "Deshacer Domiciliación [F2]";
            this.objZalvovexButtonUndoDomiciliConfirming.Click += new EventHandler(this.objZalvovexButtonUndoDomiciliConfirming_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objRadioButtonTransfer);
            this.zalvovexGroupBox2.Controls.Add(this.objRadioButtonCheque);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonArchivoConfirming);
            this.zalvovexGroupBox2.Controls.Add(this.objLlistViewConfirmingTotales);
            this.zalvovexGroupBox2.Dock = DockStyle.Fill;
            this.zalvovexGroupBox2.Location = new Point(0, 0);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new Size(718, 258);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Totales Domiciliaciones";
            // 
            // objRadioButtonTransfer
            // 
            this.objRadioButtonTransfer.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objRadioButtonTransfer.AutoSize = true;
            this.objRadioButtonTransfer.Location = new Point(409, 232);
            this.objRadioButtonTransfer.Name = "objRadioButtonTransfer";
            this.objRadioButtonTransfer.Size = new Size(90, 17);
            this.objRadioButtonTransfer.TabIndex = 5;
            this.objRadioButtonTransfer.Text = "Transferencia";
            this.objRadioButtonTransfer.UseVisualStyleBackColor = true;
            // 
            // objRadioButtonCheque
            // 
            this.objRadioButtonCheque.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objRadioButtonCheque.AutoSize = true;
            this.objRadioButtonCheque.Checked = true;
            this.objRadioButtonCheque.Location = new Point(341, 232);
            this.objRadioButtonCheque.Name = "objRadioButtonCheque";
            this.objRadioButtonCheque.Size = new Size(62, 17);
            this.objRadioButtonCheque.TabIndex = 4;
            this.objRadioButtonCheque.TabStop = true;
            this.objRadioButtonCheque.Text = "Cheque";
            this.objRadioButtonCheque.UseVisualStyleBackColor = true;
            // 
            // objZalvovexButtonArchivoConfirming
            // 
            this.objZalvovexButtonArchivoConfirming.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.objZalvovexButtonArchivoConfirming.Clave = false;
            this.objZalvovexButtonArchivoConfirming.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonArchivoConfirming.Location = new Point(527, 229);
            this.objZalvovexButtonArchivoConfirming.ModificableDiseño = true;
            this.objZalvovexButtonArchivoConfirming.ModificableHabilitado = true;
            this.objZalvovexButtonArchivoConfirming.ModificableVisible = true;
            this.objZalvovexButtonArchivoConfirming.Name = "objZalvovexButtonArchivoConfirming";
            this.objZalvovexButtonArchivoConfirming.ZalvovexVisible = true;
            this.objZalvovexButtonArchivoConfirming.Size = new Size(185, 23);
            this.objZalvovexButtonArchivoConfirming.SoloLectura = false;
            this.objZalvovexButtonArchivoConfirming.TabIndex = 3;
            this.objZalvovexButtonArchivoConfirming.Text = "Generar Archivo Confirming [F3]";
            this.objZalvovexButtonArchivoConfirming.Click += new EventHandler(this.objZalvovexButtonArchivoConfirming_Click);
            // 
            // objLlistViewConfirmingTotales
            // 
            this.objLlistViewConfirmingTotales.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objLlistViewConfirmingTotales.FullRowSelect = true;
            this.objLlistViewConfirmingTotales.GridLines = true;
            this.objLlistViewConfirmingTotales.Location = new Point(3, 16);
            this.objLlistViewConfirmingTotales.MultiSelect = false;
            this.objLlistViewConfirmingTotales.Name = "objLlistViewConfirmingTotales";
            this.objLlistViewConfirmingTotales.Size = new Size(712, 207);
            this.objLlistViewConfirmingTotales.TabIndex = 0;
            this.objLlistViewConfirmingTotales.UseCompatibleStateImageBehavior = false;
            this.objLlistViewConfirmingTotales.View = View.Details;
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButtonCerrar);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new Point(12, 12);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new Size(722, 49);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.objZalvovexButtonCerrar.Clave = false;
            this.objZalvovexButtonCerrar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonCerrar.Location = new Point(607, 16);
            this.objZalvovexButtonCerrar.ModificableDiseño = true;
            this.objZalvovexButtonCerrar.ModificableHabilitado = true;
            this.objZalvovexButtonCerrar.ModificableVisible = true;
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.ZalvovexVisible = true;
            this.objZalvovexButtonCerrar.Size = new Size(100, 24);
            this.objZalvovexButtonCerrar.SoloLectura = false;
            this.objZalvovexButtonCerrar.TabIndex = 7;
            this.objZalvovexButtonCerrar.Text = "Cerrar [Esc]";
            this.objZalvovexButtonCerrar.Click += new EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Enabled = false;
            this.objZalvovexTextEditorEmpresa.Location = new Point(22, 17);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new Size(568, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.objZalvovexTabSharedControlsPage);
            this.objZalvovexTabControl.Controls.Add(this.objZalvovexTabPageBusqueda);
            this.objZalvovexTabControl.Controls.Add(this.objZalvovexTabPageCuaderno68);
            this.objZalvovexTabControl.Controls.Add(this.objZalvovexTabPageConfirming);
            this.objZalvovexTabControl.Location = new Point(12, 67);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.objZalvovexTabSharedControlsPage;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new Size(722, 505);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 2;
            ultraTab1.TabPage = this.objZalvovexTabPageBusqueda;
            ultraTab1.Text = "Búsqueda";
            ultraTab2.TabPage = this.objZalvovexTabPageCuaderno68;
            ultraTab2.Text = "Cuaderno 68";
            ultraTab3.TabPage = this.objZalvovexTabPageConfirming;
            ultraTab3.Text = "Confirming";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.objZalvovexTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControl_SelectedTabChanged);
            // 
            // objZalvovexTabSharedControlsPage
            // 
            this.objZalvovexTabSharedControlsPage.Location = new Point(-10000, -10000);
            this.objZalvovexTabSharedControlsPage.Name = "objZalvovexTabSharedControlsPage";
            this.objZalvovexTabSharedControlsPage.Size = new Size(718, 479);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Cuaderno68ConfirmingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(746, 584);
            this.Controls.Add(this.objZalvovexTabControl);
            this.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Cuaderno68ConfirmingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generación de Archivos de Pagos";
            this.Load += new EventHandler(this.FormCuaderno86Confirming_Load);
            this.FormClosed += new FormClosedEventHandler(this.Cuaderno68ConfirmingForm_FormClosed);
            this.objZalvovexTabPageBusqueda.ResumeLayout(false);
            this.objZalvovexGroupBoxDatos.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            this.objZalvovexGroupBoxFechas.ResumeLayout(false);
            this.objZalvovexGroupBoxFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeDesde)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.objZalvovexGroupBoxAcciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomiciliCodigo)).EndInit();
            this.objZalvovexTabPageCuaderno68.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.objZalvovexGroupBoxDataCuaderno.ResumeLayout(false);
            this.objZalvovexGroupBoxTotalesCuaderno.ResumeLayout(false);
            this.objZalvovexTabPageConfirming.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            this.objZalvovexGroupBoxEmpresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The values match the tab indices used in objZalvovexTabControl_SelectedTabChanged.
        /// </summary>
        private enum Tabs
        {
            Busqueda = 0,
            Cauderno68 = 1,
            /// <summary>
            /// Takes the value 2 implicitly, the index of the Confirming tab.
            /// </summary>
            Confirming
        }

        /// <summary>
        /// Type of the last search load. loadListView sets it, not the radio buttons directly.
        /// </summary>
        private enum ActiveSearch
        {
            Cuaderno68,
            Confirming
        }

        /// <summary>
        /// Running total per domiciliation in the totals maps. As a struct, it is copied when read
        /// from a Hashtable, which is why the recalculation methods remove it and add it again
        /// after each change.
        /// </summary>
        private struct structTotalesDomiciliacion
        {
            public string codigo;
            public string nombre;
            public int cantidad;
            public decimal importe;
        }
    }
}

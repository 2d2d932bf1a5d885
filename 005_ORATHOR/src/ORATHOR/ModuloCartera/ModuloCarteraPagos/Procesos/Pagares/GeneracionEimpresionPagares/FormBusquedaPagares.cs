/*
 * Shows a dialog that looks up issued promissory notes for a fixed company and domiciliation,
 * filtered by supplier and due date, and hands the chosen note back to the caller. The constructor
 * fills the read-only filter boxes and defaults the result to Cancel. Refrescar queries the core
 * with the current filters and rebuilds the list. A double-click writes the selected row's first
 * two columns into the array the caller passed in, then closes the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.WinForms.Util;

namespace Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares
{
    public partial class FormBusquedaPagares : FormKey, NormalWindow
    {

        private string domiciliacion;
        private string empresa;
        private int proveedor;
        private DateTime fechaVto;
        private ICore coreFactory = CoreFactory.createCore();
        private ArrayList pagares = new ArrayList();
        /// <summary>
        /// Replaced in the constructor by the caller's array, so writes here reach the caller. It
        /// must hold at least two elements.
        /// </summary>
        string[] itemSeleccionado = new string[2];

        public FormBusquedaPagares(string sEmpresa, string sDomicili, ref string[] sResultado)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0500164", DatosUser.Idioma);
            setScreenId();

            domiciliacion = sDomicili;
            empresa = sEmpresa;
            itemSeleccionado = sResultado;

            objZalvovexTextEditorEmpresa.Text = empresa;
            objZalvovexTextEditorDomicili.Text = domiciliacion;
            objZalvovexDateTimeEditorFchaVto.DateTime = DateTime.Today;
            // Stays Cancel unless a row is picked by double-click, so closing the form any other
            // way reports no selection.
            this.DialogResult = DialogResult.Cancel;
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {

            // An empty supplier code is sent as 0. Any other code must parse as an int, or
            // int.Parse throws.
            if (zalvovexComboBoxProveedores.Code.Equals(""))
            {
                proveedor = 0;
            }
            else
            {
                proveedor = int.Parse(zalvovexComboBoxProveedores.Code);
            }

            fechaVto = objZalvovexDateTimeEditorFchaVto.DateTime;

            // Replaces the previous result set entirely; loadGrid then shows only these rows.
            pagares = coreFactory.getPagaresByFilterVto(empresa, domiciliacion, proveedor, fechaVto);

            loadGrid();
        }

        private void loadGrid()
        {
            busquedaPagareListView.Items.Clear();
            for (int i = 0; i < pagares.Count; i++)
            {
                // Each result is an object[] read by fixed positions. A null in any of those
                // positions would make ToString throw.
                object[] tupla = (object[])pagares[i];

                string sSerie = tupla[2].ToString();
                string sNumero = tupla[3].ToString();
                string sProveedor = tupla[4].ToString();
                string sImporte = tupla[6].ToString();
                string sFvencim = tupla[10].ToString();
                string sFemi = tupla[7].ToString();

                // The first value becomes the item text and the rest become subitems, in the order
                // they are added.
                ListViewItem item = busquedaPagareListView.Items.Add(sSerie);
                item.SubItems.Add(sNumero);
                item.SubItems.Add(sProveedor);
                item.SubItems.Add(sImporte);
                item.SubItems.Add(sFvencim);
                item.SubItems.Add(sFemi);
            }
        }

        private bool dataOk()
        {

            return true;
        }

        #region Interface NormalWindow

        public void setScreenId()
        {
            ScreenId idPantalla = new ScreenId("05", "0500164");
            this.Text = this.Text + idPantalla;
        }

        public ICore getCore()
        {
            return coreFactory;
        }

        public System.Windows.Forms.ErrorProvider getErrorProvider()
        {
            return errorProvider;
        }

        #endregion

        private void busquedaPagareListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (busquedaPagareListView.SelectedItems.Count > 0)
            {
                // Subitems 0 and 1 are the item text and the first added subitem, taken from the
                // single allowed selection.
                itemSeleccionado[0] = busquedaPagareListView.SelectedItems[0].SubItems[0].Text;
                itemSeleccionado[1] = busquedaPagareListView.SelectedItems[0].SubItems[1].Text;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Clears any earlier values so the caller does not read a stale selection.
                itemSeleccionado[0] = string.Empty;
                itemSeleccionado[1] = string.Empty;
            }
            this.Close();
        }
    }
}

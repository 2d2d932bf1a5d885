/*
 * Function-key handlers for a form that edits accounting report configurations. F2 saves the
 * report header, F5 loads the report whose code is in the numeric field, F11 deletes it after a
 * confirmation, F6 saves the active tree node with its accounts or totals grid, and F7 adds a row
 * to whichever of those grids is active. The handlers share the form's report object, its active
 * node and tree node, and one core object that is created lazily for data access. Each handler
 * catches any exception, shows it in an error window and returns true.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

using WelriTor;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

using VelvoRia.Core;
using VelvoRia.Core.Contabilidad.InformesContables;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using static VelvoRia.Core.Contabilidad.MaestroCuentas;

using Zalvovex.Interfaces.Util;


namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    /// <summary>
    /// Configuración de Informes Contables
    /// </summary>
    public partial class FormConfiguracionInformesContables : FormKey, IScreenId
    {
        #region "  F2... save  "
        /// <summary>
        /// Clears earlier errors, validates the form, then inserts or updates the report held in
        /// objConfigInforme, and afterwards refreshes the header count shown next to the record
        /// number.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                clearErrors();
                ICore objCore = this.getCore();
                // When dataOK fails nothing is written, but the header count below is still
                // rebuilt.
                if (this.dataOK())
                {
                    // Whether the report exists, looked up by IdInforme, decides between an update
                    // and an insert.
                    if (objCore.existsConfigInforme(this.objConfigInforme.IdInforme))
                    {
                        objCore.updateConfigInforme(this.objConfigInforme);
                    }
                    else
                    {
                        // Only a newly written report causes the tree to be reloaded; an update
                        // leaves the tree as it is.
                        objCore.writeConfigInforme(this.objConfigInforme);

                        // Recargar el árbol...
                        this.loadTree();
                    }
                }
                
                // Información de la cabecera ...
                string[][] configuracionInformesDataSet = this.getCore().getConfigInformeByDesc(String.Empty, -1);
                // The header list is rebuilt from the rows this query returns, and its Tope
                // becomes the total in the label, so a Tope of 12 shows as "de 12".
                this.headers = new Headers(configuracionInformesDataSet);

                this.objZalvovexLabel_tope.Text = "de " + this.headers.Tope.ToString();
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(e);
                objFormException.Show();
            }
            // True is returned on every path, including after a shown exception.
            return true;
        }
        #endregion

        #region   F5...   load
        /// <summary>
        /// Reads the report code from the numeric field and, if a report with that code exists,
        /// rebinds the header, the active node, the account descriptions and the tree to it.
        /// </summary>
        protected override bool F5()
        {
            try
            {
                this.clearErrors();

                // Se ha pulsado F5, deberemos comprobar los errores manualmente
                this.isLoadWithForm = false;

                // The boxed value is cast straight to long, so a value of any other type throws
                // and ends in the error window.
                long idInforme = (long)this.objZalvovexNumeric_codigoInforme.Value;

                // Parar eventos de control...
                this.objZalvovexComboEditor_tipoInforme.ValueChanged -= new EventHandler(objZalvovexComboEditor_tipoInforme_ValueChanged);

                // The ValueChanged handler is detached above so that rebinding to another report
                // does not fire it, and it is attached again after this block. If the code does
                // not exist, the current report, bindings and tree stay unchanged.
                if (this.getCore().existsConfigInforme(idInforme))
                {
                    this.objConfigInforme = this.getCore().readConfigInforme(idInforme);

                    // The active node starts as the root of the loaded report's tree.
                    this.objNodoInformeActivo = this.objConfigInforme.RaizArbol;

                    // The header binding follows the report and the node binding follows the
                    // active node, so both panels show the loaded data.
                    this.objBindingsourceHeader.DataSource = this.objConfigInforme;
                    this.objBindingsourceNodo.DataSource = this.objNodoInformeActivo;

                    // cargar el ultimo (actualizado) maestro de cuentas
                    this.cargarDescMaestroCuentas();
                    
                    // Cargar/recargar el arbol
                    this.loadTree();
                }

                // Arrancar eventos de control...
                this.objZalvovexComboEditor_tipoInforme.ValueChanged += new EventHandler(objZalvovexComboEditor_tipoInforme_ValueChanged);

                // The combo's selected index after the load is kept in iLastIndex.
                iLastIndex = this.objZalvovexComboEditor_tipoInforme.SelectedIndex;

                // Pestaña BS habilitada o no
                if (this.objZalvovexComboEditor_tipoInforme.Value != DBNull.Value)
                {
                    // Only type "BS" enables the special accounts button and shows the
                    // CtaResultado column. Any other type disables the button and hides the
                    // column. A DBNull value changes neither.
                    if (this.objZalvovexComboEditor_tipoInforme.Value.ToString().Equals("BS"))
                    {
                        this.objZalvovexButtonCuentasEspe.Enabled = true;
                    }
                    else
                    {
                        this.objZalvovexButtonCuentasEspe.Enabled = false;
                    }
                    this.objZalvovexWinGrid_cuentas.DisplayLayout.Bands[0].Columns["CtaResultado"].Hidden = !this.objZalvovexComboEditor_tipoInforme.Value.ToString().Equals("BS");
                }
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(e);
                objFormException.Show();
            }
            return true;
        }
        #endregion

        #region F11...   delete
        protected override bool F11()
        {
            try
            {
                clearErrors();
                ICore objCore = this.getCore();

                long idInforme = (long)this.objZalvovexNumeric_codigoInforme.Value;

                // If no report exists with this code, nothing happens and no question is asked.
                if (objCore.existsConfigInforme(idInforme))
                {
                    if (ZalvovexMessageBox.Show("¿Esta seguro de borrar esta Configuración?"
                                            , "Advertencia"
                                            , ZalvovexMessageBox.ZalvovexButtons.YesNo
                                            , ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                    {
                        this.getCore().deleteConfigInforme(idInforme);

                        // After deletion the header list is reloaded so that Tope reflects the
                        // remaining reports.
                        this.reloadHeader();

                        // A Tope of zero means no report is left, so the record number is set to 0
                        // and F4 is called. Otherwise the form moves on with goNext.
                        if (this.headers.Tope == 0)
                        {
                            this.objZalvovexNumeric_nroreg.Value = 0;
                            this.F4();
                        }
                        else
                        {
                            this.goNext();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(e);
                objFormException.Show();
            }
            return true;
        }
        #endregion

        #region  F6
        /// <summary>
        /// F6... botón grabar nodo en pestaña de estructura.
        /// </summary>
        /// <returns></returns>
        protected override bool F6()
        {
            // Moving focus to the confirm button makes the control being edited lose focus before
            // the node is saved.
            try
            {
                // Perder foco del control actual
                this.objZalvovexButton_confirmarEstruct.Focus();

                // Grabar el nodo activo, preguntando si existe o no
                ICore objCore = this.getCore();
                // The node is looked up by the pair IdInforme and IdNodo to choose between an
                // update and an insert.
                if (objCore.existsNodoInforme(this.objNodoInformeActivo.IdInforme,this.objNodoInformeActivo.IdNodo))
                {
                    objCore.updateNodoInforme(this.objNodoInformeActivo);
                }
                else
                {
                    objCore.writeNodoInforme(this.objNodoInformeActivo);
                }

                // Guardará el grid de cuentas o totales según el tipo del nodo
                switch (this.objNodoInformeActivo.TipoNodo)
                {
                    // Detail nodes enable the CUENTAS tab and save the accounts grid. Total nodes
                    // enable the TOTALES tab and save the totals grid. A node of any other type
                    // saves neither grid.
                    case NODO_DETALLE:
                        this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = true;

                        // Guardar el grid siempre que tenga datos
                        if (this.objZalvovexWinGrid_cuentas.Rows.Count > 0)
                        {
                            // An empty grid is not saved.
                            this.objUltraGridManagerCuentas.SaveToDataBase();
                        }
                        break;

                    case NODO_TOTAL:
                        this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = true;

                        // Guardar el grid siempre que tenga datos
                        if (this.objZalvovexWinGrid_totales.Rows.Count > 0)
                        {
                            this.objUltraGridManagerTotales.SaveToDataBase();
                        }
                        break;
                }

                // Actualizando árbol...                
                this.objTreeNodeActivo.Text = this.objNodoInformeActivo.Codigo + " " + this.objNodoInformeActivo.Descripcion;

                // The tree label is set to code and description joined by a space, so code "A.1"
                // with description "Activo" reads "A.1 Activo". The path display is then updated.
                this.actualizarPath();
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(e);
                objFormException.Show();
            }
            return true;
        }
        #endregion

        #region F7...    Inserir 1 nuevo registro en el grid actual, cuentas o totales
        protected override bool F7()
        {
            try
            {
                ICore objCore = this.getCore();

                // Each tab is checked on its own; with neither tab active no row is added.
                if (this.objZalvovexTabControl.Tabs["CUENTAS"].Active)
                {
                    // CUENTAS

                    // Añadir una nueva fila
                    CuentaInforme objCuenta = objCore.createCuentaInforme();
                    // The new account row is tied to the active node through its IdInforme and
                    // IdNodo and starts with CtaResultado set to false.
                    objCuenta.IdInforme = this.objNodoInformeActivo.IdInforme;
                    objCuenta.IdNodo = this.objNodoInformeActivo.IdNodo;
                    objCuenta.CtaResultado = false;
                    // The row is added through the binding source, and the grid is refreshed so
                    // the new row appears before it is selected.
                    this.objBindingSourceCuentas.Add(objCuenta);

                    // Activar fila y casilla nueva fila...
                    this.objZalvovexWinGrid_cuentas.Refresh();
                    // The last row of the grid is taken as the one just added, and editing starts
                    // on its CuentaContable cell.
                    UltraGridRow objRow = this.objZalvovexWinGrid_cuentas.GetRow(ChildRow.Last);
                    this.objZalvovexWinGrid_cuentas.ActiveRow = objRow;
                    this.objZalvovexWinGrid_cuentas.ActiveCell = objRow.Cells["CuentaContable"];

                    this.objZalvovexWinGrid_cuentas.PerformAction(UltraGridAction.EnterEditMode);
                }

                if (this.objZalvovexTabControl.Tabs["TOTALES"].Active)
                {
                    // Añadir una nueva fila
                    TotalInforme objTotal = objCore.createTotalInforme();
                    // The new total row is tied to the active node in the same way as an account
                    // row.
                    objTotal.IdInforme = this.objNodoInformeActivo.IdInforme;
                    objTotal.IdNodo = this.objNodoInformeActivo.IdNodo;
                    this.objBindingSourceTotales.Add(objTotal);

                    // Activar fila y casilla nueva fila...
                    this.objZalvovexWinGrid_totales.Refresh();
                    UltraGridRow objRow = this.objZalvovexWinGrid_totales.GetRow(ChildRow.Last);
                    this.objZalvovexWinGrid_totales.ActiveRow = objRow;
                    // For totals, editing starts on the IdNodoTotal cell of the last row.
                    this.objZalvovexWinGrid_totales.ActiveCell = objRow.Cells["IdNodoTotal"];

                    // The row is put straight into edit mode so the user can type the node
                    // reference at once.
                    this.objZalvovexWinGrid_totales.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(e);
                objFormException.Show();
            }
            return true;
        }
        #endregion

        #region  IScreenId Members
        /// <summary>
        /// Appends the screen identifier, converted to text, to the form title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("04", "0400251");
            this.Text += objScreenId;
        }

        public string getScreenId()
        {
            // The same identifier is passed to the translation lookup in traducir.
            return ("0400251");
        }
        #endregion

        #region Miembros Auxiliares...
        /// <summary>
        /// Creates the core object on first use and returns that same instance on later calls, so
        /// all handlers share one core.
        /// </summary>
        private ICore getCore()
        {
            if (this.objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Translates a phrase through the regional text lookup, keyed by this form's screen
        /// identifier.
        /// </summary>
        private string traducir(string sFrase)
        {
            return Regionalizar.traducirTexto(sFrase, this.getScreenId());
        }
        #endregion

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

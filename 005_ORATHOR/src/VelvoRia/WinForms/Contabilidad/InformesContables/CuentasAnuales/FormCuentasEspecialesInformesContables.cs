/*
 * Edits the special accounts of one accounting report in a grid, where each row links an account
 * to a debtor node and a creditor node. On load, the rows for the report id are read through a
 * lazily created core object and bound to a grid manager, which also raises cell-button clicks and
 * lock conflicts back to this form. Cell buttons open search dialogs that fill account or node
 * cells. Each cell update is checked against the core, and any failure is attached to the row as
 * an external error. Insert (F7) adds a blank row and refresh (F5) reloads the rows, while closing
 * saves modified rows and is cancelled while the save reports errors.
 */
namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    using Orathor = VelvoRia; // the same classes, named Orathor where this file was written
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    using Infragistics.Win.UltraWinGrid;

    using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Searchs.Generic;
    using Zalvovex.WinForms.Util;

    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;

    using System.Collections.Generic;
    using System.Text;
    using WelriTor;
    using VelvoRia.WinForms.MenuPrincipal.Loaders;

    /// <summary>
    /// F7 and F5 override key handling inherited from FormKey to insert and reload rows, and the
    /// Insertar and Refrescar buttons call the same two methods.
    /// </summary>
    public class FormCuentasEspecialesInformesContables : FormKey, IScreenId
    {
        /// <summary>
        /// Created by the first GetCore call and then shared by every read, every validation and
        /// the grid manager; it is disposed only when the form actually closes.
        /// </summary>
        private ICore objCore;
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Rows bound to the grid; the container is replaced on load and on each F5, so every
        /// replacement is handed to the manager through SetSource.
        /// </summary>
        private BusinessContainer<CuentasEspecialesInforme> objInformesCuentasEspeciales;
        /// <summary>
        /// Report configuration given to the constructor; its MaestroCuentas and TipoInforme feed
        /// the account search dialog and the account checks in AfterCellUpdate.
        /// </summary>
        private ConfigInforme objConfigInforme;
        /// <summary>
        /// Report id copied from the configuration; it is used to read the rows and is stamped as
        /// Codigo on each row created by F7.
        /// </summary>
        private long informe;
        private ZalvovexWinGrid objZalvovexWinGridConfigCtas;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ErrorProvider errorProviderInformesCuentasEspeciales;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// informe is set before InitializeComponent and objConfigInforme last; the configuration
        /// is only read later, by handlers that run after the form is shown.
        /// </summary>
        public FormCuentasEspecialesInformesContables(ConfigInforme objConfig)
        {
            informe = objConfig.IdInforme;
            InitializeComponent();

            // Called with this form, its screen code and the user's language before setScreenId
            // appends the screen id to the caption.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400257", LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            objConfigInforme = objConfig;
        }

        /// <summary>
        /// Routes cell-button clicks by column key: the account column opens the account search,
        /// and each node column opens the node search for this report, writing the chosen value
        /// into the clicked cell.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            CuentasEspecialesInforme objInformesCuentasEspeciales = (CuentasEspecialesInforme)e.BaseEvent.Cell.Row.ListObject;

            if (e.BaseEvent.Cell != null)
            {
                if (e.BaseEvent.Cell.Column.Key.Equals("Cuenta"))
                {
                    // The search opens only when the manager reports the row lock as held
                    // (IsLocked or LockedByCurrentUser); with any other result the click does
                    // nothing and the cell is unchanged.
                    if ((e.LockingResult == Orathor.Utils.Enums.LockingResult.IsLocked) ||
                        (e.LockingResult == Orathor.Utils.Enums.LockingResult.LockedByCurrentUser))
                    {
                        using (CuentasSearchForm objCuentasForm = new CuentasSearchForm(this.objConfigInforme.MaestroCuentas,
                                                                                        this.objConfigInforme.TipoInforme, true))
                        {
                            if (objCuentasForm.ShowDialog() == DialogResult.OK)
                            {
                                // The first value of the row picked in the search dialog is taken
                                // as the account code.
                                e.BaseEvent.Cell.Value = objCuentasForm.getSelectedRow()[0];
                            }
                        }
                    }
                }
                else if (e.BaseEvent.Cell.Column.Key.Equals("IdNodoDeudor"))
                {
                    if ((e.LockingResult == Orathor.Utils.Enums.LockingResult.IsLocked) ||
                        (e.LockingResult == Orathor.Utils.Enums.LockingResult.LockedByCurrentUser))
                    {
                        // The debtor and creditor columns build the same search from the same
                        // report configuration, so both choose from one node list.
                        using (FormBusquedaCuentasEspecialesInformesContables f = new FormBusquedaCuentasEspecialesInformesContables(this.objConfigInforme))
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                e.BaseEvent.Cell.Value = f.getIdNodoSelected();
                            }
                        }
                    }
                }
                else if (e.BaseEvent.Cell.Column.Key.Equals("IdNodoAcreedor"))
                {
                    if ((e.LockingResult == Orathor.Utils.Enums.LockingResult.IsLocked) ||
                        (e.LockingResult == Orathor.Utils.Enums.LockingResult.LockedByCurrentUser))
                    {
                        using (FormBusquedaCuentasEspecialesInformesContables f = new FormBusquedaCuentasEspecialesInformesContables(this.objConfigInforme))
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                e.BaseEvent.Cell.Value = f.getIdNodoSelected();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run after objInformesCuentasEspeciales has been read, because SetSource binds that
        /// container; Start is called only after the columns, core and source are in place.
        /// </summary>
        private void InitializeGrid()
        {
            errorProviderInformesCuentasEspeciales.SetIconAlignment(objZalvovexWinGridConfigCtas, ErrorIconAlignment.TopRight);
            errorProviderInformesCuentasEspeciales.SetIconPadding(objZalvovexWinGridConfigCtas, 2);
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridConfigCtas);
            objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            // Two header lines let the captions below that contain "\n" show as two rows of text.
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

            // One columnInfo is reused for all six columns, so any setting not reassigned carries
            // over: filtering, grouping and summary apply to every column, and IsKeyColumn stays
            // false after the account column.
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            columnInfo.BandName = "CuentasEspecialesInforme";

            columnInfo.ColHAlignment = ColHAlignment.colCenter;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;

            // The account column is the key column, is editable and has a button that raises
            // ManagedClickCellButton, which opens the account search.
            columnInfo.ColumnName = "Cuenta";
            columnInfo.ColumnCaption = "Cuenta";
            columnInfo.IsKeyColumn = true;
            columnInfo.MaxLength = 15;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 80;
            columnInfo.MaxWidth = 150;
            columnInfo.EditButton = true;
            columnInfo.RaiseManagedClickCellButton = true;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            // The description columns are read-only and are filled by AfterCellUpdate; ReadOnly is
            // therefore reset to false for each node column that follows.
            columnInfo.ColumnName = "DescripcionCuenta";
            columnInfo.ColumnCaption = "Descripción Cuenta";
            columnInfo.IsKeyColumn = false;
            columnInfo.MaxLength = 255;
            columnInfo.MinWidth = 100;
            columnInfo.Width = 170;
            columnInfo.ReadOnly = true;
            columnInfo.EditButton = false;
            columnInfo.RaiseManagedClickCellButton = false;
            columnInfo.MaxWidth = 200;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            // Node id columns are right-aligned and editable with a search button, and they reset
            // the alignment that the account columns left at center.
            columnInfo.ColumnName = "IdNodoDeudor";
            columnInfo.ColumnCaption = "Nodo\nDeudor";
            columnInfo.MaxLength = 10;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 80;
            columnInfo.MaxWidth = 150;
            columnInfo.ReadOnly = false;
            columnInfo.EditButton = true;
            columnInfo.ColHAlignment = ColHAlignment.colRight;
            columnInfo.RaiseManagedClickCellButton = true;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "DescripcionNodoDeudor";
            columnInfo.ColumnCaption = "Descripción\nNodo Deudor";
            columnInfo.MaxLength = 255;
            columnInfo.MinWidth = 100;
            columnInfo.Width = 155;
            columnInfo.ReadOnly = true;
            columnInfo.EditButton = false;
            columnInfo.ColHAlignment = ColHAlignment.colLeft;
            columnInfo.RaiseManagedClickCellButton = false;
            columnInfo.MaxWidth = 200;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "IdNodoAcreedor";
            columnInfo.ColumnCaption = "Nodo\nAcreedor";
            columnInfo.MaxLength = 10;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 80;
            columnInfo.MaxWidth = 150;
            columnInfo.ReadOnly = false;
            columnInfo.EditButton = true;
            columnInfo.ColHAlignment = ColHAlignment.colRight;
            columnInfo.RaiseManagedClickCellButton = true;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "DescripcionNodoAcreedor";
            columnInfo.ColumnCaption = "Descripción\nNodo Acreedor";
            columnInfo.MaxLength = 255;
            columnInfo.MinWidth = 100;
            columnInfo.Width = 155;
            columnInfo.ReadOnly = true;
            columnInfo.EditButton = false;
            columnInfo.ColHAlignment = ColHAlignment.colLeft;
            columnInfo.RaiseManagedClickCellButton = false;
            columnInfo.MaxWidth = 200;

            objUltraGridManager.AddVisibleColumn(columnInfo);

            // The manager works with the same core instance as the form, so both are disposed
            // together when the form closes.
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.SetSource(objInformesCuentasEspeciales);
            // The fixed add row is turned off; new rows come only from F7 or the Insertar button.
            objUltraGridManager.UseFixedAddRowFeature = false;

            objUltraGridManager.Start();
        }

        /// <summary>
        /// Creates the core on first use and returns the same instance on every later call.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null) objCore = CoreFactory.createCore();
            return objCore;
        }
        /// <summary>
        /// Does nothing if no core was ever created, which happens when the form closes before
        /// anything calls GetCore.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
                objCore.Dispose();
        }

        /// <summary>
        /// Appends the screen id's text to whatever caption the form already has.
        /// </summary>
        public void setScreenId()
        {
            ScreenId id = new ScreenId("04", "0400257");
            this.Text += id;
        }

        /// <summary>
        /// Adds a blank row for this report and puts the cursor in its account cell; it always
        /// returns true, even when adding fails.
        /// </summary>
        protected override bool F7()
        {
            try
            {
                CuentasEspecialesInforme cuenta = GetCore().createCuentasEspecialesInforme();
                // Example: with report 12 the new row gets Codigo 12, which AfterCellUpdate later
                // passes to readNodoInforme and to the account queries.
                cuenta.Codigo = informe;

                objInformesCuentasEspeciales.Add(cuenta);
                objZalvovexWinGridConfigCtas.Refresh();

                // After Refresh, the last row is taken as the one just added, and focus moves to
                // its Cuenta cell so the account is entered first.
                UltraGridRow row = objZalvovexWinGridConfigCtas.GetRow(ChildRow.Last);
                objZalvovexWinGridConfigCtas.ActiveRow = row;
                objZalvovexWinGridConfigCtas.ActiveCell = row.Cells["Cuenta"];
            }
            catch (Exception ex)
            {
                // Any failure while creating or adding the row is shown as an information message
                // instead of being passed on to the caller.
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        /// <summary>
        /// Reloads without saving, so edits not yet saved are replaced by the stored rows; the
        /// manager is given the new container and restarted.
        /// </summary>
        protected override bool F5()
        {
            objInformesCuentasEspeciales = GetCore().readCuentasEspecialesInforme(informe);
            objUltraGridManager.SetSource(objInformesCuentasEspeciales);
            objUltraGridManager.Start();

            // Clear Grid's row errors
            errorProviderInformesCuentasEspeciales.SetError(objZalvovexWinGridConfigCtas, "");
            return true;
        }

        /// <summary>
        /// The rows are read before InitializeGrid because SetSource inside it binds this
        /// container.
        /// </summary>
        private void PlantillasWordBoundForm_Load(object sender, System.EventArgs e)
        {
            objInformesCuentasEspeciales = GetCore().readCuentasEspecialesInforme(informe);
            InitializeGrid();
        }

        /// <summary>
        /// Saves pending changes on close and cancels the close while the save reports data errors,
        /// so the user can correct the flagged rows.
        /// </summary>
        private void PlantillasWordBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // We first try to save the data to the database
            bool gridHasErrors = false;
            if (objUltraGridManager.HasModifiedData)
            {
                // Leaves edit mode first so that a value still being typed in a cell is committed
                // before the save.
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                DialogResult result = DialogResult.Yes;

                switch (result)
                {
                    case DialogResult.Yes:
                        // HasDataError is checked right after the save; when it is set, the close
                        // is cancelled and the core and form stay alive.
                        objUltraGridManager.SaveToDataBase();

                        if (objUltraGridManager.HasDataError)
                        {
                            // If the save procedure found any errors we cancel the form's closing
                            e.Cancel = true;
                            gridHasErrors = true;
                        }
                        break;

                    case DialogResult.Cancel:
                        gridHasErrors = true;
                        e.Cancel = true;
                        break;

                    default:
                        break;
                }
            }

            // If there are no erors in the grid then all is ok and we close the form
            if (!gridHasErrors)
            {
                // The core is disposed and the form released only when the close goes ahead; a
                // cancelled close keeps both for further editing.
                DisposeCore();
                Loader.liberarForm(this);
            }
        }
        /// <summary>
        /// Saves the grid and clears the grid's error icon without checking HasDataError.
        /// </summary>
        private void zalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            objUltraGridManager.SaveToDataBase();
            errorProviderInformesCuentasEspeciales.SetError(objZalvovexWinGridConfigCtas, "");
        }

        /// <summary>
        /// Shown when the manager finds the row locked by someone else; the message names the
        /// Cuenta of the locked row.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            var cuentaEspecial = (CuentasEspecialesInforme)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta Plantilla : " + cuentaEspecial.Cuenta,
                        "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        #region Event Handeling

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            F7();
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            F5();
        }
        #endregion


        /// <summary>
        /// Validates the cell just changed and fills the related description; each check that fails
        /// adds an external error to the row's column and stops the method.
        /// </summary>
        private void objZalvovexWinGridConfigCtas_AfterCellUpdate(object sender, CellEventArgs e)
        {
            BusinessContainer<CuentaInforme> cuentasInforme = null;
            Dictionary<string, CuentasEspecialesInforme> cuentasYaEvaluadas = new Dictionary<string, CuentasEspecialesInforme>();
            // The errors of the selected row are cleared on every update, so only the errors of
            // the checks run now stay on it.
            CuentasEspecialesInforme cuenta = (CuentasEspecialesInforme)objUltraGridManager.GetSelectedObject();
            cuenta.CleanExternalErrors();


            if (e.Cell != null)
            {
                if ((e.Cell.Column.Key == "IdNodoDeudor") ||
                    (e.Cell.Column.Key == "IdNodoAcreedor"))
                {
                    String columnId = e.Cell.Column.Key;
                    try
                    {
                        // This is again the selected row, so obj and cuenta refer to the same
                        // object for the node checks.
                        CuentasEspecialesInforme obj = (CuentasEspecialesInforme)objUltraGridManager.GetSelectedObject();
                        obj.CleanExternalErrors();
                        // The account of the row is checked again, so its error stays flagged.
                        if (!String.IsNullOrEmpty(Convert.ToString(e.Cell.Row.Cells["Cuenta"].Value)))
                            objZalvovexWinGridConfigCtas_AfterCellUpdate(sender, new CellEventArgs(e.Cell.Row.Cells["Cuenta"]));

                        String mensaje;
                        // The node is looked up by the row's Codigo and the new cell value, for
                        // example value 37 leads to readNodoInforme(Codigo, 37); a non-numeric
                        // value makes Convert.ToInt64 throw, and the catch below shows that error.
                        if (GetCore().readNodoInforme(obj.Codigo, Convert.ToInt64(e.Cell.Value)) == null)
                        {
                            mensaje = "El nodo " + Convert.ToInt64(e.Cell.Value) + " no existe.";
                            obj.AddExternalError(columnId, mensaje);
                            return;
                        }

                        NodoInforme nodo = this.GetCore().readNodoInforme(obj.Codigo, Convert.ToInt64(e.Cell.Value));
                        // Only nodes whose TipoNodo is "DET" are accepted; any other type adds an
                        // error on the edited node column.
                        if (nodo.TipoNodo != "DET")
                        {
                            mensaje = "Solo es posible asignar un nodos de tipo detalle a la cuenta.";
                            obj.AddExternalError(columnId, mensaje);
                            return;
                        }

                        // The row is refused when its debtor and creditor ids are equal, for
                        // example 37 and 37, with the error placed on the column just edited.
                        if (obj.IdNodoDeudor == obj.IdNodoAcreedor || (obj.IdNodoAcreedor == obj.IdNodoDeudor))
                        {
                            mensaje = "No es posible asignar un nodos detalle iguales.";
                            obj.AddExternalError(columnId, mensaje);
                            return;
                        }

                        // The description is the node code and text joined by a space, written to
                        // the debtor or creditor description according to the edited column.
                        if (e.Cell.Column.Key == "IdNodoDeudor")
                        {
                            cuenta.DescripcionNodoDeudor = nodo.Codigo + " " + nodo.Descripcion;
                        }
                        else
                        {
                            cuenta.DescripcionNodoAcreedor = nodo.Codigo + " " + nodo.Descripcion;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Lookup failures are shown in an exception window instead of being
                        // attached to the row.
                        FormException excep = new FormException(ex);
                        excep.Show();
                    }
                }
            }

            // Handles the account column; this block is also reached by the recursive call made
            // from the node branch.
            if (e.Cell != null)
            {
                if (e.Cell.Column.Key == "Cuenta")
                {
                    try
                    {
                        String maestro = this.objConfigInforme.MaestroCuentas;

                        // An account that isCuentaEnMaestro reports for this report's
                        // MaestroCuentas and TipoInforme is refused.
                        bool esMaestroInformes = this.GetCore().isCuentaEnMaestro(maestro, objConfigInforme.TipoInforme, cuenta.Cuenta);
                        if (esMaestroInformes)
                        {
                            String mensaje = "No es posible asignar la cuenta " + cuenta.Cuenta + ", " +
                                             "dicha cuenta no puede tener Tipo Contable asignado.";
                            cuenta.AddExternalError("Cuenta", mensaje);
                            return;
                        }

                        // An account returned by getCuentasYaAsignadasInforme for this report is
                        // refused.
                        cuentasInforme = this.GetCore().getCuentasYaAsignadasInforme(cuenta.Codigo, cuenta.Cuenta);
                        if (cuentasInforme.Count > 0)
                        {
                            String mensaje = "No es posible asignar la cuenta " + cuenta.Cuenta + " ya está asignada a otro nodo.";
                            cuenta.AddExternalError("Cuenta", mensaje);
                            return;
                        }

                        // Each clashing account is listed once per account and node pair, for
                        // example results (4300, 12), (4300, 12) and (4301, 12) give two lines,
                        // and the whole list goes into one error.
                        cuentasInforme = this.GetCore().getCuentasMismoPrefijoInforme(cuenta.Codigo, cuenta.Cuenta);
                        cuentasYaEvaluadas.Clear();
                        if (cuentasInforme.Count > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (var item in cuentasInforme)
                            {
                                if (!cuentasYaEvaluadas.ContainsKey(item.CuentaContable + "|" + item.IdNodo))
                                {
                                    sb.AppendLine(item.CuentaContable + " en el nodo " + item.IdNodo + " " + item.DescripcionCuenta);
                                    cuentasYaEvaluadas.Add(item.CuentaContable + "|" + item.IdNodo, null);
                                }
                            }
                            String mensaje = "No es posible asignar la cuenta " + cuenta.Cuenta + "\n" +
                                             "Las cuentas:\n" + sb.ToString() + "tienen el mismo comienzo.";
                            cuenta.AddExternalError("Cuenta", mensaje);
                            return;
                        }

                        // The second prefix query follows the same steps: the map is cleared, each
                        // account and node pair is listed once, and the account is refused.
                        cuentasInforme = this.GetCore().getCuentasLargoMenorMismoPrefijoInforme(cuenta.Codigo, cuenta.Cuenta);
                        cuentasYaEvaluadas.Clear();
                        if (cuentasInforme.Count > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (var item in cuentasInforme)
                            {
                                if (!cuentasYaEvaluadas.ContainsKey(item.CuentaContable + "|" + item.IdNodo))
                                {
                                    sb.AppendLine(item.CuentaContable + " en el nodo " + item.IdNodo + " " + item.DescripcionCuenta);
                                    cuentasYaEvaluadas.Add(item.CuentaContable + "|" + item.IdNodo, null);
                                }
                            }
                            String mensaje = "No es posible asignar la cuenta " + cuenta.Cuenta + "\n" +
                                             "Las cuentas:\n" + sb.ToString() + "tienen el mismo comienzo.";
                            cuenta.AddExternalError("Cuenta", mensaje);
                            return;
                        }

                        // Buscar la descripcion
                        cuenta.DescripcionCuenta = this.GetCore().getDescripcionCuentaContable(this.objConfigInforme.MaestroCuentas, cuenta.Cuenta);
                    }
                    catch (Exception ex)
                    {
                        FormException excep = new FormException(ex);
                        excep.Show();
                    }
                }
            }
        }

        #region Designer generated code
        /// <summary>
        /// Builds the two buttons and the grid, and wires the button clicks, the grid's
        /// AfterCellUpdate and the form's Load and FormClosing handlers used above.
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
            this.errorProviderInformesCuentasEspeciales = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridConfigCtas = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformesCuentasEspeciales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConfigCtas)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderInformesCuentasEspeciales
            // 
            this.errorProviderInformesCuentasEspeciales.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(108, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(2, 12);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar [F7]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridConfigCtas
            // 
            this.objZalvovexWinGridConfigCtas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridConfigCtas.Clave = false;
            this.objZalvovexWinGridConfigCtas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridConfigCtas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridConfigCtas.EventCounter = 0;
            this.objZalvovexWinGridConfigCtas.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGridConfigCtas.ModificableDiseño = true;
            this.objZalvovexWinGridConfigCtas.ModificableHabilitado = true;
            this.objZalvovexWinGridConfigCtas.ModificableVisible = true;
            this.objZalvovexWinGridConfigCtas.Name = "objZalvovexWinGridConfigCtas";
            this.objZalvovexWinGridConfigCtas.ZalvovexVisible = true;
            this.objZalvovexWinGridConfigCtas.Size = new System.Drawing.Size(804, 360);
            this.objZalvovexWinGridConfigCtas.SoloLectura = false;
            this.objZalvovexWinGridConfigCtas.TabIndex = 0;
            this.objZalvovexWinGridConfigCtas.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridConfigCtas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridConfigCtas_AfterCellUpdate);
            // 
            // ConfigCtasEspecialesBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 402);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridConfigCtas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigCtasEspecialesBoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuracion de Cuentas Especiales";
            this.Load += new System.EventHandler(this.PlantillasWordBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformesCuentasEspeciales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConfigCtas)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

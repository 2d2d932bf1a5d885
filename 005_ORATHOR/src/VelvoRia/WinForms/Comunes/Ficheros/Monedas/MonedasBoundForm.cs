/*
 * A two-level maintenance screen for currencies and their exchange-rate settings, built on two
 * grid managers that share one lazily created core. At level 0 the currency grid is bound to a
 * container read from the core. Double-clicking a row stores that currency in objMoneda, sets
 * Nivel to 1 and rebinds the exchange-rate grid to that currency's configurations. F7, F5, the
 * toolbar buttons and the title all branch on Nivel. Saving goes through each manager's
 * SaveToDataBase, followed by a commit when the core reports a user-handled transaction. Closing
 * saves any pending changes, and it only releases the core and the form if those saves report no
 * error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using VelvoRia.Utils.Enums;
using System.Drawing;

namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
    /// <summary>
    /// Pantalla de mantenimiento de Monedas. 
    /// En esta ventana hay dos niveles de representación:
    /// Nivel 0: datos de la moneda preferente y monedas codificadas para el entorno.
    /// Nivel 1: tipos de cambio de esa moneda preferente respecto a otra moneda codificada en el entorno.
    /// 
    /// Propiedad - Nivel
    /// Para informar en qué nivel está el informe activo
    /// 
    /// El método setScreenId asigna el título de la pantalla con su identificador.
    /// En el Load carga el nivel con los datos de las monedas.
    /// La propiedad bLoad comprueba que se ha cargado el form.
    /// El método InsertarBotonNivel inserta los botones que nos permiten navegar entre los niveles.
    /// 
    /// </summary>                 
    public class MonedasBoundForm : FormKey, IScreenId
    {
        /// <summary>
        /// Column keys must match the property names of the bound business objects. The first group
        /// belongs to the currency grid, and the MonedaOrigen group belongs to the exchange-rate
        /// grid.
        /// </summary>
        private const string COL_CODIGO = "Codigo";
        private const string COL_CAMBIO = "Cambio";
        private const string COL_CAMBIODIARIO = "CambioDiario";
        private const string COL_DECIMALES = "Decimales";
        private const string COL_DESCRIPCION = "Descripcion";
        private const string COL_FRACCIONDECIMAL = "FraccionDecimal";
        private const string COL_INTERVALOCOTIZACION = "IntervaloCotizacion";
        private const string COL_SIMBOLO = "Simbolo";
        private const string COL_MONEDAORIGEN = "MonedaOrigen";
        private const string COL_DESCRIPCIONMONEDA = "DescripcionMoneda";
        /// <summary>
        /// Holds the same text as COL_SIMBOLO. The exchange-rate grid therefore looks up a column
        /// with the same key as the currency grid's symbol column.
        /// </summary>
        private const string COL_SIMBOLOS = "Simbolo";
        private const string COL_UNIDADE = "Unidades";
        private const string COL_SIGNO = "Signo";

        /// <summary>
        /// Created on first use by GetCore and handed to both grid managers as CoreAccess, so every
        /// read, save and commit on this screen goes through this one instance.
        /// </summary>
        ICore objCore;
        /// <summary>
        /// Manages the level-0 currency grid. FormClosing, confirmar and the toolbar handler all
        /// check its modified-data and error flags.
        /// </summary>
        ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Manages the level-1 exchange-rate grid. FormClosing reads its flags, and so does the
        /// toolbar handler at either level.
        /// </summary>
        ZalvovexUltraGridManager objUltraGridManagerCambio;
        /// <summary>
        /// The data source of the currency grid. MostrarMonedaEnGrid replaces it on every refresh,
        /// and F7 appends new rows to whichever container is current.
        /// </summary>
        BusinessContainer<Moneda> objContainerMoneda;
        /// <summary>
        /// The data source of the exchange-rate grid, replaced by MostrarMonedaCambioEnGrid each
        /// time the selected currency's settings are reloaded.
        /// </summary>
        BusinessContainer<MonedaConfiguracion> objContainerMonedaConfiguracion;
        /// <summary>
        /// The currency chosen when entering level 1. InitializeRow uses it to build the conversion
        /// captions, and the toolbar handler uses it to reselect the same row after returning to
        /// level 0.
        /// </summary>
        Moneda objMoneda;

        /// <summary>
        /// Set after the first Load, so a repeated Load does not reload the data or add a second
        /// toolbar button.
        /// </summary>
        bool bLoad;
        /// <summary>
        /// 0 means the currency grid is showing and 1 means the exchange-rate grid is showing.
        /// setScreenId, F5, F7 and confirmar read this value to decide which grid to work on.
        /// </summary>
        int nivel;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProviderMonedas;
        private System.Windows.Forms.ErrorProvider errorProviderMonedasConfiguracion;
        private System.Windows.Forms.Panel MonedasBoundForm_Fill_Panel;
        private System.Windows.Forms.Panel MonedasBoundForm_Fill_Panel_Fill_Panel;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxMonedas;
        private WelriTor.ZalvovexMaskedEdit objZalvovexMaskedEditUnidades;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSimbolo;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexLabel objZalvovexLabelMonedaD;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTipoCambio;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridMonedas;
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objUltraToolbarsNiveles;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right;

        public int Nivel
        {
            get { return nivel; }
            set { nivel = value; }
        }
        /// <summary>
        /// The order here matters. Controls must exist before they are regionalized. The title is
        /// set while Nivel is still 0. Both grid managers and their columns are configured before
        /// Load binds any data.
        /// </summary>
        public MonedasBoundForm()
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200138", DatosUser.Idioma);
            this.setScreenId();
            InicializarColumnasGrid();

        }
        /// <summary>
        /// Lazily creates the core, so the column setup in the constructor and every later data
        /// call share the same instance.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
                objCore = CoreFactory.createCore();

            return objCore;
        }
        /// <summary>
        /// Only disposes the core. The field keeps its reference afterwards, so a later GetCore
        /// call would hand back the disposed instance.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
                objCore.Dispose();
        }
        /// <summary>
        /// Asigna el código de Id de la pantalla de Monedas
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = null;
            try
            {
                this.Text = string.Empty;
                // Each level gets its own ScreenId and title prefix. Any Nivel other than 0 or 1
                // leaves the title as the empty string set just above.
                switch (Nivel)
                {
                    case 0:
                        objScreenId = new ScreenId("02", "0200138");
                        this.Text = "Monedas" + objScreenId.ToString();
                        break;
                    case 1:
                        objScreenId = new ScreenId("02", "0200139");
                        this.Text = "Monedas Orígen" + objScreenId.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Salto a F7
        /// Si el nivel es 0 [Moneda] (inicio) insertaremos una línea nueva en la cuadrícula de "Monedas"
        /// Y sino insertaremos una línea nueva en el tipo de cambio de la moneda.
        /// </summary>
        protected override bool F7()
        {
            try
            {
                // At level 0 a new blank currency is appended. At level 1 a new configuration is
                // appended and tied to the currency shown in the header editor.
                switch (Nivel)
                {
                    case 0:
                        //inserta linea en la cuadrícula de Monedas
                        VelvoRia.Core.Comunes.Moneda insertaMoneda = GetCore().createMoneda();
                        // The row is added to the bound container rather than to the grid. After
                        // the refresh, the last child row is the new object, and it is made active
                        // so typing starts in its code cell.
                        objContainerMoneda.Add(insertaMoneda);
                        objZalvovexWinGridMonedas.Refresh();
                        UltraGridRow row;
                        row = objZalvovexWinGridMonedas.GetRow(ChildRow.Last);
                        objZalvovexWinGridMonedas.ActiveRow = row;
                        objZalvovexWinGridMonedas.ActiveCell = row.Cells[COL_CODIGO];
                        break;
                    case 1:
                        //Inserta linea en el tipo de cambio de la moneda
                        VelvoRia.Core.Comunes.MonedaConfiguracion insertaMonedaConfiguracion = GetCore().createMonedaConfiguracion();
                        // SegundoNivel has already placed objMoneda.Codigo in this editor, so the
                        // new configuration's destination is the currency whose rates are being
                        // edited.
                        insertaMonedaConfiguracion.MonedaDestino = objZalvovexTextEditorMoneda.Text;
                        objContainerMonedaConfiguracion.Add(insertaMonedaConfiguracion);
                        objZalvovexWinGridTipoCambio.Refresh();
                        UltraGridRow rowMonedaConfiguracion;
                        rowMonedaConfiguracion = objZalvovexWinGridTipoCambio.GetRow(ChildRow.Last);
                        objZalvovexWinGridTipoCambio.ActiveRow = rowMonedaConfiguracion;
                        // Focus goes to the origin-currency cell because that column carries the
                        // edit button that opens the currency search.
                        objZalvovexWinGridTipoCambio.ActiveCell = rowMonedaConfiguracion.Cells[COL_MONEDAORIGEN];
                        break;
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
            return true;
        }
        /// <summary>
        /// Salto a F5
        /// Si el nivel es 0 [Moneda] (inicio) refrescamos en monedas el grid
        /// Y sino refrescamos el grid de monedaConfiguracion
        /// </summary>
        protected override bool F5()
        {
            try
            {  
                // A refresh rereads the data from the core and rebinds the grid for the current
                // level, so edits that were never saved no longer appear.
                switch (Nivel)
                {
                    case 0:
                        //Refresca grid Monedas
                        MostrarMonedaEnGrid();
                        // Clears any error icon shown beside the currency grid after the reload.
                        errorProviderMonedas.SetError(objZalvovexWinGridMonedas, "");
                        break;
                    case 1:
                        //Refresca grid MonedaConfiguracion
                        string moneda = objZalvovexTextEditorMoneda.Text;
                        MostrarMonedaCambioEnGrid(moneda);
                        errorProviderMonedas.SetError(objZalvovexWinGridMonedas, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
            return true;
        }
        /// <summary>
        /// Evento Load: en bLoad comprobamos que se ha cargado el form.
        /// Metodo : InicializarPropiedades carga los datos de las monedas en nivel 0
        /// InsertarBotonNivel inserta en la barra de botones el nivel en el que nos encontramos.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonedasBoundForm_Load(object sender, EventArgs e)
        {
            // The guard means the data load and the level-0 toolbar button happen only once per
            // form instance.
            if (!bLoad)
            {
                // Binds the currency data and hides the level-1 controls before the first
                // navigation button is added.
                this.InicializarPropiedades();
                this.insertarBotonNivel(Nivel);
                bLoad = true;
            }
        }
        /// <summary>
        /// Evento FormClosing al cerrar la pantalla de monedas
        /// guardamos los cambios realizados en el ultraGridManager de monedas o el de cambios.
        /// Liberamos el form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonedasBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bool cancelar = false;
            DialogResult dlgResult;

            // Each manager is handled on its own, so pending changes on both grids are saved at
            // close time, whatever level is showing.
            if (this.objUltraGridManager.HasModifiedData)
            {
                // Leaving edit mode first commits the value of a cell still being edited, so that
                // value is included in the save.
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

                // dlgResult is fixed to Yes, so when there are modified rows the switch always
                // takes the save branch, with no question asked of the user.
                dlgResult = DialogResult.Yes;

                switch (dlgResult)
                {
                    case DialogResult.Cancel:
                        cancelar = true;
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        this.objUltraGridManager.SaveToDataBase();

                        // A failed save keeps the form open by setting e.Cancel, and it also
                        // records the cancellation so the core is not disposed below.
                        if (this.objUltraGridManager.HasDataError)
                        {
                            e.Cancel = true;
                            cancelar = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Handles the exchange-rate grid in the same way as the currency grid above, so a
            // failure in either grid cancels the close.
            if (this.objUltraGridManagerCambio.HasModifiedData)
            {
                this.objUltraGridManagerCambio.Grid.PerformAction(UltraGridAction.ExitEditMode);

                dlgResult = DialogResult.Yes;

                switch (dlgResult)
                {
                    case DialogResult.Cancel:
                        cancelar = true;
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        this.objUltraGridManagerCambio.SaveToDataBase();

                        if (this.objUltraGridManagerCambio.HasDataError)
                        {
                            e.Cancel = true;
                            cancelar = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The core is disposed and the form released through the loader only when neither save
            // failed.
            if (!cancelar)
            {
                DisposeCore();
                Loader.liberarForm(this);
            }
        }
        /// <summary>
        /// Evento Click del botón Confirmar
        /// Invocamos al método del ultraGridManager SaveToDataBase que nos guarda los cambios del grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Saves only the currency grid's manager, whatever level is showing.
            this.objUltraGridManager.SaveToDataBase();
            errorProviderMonedas.SetError(objZalvovexWinGridMonedas, "");
        }
        /// <summary>
        /// Evento ObjectAlreadyBlocked
        /// Otro usuario está editando el registro correspondiente a la moneda por lo que no puedo modificar nada.
        /// </summary>
        /// <param name="e"></param>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object from the currency manager is a Moneda, and its Codigo is shown in
            // the warning.
            VelvoRia.Core.Comunes.Moneda objMonedaBloqueada = (VelvoRia.Core.Comunes.Moneda)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta Moneda : "
                               + objMonedaBloqueada.Codigo, "Información:",
                               ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }
        /// <summary>
        /// Evento Click del boton de Insertar
        /// invoca al método F7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            F7();
        }
        /// <summary>
        /// Evento Click del boton de refrescar
        /// invoca al método F5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            F5();
        }
        /// <summary>
        /// Evento de doble click en grid de moneda, cambiamos al segundo nivel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridMonedas_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // SegundoNivel catches its own exceptions, so this handler's catch only sees
                // errors raised outside it.
                SegundoNivel();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Evento Click de los botones de navegación entre niveles en la barra de botones
        /// En este evento cambiaremos de nivel cuando se pulsen los botones con la imagen de la flecha.
        /// Comprueba si los datos son correctos y no están vacíos en los grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objUltraToolbarsNiveles_ToolClick(object sender, ToolClickEventArgs e)
        {
            UltraToolbarsManager objToolbarsManager = null;
            int tool = -1;
            int num = -1;
            int BuscarHashCode = -1;
            FormException objEx = null;

            try
            {
                // Pending edits of the current level are saved before any navigation happens.
                confirmar();
                // The exchange-rate manager's error flag is checked whatever the level. While it
                // reports an error, clicking a navigation button does nothing more.
                if (!objUltraGridManagerCambio.HasDataError)
                {
                    objToolbarsManager = (UltraToolbarsManager)sender;
                    // Button keys are the strings "1" and "2" written by insertarBotonNivel. They
                    // are parsed here and compared against zero-based positions in the manager's
                    // Tools collection.
                    tool = int.Parse(e.Tool.Key);

                    // Removes every tool from the end down to the clicked key. For example, at
                    // level 1 the tools are "1" and "2", so Count is 2. Clicking "1" gives tool 1,
                    // the loop removes position 1 and sets Nivel to 0. Clicking "2" removes
                    // nothing, because the loop starts at 1, which is less than 2, and Nivel stays
                    // 1.
                    for (num = objToolbarsManager.Tools.Count - 1; num >= tool; num--)
                    {
                        objToolbarsManager.Tools.RemoveAt(num);
                        Nivel = 0;
                    }
                    // The grids are swapped back and the title is restored only when the loop
                    // reset the level, or when the form was already at level 0.
                    if (Nivel == 0)
                    {
                        OcultarTipoCambio();
                        MostrarMoneda();
                        setScreenId();
                        if (objMoneda != null)
                        {
                            // The row to reselect is found by comparing hash codes of the grid's
                            // list objects with the hash code of the remembered currency. The
                            // first match is activated.
                            BuscarHashCode = objMoneda.GetHashCode();
                            foreach (UltraGridRow fila in this.objUltraGridManager.Grid.Rows)
                            {
                                if ((fila != null) && (((VelvoRia.Core.BusinessObject)(fila.ListObject)).GetHashCode() == BuscarHashCode))
                                {
                                    fila.Activate();
                                    break;
                                }
                            }  
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.Show();
            }
        }
        /// <summary>
        /// Evento ManagedClickCellButton
        /// Intenta bloquear la fila, el boton es asignado a una fila que Acaba de entrar en edición (solo para la columna de moenda)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objUltraGridManagerCambio_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            // Only clicks on the origin-currency cell button are handled. Buttons in other columns
            // are ignored.
            if(e.BaseEvent.Cell != null)
                if (e.BaseEvent.Cell.Column.Key.Equals(COL_MONEDAORIGEN))
                {
                    // The search dialog opens only when the manager reports the row as not blocked
                    // or reloaded. Any other lock result falls through silently.
                    if ((e.LockingResult == LockingResult.NotBlocked) || (e.LockingResult == LockingResult.ReloadEntity))
                    {
                        using (MonedaSearchBoundForm objForm = new MonedaSearchBoundForm())
                        {
                            if (objForm.ShowDialog() == DialogResult.OK)
                            {
                                // The first value of the selected search row is written into the
                                // cell. The AfterCellUpdate handler then reads that code to fill
                                // in the rest of the row.
                                e.BaseEvent.Cell.Value = objForm.getSelectedRow()[0];
                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Evento objetAlredyBlocked
        /// Otro usuario está editando el registro correspondiente a la moneda
        /// </summary>
        /// <param name="e"></param>
        private void objUltraGridManagerCambio_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object from this manager is a MonedaConfiguracion, so the message shows
            // its destination currency.
            VelvoRia.Core.Comunes.MonedaConfiguracion objMonedaBloqueada = (VelvoRia.Core.Comunes.MonedaConfiguracion)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta Moneda : "
                               + objMonedaBloqueada.MonedaDestino, "Información:",
                               ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }
        /// <summary>
        /// Selecciona la descripción de la moneda, el símbolo y las unidades cuando se modifica la moneda a la cual se le
        /// va a asociar tipos de cambios.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridTipoCambio_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Only a change to the origin-currency column triggers the lookup. Edits to other
            // cells are left as typed.
            if (e.Cell != null)
                if (e.Cell.Column.Key == COL_MONEDAORIGEN)
                {
                    try
                    {
                        // The cell value is turned into a string and used as a currency code. The
                        // currency read from the core is passed to SeleccionMoneda, which skips
                        // the copy when that value is null.
                        VelvoRia.Core.Comunes.Moneda objMoneda = GetCore().readMoneda(e.Cell.Value.ToString());
                        this.SeleccionMoneda(objMoneda);
                    }
                    catch (Exception ex)
                    {
                        Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                        objEx.Show();
                    }
                }
        }
        /// <summary>
        /// Antes de Borar una fila en el grid de moneda:
        /// Comprueba que no Exista información asociada en MonedaConfiguracion o en TipoCambio
        /// antes de borrar la moneda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objUltraGridManager_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
        {
            // Setting e.Cancel for any one row cancels the whole deletion, because the flag is
            // never reset inside the loop. For example, if two rows are selected and the second
            // one has configurations, neither row is deleted.
            VelvoRia.Core.Comunes.Moneda objEliminarMoneda;
            FormException objEx = null;

            try
            {
                foreach (UltraGridRow objUltraGridRow in e.RowsForDelete)
                {
                    objEliminarMoneda = (VelvoRia.Core.Comunes.Moneda)objUltraGridRow.ListObject;
                    // Only currencies already persisted are checked for dependent records. A new,
                    // unsaved row takes the else branch instead.
                    if (objEliminarMoneda.PersistenceState != PersistenceStateEnum.New)
                    {
                        // Configurations are checked first and exchange-rate records only if there
                        // are none, so the warning is shown at most once per row.
                        if (GetCore().existsMonedaConfiguracion(objEliminarMoneda.Codigo))
                        {
                            ZalvovexMessageBox.Show("Existe registros asociados a esta moneda.\nNo se puede eliminar",
                                               "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            e.Cancel = true;
                        }
                        else if (GetCore().existsTipoCambio(objEliminarMoneda.Codigo))
                        {
                            ZalvovexMessageBox.Show("Existe registros asociados a esta moneda.\nNo se puede eliminar", 
                                               "Información:",
                                               ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // A new row is not deleted through the manager. The delete is cancelled
                        // and the grid is rebound to a fresh read from the core.
                        e.Cancel = true;
                        MostrarMonedaEnGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                objEx = new FormException(ex);
                objEx.Show();
            }
        }
        /// <summary>
        /// Antes de Borar una fila en el grid de moneda configuración:
        /// Comprueba que no Exista información asociada en TipoCambio
        /// antes de borrar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objUltraGridManagerCambio_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
        {
            // Only unsaved rows are intercepted here. Persisted configurations are left for the
            // manager to delete normally.
            VelvoRia.Core.Comunes.MonedaConfiguracion objEliminarMoneda;
            FormException objEx = null;
    
            try
            {
                foreach (UltraGridRow objUltraGridRow in e.RowsForDelete)
                {
                    objEliminarMoneda = (VelvoRia.Core.Comunes.MonedaConfiguracion)objUltraGridRow.ListObject;
                    // As with currencies, a new configuration cancels the delete and the grid is
                    // reloaded for that row's destination currency. A multi-row selection that
                    // includes one new row is cancelled as a whole.
                    if (objEliminarMoneda.PersistenceState == PersistenceStateEnum.New)
                    {
                        e.Cancel = true;
                        MostrarMonedaCambioEnGrid(objEliminarMoneda.MonedaDestino);
                    }
                }
            }
            catch (Exception ex)
            {
                objEx = new FormException(ex);
                objEx.Show();
            }
        }

        /// <summary>
        /// Inicializa las columnas de las cuadrículas que contienen la información mostrada
        /// </summary>
        private void InicializarPropiedades()
        {
            try
            {
                // The currency grid is bound first, and then the level-1 grid and header group box
                // are hidden, which leaves the screen in its level-0 layout.
                this.MostrarMonedaEnGrid();
                this.OcultarTipoCambio();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void InicializarColumnasGrid()
        {
            try
            {
                // The error icon for the currency grid is placed at its top-right corner with two
                // pixels of padding.
                errorProviderMonedas.SetIconAlignment(objZalvovexWinGridMonedas, System.Windows.Forms.ErrorIconAlignment.TopRight);
                errorProviderMonedas.SetIconPadding(objZalvovexWinGridMonedas, 2);

                //Construir un objeto especializado en Grid
                this.objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridMonedas);

                //Definir la altura de los Headers de las columnas
                this.objUltraGridManager.HeaderLines = 2;

                //Eventos de datos bloqueados y al Borrar
                this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
                // The block and delete handlers are wired before any data source is set, so they
                // are already active when Load binds the first container.
                this.objUltraGridManager.BeforeDelete += new GridBeforeDeleteEventHandler(objUltraGridManager_BeforeDelete);

                // Two header lines make room for the captions below that contain a line break,
                // such as "Cantidad\nDecimales".
                objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

                //Inicializar estructura para poner info de columnas en el manager,
                //y añadirlas a la colección

                ZalvovexUltraGridManager.StructColumnInfo objColumn;
                // The same objColumn variable is reused for every column of this band. Any field
                // not reassigned keeps the previous column's value. For example, Descripcion and
                // Simbolo keep the Left alignment and BandName set for Codigo.
                objColumn = new ZalvovexUltraGridManager.StructColumnInfo();
                objColumn.BandName = "Moneda";
                objColumn.ColumnName = COL_CODIGO;
                objColumn.ColumnCaption = "Código";
                objColumn.IsKeyColumn = true;
                objColumn.MaxWidth = 150;
                objColumn.Width = 70;
                objColumn.MinWidth = 50;
                objColumn.ColHAlignment = ColHAlignment.Left;
                // Codigo is the key column of the currency band.
                this.objUltraGridManager.AddVisibleColumn(objColumn);

                //Y añadimos el resto de columnas de esta banda
                objColumn.ColumnName = COL_DESCRIPCION;
                objColumn.ColumnCaption = "Descripción";
                objColumn.IsKeyColumn = false;
                objColumn.Width = 160;
                objColumn.MinWidth = 150;
                objColumn.MaxWidth = 300;
                this.objUltraGridManager.AddVisibleColumn(objColumn);

                objColumn.ColumnName = COL_SIMBOLO;
                objColumn.ColumnCaption = "Símbolo";
                objColumn.Width = 100;
                objColumn.MinWidth = 60;
                objColumn.MaxWidth = 150;
                objColumn.IsKeyColumn = false;
                this.objUltraGridManager.AddVisibleColumn(objColumn);
               
                // The decimals column offers a value list with the single entry "2".
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("2", "2");
                objColumn.ColumnName = COL_DECIMALES;
                objColumn.ColumnCaption = "Cantidad\nDecimales";
                objColumn.IsKeyColumn = false;
                objColumn.Width = 160;
                objColumn.MinWidth = 60;
                objColumn.MaxWidth = 200;
                objColumn.ValueList = vl;
                objColumn.ColHAlignment = ColHAlignment.Center;
                this.objUltraGridManager.AddVisibleColumn(objColumn);

                objColumn.ColumnName = COL_FRACCIONDECIMAL;
                objColumn.ColumnCaption = "Nombre\nFracción Decimal";
                objColumn.IsKeyColumn = false;
                objColumn.Width = 150;
                objColumn.MinWidth = 60;
                objColumn.MaxWidth = 200;
                // The value list is reset to null here so the fraction-name column does not
                // inherit the decimals list.
                objColumn.ValueList = null;
                objColumn.ColHAlignment = ColHAlignment.Left;
                this.objUltraGridManager.AddVisibleColumn(objColumn);


                objColumn.ColumnName = COL_INTERVALOCOTIZACION;
                objColumn.ColumnCaption = "Intervalo\nCotizaciones (días)";
                objColumn.IsKeyColumn = false;
                // Decimal is set to false here and is still false when the exchange-rate columns
                // are built later, because they use a separate variable.
                objColumn.Decimal = false;

                // The interval column gets its dropdown from the shared combo loader in the
                // business-logic layer.
                objColumn.ValueList = VelvoRia.LogicaNegocio.Combos.CargarComboIntervaloCotizacion();
                objColumn.Width = 160;
                objColumn.MinWidth = 80;
                objColumn.MaxWidth = 320;
                objColumn.ColHAlignment = ColHAlignment.Center;
                this.objUltraGridManager.AddVisibleColumn(objColumn);

                // Both managers turn off the fixed add row and set AvoidEditingKeys. New rows come
                // from F7 instead.
                this.objUltraGridManager.UseFixedAddRowFeature = false;
                this.objUltraGridManager.AvoidEditingKeys = true;
                // The manager receives the same core that GetCore returns to the rest of the form,
                // so its saves and locks use one instance.
                this.objUltraGridManager.CoreAccess = this.GetCore();


                errorProviderMonedasConfiguracion.SetIconAlignment(objZalvovexWinGridTipoCambio, System.Windows.Forms.ErrorIconAlignment.TopRight);
                errorProviderMonedasConfiguracion.SetIconPadding(objZalvovexWinGridTipoCambio, 2);
                //Construir un objeto especializado en Grid
                this.objUltraGridManagerCambio = new ZalvovexUltraGridManager(objZalvovexWinGridTipoCambio);
                // The exchange-rate manager also handles cell-button clicks and grid row
                // initialization. The latter fills the conversion dropdown for each row.
                this.objUltraGridManagerCambio.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManagerCambio_ObjectAlreadyBlocked);
                this.objUltraGridManagerCambio.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManagerCambio_ManagedClickCellButton);
                // InitializeRow is subscribed on the grid itself. It reads objMoneda, so rows
                // should only be bound after SegundoNivel has set that field.
                this.objUltraGridManagerCambio.Grid.InitializeRow += new InitializeRowEventHandler(objUltraGridManagerCambio_Grid_InitializeRow);
                this.objUltraGridManagerCambio.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
                this.objUltraGridManagerCambio.BeforeDelete += new GridBeforeDeleteEventHandler(objUltraGridManagerCambio_BeforeDelete);

                

                // A second column-info variable is used for the exchange-rate band, and it carries
                // settings forward in the same way.
                ZalvovexUltraGridManager.StructColumnInfo objColumns;
                objColumns = new ZalvovexUltraGridManager.StructColumnInfo();
                objColumns.BandName = "MonedaConfiguracion";
                objColumns.ColumnName = COL_MONEDAORIGEN;
                objColumns.ColumnCaption = "Moneda";
                objColumns.IsKeyColumn = true;

                // The edit button and the managed-click event are what open the currency search
                // from the origin-currency cell.
                objColumns.EditButton = true;
                objColumns.RaiseManagedClickCellButton = true;

                objColumns.ColHAlignment = ColHAlignment.Left;
                objColumns.MaxWidth = 150;
                objColumns.Width = 100;
                objColumns.MinWidth = 70;

                objUltraGridManagerCambio.AddVisibleColumn(objColumns);

                objColumns.ColumnName = COL_DESCRIPCIONMONEDA;
                objColumns.ColumnCaption = "Descripción";

                objColumns.Width = 200;
                objColumns.MinWidth = 180;
                objColumns.MaxWidth = 250;

                objColumns.ColHAlignment = ColHAlignment.Left;

                // The edit button and managed-click flags are turned off again here. Otherwise the
                // description column, and the columns after it, would inherit the search button.
                objColumns.EditButton = false;
                objColumns.ReadOnly = true;

                objColumns.IsKeyColumn = false;
                objColumns.RaiseManagedClickCellButton = false;
                objUltraGridManagerCambio.AddVisibleColumn(objColumns);

                // Uses COL_SIMBOLOS, which has the same key text as the currency grid's symbol
                // column. It stays read-only because values come from the selected currency.
                objColumns.ColumnName = COL_SIMBOLOS;
                objColumns.ColumnCaption = "Símbolo";
                objColumns.Width = 100;
                objColumns.MinWidth = 80;
                objColumns.MaxWidth = 150;
                objColumns.Decimal = false;
                objColumns.ColHAlignment = ColHAlignment.Left;

                objColumns.ReadOnly = true;
                objColumns.IsKeyColumn = false;
                objUltraGridManagerCambio.AddVisibleColumn(objColumns);

                // The conversion-type column gets its value list row by row in InitializeRow, not
                // here.
                objColumns.ColumnName = COL_SIGNO;
                objColumns.ColumnCaption = "Tipo Conversión";
                objColumns.MinWidth = 100;
                objColumns.Width = 300;
                objColumns.MaxWidth = 600;

                // ReadOnly is reset to false, because the two previous columns left it true and
                // this column must stay editable.
                objColumns.ReadOnly = false;
                objColumns.IsKeyColumn = false;
                objColumns.ColHAlignment = ColHAlignment.Left;
                objUltraGridManagerCambio.AddVisibleColumn(objColumns);

                this.objUltraGridManagerCambio.UseFixedAddRowFeature = false;
                this.objUltraGridManagerCambio.AvoidEditingKeys = true;
                this.objUltraGridManagerCambio.CoreAccess = this.GetCore();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Evento Inicializa la fila cuando entra en modo vision
        /// Crea una lista de valores que es 
        /// haz 1 unidad de "descripcion moneda origen"[codigo moneda origen] = x nueva descripción 
        /// haz 1 unidad de "nueva descripción" [código nueva descripción]= x "descripcion moneda origen" y meterla en el cuadro de texto del grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objUltraGridManagerCambio_Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A new value list is built for every row, because the captions include that row's own
            // origin currency.
            ValueList comboSigno = new ValueList();

            // Both captions combine the level-1 currency with the row's origin currency. For
            // example, if objMoneda is "Euro" [EUR] and the row holds "Dólar" [USD], the "/" entry
            // reads "1 Euro [EUR] = x Dólar [USD]", and the "*" entry reads the reverse.
            string columna1SigNormal = "1 " + objMoneda.Descripcion + " [" + objMoneda.Codigo + "] = x " 
                                        + e.Row.Cells[COL_DESCRIPCIONMONEDA].Value + " [" + e.Row.Cells[COL_MONEDAORIGEN].Value + "]";
            string columna2SigNormal = "1 " + e.Row.Cells[COL_DESCRIPCIONMONEDA].Value + " [" + e.Row.Cells[COL_MONEDAORIGEN].Value + "] = x "
                                        + objMoneda.Descripcion + " [" + objMoneda.Codigo + "]";

            comboSigno.ValueListItems.Add("/", columna1SigNormal);
            comboSigno.ValueListItems.Add("*", columna2SigNormal);

            // Only this row's Signo cell gets the list. Rows in the grid can therefore show
            // different captions for the same stored "/" or "*" value.
            e.Row.Cells[COL_SIGNO].ValueList = comboSigno;
        }
        private void ComprobarCambiosGrid()
        {
        }
        /// <summary>
        /// Muestra en la cuadrícula las monedas en las que asociamos los tipos de cambios
        /// </summary>
        private void MostrarMonedaEnGrid()
        {
            try
            {
                // The result becomes the new objContainerMoneda. The grid is then rebound to this
                // container, not to the one F7 may have added rows to.
                objContainerMoneda = GetCore().readMoneda(string.Empty, -1);

                // The source is set before Start, so the manager begins tracking the freshly read
                // container.
                this.objUltraGridManager.SetSource(objContainerMoneda);

                this.objUltraGridManager.Start();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Muestra en la cuadrícula los tipos de cambios de la moneda asociada
        /// </summary>
        /// <param name="MonedaDestino"></param>
        private void MostrarMonedaCambioEnGrid(string MonedaDestino)
        {
            try
            {
                // Reads the configurations for the given destination currency and replaces the
                // container, which causes InitializeRow to run for each row that is bound.
                this.objContainerMonedaConfiguracion = GetCore().readMonedaConfiguracion(MonedaDestino, string.Empty, -1);

                this.objUltraGridManagerCambio.SetSource(objContainerMonedaConfiguracion);

                this.objUltraGridManagerCambio.Start();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Cambiamos al segundo nivel mostramos los tipos de cambios de la moneda asociada a cero, y mostramos la barra
        /// de botones correspondiente al nivel
        /// y lanzamos el evento de que se ha creado una nueva ficha para que aparezca en el navegador de los datos de la moneda.
        /// </summary>
        private void SegundoNivel()
        {
            try
            {
                // cambiando a segundo nivel
                this.objMoneda = (VelvoRia.Core.Comunes.Moneda)this.objUltraGridManager.GetSelectedObject();
                // No row being selected leaves the screen at level 0 with nothing changed.
                if (objMoneda != null)
                {
                    // The order here matters. The level and title change first, then the level-1
                    // button is added and the grid is shown. The header code is filled in before
                    // the reload, so later F5 and F7 calls can read it.
                    OcultarMoneda();
                    Nivel = 1;
                    setScreenId();
                    insertarBotonNivel(Nivel);
                    MostrarTipoCambio();
                    // This editor is the single source of the destination code for F5, F7 and
                    // SeleccionMoneda at level 1.
                    objZalvovexTextEditorMoneda.Text = objMoneda.Codigo;

                    // objMoneda was assigned above, before this reload, so InitializeRow can build
                    // its captions when the rows are bound.
                    this.MostrarMonedaCambioEnGrid(objMoneda.Codigo);

                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Rellena los datos de la moneda cuando seleccionamos una moneda de las cuales los datos están codificados.
        /// </summary>
        /// <param name="moneda"></param>
        private void SeleccionMoneda(VelvoRia.Core.Comunes.Moneda moneda)
        {
            try
            {
                if (moneda != null)
                {
                    // The values are copied into the configuration selected in the exchange-rate
                    // grid, not into the row whose cell raised the event.
                    VelvoRia.Core.Comunes.MonedaConfiguracion objMonedaConfiguracion = (MonedaConfiguracion)objUltraGridManagerCambio.GetSelectedObject();
                    if (objMonedaConfiguracion != null)
                    {
                        // Code, description, units and symbol come from the looked-up currency.
                        // The destination is taken again from the header editor.
                        objMonedaConfiguracion.MonedaOrigen = moneda.Codigo;
                        objMonedaConfiguracion.DescripcionMoneda = moneda.Descripcion;
                        objMonedaConfiguracion.Unidades = moneda.Unidades;
                        objMonedaConfiguracion.Simbolo = moneda.Simbolo;
                        objMonedaConfiguracion.MonedaDestino = objZalvovexTextEditorMoneda.Text;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Ocultamos las cuadrículas de los tipos de cambios y la moneda preferente a la cual se le tiene que asociar 
        /// los tipos de cambios codificados en el masterConfiguracion.
        /// </summary>
        private void OcultarTipoCambio()
        {
            // The header group box is hidden here, and MostrarTipoCambio never shows it again, so
            // it stays hidden at both levels.
            objZalvovexWinGridTipoCambio.Visible = false;
            objZalvovexGroupBoxMonedas.Visible = false;
        }
        /// <summary>
        /// Mostramos la cuadrícula de los tipos de cambios 
        /// </summary>
        private void MostrarTipoCambio()
        {
            // Only the grid is made visible. The group box is left hidden.
            objZalvovexWinGridTipoCambio.Visible = true;
        }
        /// <summary>
        /// Ocultamos la cuadrícula de las monedas
        /// </summary>
        private void OcultarMoneda()
        {
            objZalvovexWinGridMonedas.Visible = false;
        }
        /// <summary>
        /// Mostramos la cuadrícula de las monedas.
        /// </summary>
        private void MostrarMoneda()
        {
            objZalvovexWinGridMonedas.Visible = true;
        }
        /// <summary>
        /// Creación de los botones de navegación en la barra de botones.
        /// </summary>
        /// <param name="nivel"></param>
        private void insertarBotonNivel(int nivel)
        {
            string buttonName = string.Empty;
            string toolTip = string.Empty;
            int indice = 0;

            // Level 0 clears every tool and adds key "1". Level 1 appends key "2" after it. The
            // keys are later parsed as numbers by the toolbar click handler.
            switch (nivel)
            {
                case 0:
                    buttonName = "Monedas";
                    toolTip = "Navegar a Monedas";
                    // Clearing first means that returning to level 0 always leaves a single
                    // navigation button.
                    objUltraToolbarsNiveles.Tools.Clear();
                    indice = 1;
                    break;
                case 1:
                    buttonName = "Monedas Asociadas";
                    toolTip = "Navegar a Monedas Asociadas";

                    indice = 2;
                    break;
            }

            // The tool is registered with the manager and then placed on the designer-created
            // toolbar named "objToolbar". Both steps use the same key.
            ButtonTool buttonTool = new ButtonTool(indice.ToString());
            buttonTool.SharedProps.Caption = buttonName;
            buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            buttonTool.SharedProps.ToolTipText = toolTip;


            objUltraToolbarsNiveles.Tools.Add(buttonTool);
            objUltraToolbarsNiveles.Toolbars["objToolbar"].Tools.AddTool(indice.ToString());
        }

        /// <summary>
        /// Metodo que graba la información haya cambio o no en el grid actual.
        /// </summary>
        private void confirmar()
        {
            // Only the grid of the current level is saved. The other grid's pending changes wait
            // for closing or for a later level change.
            if (Nivel == 0)
            {
                //Grabamos la información del gris de monedas si ha habido algún cambio
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                // Saves the currency grid after any open cell edit has been committed.
                this.objUltraGridManager.SaveToDataBase();
                    try
                    {
                        // Comprobar si es transacción de usuario y si no tiene efecto lo manda commitear
                        if (GetCore().isUserHandledTransaction() && !this.objUltraGridManager.HasActiveTransaction)
                        {
                            // A commit is issued only when the core reports a user-handled
                            // transaction and the manager has no active transaction of its own.
                            // Commit errors are shown without stopping the grid refresh.
                            GetCore().commitTransaction();
                        }
                    }
                    catch(Exception ex)
                    {
                        Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                        frmEx.Show();
                    }
                objUltraGridManager.Grid.Refresh();
            }
            else //Grabamos la información del grid de moneda conversiones si ha habido algún cambio
            {
                // The level-1 branch follows the same steps for the exchange-rate grid: leave edit
                // mode, save, then commit if needed.
                this.objUltraGridManagerCambio.Grid.PerformAction(UltraGridAction.ExitEditMode);
                this.objUltraGridManagerCambio.SaveToDataBase();

                try
                {
                    // The same transaction condition is checked here, but against the
                    // exchange-rate manager's active-transaction flag.
                    if (GetCore().isUserHandledTransaction() && !this.objUltraGridManagerCambio.HasActiveTransaction)
                    {
                        GetCore().commitTransaction();
                    }
                }
                catch (Exception ex)
                {
                    Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
                    frmEx.Show();
                }

                // The grid is refreshed after the save so it repaints the current state of the
                // bound objects.
                objUltraGridManagerCambio.Grid.Refresh();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here. The core is released
            // separately by DisposeCore during FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objToolbar");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.errorProviderMonedas = new System.Windows.Forms.ErrorProvider(this.components);
            this.MonedasBoundForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.MonedasBoundForm_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objUltraToolbarsNiveles = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objZalvovexGroupBoxMonedas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexMaskedEditUnidades = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSimbolo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorMoneda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMonedaD = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridTipoCambio = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridMonedas = new WelriTor.ZalvovexWinGrid();
            this.errorProviderMonedasConfiguracion = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMonedas)).BeginInit();
            this.MonedasBoundForm_Fill_Panel.SuspendLayout();
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.SuspendLayout();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsNiveles)).BeginInit();
            this.objZalvovexGroupBoxMonedas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMonedas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMonedasConfiguracion)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderMonedas
            // 
            this.errorProviderMonedas.ContainerControl = this;
            // 
            // MonedasBoundForm_Fill_Panel
            // 
            this.MonedasBoundForm_Fill_Panel.Controls.Add(this.MonedasBoundForm_Fill_Panel_Fill_Panel);
            this.MonedasBoundForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MonedasBoundForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonedasBoundForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.MonedasBoundForm_Fill_Panel.Name = "MonedasBoundForm_Fill_Panel";
            this.MonedasBoundForm_Fill_Panel.Size = new System.Drawing.Size(806, 476);
            this.MonedasBoundForm_Fill_Panel.TabIndex = 0;
            // 
            // MonedasBoundForm_Fill_Panel_Fill_Panel
            // 
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.zalvovexPanel1);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.objZalvovexGroupBoxMonedas);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.objZalvovexWinGridTipoCambio);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.objZalvovexButtonRefrescar);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.objZalvovexButtonInsertar);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Controls.Add(this.objZalvovexWinGridMonedas);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Name = "MonedasBoundForm_Fill_Panel_Fill_Panel";
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(806, 476);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.TabIndex = 0;
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top);
            this.zalvovexPanel1.Controls.Add(this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.zalvovexPanel1.Controls.Add(this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left);
            this.zalvovexPanel1.Controls.Add(this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right);
            this.zalvovexPanel1.Location = new System.Drawing.Point(7, 39);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = true;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(793, 37);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 13;
            // 
            // _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top";
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(793, 24);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objUltraToolbarsNiveles;
            // 
            // objUltraToolbarsNiveles
            // 
            this.objUltraToolbarsNiveles.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.AutoGenerateKeyTips = false;
            this.objUltraToolbarsNiveles.DesignerFlags = 1;
            this.objUltraToolbarsNiveles.DockWithinContainer = this.MonedasBoundForm_Fill_Panel;
            this.objUltraToolbarsNiveles.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ShowQuickCustomizeButton = false;
            this.objUltraToolbarsNiveles.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            this.objUltraToolbarsNiveles.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarsNiveles.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.DottedSoft;
            this.objUltraToolbarsNiveles.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objUltraToolbarsNiveles_ToolClick);
            // 
            // _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 37);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(793, 0);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objUltraToolbarsNiveles;
            // 
            // _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left";
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 37);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objUltraToolbarsNiveles;
            // 
            // _MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(793, 0);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right";
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 37);
            this._MonedasBoundForm_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objUltraToolbarsNiveles;
            // 
            // objZalvovexGroupBoxMonedas
            // 
            this.objZalvovexGroupBoxMonedas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxMonedas.Clave = false;
            this.objZalvovexGroupBoxMonedas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexMaskedEditUnidades);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorSimbolo);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorMoneda);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelMonedaD);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxMonedas.Location = new System.Drawing.Point(7, 79);
            this.objZalvovexGroupBoxMonedas.ModificableDiseño = true;
            this.objZalvovexGroupBoxMonedas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxMonedas.ModificableVisible = true;
            this.objZalvovexGroupBoxMonedas.Name = "objZalvovexGroupBoxMonedas";
            this.objZalvovexGroupBoxMonedas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxMonedas.Size = new System.Drawing.Size(794, 56);
            this.objZalvovexGroupBoxMonedas.SoloLectura = false;
            this.objZalvovexGroupBoxMonedas.TabIndex = 12;
            this.objZalvovexGroupBoxMonedas.TabStop = false;
            // 
            // objZalvovexMaskedEditUnidades
            // 
            appearance2.TextHAlignAsString = "Right";
            this.objZalvovexMaskedEditUnidades.Appearance = appearance2;
            this.objZalvovexMaskedEditUnidades.Clave = false;
            this.objZalvovexMaskedEditUnidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexMaskedEditUnidades.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexMaskedEditUnidades.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.objZalvovexMaskedEditUnidades.Enabled = false;
            this.objZalvovexMaskedEditUnidades.InputMask = "nn,nnn.nn";
            this.objZalvovexMaskedEditUnidades.Location = new System.Drawing.Point(626, 20);
            this.objZalvovexMaskedEditUnidades.ModificableDiseño = true;
            this.objZalvovexMaskedEditUnidades.ModificableHabilitado = true;
            this.objZalvovexMaskedEditUnidades.ModificableVisible = true;
            this.objZalvovexMaskedEditUnidades.Name = "objZalvovexMaskedEditUnidades";
            this.objZalvovexMaskedEditUnidades.PromptChar = ' ';
            this.objZalvovexMaskedEditUnidades.ZalvovexVisible = true;
            this.objZalvovexMaskedEditUnidades.Size = new System.Drawing.Size(93, 20);
            this.objZalvovexMaskedEditUnidades.SoloLectura = false;
            this.objZalvovexMaskedEditUnidades.TabIndex = 31;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(573, 23);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(59, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 30;
            this.zalvovexLabel4.Text = "Unidades";
            // 
            // objZalvovexTextEditorSimbolo
            // 
            this.objZalvovexTextEditorSimbolo.AutoSize = false;
            this.objZalvovexTextEditorSimbolo.Clave = false;
            this.objZalvovexTextEditorSimbolo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSimbolo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorSimbolo.Enabled = false;
            this.objZalvovexTextEditorSimbolo.Location = new System.Drawing.Point(496, 20);
            this.objZalvovexTextEditorSimbolo.MaxLength = 30;
            this.objZalvovexTextEditorSimbolo.ModificableDiseño = true;
            this.objZalvovexTextEditorSimbolo.ModificableHabilitado = true;
            this.objZalvovexTextEditorSimbolo.ModificableVisible = false;
            this.objZalvovexTextEditorSimbolo.Name = "objZalvovexTextEditorSimbolo";
            this.objZalvovexTextEditorSimbolo.ZalvovexVisible = true;
            this.objZalvovexTextEditorSimbolo.Size = new System.Drawing.Size(61, 20);
            this.objZalvovexTextEditorSimbolo.SoloLectura = false;
            this.objZalvovexTextEditorSimbolo.TabIndex = 27;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(452, 23);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 28;
            this.zalvovexLabel3.Text = "Simbolo";
            // 
            // objZalvovexTextEditorMoneda
            // 
            this.objZalvovexTextEditorMoneda.AutoSize = false;
            this.objZalvovexTextEditorMoneda.Clave = false;
            this.objZalvovexTextEditorMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorMoneda.Enabled = false;
            this.objZalvovexTextEditorMoneda.Location = new System.Drawing.Point(153, 20);
            this.objZalvovexTextEditorMoneda.MaxLength = 30;
            this.objZalvovexTextEditorMoneda.ModificableDiseño = true;
            this.objZalvovexTextEditorMoneda.ModificableHabilitado = true;
            this.objZalvovexTextEditorMoneda.ModificableVisible = false;
            this.objZalvovexTextEditorMoneda.Name = "objZalvovexTextEditorMoneda";
            this.objZalvovexTextEditorMoneda.ZalvovexVisible = true;
            this.objZalvovexTextEditorMoneda.Size = new System.Drawing.Size(62, 20);
            this.objZalvovexTextEditorMoneda.SoloLectura = false;
            this.objZalvovexTextEditorMoneda.TabIndex = 18;
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcion.Enabled = false;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(299, 20);
            this.objZalvovexTextEditorDescripcion.MaxLength = 20;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(135, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 19;
            // 
            // objZalvovexLabelMonedaD
            // 
            this.objZalvovexLabelMonedaD.Clave = false;
            this.objZalvovexLabelMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMonedaD.Location = new System.Drawing.Point(12, 23);
            this.objZalvovexLabelMonedaD.ModificableDiseño = true;
            this.objZalvovexLabelMonedaD.ModificableHabilitado = true;
            this.objZalvovexLabelMonedaD.ModificableVisible = true;
            this.objZalvovexLabelMonedaD.Name = "objZalvovexLabelMonedaD";
            this.objZalvovexLabelMonedaD.ZalvovexVisible = true;
            this.objZalvovexLabelMonedaD.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelMonedaD.SoloLectura = false;
            this.objZalvovexLabelMonedaD.TabIndex = 17;
            this.objZalvovexLabelMonedaD.Text = "Moneda Destino:";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(109, 23);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 25;
            this.zalvovexLabel1.Text = "Codigo";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(230, 23);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(76, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 26;
            this.zalvovexLabel2.Text = "Descripción";
            // 
            // objZalvovexWinGridTipoCambio
            // 
            this.objZalvovexWinGridTipoCambio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTipoCambio.Clave = false;
            this.objZalvovexWinGridTipoCambio.ColorDeFondo = System.Drawing.Color.Empty;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Appearance = appearance10;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellAppearance = appearance9;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance6.TextHAlignAsString = "Left";
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.RowAppearance = appearance13;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridTipoCambio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridTipoCambio.EventCounter = 0;
            this.objZalvovexWinGridTipoCambio.Location = new System.Drawing.Point(7, 82);
            this.objZalvovexWinGridTipoCambio.ModificableDiseño = true;
            this.objZalvovexWinGridTipoCambio.ModificableHabilitado = true;
            this.objZalvovexWinGridTipoCambio.ModificableVisible = true;
            this.objZalvovexWinGridTipoCambio.Name = "objZalvovexWinGridTipoCambio";
            this.objZalvovexWinGridTipoCambio.ZalvovexVisible = true;
            this.objZalvovexWinGridTipoCambio.Size = new System.Drawing.Size(794, 402);
            this.objZalvovexWinGridTipoCambio.SoloLectura = false;
            this.objZalvovexWinGridTipoCambio.TabIndex = 6;
            this.objZalvovexWinGridTipoCambio.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGridTipoCambio.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridTipoCambio_AfterCellUpdate);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(113, 9);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 5;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(7, 9);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 4;
            this.objZalvovexButtonInsertar.Text = "Insertar [F7]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridMonedas
            // 
            this.objZalvovexWinGridMonedas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridMonedas.Clave = false;
            this.objZalvovexWinGridMonedas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridMonedas.DisplayLayout.Appearance = appearance15;
            this.objZalvovexWinGridMonedas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridMonedas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridMonedas.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridMonedas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.objZalvovexWinGridMonedas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridMonedas.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.objZalvovexWinGridMonedas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridMonedas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.CellAppearance = appearance24;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance18.TextHAlignAsString = "Left";
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.RowAppearance = appearance26;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridMonedas.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.objZalvovexWinGridMonedas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridMonedas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridMonedas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridMonedas.EventCounter = 0;
            this.objZalvovexWinGridMonedas.Location = new System.Drawing.Point(6, 80);
            this.objZalvovexWinGridMonedas.ModificableDiseño = true;
            this.objZalvovexWinGridMonedas.ModificableHabilitado = true;
            this.objZalvovexWinGridMonedas.ModificableVisible = true;
            this.objZalvovexWinGridMonedas.Name = "objZalvovexWinGridMonedas";
            this.objZalvovexWinGridMonedas.ZalvovexVisible = true;
            this.objZalvovexWinGridMonedas.Size = new System.Drawing.Size(794, 385);
            this.objZalvovexWinGridMonedas.SoloLectura = false;
            this.objZalvovexWinGridMonedas.TabIndex = 3;
            this.objZalvovexWinGridMonedas.Text = "objZalvovexWinGridMonedas";
            this.objZalvovexWinGridMonedas.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridMonedas_DoubleClickRow);
            // 
            // errorProviderMonedasConfiguracion
            // 
            this.errorProviderMonedasConfiguracion.ContainerControl = this;
            // 
            // MonedasBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 476);
            this.Controls.Add(this.MonedasBoundForm_Fill_Panel);
            this.Name = "MonedasBoundForm";
            this.Text = "Monedas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonedasBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.MonedasBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMonedas)).EndInit();
            this.MonedasBoundForm_Fill_Panel.ResumeLayout(false);
            this.MonedasBoundForm_Fill_Panel_Fill_Panel.ResumeLayout(false);
            this.zalvovexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsNiveles)).EndInit();
            this.objZalvovexGroupBoxMonedas.ResumeLayout(false);
            this.objZalvovexGroupBoxMonedas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMonedas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMonedasConfiguracion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

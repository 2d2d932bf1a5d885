/*
 * Keeps an Infragistics UltraGrid in step with a list of business objects and with the data layer
 * behind CoreAccess. A caller fills column entries with GetColumnInfo/SetColumnInfo,
 * AddVisibleColumn and AddVisibleBand, hands over a BusinessContainer through SetSource and then
 * calls Start. Start binds the grid, resolves the entries against the real bands and styles each
 * column. From then on grid events drive the work: a cell edit takes a snapshot of the object and
 * may take a lock, and leaving the row or deleting rows saves through CoreAccess, after which the
 * lock is committed or rolled back. Handlers share the current object, the snapshot, the lock flag
 * and several one-shot flags, so SetEvents calls must come in balanced pairs.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using System.ComponentModel;
using System.Drawing;
using VelvoRia.Core;
using System.Globalization;
using VelvoRia.Utils.Enums;
using IxraRex;
using Imagenes = IxraRex;
using AlnoTra.DataBinding;
using Interfaz = AlnoTra;
using Orathor = VelvoRia;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using WelriTor;
using MetodosDinamicos.DynamicExecution;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Binds one UltraGrid to a BusinessContainer&lt;T&gt; through a ZalvovexBindingSource. Column
    /// layout comes from StructColumnInfo entries keyed by band key plus column key. Saves, deletes
    /// and locks go through CoreAccess by calling methods named after the bound type, such as
    /// write&lt;Type&gt;(), update&lt;Type&gt;(), delete&lt;Type&gt;() and lock&lt;Type&gt;().
    /// </summary>
    public class ZalvovexUltraGridManager
    {
        /// <summary>
        /// Prefix of the exception ApplyColumnDefinitions raises when SetColumnFormat fails; the
        /// band and column names are appended after it.
        /// </summary>
        private const string MSG_EX_INIT_COL = "No se ha podido inicializar la columna.";
        private const string MSG_NO_COREACCESS = "No se ha establecido la propiedad CoreAccess.";
        /// <summary>
        /// Public so callers can compare against it or reuse it; Grid_BeforeRowsDeleted puts
        /// MsgBoxTextDelete back to this value after each prompt.
        /// </summary>
        public const string MSG_DELETE = "¿Desea Eliminar las filas seleccionadas?";
        /// <summary>
        /// These three texts are both the context menu labels and the case labels in OptionClick,
        /// so changing one of them also changes which action a click runs.
        /// </summary>
        private const string sConstExpExcel = "Exportar a Excel";
        private const string sConstImprimir = "Imprimir";
        private const string sConstCopiarFila = "Copiar Fila";

        /// <summary>
        /// Held as a plain UltraGrid; IsZalvovexWinGrid records whether it is the subclass, so that
        /// SetEvents can update its EventCounter.
        /// </summary>
        protected UltraGrid objZalvovexWinGrid;
        protected Interfaz.DataBinding.ZalvovexBindingSource objBindingSource;
        protected string sDatameber;
        /// <summary>
        /// Column entries keyed by band key followed by column key with no separator: band Orders
        /// and column Code give OrdersCode, and an empty band is stored as $Code.
        /// </summary>
        protected Dictionary<string, StructColumnInfo> objDicColumnInfo;
        /// <summary>
        /// Scratch dictionary that CompleteColumnInfo fills during ApplyColumnDefinitions and that
        /// is then swapped in as ColumnInfo; it is null outside that pass unless Start creates it.
        /// </summary>
        protected Dictionary<string, StructColumnInfo> objAuxInfo;



        /// <summary>
        /// Band keys to show. While it is empty every band stays visible; once it holds any key,
        /// ApplyColumnDefinitions hides every band not listed.
        /// </summary>
        protected List<string> objVisibleBandsList;

        protected int iHeaderLines;
        /// <summary>
        /// Object of the last activated row and its runtime type, filled by SetCurrentObject; the
        /// type name builds the update, write, delete, create and lock method names.
        /// </summary>
        protected ObjectAndType currentObject;
        protected Orathor.Core.ICore objCoreAccess;
        /// <summary>
        /// Set when rows have been deleted and cleared again by Reset.
        /// </summary>
        protected bool bRowsDeleted = false;
        protected bool bUseLocking = false;
        protected bool bAutosave = true;
        protected bool bUseFixedAddRow = true;
        protected bool bUseColumnChooser = false;
        bool bUseContextMenu = false;
        /// <summary>
        /// Cell value captured on entering edit mode; RestoreObject writes it back when a lock
        /// cannot be taken.
        /// </summary>
        protected object objOriginalCellValue;
        /// <summary>
        /// Copy of the object taken before its first change, used as the delete target when a save
        /// finds that the key has changed.
        /// </summary>
        protected BusinessObject objPreviousState;
        /// <summary>
        /// Limits CatchOriginalState to one snapshot per save cycle; SaveToDataBase clears it in
        /// its finally block.
        /// </summary>
        protected bool bOriginalStateCaught;

        bool bObjectLocked;
        /// <summary>
        /// True only while Grid_ClickCellButton runs, so that OnCellValueChange also locks objects
        /// that are New or Changed.
        /// </summary>
        private bool bLockIfNew;
        /// <summary>
        /// Result of the last lock attempt, passed on to ManagedClickCellButton handlers.
        /// </summary>
        LockingResult eLockRes;
        protected bool bOnValueChangedExecuted;
        /// <summary>
        /// Set when the lock call failed during BeforeCellUpdate; AfterCellUpdate then restores the
        /// cell once the grid has written its value.
        /// </summary>
        private bool bMustRestore;
        protected bool bBoundToHeader = false;
        /// <summary>
        /// When false, SaveToDataBase and DeleteObjects leave the lock and transaction open.
        /// SaveToDataBase sets it back to true on exit, so a false value covers a single save.
        /// </summary>
        protected bool bReleaseOnSave = true;
        private string sMsgBoxDeleteText = ZalvovexUltraGridManager.MSG_DELETE;
        private Interfaces.Util.ZalvovexMessageBox.ZalvovexStyle styleMesageBox;
        private bool bDeleteEnabled = true;
        private bool bElementJustAdded;
        private bool bStarted = false;
        private bool bReadOnly = false;
        private bool bAvoidEditingKeys = false;
        /// <summary>
        /// Makes the next row deactivation save even without changes; ForceUpdate sets it and
        /// Grid_BeforeRowDeactivate clears it.
        /// </summary>
        private bool bForceUpdate;
        int iEventCounter = 0;
        bool bIsZalvovexWinGrid = false;

        private Type objBoundType;

        public event ObjectAlreadyBlockedEventHandler ObjectAlreadyBlocked;

        public event GridBeforeCommitSaveEventHandler BeforeCommitSave;

        public event GridAfterCommitSaveEventHandler AfterCommitSave;

        public event ObjectAddedByUserEventHandler ObjectAddedByUser;

        public event GridUserDeletedObjectsEventHandler UserDeletedObjects;

        public event ManagedClickCellButtonEventHandler ManagedClickCellButton;

        public event GridBeforeDeleteEventHandler BeforeDelete;

        /// <summary>
        /// Creates its own ZalvovexWinGrid; Initialize then hooks it and applies the default
        /// options.
        /// </summary>
        public ZalvovexUltraGridManager()
        {
            Grid = new ZalvovexWinGrid();
            Initialize();

        }

        /// <summary>
        /// Wraps a grid that already exists, such as one placed on a form; it may or may not be a
        /// ZalvovexWinGrid.
        /// </summary>
        public ZalvovexUltraGridManager(UltraGrid objUltaGridParam)
        {
            Grid = objUltaGridParam;
            Initialize();
        }

        /// <summary>
        /// Order matters here: Autosave is set to true before UseLocking, because the UseLocking
        /// setter only keeps true while Autosave is true. InitializeRow is hooked here, outside
        /// SetEvents, so it stays attached for the life of the manager.
        /// </summary>
        protected void Initialize()
        {
            ColumnInfo = new Dictionary<string, StructColumnInfo>();
            objZalvovexWinGrid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            objVisibleBandsList = new List<string>();
            Datamember = null;
            Autosave = true;
            UseLocking = true;
            UseFixedAddRowFeature = true;
            HasActiveTransaction = false;
            SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            objZalvovexWinGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo;
            SetInitialApearance();
        }

        /// <summary>
        /// Needs BoundType and CoreAccess already set. SetSource calls it only for the first
        /// source, and later sources reuse the same binding source and its ListChanged
        /// subscription.
        /// </summary>
        void CreateBindingSource()
        {
            objBindingSource = new Interfaz.DataBinding.ZalvovexBindingSource(BoundType, CoreAccess);
            objBindingSource.RaiseListChangedEvents = true;
            objBindingSource.ListChanged += new ListChangedEventHandler(objBindingSource_ListChanged);
        }

        /// <summary>
        /// Method that handles the ListChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only ItemAdded matters: it raises ElementJustAdded, so the next Grid_InitializeRow
            // activates that row and reports it through ObjectAddedByUser.
            BusinessObject newObject;
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                newObject = (BusinessObject)objBindingSource[e.NewIndex];
                this.ElementJustAdded = true;
            }
        }

        /// <summary>
        /// Only stored here; Initialize copies the value to the grid's Override, and this setter
        /// does not push later changes to the grid.
        /// </summary>
        public SupportDataErrorInfo SupportDataErrorInfo
        {
            get
            {
                return eSupportDataErrorInfo;
            }
            set
            {
                eSupportDataErrorInfo = value;
            }
        }

        public bool IsZalvovexWinGrid
        {
            get
            {
                return bIsZalvovexWinGrid;
            }
            private set
            {
                bIsZalvovexWinGrid = value;
            }
        }

        /// <summary>
        /// Turning Autosave back on restores neither UseLocking nor release on save; set UseLocking
        /// again afterwards if locking is wanted.
        /// </summary>
        public bool Autosave
        {
            get
            {
                return bAutosave;
            }
            set
            {
                bAutosave = value;
                if (value == false)
                {
                    bReleaseOnSave = false;

                    // Forzamos UseLocking para que no exista posibilidad
                    // de mantener un lock activo, y luego no poder liberarlo.
                    UseLocking = false;
                }
            }
        }



        /// <summary>
        /// Set by Start and cleared by SetSource; Grid_InitializeRow reads it to decide between
        /// announcing new rows and locking key cells.
        /// </summary>
        public bool Started
        {
            get
            {
                return bStarted;
            }
            set
            {
                bStarted = value;
            }
        }

        /// <summary>
        /// Setting the grid only records it and its kind; events are hooked by Initialize,
        /// SetEvents and Start, not here.
        /// </summary>
        public UltraGrid Grid
        {
            get
            {
                return objZalvovexWinGrid;
            }
            set
            {
                objZalvovexWinGrid = value;
                IsZalvovexWinGrid = objZalvovexWinGrid is ZalvovexWinGrid;
            }
        }

        public ZalvovexBindingSource Datasource
        {
            get
            {
                return objBindingSource;
            }
            set
            {
                objBindingSource = value;
            }
        }


        public string Datamember
        {
            get
            {
                return sDatameber;
            }
            set
            {
                sDatameber = value;
            }
        }


        /// <summary>
        /// True is kept only while Autosave is true; every other case stores false, so UseLocking =
        /// true with Autosave off leaves it false.
        /// </summary>
        public bool UseLocking
        {
            get
            {
                return bUseLocking;
            }
            set
            {
                if (value && this.Autosave)
                {
                    bUseLocking = value;
                }
                else
                {
                    bUseLocking = false;
                }
            }
        }



        /// <summary>
        /// Read by SetUsageOptions during Start, where it only takes effect for a layout with a
        /// single band.
        /// </summary>
        public bool UseFixedAddRowFeature
        {
            get
            {
                return bUseFixedAddRow;
            }
            set
            {
                bUseFixedAddRow = value;
            }
        }

        /// <summary>
        /// Read once by SetUsageOptions during Start, which then shows the column chooser button in
        /// the row selector header.
        /// </summary>
        public bool UseColumnChooser
        {
            get
            {
                return bUseColumnChooser;
            }
            set
            {
                bUseColumnChooser = value;
            }
        }

        /// <summary>
        /// When true at Start, SetUsageOptions attaches the menu built by CreateContextMenuGrid.
        /// </summary>
        public bool UseContextMenu
        {
            get
            {
                return bUseContextMenu;
            }
            set
            {
                bUseContextMenu = value;
            }
        }


        /// <summary>
        /// With this on, key columns are locked for rows loaded before Start and after each save,
        /// and unlocked on rows the user adds; see ChangeKeyCellsActivation.
        /// </summary>
        public bool AvoidEditingKeys
        {
            get
            {
                return bAvoidEditingKeys;
            }
            set
            {
                bAvoidEditingKeys = value;
            }
        }


        public int HeaderLines
        {
            get
            {
                return iHeaderLines;
            }
            set
            {
                iHeaderLines = value;
            }
        }


        /// <summary>
        /// Must be set before SetSource and Start: the binding source is created with it and Start
        /// throws while it is null. Every dynamic update, write, delete, create and lock call goes
        /// to this object.
        /// </summary>
        public Orathor.Core.ICore CoreAccess
        {
            get
            {
                return objCoreAccess;
            }
            set
            {
                objCoreAccess = value;
            }
        }

        /// <summary>
        /// Element type of the container, read from its GetElementsType() on the first SetSource.
        /// </summary>
        public System.Type BoundType
        {
            get
            {
                return objBoundType;
            }
            private set
            {
                objBoundType = value;
            }
        }

        /// <summary>
        /// When true, the key-change save path in SaveToDataBase skips its own begin, commit and
        /// rollback calls.
        /// </summary>
        internal bool BoundToHeader
        {
            get
            {
                return bBoundToHeader;
            }
            set
            {
                bBoundToHeader = value;
            }
        }

        /// <summary>
        /// Indica se han habido cambios en los datos del grid no confirmados.
        /// </summary>
        public bool HasModifiedData
        {
            get
            {
                // Depends only on the current object; changes on other rows do not count.
                return this.IsEditing || this.IsEntering;
            }
        }

        /// <summary>
        /// Indica si el controlador de la grid ha logrado un lock exclusivo.
        /// </summary>
        public bool HasActiveTransaction
        {
            // Set by LockObject when a lock is granted and cleared by ReleaseObject; DeleteObjects
            // uses it to choose between a transaction of its own and the lock.
            get
            {
                return bObjectLocked;
            }
            private set
            {
                bObjectLocked = value;
            }
        }

        /// <summary>
        /// Devuelve true si en algún registro del grid se ha detectado error.
        /// </summary>
        public bool HasDataError
        {
            get
            {
                BusinessObject objBusinessObject;
                // Walks data rows only. Objects that are Deleted or NonExistingRelated are ignored
                // even when they carry an error text, and the first error found ends the walk.
                foreach (UltraGridRow objRow in this.Grid.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    objBusinessObject = (BusinessObject)objRow.ListObject;
                    if (!(objBusinessObject.PersistenceState == PersistenceStateEnum.NonExistingRelated) && !(objBusinessObject.PersistenceState == PersistenceStateEnum.Deleted))
                    {
                        if (objBusinessObject.Error.Trim() != String.Empty)
                        {
                            return true;
                        }

                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Custom delete prompt text. It passes through Regionalizar.traducirTexto and applies to
        /// the next prompt only; after that Grid_BeforeRowsDeleted sets MSG_DELETE back.
        /// </summary>
        public String MsgBoxTextDelete
        {
            get
            {
                return sMsgBoxDeleteText;
            }
            set
            {
                sMsgBoxDeleteText = value;
            }
        }

        /// <summary>
        /// Also one-shot: the next delete prompt resets it to the enum default.
        /// </summary>
        public Interfaces.Util.ZalvovexMessageBox.ZalvovexStyle MsgBoxStyle
        {
            get
            {
                return styleMesageBox;
            }
            set
            {
                styleMesageBox = value;
            }
        }
        /// <summary>
        /// When false, no prompt appears and nothing is deleted, while the grid's own deletion is
        /// still cancelled.
        /// </summary>
        public bool DeleteEnabled
        {
            get
            {
                return bDeleteEnabled;
            }
            set
            {
                bDeleteEnabled = value;
            }
        }
        /// <summary>
        /// Set by the CellChange handler so that the BeforeCellUpdate that follows does not run
        /// OnCellValueChange a second time for the same edit.
        /// </summary>
        protected bool ValueChangedExecuted
        {
            get
            {
                return bOnValueChangedExecuted;
            }
            set
            {
                bOnValueChangedExecuted = value;
            }
        }

        /// <summary>
        /// Este método modifica la propiedad Caption de la columna responsable
        /// de una determinada celda del grid, con la intención de que la etiqueta
        /// de dicha columna cambie en caliente.
        /// </summary>
        /// <param name="sBand">Banda a la que pertenece la columna a modificar.</param>
        /// <param name="sColumn">Nombre de la columna a modificar.</param>
        /// <param name="sCaption">Nuevo valor de la etiqueta de la columna.</param>
        public void SetColumnHeaderCaption(String sBand, String sColumn, String sCaption)
        {
            // StructColumnInfo is a struct, so the caption is changed on a copy and has to be
            // stored back with SetColumnInfo; GetColumnInfo creates the entry if it is missing.
            // Only the stored entry changes here; SetColumnFormat copies ColumnCaption to the
            // header when definitions are applied.
            StructColumnInfo infCol = GetColumnInfo(sBand, sColumn);
            if (!infCol.Equals(null))
            {
                infCol.ColumnCaption = sCaption;
                SetColumnInfo(infCol);
            }
        }

        /// <summary>
        /// Afterwards HasCustomFormat can be false, and ApplyColumnDefinitions then throws unless
        /// visible bands were added.
        /// </summary>
        public void ClearColumns()
        {
            this.ColumnInfo.Clear();
        }


        public void Start()
        {
            // CoreAccess is required because saving, locking and the binding source all call it.
            if (CoreAccess == null)
            {
                throw new Exception(ZalvovexUltraGridManager.MSG_NO_COREACCESS);
            }
            // Hooked before binding, so the layout event that follows binding adds external
            // columns and sets the column order.
            objZalvovexWinGrid.InitializeLayout += new InitializeLayoutEventHandler(Grid_InitializeLayout);
            PerformDataBinding();
            if (objAuxInfo == null)
            {
                objAuxInfo = new Dictionary<string, StructColumnInfo>();
            }
            // Runs after binding because the bands and columns it styles exist only once the grid
            // has a data source.
            ApplyColumnDefinitions();
            SetUsageOptions();
            SetScrollbars();
            objZalvovexWinGrid.Refresh();

            // Started gates ObjectAddedByUser and the key-cell locking in Grid_InitializeRow,
            // which only locks rows initialized before this point.
            Started = true;
        }

        public void ApplyColumnDefinitions()
        {

            // Needs at least one column entry or one visible band; otherwise it throws.
            if (HasCustomFormat)
            {
                if (objAuxInfo == null)
                {
                    objAuxInfo = new Dictionary<string, StructColumnInfo>();
                }
                List<String> structBandsProccessed = new List<string>();

                // For each band, its own entries and every $ entry are copied into objAuxInfo
                // under concrete keys, so a $ entry ends up once per band.
                foreach (UltraGridBand objBand in objZalvovexWinGrid.DisplayLayout.Bands)
                {
                    this.CompleteColumnInfo(objBand.Key);

                    objBand.Override.RowSelectors = DefaultableBoolean.True;

                    if (!structBandsProccessed.Contains(objBand.Key))
                    {

                        // Bands that are not listed are hidden when a list exists, and their
                        // columns are left untouched.
                        if (!this.objVisibleBandsList.Contains(objBand.Key) && this.objVisibleBandsList.Count > 0)
                        {
                            objBand.Hidden = true;
                            structBandsProccessed.Add(objBand.Key);
                        }
                        else
                        {

                            foreach (UltraGridColumn objUltraGridColumn in objBand.Columns)
                            {
                                // A column is hidden and removed from the column chooser only when
                                // its band has at least one entry and this column has none. With
                                // only OrdersCode defined, column Name of band Orders is hidden,
                                // while a band with no entries at all shows every column.
                                String sKeyString = objBand.Key.Trim() + objUltraGridColumn.Key.TrimEnd();
                                if (!this.ColumnInfo.ContainsKey(sKeyString) && ExistInformationForColumnsInBand(objBand))
                                {
                                    objUltraGridColumn.Hidden = true;
                                    objUltraGridColumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                                }

                            }
                        }
                    }
                }
                if (ColumnInfo != null)
                {

                    // Formats every resolved entry except external columns, which
                    // Grid_InitializeLayout adds and formats itself; any failure is rethrown with
                    // the band and column named.
                    foreach (KeyValuePair<String, StructColumnInfo> objKeyValuePair in objAuxInfo)
                    {
                        StructColumnInfo objSciStructColumnInfo = objKeyValuePair.Value;
                        try
                        {
                            if (!objSciStructColumnInfo.ExternalColumn)
                            {
                                SetColumnFormat(objSciStructColumnInfo);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(MSG_EX_INIT_COL + " -- " + objSciStructColumnInfo.BandName + "/" + objSciStructColumnInfo.ColumnName, ex);
                        }

                    }
                }
                // From here on, keys are concrete band keys and no "$" entries remain. A second
                // call collects the resolved entries again.
                ColumnInfo = objAuxInfo;
                this.objAuxInfo = null;
            }
            else
            {
                throw new Exception("No se ha defindo columnas, o la definición previa ha sido elimnada");
            }
        }


        /// <summary>
        /// Sets the add row, filter row, column chooser, context menu and row colours; Start calls
        /// it after the columns are styled.
        /// </summary>
        private void SetUsageOptions()
        {
            if (!this.bReadOnly)
            {
                // El usuario no puede añadir filas, a menos que exista
                // sólo una banda, y se haya activado UseFixedAddRowFeature.
                if (objZalvovexWinGrid.DisplayLayout.Bands.Count == 1 && UseFixedAddRowFeature)
                {
                    objZalvovexWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnBottom;
                }
            }

            // El usuario sólo tendrá acceso a una fila de filtrado
            objZalvovexWinGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            // The filter row evaluates on every cell change, with the operator hidden and fixed to
            // Contains, so typing a text keeps only the rows whose cell contains it.
            objZalvovexWinGrid.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            objZalvovexWinGrid.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Hidden;
            objZalvovexWinGrid.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            objZalvovexWinGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;


            objZalvovexWinGrid.DisplayLayout.Override.FilterRowAppearance.BackColor = Color.LightYellow;
            objZalvovexWinGrid.DisplayLayout.Override.FilterRowPrompt = "Clic aquí para establecer filtros...";
            objZalvovexWinGrid.DisplayLayout.Override.FilterRowPromptAppearance.BackColorAlpha = Alpha.UseAlphaLevel;
            objZalvovexWinGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.All;

            // Appearance
            objZalvovexWinGrid.DisplayLayout.Override.SpecialRowSeparatorAppearance.BackColor = Color.FromArgb(233, 242, 199);

            if (UseColumnChooser)
            {
                objZalvovexWinGrid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButtonFixedSize;

            }

            if (this.bUseContextMenu)
            {
                objZalvovexWinGrid.ContextMenuStrip = CreateContextMenuGrid();
            }

            // Colores Alternantes en las Filas
            objZalvovexWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);
        }


        /// <summary>
        /// Reset comes first, so a second pass over the same column starts from defaults. Later
        /// settings win over earlier ones: a column flagged both Combo and Button ends up with the
        /// Button style, an InputMask editor replaces the UpperCase editor, and Format replaces the
        /// Decimal display format.
        /// </summary>
        private void SetColumnFormat(StructColumnInfo objColumnInfo)
        {

            String sBand = objColumnInfo.BandName;
            String sColumn = objColumnInfo.ColumnName;
            if (objZalvovexWinGrid.DisplayLayout.Bands.Exists(sBand))
            {
                UltraGridBand objBand = objZalvovexWinGrid.DisplayLayout.Bands[sBand];
                if (objBand.Columns.Exists(sColumn))
                {
                    UltraGridColumn objUltraGridColumn = objBand.Columns[sColumn];
                    objUltraGridColumn.Reset();
                    objUltraGridColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;

                    // Apariencia del HEADER
                    objUltraGridColumn.Header.Caption = objColumnInfo.ColumnCaption;
                    objUltraGridColumn.Header.Appearance.BackColor = Color.DodgerBlue;
                    objUltraGridColumn.Header.Appearance.BackColor2 = Color.AliceBlue;
                    objUltraGridColumn.Header.Appearance.BackGradientStyle = GradientStyle.HorizontalBump;
                    // Fixed headers take effect because SetScrollbars turns UseFixedHeaders on.
                    objUltraGridColumn.Header.Fixed = objColumnInfo.Fixed;

                    //////////////////
                    // Medidas
                    this.SetSizeSettings(objColumnInfo, objUltraGridColumn);


                    //////////////////
                    // Alineación
                    this.SetAlignment(objColumnInfo, objUltraGridColumn);


                    //////////////////
                    // Opciones
                    // Filtrado
                    if (!objColumnInfo.AllowFiltering)
                    {
                        objUltraGridColumn.AllowRowFiltering = DefaultableBoolean.False;
                    }
                    else { objUltraGridColumn.AllowRowFiltering = DefaultableBoolean.True; }
                    // Sumar
                    objUltraGridColumn.AllowRowSummaries = objColumnInfo.AllowSummary;
                    // Agrupar
                    if (!objColumnInfo.AllowGrouping)
                    {
                        // Grouping is only ever turned off here; when it is allowed, the grid
                        // default applies.
                        objUltraGridColumn.AllowGroupBy = DefaultableBoolean.False;
                    }
                    // Camrpo no visible para seleccionar en el ColumChooser
                    if (objColumnInfo.ExcludeFromColumnChooser)
                    {
                        objUltraGridColumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    }

                    //////////////////
                    // Según estilo
                    // Tipo combo
                    if (objColumnInfo.Combo)
                    {
                        // The list comes from the ValueList setter, which also sets Combo when the
                        // list has items.
                        objUltraGridColumn.Style = ColumnStyle.DropDownList;
                        objUltraGridColumn.ValueList = objColumnInfo.ValueList;
                    }

                    // Tipo edit
                    if (objColumnInfo.EditButton)
                    {
                        objUltraGridColumn.Style = ColumnStyle.EditButton;
                        // EditButton columns show the generic search image and raise
                        // ClickCellButton, which Grid_ClickCellButton handles.
                        objUltraGridColumn.CellButtonAppearance.Image = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        objUltraGridColumn.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                    }

                    // Tipo Button
                    if (objColumnInfo.Button)
                    {
                        objUltraGridColumn.Style = ColumnStyle.Button;
                        objUltraGridColumn.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;

                    }
                    // Tipo Button con Imagen
                    if (objColumnInfo.ButtonImagen)
                    {
                        objUltraGridColumn.Style = ColumnStyle.Button;
                        objUltraGridColumn.CellButtonAppearance.Image = objColumnInfo.ImagenButton;
                        objUltraGridColumn.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;

                    }
                    // De solo consulta
                    if (objColumnInfo.ReadOnly)
                    {
                        // Blocks editing of this column's cells only; whether rows can be added is
                        // decided separately in SetUsageOptions.
                        objUltraGridColumn.CellActivation = Activation.NoEdit;
                    }

                    // Mayúsculas
                    if (objColumnInfo.UpperCase && objUltraGridColumn.DataType != typeof(Boolean))
                    {
                        // One C placeholder follows the > marker for each MaxLength character, so
                        // MaxLength 3 gives >CCC and MaxLength 0 gives just >. Boolean columns are
                        // skipped.
                        UltraMaskedEdit txtBox = new UltraMaskedEdit();
                        txtBox.EditAs = EditAsType.Text;
                        string sMask = ">";
                        for (int i = 0; i < objColumnInfo.MaxLength; i++)
                        {
                            sMask += "C";
                        }
                        txtBox.InputMask = sMask;
                        objUltraGridColumn.EditorControl = txtBox;

                    }

                    // Decimal
                    if (objColumnInfo.Decimal)
                    {
                        // Worked example with Precision 2: the input mask becomes
                        // -nnn,nnn,nnn,nnn,nnn.nn and the display format ###,###,###,###,##0.00;
                        // with Precision 0 neither gets a decimal part. Separators follow the
                        // es-ES culture, not the machine's culture.
                        objUltraGridColumn.FormatInfo = CultureInfo.CreateSpecificCulture("es-ES");
                        string sMask = "-nnn,nnn,nnn,nnn,nnn";
                        string sDisplayMask = "###,###,###,###,##0";
                        if (objColumnInfo.Precision > 0)
                        {
                            sMask = sMask + ".";
                            string sPadString = new string('n', objColumnInfo.Precision);
                            sMask = sMask.PadRight(sMask.Length + sPadString.Length, 'n');
                        }
                        if (objColumnInfo.Precision > 0)
                        {
                            sDisplayMask = sDisplayMask + ".";
                            string sPadString = new string('0', objColumnInfo.Precision);
                            sDisplayMask = sDisplayMask.PadRight(sDisplayMask.Length + sPadString.Length, '0');
                        }

                        // Raw mask data mode stores the number without the mask literals, and a
                        // blank prompt char leaves unfilled places empty.
                        objUltraGridColumn.PromptChar = ' ';

                        objUltraGridColumn.MaskInput = sMask;

                        objUltraGridColumn.MaskDataMode = MaskMode.Raw;
                        objUltraGridColumn.Format = sDisplayMask;
                    }

                    if (!String.IsNullOrEmpty(objColumnInfo.InputMask) && objUltraGridColumn.DataType != typeof(Boolean))
                    {

                        // IncludMaskChars picks IncludeBoth or Raw for data, clipboard and display
                        // alike, so the stored value and the shown text carry literals in the same
                        // way.
                        UltraMaskedEdit txtBox = new UltraMaskedEdit();
                        txtBox.EditAs = EditAsType.Text;
                        txtBox.InputMask = objColumnInfo.InputMask;
                        txtBox.DataMode = objColumnInfo.IncludMaskChars ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                        txtBox.ClipMode = objColumnInfo.IncludMaskChars ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                        txtBox.DisplayMode = objColumnInfo.IncludMaskChars ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;

                        objUltraGridColumn.EditorControl = txtBox;

                    }
                    // Imagen
                    if (objColumnInfo.Image)
                    {
                        objUltraGridColumn.Style = ColumnStyle.Image;
                    }
                    // Formateado para mostrar únicamente
                    if (objColumnInfo.Format)
                    {
                        // Display-only format with two fixed decimals; it overrides a Decimal
                        // format set above.
                        objUltraGridColumn.FormatInfo = CultureInfo.CreateSpecificCulture("es-ES");
                        String sFormat = "###,###,###,###,##0.00";
                        objUltraGridColumn.Format = sFormat;

                    }

                }
                else
                {
                    //Si se produjese algún error por no exisitir la columna
                    //muestro un error para corregir errores en programación.
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe la columna " + sColumn +
                        " en la banda " + sBand + ". " +
                        "Verifique que el objeto a enlazar exponga un propiedad pública de " +
                        "nombre " + sColumn + ".", "Atención");
                }

            }
            else
            {
                //Si se produjese algún error por no exisitir la banda
                //muestro un error para  corregir errores en programación.
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe la banda " + sBand + ". " +
                    "Verifique que el objeto a enlazar exponga una colección pública del " +
                    "tipo BusinessContainer<>" +
                    "  de nombre " + sBand + ".", "Atención");
            }
        }

        /// <summary>
        /// Método que aplica unos valores fijos para las propiedades 
        /// que rigen el comportamiento, visualización y uso de los 
        /// scrollbars del grid.
        /// </summary>
        private void SetScrollbars()
        {
            // The fixed settings are applied on every Start; ColumnScrollbarSmallChange moves the
            // horizontal scroll 100 units per arrow click.
            objZalvovexWinGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            objZalvovexWinGrid.DisplayLayout.Scrollbars = Scrollbars.Both;
            objZalvovexWinGrid.DisplayLayout.ColumnScrollbarSmallChange = 100;
            objZalvovexWinGrid.DisplayLayout.UseScrollWindow = UseScrollWindow.None;
            objZalvovexWinGrid.DisplayLayout.UseFixedHeaders = true;


            objZalvovexWinGrid.DisplayLayout.ScrollBarLook.ShowMinMaxButtons = DefaultableBoolean.True;
            objZalvovexWinGrid.DisplayLayout.ScrollBarLook.ScrollBarArrowStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarArrowStyle.Standard;
            // Scroll en horizontal
            objZalvovexWinGrid.DisplayLayout.PriorityScrolling = true;
        }

        /// <summary>
        /// Método que asigna la alineación, tanto horizontal como vertical del texto dentro de 
        /// las celdas de una determinada columna.
        /// </summary>
        /// <param name="objColumnInfo">Estructura enriquecida de la columna.</param>
        /// <param name="objUltraGridColumn">Referencia a la columna.</param>
        private void SetAlignment(StructColumnInfo objColumnInfo, UltraGridColumn objUltraGridColumn)
        {
            // Enum values that are not mapped fall back to Default alignment in both converters.
            objUltraGridColumn.CellAppearance.TextHAlign = ToInfragisticsHAlign(objColumnInfo.ColHAlignment);
            objUltraGridColumn.CellAppearance.TextVAlign = ToInfragisticsVAlign(objColumnInfo.ColVAlignment);

        }

        /// <summary>
        /// Método que establece los límites de tamaño que tendrá una determinada columna.
        /// </summary>
        /// <param name="objColumnInfo">Estructura enriquecida de la columna.</param>
        /// <param name="objUltraGridColumn">Referencia a la columna.</param>
        private void SetSizeSettings(StructColumnInfo objColumnInfo, UltraGridColumn objUltraGridColumn)
        {
            // Zero or negative values leave the grid's own width, limits and length in place.
            if (objColumnInfo.Width > 0)
            {
                objUltraGridColumn.Width = objColumnInfo.Width;
            }
            if (objColumnInfo.MinWidth > 0)
            {
                objUltraGridColumn.MinWidth = objColumnInfo.MinWidth;
            }
            if (objColumnInfo.MaxWidth > 0)
            {
                objUltraGridColumn.MaxWidth = objColumnInfo.MaxWidth;
            }
            if (objColumnInfo.MaxLength > 0)
            {
                objUltraGridColumn.MaxLength = objColumnInfo.MaxLength;
            }
        }

        /// <summary>
        /// Keys must match band keys exactly, because ApplyColumnDefinitions compares them with
        /// Contains.
        /// </summary>
        public void AddVisibleBand(string sListPropertyName)
        {
            objVisibleBandsList.Add(sListPropertyName);
        }

        public void AddVisibleBands(List<string> sListPropertyNameCollection)
        {
            objVisibleBandsList.AddRange(sListPropertyNameCollection);
        }

        public void AddVisibleBands(string[] sListPropertyNameCollection)
        {
            objVisibleBandsList.AddRange(sListPropertyNameCollection);
        }

        /// <summary>
        /// The entry is marked visible and gets Index equal to the current entry count, which
        /// Grid_InitializeLayout uses as its VisiblePosition; three calls in a row give 0, 1 and 2.
        /// Dictionary.Add throws when the same band and column key already exists, including an
        /// entry made by GetColumnInfo.
        /// </summary>
        public void AddVisibleColumn(StructColumnInfo objColumnInfo)
        {

            if (!objColumnInfo.Equals(null))
            {
                objColumnInfo.Visible = true;
                objColumnInfo.Index = ColumnInfo.Count;
                ColumnInfo.Add(objColumnInfo.BandName + objColumnInfo.ColumnName, objColumnInfo);
            }

        }


        /// <summary>
        /// Returns the object of the last activated row, which need not be the grid's ActiveRow;
        /// null before any activation and right after binding.
        /// </summary>
        public object GetSelectedObject()
        {
            if (currentObject != null)
            {
                return currentObject.Object;
            }
            return null;
        }

        /// <summary>
        /// Método que permite saber si el objeto seleccinado es un elemento nuevo o no.
        /// 
        /// Este método se ha añadido con el fín de permitir comprobar que existe un objeto 
        /// cuyo contenido no va a poder ser accedido desde La lógica de negocio, hasta 
        /// que no se almacene.
        /// </summary>
        /// <returns>Devuelve TRUE o FALSE en función de si el objeto tiene o no un PersistenceState igual a PersistenceStateEnum.New</returns>
        public bool SelectedObjectIsNew()
        {
            // Unlike GetSelectedObject, this reads the grid's ActiveRow directly and throws when
            // no row is active.
            if (objZalvovexWinGrid.ActiveRow == null)
            {
                throw new Exception("No se ha seleccionado un objeto en la grid");
            }
            UltraGridRow objRow = objZalvovexWinGrid.ActiveRow;
            return this.RowIsNewObject(objRow);
        }

        /// <summary>
        /// ListObject must be a BusinessObject, or the cast fails.
        /// </summary>
        public bool RowIsNewObject(UltraGridRow objRow)
        {
            return (((BusinessObject)objRow.ListObject).PersistenceState == PersistenceStateEnum.New);
        }

        /// <summary>
        /// Realiza una copia del objeto seleccionado de forma que se dispondrá del 
        /// valor tanto del objeto actual así como de sus externalKeys.
        /// </summary>
        /// <returns>Devuelve el objeto indicado como fuente en la definición del ZalvovexUltraGridManager</returns>
        public ObjectAndType GetSelectedObjectAndType()
        {
            // Returns the shared holder itself, so later row activations change what the caller
            // sees.
            if (currentObject != null)
            {
                return currentObject;
            }
            return null;
        }

        /// <summary>
        /// UpdateData pushes pending cell edits into the bound objects; any exception from it is
        /// caught and dropped here.
        /// </summary>
        public void SaveToDataSource()
        {
            try
            {
                objZalvovexWinGrid.UpdateData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the pending row first. The new object is added only when no row reports an error
        /// afterwards, and the result tells which happened.
        /// </summary>
        public bool Add(BusinessObject objBO)
        {
            this.SaveToDataBase();
            if (!this.HasDataError)
            {
                Datasource.Add(objBO);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Nothing is saved without a current object. With one, duplicates are checked first, then
        /// the object's state decides: Changed calls update&lt;Type&gt;() or, after a key change,
        /// delete&lt;Type&gt;() on the snapshot followed by write&lt;Type&gt;(); New calls
        /// write&lt;Type&gt;(). Afterwards the lock is committed or rolled back depending on
        /// BeforeCommitSave.
        /// </summary>
        public void SaveToDataBase()
        {
            bool bException = false;
            bool bPerformSaveOperation = false;
            try
            {
                // Edits still held in the grid are pushed into the object first, so the state
                // checked below reflects them.
                this.SaveToDataSource();
                BusinessObject objSelectedObject = (BusinessObject)GetSelectedObject();
                if (objSelectedObject != null)
                {

                    // Verificación de existencia de objetos idénticos-no insertables
                    object ds = this.Datasource.DataSource;
                    // HasDuplicatedObjects() is called by name on the container behind the binding
                    // source. The invoker hands back either a bool or an Exception object, and an
                    // Exception is rethrown.
                    DynamicMethodInvoker dmi = new DynamicMethodInvoker(ds,
                        "HasDuplicatedObjects()");
                    object oRes = dmi.ExecuteMethod();
                    bool bHasDuplicatedObjects = false;
                    if (oRes is bool)
                    {
                        bHasDuplicatedObjects = (bool)oRes;
                    }
                    else if (oRes is Exception)
                    {
                        throw (Exception)oRes;
                    }


                    // When duplicates exist nothing is written, but the error check and Reset
                    // below still run.
                    if (!bHasDuplicatedObjects)
                    {

                        GridBeforeCommitSaveEventArgs.eSaveAction eSaveAction = GridBeforeCommitSaveEventArgs.eSaveAction.Update;

                        GridAfterCommitSaveEventArgs.eSaveAction eSaveActionAfter = GridAfterCommitSaveEventArgs.eSaveAction.Update;

                        if (this.IsEditing)
                        {
                            eSaveAction = GridBeforeCommitSaveEventArgs.eSaveAction.Update;

                            // Si el objeto tiene clave nueva, se borra el origen 
                            // en BD y se graba el nuevo.
                            if (!objSelectedObject.IsKeyChanged)
                            {

                                // The name comes from the runtime type of the current object; for
                                // a type named Customer the call is updateCustomer() with the
                                // object as argument.
                                string sUpdateMethodName = "update" + currentObject.ObjectType.Name + "()";
                                dmi = new DynamicMethodInvoker(CoreAccess,
                                        sUpdateMethodName, objSelectedObject);
                                oRes = dmi.ExecuteMethod();

                            }
                            else
                            {
                                // A changed key is not updated in place: the row under the old key
                                // is deleted through the snapshot taken by CatchOriginalState and
                                // the object is written anew, both only when IsValid() passes.
                                try
                                {
                                    if (!this.CoreAccess.isUserHandledTransaction())
                                    {
                                        // Begin, commit and rollback in this path run only when
                                        // neither UseLocking nor BoundToHeader is set; with
                                        // locking, ReleaseObject ends the work later.
                                        if (!this.UseLocking && !this.BoundToHeader)
                                        {
                                            this.CoreAccess.beginTransaction();
                                        }
                                    }
                                    if (objSelectedObject.IsValid())
                                    {
                                        string sDeleteMethodName = "delete" + currentObject.ObjectType.Name + "()";
                                        dmi = new DynamicMethodInvoker(this.CoreAccess,
                                                sDeleteMethodName, objPreviousState);
                                        oRes = dmi.ExecuteMethod();

                                        string sWriteMethodName = "write" + currentObject.ObjectType.Name + "()";
                                        dmi = new DynamicMethodInvoker(CoreAccess, sWriteMethodName, objSelectedObject);
                                        oRes = dmi.ExecuteMethod();

                                    }
                                    if (this.CoreAccess.isUserHandledTransaction())
                                    {
                                        if (!this.UseLocking && !this.BoundToHeader)
                                        {
                                            this.CoreAccess.commitTransaction();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // After the rollback the exception is rethrown and reaches the
                                    // outer handlers of this method.
                                    if (this.CoreAccess.isUserHandledTransaction())
                                    {
                                        if (!this.UseLocking && !this.BoundToHeader)
                                        {
                                            this.CoreAccess.rollbackTransaction();
                                        }
                                    }
                                    throw ex;
                                }
                            }

                            // Records that a save call was made, which the release step below
                            // needs unless a forced update is pending.
                            bPerformSaveOperation = true;
                            // Si el objeto está nuevo, llamar al método // write<NOMBRE_CLASE>

                        }
                        else if (this.IsEntering)
                        {

                            // Before-commit handlers see Write for new objects and Update for
                            // changed ones.
                            eSaveAction = GridBeforeCommitSaveEventArgs.eSaveAction.Write;

                            string sWriteMethodName = "write" + currentObject.ObjectType.Name + "()";
                            dmi = new DynamicMethodInvoker(CoreAccess, sWriteMethodName, objSelectedObject);
                            oRes = dmi.ExecuteMethod();


                            bPerformSaveOperation = true;
                        }



                        if (this.bReleaseOnSave && !bException)
                        {
                            // Se realiza el write, solamente en 
                            // caso de que el registro haya cambiado de estado
                            if (bPerformSaveOperation || this.bForceUpdate)
                            {
                                // LastValidationResult must also be true; when it is false,
                                // neither ReleaseObject call runs.
                                if (objSelectedObject.LastValidationResult)
                                {
                                    GridBeforeCommitSaveEventArgs objGridSaveEventArgs = new GridBeforeCommitSaveEventArgs(objSelectedObject, eSaveAction, CoreAccess);
                                    if (this.BeforeCommitSave != null)
                                    {
                                        this.BeforeCommitSave(this, objGridSaveEventArgs);
                                    }
                                    // A handler can veto the commit through Cancel; the lock is
                                    // then released with false and AfterCommitSave is not raised.
                                    if (!objGridSaveEventArgs.Cancel)
                                    {
                                        this.ReleaseObject(true, true);

                                        if (this.AfterCommitSave != null)
                                        {
                                            GridAfterCommitSaveEventArgs objGridAfterCommitSaveEventArgs = new GridAfterCommitSaveEventArgs(objSelectedObject, eSaveActionAfter, CoreAccess);
                                            this.AfterCommitSave(this, objGridAfterCommitSaveEventArgs);
                                        }
                                    }
                                    else
                                    {
                                        this.ReleaseObject(false, true);
                                    }
                                }
                            }
                        }
                    }

                    // Runs whether or not a save happened: when no row has an error, key cells of
                    // the active row are locked again and Reset clears bRowsDeleted.
                    if (!this.HasDataError && !bException)
                    {
                        if (AvoidEditingKeys)
                        {
                            ChangeKeyCellsActivation(this.objZalvovexWinGrid.ActiveRow, Activation.NoEdit);
                        }
                        this.Reset();
                    }
                }
            }
            catch (OrathorException objOrEx)
            {
                // Data-layer exceptions become a message and an error on the object; any other
                // exception is shown in a FormException window and not rethrown.
                this.HandleOrathorException(objOrEx);
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.Show();
            }
            finally
            {
                // Runs on every exit, success or failure, so ForceUpdate(false) or Autosave =
                // false keep the lock for one save only, and the next edit takes a fresh snapshot.
                this.bReleaseOnSave = true;
                this.bOriginalStateCaught = false;
            }
        }


        /// <summary>
        /// Deletes every object marked for deletion through delete&lt;Type&gt;(), with the name
        /// taken from each object's own runtime type, inside either a transaction of its own or the
        /// active lock.
        /// </summary>
        private void DeleteObjects(ref bool bException)
        {
            ArrayList lstRemovedObjects = null;
            try
            {
                // A new transaction starts only when release on save is on, no lock is held and
                // CoreAccess has no user-handled transaction open.
                if (bReleaseOnSave && !this.HasActiveTransaction && !CoreAccess.isUserHandledTransaction())
                {
                    CoreAccess.beginTransaction();
                }

                String sMethodName;
                DynamicMethodInvoker dmi;

                // Only objects in the MarkedForDeletion state are sent. Rows hidden by
                // MarkForDeletion still belong to the binding source, which is how they are found
                // here.
                foreach (BusinessObject bo in objBindingSource)
                {
                    if (bo.PersistenceState == PersistenceStateEnum.MarkedForDeletion)
                    {
                        sMethodName = "delete" + bo.GetType().Name + "()";

                        dmi = new DynamicMethodInvoker(CoreAccess, sMethodName, bo);

                        dmi.ExecuteMethod();
                        if (lstRemovedObjects == null)
                        {
                            lstRemovedObjects = new ArrayList();
                        }
                        lstRemovedObjects.Add(bo);
                    }
                }


                // UserDeletedObjects is raised only when at least one object was sent to the data
                // layer.
                if (!bException && lstRemovedObjects != null)
                {
                    if (this.UserDeletedObjects != null)
                    {
                        GridUserDeletedObjectsEventArgs objGDEArgs = new GridUserDeletedObjectsEventArgs(lstRemovedObjects);
                        UserDeletedObjects(this, objGDEArgs);
                    }
                }

                // Without a lock, the user-handled transaction is committed. With a lock, the lock
                // is released with commit.
                if (this.bReleaseOnSave)
                {
                    if (!this.HasActiveTransaction && CoreAccess.isUserHandledTransaction())
                    {
                        CoreAccess.commitTransaction();
                    }
                    else
                    {
                        this.ReleaseObject(true, true);
                    }
                }
            }

            catch (Exception ex)
            {
                // On failure the transaction is rolled back when no lock is held; otherwise the
                // lock is released with false. The error is then rethrown wrapped in an
                // OrathorException, and the grid is not refreshed.
                if (!this.HasActiveTransaction)
                {
                    CoreAccess.rollbackTransaction();
                }
                else
                {
                    this.ReleaseObject(false, true);
                }

                // Se necesita levantarlo hacia arriba, porque
                // el método CorrecDataManager.ValidateAndCommit() trata
                // y formatea el tipo de error.
                throw new OrathorException(ex.Message, ex);
            }
            objZalvovexWinGrid.Refresh();
        }


        private void PerformActionOnCatch(Exception o, BusinessObject objBO)
        {

            if (o is OrathorException)
            {
                OrathorException oex = (OrathorException)o;
                HandleOrathorException(oex);
            }
            else
            {
                throw o;
            }
        }

        /// <summary>
        /// Only the MarkObjectAsInvalid action is handled; for any other action the exception ends
        /// here with no message.
        /// </summary>
        private void HandleOrathorException(OrathorException objOrathorEx)
        {
            BusinessObject objBO = (BusinessObject)GetSelectedObject();
            switch (objOrathorEx.Action)
            {
                case ActionOnCatch.MarkObjectAsInvalid:
                    {
                        // Earlier external errors are cleared, so the object carries just this
                        // message.
                        objBO.CleanExternalErrors();
                        objBO.AddExternalError("", objOrathorEx.Message);

                        Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error;
                        // Maps the exception icon to the message box icon of the same name; an
                        // icon that is not listed keeps Error.
                        switch (objOrathorEx.Icon)
                        {
                            case ZalvovexExMesgIcon.Error:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error;
                                break;
                            case ZalvovexExMesgIcon.Information:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information;
                                break;
                            case ZalvovexExMesgIcon.Exclamation:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation;
                                break;
                            case ZalvovexExMesgIcon.Question:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question;
                                break;
                            case ZalvovexExMesgIcon.Stop:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Stop;
                                break;
                            case ZalvovexExMesgIcon.Wait:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Wait;
                                break;
                            case ZalvovexExMesgIcon.Warning:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning;
                                break;
                            case ZalvovexExMesgIcon.WavingCheck:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingCheck;
                                break;
                            case ZalvovexExMesgIcon.WavingCross:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingCross;
                                break;
                            case ZalvovexExMesgIcon.WavingWarning:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingWarning;
                                break;
                            case ZalvovexExMesgIcon.WavingWarningRed:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingWarningRed;
                                break;
                            case ZalvovexExMesgIcon.WavingWarningRedAlterno:
                                eMsgIcon = Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingWarningRedAlterno;
                                break;

                        }

                        Interfaces.Util.ZalvovexMessageBox.Show(objOrathorEx.Message, objOrathorEx.Title, Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OKCancel, eMsgIcon);

                    }
                    break;

            }


        }


        /// <summary>
        /// Started goes back to false, so rows loaded from the new source have their key cells
        /// locked in Grid_InitializeRow, and ObjectAddedByUser stays quiet until Start runs again.
        /// </summary>
        public void SetSource(object objListSource)
        {
            Started = false;
            String sErrorMsg = "El origen de datos es incorrecto. " + "Se esperaba una colección del tipo BusinessContainer<T> " + "pero se recibió " + objListSource.GetType().ToString();

            // Compares namespace plus name, which for a generic type ignores the type argument:
            // any BusinessContainer<T> matches because both names read BusinessContainer`1, while
            // a subclass, whose name differs, is rejected.
            String sBusnContName = typeof(BusinessContainer<>).Namespace + typeof(BusinessContainer<>).Name;
            String sDataSourceName = objListSource.GetType().Namespace + objListSource.GetType().Name;
            if (sBusnContName == sDataSourceName)
            {
                if (objBindingSource == null)
                {
                    // The element type behind BoundType and the binding source is read only on the
                    // first call; later sources keep it.
                    DynamicMethodInvoker dmi =
                        new DynamicMethodInvoker(objListSource, "GetElementsType()");
                    this.BoundType = (Type)dmi.ExecuteMethod();

                    CreateBindingSource();
                }
                else
                {
                    // Mono's currency manager keeps its position when the binding source gets a shorter list (.NET's
                    // moves it into the list) and reads the line past its end: the position is moved within the new
                    // list first, with the handlers off, so the line left is not saved (as in PerformDataBinding).
                    SetEvents(false);
                    this.objBindingSource.Position = Math.Min(this.objBindingSource.Position, ((IList)objListSource).Count - 1);
                    SetEvents(true);
                }
                // Assigning the list rebinds the grid through the binding source; Reset then
                // clears bRowsDeleted.
                this.objBindingSource.DataSource = objListSource;


                this.Reset();
            }
            else
            {
                throw new Exception(sErrorMsg);
            }

        }



        private void Reset()
        {
            this.bRowsDeleted = false;

        }

        /// <summary>
        /// Marks the current object modified, so the next row deactivation saves it even without
        /// edits; the argument decides whether that save releases the lock. A current object must
        /// exist.
        /// </summary>
        public void ForceUpdate(bool ReleaseOnSave)
        {
            this.bReleaseOnSave = ReleaseOnSave;
            this.bForceUpdate = true;
            BusinessObject currentObject = (BusinessObject)GetSelectedObject();
            currentObject.setModified();
        }
        #region Connection Manager Methods

        /// <summary>
        /// Método llamado en respuesta al evento CellChange de la grid.
        /// </summary>
        /// <param name="objCell">Instancia de la celda que emitió el evento.</param>
        public void ManageCellValueChange(UltraGridCell objCell)
        {
            // Filter row cells, external columns and changes made between BeginUpdateDataSource
            // and EndUpdateDataSource are ignored.
            if (!objCell.IsFilterRowCell && !bExternallyUdatingDS && IsBoundColumnCell(objCell))
            {
                // If CellChange already ran OnCellValueChange for this edit, the flag is consumed
                // instead, so each edit runs it once. A change without a CellChange, such as a
                // button click, runs it here.
                if (!ValueChangedExecuted)
                {
                    this.OnCellValueChange(objCell);
                }
                else
                {
                    ValueChangedExecuted = false;
                }
            }
        }

        /// <summary>
        /// Calls lock&lt;Type&gt;() on CoreAccess for the object and loops until iCounter reaches
        /// 2. A grant or a refusal ends the loop at once, while an exception result is retried
        /// once. Trace: two exception results in a row give iCounter 1 and then 2, and the loop
        /// ends with no lock held.
        /// </summary>
        private void LockObject(UltraGridCell objCell, BusinessObject objBO)
        {
            string sName = "lock" + currentObject.ObjectType.Name + "()";
            DynamicMethodInvoker dmi = new DynamicMethodInvoker(CoreAccess, sName, objBO, true);
            int iCounter = 0;
            do
            {
                object oRes = dmi.ExecuteMethod();


                if (!dmi.Error)
                {

                    // The result is cast straight to LockingResult, so the lock method has to
                    // return that enum.
                    eLockRes = (LockingResult)oRes;
                    switch (eLockRes)
                    {
                        case LockingResult.ObjectLockGranted:
                            // HasActiveTransaction stays true until ReleaseObject runs on save,
                            // delete, cancel or grid disposal.
                            HasActiveTransaction = true;
                            iCounter = 2;
                            break;
                        case LockingResult.ObjectLockNotGranted:
                            // Refused lock: the cell gets its old value back and the object
                            // returns to Unchanged before listeners hear of it.
                            RestoreObject(objCell, objBO);
                            if (ObjectAlreadyBlocked != null)
                            {
                                ObjectAlreadyBlocked(new ObjectAlreadyBlockedEventArgs(objBO));
                            }
                            iCounter = 2;
                            break;
                        case LockingResult.ObjectLockLaunchException:
                            // Si es la segunda vez que salimos con error de lockeo,
                            // suspenderemos el bucle.
                            iCounter += 1;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // The invoker reported an error: listeners are told, the cell is restored, and
                    // bMustRestore asks AfterCellUpdate to restore again after the grid stores the
                    // edited value.
                    if (ObjectAlreadyBlocked != null)
                    {
                        ObjectAlreadyBlocked(new ObjectAlreadyBlockedEventArgs(objBO));
                    }
                    RestoreObject(objCell, objBO);
                    bMustRestore = true;
                    iCounter = 2;
                }
            } while (iCounter < 2);
        }

        /// <summary>
        /// Does nothing unless locking is on and a lock is held; both flags are passed to
        /// CoreAccess.release as given.
        /// </summary>
        private void ReleaseObject(bool bCommit, bool bLockingResult)
        {
            if (UseLocking && HasActiveTransaction)
            {
                this.CoreAccess.release(bCommit, bLockingResult);
                HasActiveTransaction = false;
            }

        }
        #endregion

        /// <summary>
        /// Rows are hidden rather than removed, so their objects stay in the binding source, where
        /// DeleteObjects finds them by state.
        /// </summary>
        private void MarkForDeletion()
        {
            foreach (UltraGridRow objUltraGridRow in Grid.Selected.Rows)
            {
                ((BusinessObject)objUltraGridRow.ListObject).setMarkedForDeletion();
                objUltraGridRow.Hidden = true;
            }
        }

        /// <summary>
        /// IsEntering and IsEditing both read the current object's state, and both are false when
        /// there is no current object.
        /// </summary>
        public bool IsEntering
        {
            get
            {
                return SelectedObjectIsInState(PersistenceStateEnum.New);
            }
        }

        public bool IsEditing
        {
            get
            {
                return SelectedObjectIsInState(PersistenceStateEnum.Changed);
            }
        }

        /// <summary>
        /// Set by ListChanged on ItemAdded and consumed by the next Grid_InitializeRow.
        /// </summary>
        public bool ElementJustAdded
        {
            get
            {
                return bElementJustAdded;
            }
            set
            {
                bElementJustAdded = value;
            }
        }

        /// <summary>
        /// Fixed colours for background, group-by box and caption, set once from Initialize;
        /// RowIndex numbering puts row numbers in the row selectors.
        /// </summary>
        protected void SetInitialApearance()
        {
            //// Grid 
            objZalvovexWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objZalvovexWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objZalvovexWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            //// GROUP BY BOX
            objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.HorizontalBump;
            // Prompt appearance.
            objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.HorizontalBump;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;

            ////// CAPTION
            objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackColor2 = Color.Blue;
            objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackColor = Color.CornflowerBlue;
            objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackGradientStyle = GradientStyle.Elliptical;
            objZalvovexWinGrid.DisplayLayout.CaptionAppearance.ForeColor = Color.White;
            objZalvovexWinGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;

            objZalvovexWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
        }


        /// <summary>
        /// ApplyColumnDefinitions replaces the whole dictionary, so references taken before Start
        /// point at the old one.
        /// </summary>
        protected Dictionary<string, StructColumnInfo> ColumnInfo
        {
            get
            {
                return objDicColumnInfo;
            }
            set
            {
                objDicColumnInfo = value;
            }
        }


        /// <summary>
        /// Returns a copy of the entry, creating a hidden one with Index equal to the entry count
        /// when it is missing. Changes to the copy must go back through SetColumnInfo. A null or
        /// empty band gives a key such as $Code, which ApplyColumnDefinitions later resolves for
        /// each band.
        /// </summary>
        protected StructColumnInfo GetColumnInfo(string sBandParam, string sColumnParam)
        {
            String sBand;
            if (String.IsNullOrEmpty(sBandParam))
            {
                sBand = "$";
            }
            else
            {
                sBand = sBandParam;
            }
            string sKeyColumn = sBand + sColumnParam;
            if (ColumnInfo.ContainsKey(sKeyColumn))
            {
                return ColumnInfo[sKeyColumn];
            }
            else
            {
                StructColumnInfo objStructColumnInfo = new StructColumnInfo();
                objStructColumnInfo.BandName = sBand;
                objStructColumnInfo.ColumnName = sColumnParam.Trim();
                objStructColumnInfo.Visible = false;
                objStructColumnInfo.Index = ColumnInfo.Count;

                ColumnInfo.Add(sKeyColumn, objStructColumnInfo);

                return objStructColumnInfo;
            }

        }

        /// <summary>
        /// Stores the entry under its band plus column key, overwriting any earlier entry. An entry
        /// that is not read-only clears the manager-wide read-only flag that SetUsageOptions
        /// checks.
        /// </summary>
        protected void SetColumnInfo(StructColumnInfo objStructColumnInfo)
        {
            if (!objStructColumnInfo.ReadOnly)
            {
                this.bReadOnly = false;
            }
            string sKeyColumn = objStructColumnInfo.BandName + objStructColumnInfo.ColumnName;
            // Siempre estarán añadidas por el GetColumnInfo
            ColumnInfo[sKeyColumn] = objStructColumnInfo;
        }

        protected bool HasCustomFormat
        {
            get
            {
                // The non-short-circuit | reads both counts; either one being positive is enough.
                return ColumnInfo.Count > 0 | objVisibleBandsList.Count > 0;
            }
        }

        /// <summary>
        /// Every handler is detached while the data source is assigned, so row activations and
        /// deactivations caused by binding trigger no save or lock, and the stale current object is
        /// cleared before the new rows appear.
        /// </summary>
        internal void PerformDataBinding()
        {
            objZalvovexWinGrid.AfterRowActivate -= new EventHandler(Grid_AfterRowActivate);
            SetEvents(false);
            objZalvovexWinGrid.DataSource = objBindingSource;
            if (currentObject != null)
            {
                currentObject.Object = null;
                currentObject.ObjectType = null;
            }
            objZalvovexWinGrid.AfterRowActivate += new EventHandler(Grid_AfterRowActivate);
            SetEvents(true);


        }

        /// <summary>
        /// Prefix test on the stored key, so band Order also matches an entry of band OrderLine.
        /// </summary>
        protected bool ExistInformationForColumnsInBand(UltraGridBand objBand)
        {
            foreach (string sKey in ColumnInfo.Keys)
            {

                if (sKey.StartsWith(objBand.Key))
                {
                    return true;

                }
            }
            return false;
        }

        protected Infragistics.Win.HAlign ToInfragisticsHAlign(ColHAlignment eColHAlignment)
        {
            Infragistics.Win.HAlign eHalign = HAlign.Default;
            switch (eColHAlignment)
            {
                case ColHAlignment.Left:
                    eHalign = HAlign.Left;
                    break;
                case ColHAlignment.Right:
                    eHalign = HAlign.Right;
                    break;
                case ColHAlignment.Center:
                    eHalign = HAlign.Center;
                    break;
            }
            return eHalign;
        }

        protected Infragistics.Win.VAlign ToInfragisticsVAlign(ColVAlignment eColVAlignment)
        {
            Infragistics.Win.VAlign eVAlign = VAlign.Default;
            switch (eColVAlignment)
            {
                case ColVAlignment.Top:
                    eVAlign = VAlign.Top;
                    break;
                case ColVAlignment.Middle:
                    eVAlign = VAlign.Middle;
                    break;
                case ColVAlignment.Bottom:
                    eVAlign = VAlign.Bottom;
                    break;
            }
            return eVAlign;
        }

        /// <summary>
        /// Example with top band Orders: $Code is copied as OrdersCode with BandName set to Orders,
        /// while OrdersName is copied unchanged. The copy is a struct value, so the entry in
        /// ColumnInfo itself keeps its $ key and band. Nothing is collected while objAuxInfo is
        /// null.
        /// </summary>
        protected void CompleteColumnInfo(String sTopBandKey)
        {
            foreach (KeyValuePair<string, StructColumnInfo> objEntryValue in ColumnInfo)
            {
                if (objEntryValue.Key.StartsWith("$") || objEntryValue.Key.StartsWith(sTopBandKey))
                {
                    StructColumnInfo objSCI = objEntryValue.Value;
                    string sKey;
                    if (objEntryValue.Key.StartsWith("$"))
                    {
                        sKey = sTopBandKey + objEntryValue.Key.Remove(0, 1);
                        objSCI.BandName = sTopBandKey;
                    }
                    else
                    {
                        sKey = objEntryValue.Key;
                    }
                    if (objAuxInfo != null)
                    {
                        objAuxInfo.Add(sKey, objSCI);
                    }
                }
            }
        }

        private bool SelectedObjectIsInState(PersistenceStateEnum eState)
        {
            BusinessObject selectedObject = (BusinessObject)GetSelectedObject();
            if (selectedObject == null)
            {
                return false;
            }
            return (selectedObject.PersistenceState == eState);
        }

        /// <summary>
        /// Attach and detach must alternate, because two attaches in a row make every handler run
        /// twice. Removal works with new delegate instances because delegates compare by target and
        /// method.
        /// </summary>
        private void SetEvents(bool bActivar)
        {
            if (bActivar)
            {
                objZalvovexWinGrid.BeforeRowDeactivate += new CancelEventHandler(Grid_BeforeRowDeactivate);
                objZalvovexWinGrid.AfterEnterEditMode += new EventHandler(objZalvovexWinGrid_AfterEnterEditMode);
                objZalvovexWinGrid.CellChange += new CellEventHandler(objZalvovexWinGrid_CellChange);
                objZalvovexWinGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(objZalvovexWinGrid_BeforeCellUpdate);
                objZalvovexWinGrid.AfterCellUpdate += new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
                objZalvovexWinGrid.Disposed += new EventHandler(Grid_Disposed);
                objZalvovexWinGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(Grid_BeforeRowsDeleted);
                objZalvovexWinGrid.AfterRowActivate += new EventHandler(Grid_AfterRowActivate);
                objZalvovexWinGrid.AfterRowInsert += new RowEventHandler(Grid_AfterRowInsert);
                objZalvovexWinGrid.ClickCellButton += new CellEventHandler(Grid_ClickCellButton);
                this.ObjectAddedByUser += new ObjectAddedByUserEventHandler(ZalvovexUltraGridManager_ObjectAddedByUser);

                // On a ZalvovexWinGrid, the counter tracks how many manager subscriptions are
                // active.
                if (IsZalvovexWinGrid)
                {
                    ((ZalvovexWinGrid)objZalvovexWinGrid).EventCounter += 1;
                }
            }
            else
            {
                objZalvovexWinGrid.BeforeRowDeactivate -= new CancelEventHandler(Grid_BeforeRowDeactivate);
                objZalvovexWinGrid.AfterEnterEditMode -= new EventHandler(objZalvovexWinGrid_AfterEnterEditMode);
                objZalvovexWinGrid.CellChange -= new CellEventHandler(objZalvovexWinGrid_CellChange);
                objZalvovexWinGrid.BeforeCellUpdate -= new BeforeCellUpdateEventHandler(objZalvovexWinGrid_BeforeCellUpdate);
                objZalvovexWinGrid.AfterCellUpdate -= new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
                objZalvovexWinGrid.Disposed -= new EventHandler(Grid_Disposed);
                objZalvovexWinGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(Grid_BeforeRowsDeleted);
                objZalvovexWinGrid.AfterRowActivate -= new EventHandler(Grid_AfterRowActivate);
                objZalvovexWinGrid.AfterRowInsert -= new RowEventHandler(Grid_AfterRowInsert);
                objZalvovexWinGrid.ClickCellButton -= new CellEventHandler(Grid_ClickCellButton);
                this.ObjectAddedByUser -= new ObjectAddedByUserEventHandler(ZalvovexUltraGridManager_ObjectAddedByUser);

                if (IsZalvovexWinGrid)
                {
                    ((ZalvovexWinGrid)objZalvovexWinGrid).EventCounter -= 1;
                }
            }
        }

        void Grid_ClickCellButton(object sender, CellEventArgs e)
        {
            // Needs an entry for the clicked column. Its RaiseManagedClickCellButton flag decides
            // whether the click counts as an edit, which may take a lock, and whether it is
            // reported to ManagedClickCellButton with the last lock result.
            bool bLock = (ColumnInfo[e.Cell.Row.Band.Key + e.Cell.Column.Key].RaiseManagedClickCellButton);
            this.bLockIfNew = bLock;
            if (bLock)
            {
                this.ManageCellValueChange(e.Cell);

                if (ManagedClickCellButton != null)
                {
                    GridManagedClickCellButonEventArgs objGridClearSentence = new GridManagedClickCellButonEventArgs(this.eLockRes, e);
                    ManagedClickCellButton(sender, objGridClearSentence);
                }
            }
            // Cleared after the click, so later typed edits do not lock objects that are New or
            // Changed.
            this.bLockIfNew = false;

        }

        void ZalvovexUltraGridManager_ObjectAddedByUser(object sender, InitializeRowEventArgs e)
        {
            // Rows the user adds get their key cells editable again, since the key of a new object
            // has to be entered.
            ChangeKeyCellsActivation(e.Row, Activation.AllowEdit);
        }

        /// <summary>
        /// Only cells of columns whose entry has IsKeyColumn are touched, and only while
        /// AvoidEditingKeys is on; cells without an entry stay as they are.
        /// </summary>
        private void ChangeKeyCellsActivation(UltraGridRow objRow, Activation eActivation)
        {
            if (AvoidEditingKeys && objRow != null)
            {
                foreach (UltraGridCell objCell in objRow.Cells)
                {
                    String sKeyString = objRow.Band.Key + objCell.Column.Key;
                    if (ColumnInfo != null && ColumnInfo.ContainsKey(sKeyString))
                    {

                        StructColumnInfo objStructColumnInfo = ColumnInfo[objRow.Band.Key + objCell.Column.Key];
                        if (objStructColumnInfo.IsKeyColumn)
                        {
                            objCell.Activation = eActivation;
                        }
                    }
                }
            }
        }

        void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A row announced by ListChanged is activated at once, which also makes it the current
            // object through AfterRowActivate.
            if (this.ElementJustAdded)
            {
                e.Row.Activate();
                this.ElementJustAdded = false;

                if (this.Started && this.ObjectAddedByUser != null)
                {
                    this.ObjectAddedByUser(this, e);
                }
            }
            else
            {
                // Rows initialized before Start have their key cells locked.
                if (!Started)
                {
                    ChangeKeyCellsActivation(e.Row, Activation.NoEdit);
                }
            }
        }



        void Grid_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Activates the last row of the top-level rows collection, which is taken to be the
            // inserted row.
            Grid.Rows[Grid.Rows.Count - 1].Activate();
        }

        void Grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // External columns are not in the data source, so they are added here with caption and
            // position from their entry and formatted at once; $ entries are skipped without a
            // message because they have no band yet.
            foreach (KeyValuePair<string, StructColumnInfo> objEntryValue in ColumnInfo)
            {

                StructColumnInfo objColInfo = objEntryValue.Value;
                String sBand = objColInfo.BandName;
                String sColumn = objColInfo.ColumnName;
                if (objZalvovexWinGrid.DisplayLayout.Bands.Exists(sBand))
                {
                    UltraGridBand objBand = objZalvovexWinGrid.DisplayLayout.Bands[sBand];
                    if (objColInfo.ExternalColumn && !objBand.Columns.Exists(objColInfo.ColumnName))
                    {
                        UltraGridColumn objUltraGridColumn = objBand.Columns.Add(objColInfo.ColumnName, objColInfo.ColumnCaption);
                        objUltraGridColumn.Header.VisiblePosition = objColInfo.Index;
                        // Limpieza
                        SetColumnFormat(objColInfo);
                    }
                }
                else if (sBand != "$")
                {
                    //Si se produjese algún error por no exisitir la banda
                    //muestro un error para  corregir errores en programación.
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe la banda " + sBand + ". Verifique que el objeto a enlazar exponga una colección pública del " + "tipo BusinessContainer<>  de nombre " + sBand + ".", "Atención");
                }
            }

            // Ordenación Físca de las columnas
            foreach (UltraGridBand objBand in Grid.DisplayLayout.Bands)
            {
                // Every entry whose BandName equals this band sets its column's VisiblePosition to
                // its Index; $ entries still carry band $ at this stage and are skipped.
                List<StructColumnInfo> objLstColumnInfo = new List<StructColumnInfo>();
                foreach (KeyValuePair<string, StructColumnInfo> objEntryValue in ColumnInfo)
                {
                    if (objEntryValue.Value.BandName == objBand.Key)
                        objLstColumnInfo.Add(objEntryValue.Value);
                }
                foreach (StructColumnInfo objColumnInfo in objLstColumnInfo)
                {
                    Grid.DisplayLayout.Bands[objBand.Key].Columns[objColumnInfo.ColumnName].Header.VisiblePosition = objColumnInfo.Index;
                }
            }
        }


        private void Grid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt and deletion are cancelled; deletion goes through the data
            // layer below, and the rows are only hidden.
            e.DisplayPromptMsg = false;
            e.Cancel = true;

            // Se avisa a quien corresponda antes del borrado de un registro

            GridBeforeDeleteEventArgs objGDEArgs = null;
            // BeforeDelete listeners see the selected rows and can cancel the deletion.
            if (this.BeforeDelete != null)
            {
                objGDEArgs = new GridBeforeDeleteEventArgs(Grid.Selected.Rows);
                this.BeforeDelete(this, objGDEArgs);
            }

            // El que ests evento llegue null, no puede hacer efecto save.
            if ((objGDEArgs != null && !objGDEArgs.Cancel || objGDEArgs == null) && this.DeleteEnabled)
            {
                String sTitulo = Regionalizar.traducirTexto("Eliminar fila");
                String sMsg = Regionalizar.traducirTexto(this.MsgBoxTextDelete);
                DialogResult objDialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(sMsg, sTitulo, Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.WavingWarningRed, this.MsgBoxStyle);
                // Style and text go back to their defaults right after the prompt, so a custom
                // value applies to one prompt only.
                this.MsgBoxStyle = default(Interfaces.Util.ZalvovexMessageBox.ZalvovexStyle);
                this.MsgBoxTextDelete = ZalvovexUltraGridManager.MSG_DELETE;
                if (objDialogResult == DialogResult.Yes)
                {

                    // A pending edit is saved before rows are marked, so it is not lost in the
                    // rebinding below.
                    if (this.Autosave)
                    {
                        this.SaveToDataBase();
                    }

                    // Se marcan para borrado las filas seleccionadas (puede ser una selección múltiple)
                    this.MarkForDeletion();
                    bRowsDeleted = true;

                    // Se hace commit de los objetos que se han ido
                    // añadiendo a la lista de objetos a eliminar
                    // del container.
                    bool bEx = false;
                    this.DeleteObjects(ref bEx);

                    // Rebinding refreshes the rows after the delete.
                    objZalvovexWinGrid.DataBind();
                }
            }
        }





        void Grid_Disposed(object sender, EventArgs e)
        {
            try
            {
                // A lock still held when the grid goes away is released with false; errors are
                // ignored here.
                if (HasActiveTransaction)
                {
                    ReleaseObject(false, true);
                }
            }
            catch
            { }
        }

        protected void objZalvovexWinGrid_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Selecting all text lets typing replace the value; the value kept here is what
            // RestoreObject puts back.
            objZalvovexWinGrid.ActiveCell.SelectAll();
            SetCurrentObject();
            objOriginalCellValue = objZalvovexWinGrid.ActiveCell.Value;
        }


        private void Grid_AfterRowActivate(object sender, EventArgs e)
        {
            this.SetCurrentObject();

        }
        void Grid_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // The filter row never triggers a save. For data rows, pending changes or a forced
            // update save the row when Autosave is on, and any remaining error cancels the move so
            // the user stays on the row.
            if (!objZalvovexWinGrid.ActiveRow.IsFilterRow)
            {
                if (this.HasModifiedData || this.bForceUpdate)
                {
                    BusinessObject objBO = (BusinessObject)this.objZalvovexWinGrid.ActiveRow.ListObject;
                    if (this.Autosave)
                    {
                        this.SaveToDataBase();
                    }
                    if (this.bForceUpdate)
                    {
                        this.bForceUpdate = false;
                    }

                    if (this.HasDataError)
                    {
                        e.Cancel = true;
                    }

                }
            }
        }

        void objZalvovexWinGrid_CellChange(object sender, CellEventArgs e)
        {
            if (!e.Cell.IsFilterRowCell && !bExternallyUdatingDS && IsBoundColumnCell(e.Cell))
            {
                // Flags the edit so that the BeforeCellUpdate which follows skips its second call.
                this.ValueChangedExecuted = true;
                this.OnCellValueChange(e.Cell);
            }
        }

        void objZalvovexWinGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            this.ManageCellValueChange(e.Cell);
        }



        /// <summary>
        /// Runs on each counted change to the current object: takes the snapshot once per save
        /// cycle, clears external errors and, with locking on, asks for a lock when the object is
        /// Unchanged and unlocked, or New or Changed during a managed button click.
        /// </summary>
        private void OnCellValueChange(UltraGridCell objCell)
        {

            BusinessObject objBO = (BusinessObject)this.GetSelectedObject();
            if (objBO != null)
            {
                this.CatchOriginalState(objBO);
                // Borramos los errores de integridad externos.
                objBO.CleanExternalErrors();
                if (this.UseLocking)
                {
                    if ((objBO.PersistenceState == PersistenceStateEnum.Unchanged && !this.HasActiveTransaction) ||
                        ((objBO.PersistenceState == PersistenceStateEnum.New || objBO.PersistenceState == PersistenceStateEnum.Changed) && this.bLockIfNew))
                    {
                        // Obtenemos un lock exclusivo de la clave primaria.
                        this.LockObject(objCell, objBO);
                    }
                }
            }
        }


        void objZalvovexWinGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!e.Cell.IsFilterRowCell)
            {
                // Restores after the grid has stored the user's value, which would otherwise
                // overwrite the restore done in LockObject.
                if (this.bMustRestore)
                {
                    this.RestoreObject(e.Cell, (BusinessObject)this.GetSelectedObject());
                    this.bMustRestore = false;
                }
            }
        }
        /// <summary>
        /// Método que controla que el objeto que ha emitido el evento sea un objeto enlazado o no.
        /// 
        /// Un objeto es enlazado sólamente cuando pertenece al containdor referente a la primera banda de la grid.
        /// </summary>
        /// <param name="objCell">La celda que ha emitido el evento</param>
        /// <returns>True  Si el objeto que ha emitido el evento es un enlazado.</returns>
        ///          False Si el objeto no es enlazado.
        private bool IsBoundColumnCell(UltraGridCell objCell)
        {
            // Cells without an entry count as bound. External columns count as unbound.
            if (ColumnInfo.Count > 0)
            {
                // When there are no entries at all, every cell counts as bound.
                String sKeyString = objCell.Band.Key + objCell.Column.Key;
                return !ColumnInfo.ContainsKey(sKeyString) || !ColumnInfo[sKeyString].ExternalColumn;
            }
            return true;
        }

        private void SetCurrentObject()
        {
            // The holder is created once and reused; without an active row or list object it keeps
            // its previous values.
            if (currentObject == null)
            {
                currentObject = new ObjectAndType();
            }
            if (objZalvovexWinGrid.ActiveRow != null)
            {
                if (objZalvovexWinGrid.ActiveRow.ListObject != null)
                {
                    currentObject.Object = (BusinessObject)objZalvovexWinGrid.ActiveRow.ListObject;
                    currentObject.ObjectType = objZalvovexWinGrid.ActiveRow.ListObject.GetType();
                }
            }

        }


        private void CatchOriginalState(BusinessObject objBO)
        {
            // The snapshot is a new object from create<Type>() on CoreAccess, filled by Copy from
            // the current object. When the invoker reports an error, no snapshot is taken and the
            // flag stays false, so the next change tries again.
            if (!bOriginalStateCaught)
            {
                if (currentObject != null)
                {
                    //Aqui deberia crear un BO mediante el BC
                    String sMethodName = "create" + currentObject.ObjectType.Name + "()";
                    DynamicMethodInvoker objDMIInicial = new DynamicMethodInvoker(CoreAccess, sMethodName);
                    if (!objDMIInicial.Error)
                    {
                        this.objPreviousState = (BusinessObject)objDMIInicial.ExecuteMethod();
                        this.objPreviousState.Copy(objBO);
                        this.bOriginalStateCaught = true;
                    }
                }
            }

        }

        private void RestoreObject(UltraGridCell objCell, BusinessObject objBO)
        {
            // The old value is written into the cell and pushed to the object, and the object is
            // set back to Unchanged, so no save follows.
            objCell.Value = objOriginalCellValue;
            this.SaveToDataSource();
            objBO.setUnchanged();
        }




        /// <summary>
        /// Pair this with EndUpdateDataSource around code that changes bound objects itself, so
        /// those changes take no snapshots or locks.
        /// </summary>
        internal void BeginUpdateDataSource()
        {
            bExternallyUdatingDS = true;
        }

        internal void EndUpdateDataSource()
        {
            bExternallyUdatingDS = false;
        }

        private bool bExternallyUdatingDS;
        private SupportDataErrorInfo eSupportDataErrorInfo;
        #region ContextMenuGrid

        private ContextMenuStrip CreateContextMenuGrid()
        {

            // Every item shares OptionClick, which tells them apart by the item text.
            ContextMenuStrip objContextMenuGrid = new ContextMenuStrip();

            objContextMenuGrid.DropShadowEnabled = true;

            objContextMenuGrid.Items.Add(sConstExpExcel, IxraRex.Imagenes.GetBotonExcel(), new EventHandler(OptionClick));
            objContextMenuGrid.Items.Add(sConstImprimir, IxraRex.Imagenes.GetBotonImprimir(), new EventHandler(OptionClick));
            objContextMenuGrid.Items.Add(sConstCopiarFila, IxraRex.Imagenes.GetCopyIcon(), new EventHandler(OptionClick));

            return objContextMenuGrid;

        }

        private void OptionClick(object sender, EventArgs e)
        {
            ToolStripItem itemClicked = (ToolStripItem)sender;

            switch (itemClicked.Text)
            {
                // The export runs only for a confirmed, non-blank file name; the exporter is
                // disposed and the file is then opened with the shell's default program.
                case sConstExpExcel:
                    // excel
                    UltraGridExcelExporter objExp = new UltraGridExcelExporter();
                    objExp.CellExporting += new CellExportingEventHandler(ManageCells);
                    SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                    objSaveFileDialog.Filter = "Ficheros de texto (xls)|*.xls";
                    DialogResult drDialogResult = objSaveFileDialog.ShowDialog();
                    if (drDialogResult == DialogResult.OK)
                    {
                        if (objSaveFileDialog.FileName.Trim() != String.Empty)
                        {
                            objExp.Export(this.Grid, objSaveFileDialog.FileName);
                            objExp.Dispose();
                            System.Diagnostics.Process.Start(objSaveFileDialog.FileName);
                        }
                    }
                    break;
                case sConstImprimir:
                    // Imprimir
                    this.Grid.Print();
                    break;
                case sConstCopiarFila:
                    // Copiar Fila
                    if (this.objZalvovexWinGrid.ActiveRow == null)
                    {
                        break;
                    }
                    String message = String.Empty;
                    // Builds Caption:Text pairs for visible columns, each followed by a space; for
                    // a row with Code A1 and Name Box the clipboard gets Code:A1 Name:Box with a
                    // trailing space.
                    foreach (UltraGridCell objCell in this.objZalvovexWinGrid.ActiveRow.Cells)
                    {
                        if (!objCell.Column.Hidden)
                        {
                            message += objCell.Column.Header.Caption + ":" + objCell.Text.TrimEnd(' ').TrimStart(' ') + " ";
                        }
                    }
                    Clipboard.SetText(message);
                    break;

            }


        }

        private void ManageCells(object sender, CellExportingEventArgs e)
        {
            // Dates in year 1 or year 100 are exported as empty cells; other values pass through
            // unchanged.
            if (e.Value is DateTime)
            {
                System.DateTime op = (System.DateTime)e.Value;
                if ((op.Year == 100 || op.Year == 1))
                {
                    e.Value = System.DBNull.Value;
                }

            }

        }

        #endregion

        /// <summary>
        /// Value type, so every GetColumnInfo result and dictionary read is a copy. Many setters
        /// clear flags that conflict with the one being set, so the style flag set last usually
        /// wins: Button = true after Date = true leaves Date false.
        /// </summary>
        public struct StructColumnInfo
        {
            public bool IsKeyColumn
            {
                get
                {
                    return bIsKey;
                }
                set
                {
                    bIsKey = value;
                }
            }

            public bool ExternalColumn
            {
                get
                {
                    return bExternalColumn;
                }
                set
                {
                    bExternalColumn = value;
                }
            }

            //Nuevos Campos para UltraGridView

            public bool ExcludeFromColumnChooser
            {
                get
                {
                    return bExcludeFromCC;
                }
                set
                {
                    bExcludeFromCC = value;
                }
            }

            public bool AllowFiltering
            {
                get
                {
                    return bAllowFilter;
                }
                set
                {
                    bAllowFilter = value;
                }
            }

            public AllowRowSummaries AllowSummary
            {
                get
                {
                    return eAllowSummary;
                }
                set
                {
                    eAllowSummary = value;
                }
            }


            public bool AllowGrouping
            {
                get
                {
                    return bAllowGrouping;
                }
                set
                {
                    bAllowGrouping = value;
                }
            }

            public bool UpperCase
            {
                get
                {
                    return bUpperCase;
                }
                set
                {
                    bUpperCase = value;
                }
            }

            /// <summary>
            /// A list with items turns Combo on and turns Check, EditButton and Image off; a null
            /// or empty list changes no flag.
            /// </summary>
            public ValueList ValueList
            {
                get
                {
                    return valueList;
                }
                set
                {
                    valueList = value;
                    if (value != null)
                    {
                        if (value.ValueListItems.Count > 0)
                        {
                            Combo = true;
                            Check = false;
                            EditButton = false;
                            Image = false;
                        }
                    }
                }
            }

            /// <summary>
            /// A non-blank mask clears Check, Button, EditButton, DateTime, Date and Image, and
            /// leaves Decimal and UpperCase as they are.
            /// </summary>
            public string InputMask
            {
                get
                {
                    return sInputMask;
                }
                set
                {
                    sInputMask = value;
                    if (value != null && value.Trim() != String.Empty)
                    {
                        bCheck = false;
                        bButton = false;
                        bEditButton = false;
                        bDateTime = false;
                        bDate = false;
                        bImage = false;
                    }
                }
            }

            public bool IncludMaskChars
            {
                get
                {
                    return bIncludeMaskChars;
                }
                set
                {
                    bIncludeMaskChars = value;
                }
            }

            public bool Button
            {
                get
                {
                    return bButton;
                }
                set
                {
                    bButton = value;
                    if (value)
                    {
                        bCheck = false;
                        bEditButton = false;
                        bDateTime = false;
                        bDate = false;
                        bCurrency = false;
                        bDecimal = false;
                        bImage = false;
                    }
                }
            }
            public Image ImagenButton
            {
                get
                {
                    return ImgImagenButton;
                }
                set
                {
                    ImgImagenButton = value;
                }
            }
            /// <summary>
            /// Clears the same flags as Button but not Button itself; SetColumnFormat then takes
            /// the cell button image from ImagenButton.
            /// </summary>
            public bool ButtonImagen
            {
                get
                {
                    return bButtonImagen;
                }
                set
                {
                    bButtonImagen = value;
                    if (value)
                    {
                        bCheck = false;
                        bEditButton = false;
                        bDateTime = false;
                        bDate = false;
                        bCurrency = false;
                        bDecimal = false;
                        bImage = false;
                    }
                }
            }
            public bool EditButton
            {
                get
                {
                    return bEditButton;
                }
                set
                {
                    bEditButton = value;
                    if (value)
                    {
                        bButton = false;
                        bCheck = false;
                    }
                }
            }
            /// <summary>
            /// Read by Grid_ClickCellButton to decide whether a click is treated as an edit.
            /// </summary>
            public bool RaiseManagedClickCellButton
            {
                get
                {
                    return bLockOnClickCellButton;
                }
                set
                {
                    bLockOnClickCellButton = value;
                }
            }
            public bool DateTime
            {
                get
                {
                    return bDateTime;
                }
                set
                {
                    bDateTime = value;
                    if (value)
                    {
                        bUpperCase = false;
                        bImage = false;
                        bCheck = false;
                        bButton = false;
                        bEditButton = false;
                        bDate = false;
                    }
                }
            }
            public bool Date
            {
                get
                {
                    return bDate;
                }
                set
                {
                    bDate = value;
                    if (value)
                    {
                        bUpperCase = false;
                        bImage = false;
                        bCheck = false;
                        bButton = false;
                        bEditButton = false;
                        bDateTime = false;
                        bCurrency = false;
                    }
                }
            }
            public bool Format
            {
                get
                {
                    return bFormat;
                }
                set
                {
                    bFormat = value;
                }
            }

            /// <summary>
            /// Also sets Decimal to the same value, which resets Precision to 2.
            /// </summary>
            public bool Currency
            {
                get
                {
                    return bCurrency;
                }
                set
                {
                    bCurrency = value;
                    this.Decimal = value;
                }
            }
            /// <summary>
            /// Precision is reset to 2 on every set, true or false, so Precision must be set after
            /// Decimal: Precision = 4 followed by Decimal = true leaves 2.
            /// </summary>
            public bool Decimal
            {
                get
                {
                    return bDecimal;
                }
                set
                {
                    bDecimal = value;
                    this.Precision = 2;
                    if (value)
                    {
                        bUpperCase = false;
                        bImage = false;
                        bCheck = false;
                        bButton = false;
                        bEditButton = false;
                        bDate = false;
                        bDateTime = false;
                    }
                }
            }
            /// <summary>
            /// Negative values are stored as 0, which gives a Decimal column no decimal part.
            /// </summary>
            public int Precision
            {
                get
                {
                    return iPrecision;
                }
                set
                {
                    if (value > -1)
                    {
                        iPrecision = value;
                    }
                    else
                    {
                        iPrecision = 0;
                    }
                }
            }
            public bool Image
            {
                get
                {
                    return bImage;
                }
                set
                {
                    bImage = value;
                    if (value)
                    {
                        bCheck = false;
                        bDateTime = false;
                        bDate = false;
                        bCurrency = false;
                        bDecimal = false;
                        bUpperCase = false;
                        bButton = false;
                        bEditButton = false;
                    }
                }
            }
            public ColHAlignment ColHAlignment
            {
                get
                {
                    return eColHAlignment;
                }
                set
                {
                    eColHAlignment = value;
                }
            }
            public ColVAlignment ColVAlignment
            {
                get
                {
                    return eColVAlignment;
                }
                set
                {
                    eColVAlignment = value;
                }
            }
            public int Width
            {
                get
                {
                    return iWidth;
                }
                set
                {
                    iWidth = value;
                }
            }
            public int MinWidth
            {
                get
                {
                    return iMinWidth;
                }
                set
                {
                    iMinWidth = value;
                }
            }
            /// <summary>
            /// Setting a maximum width also turns Image off.
            /// </summary>
            public int MaxWidth
            {
                get
                {
                    return iMaxWidth;
                }
                set
                {
                    iMaxWidth = value;
                    this.Image = false;
                }
            }
            /// <summary>
            /// Used both as the grid column's MaxLength and as the count of C placeholders in the
            /// UpperCase mask.
            /// </summary>
            public int MaxLength
            {
                get
                {
                    return iMaxLength;
                }
                set
                {
                    iMaxLength = value;
                }
            }
            public bool Autonumeric
            {
                get
                {
                    return bAutonumeric;
                }
                set
                {
                    bAutonumeric = value;
                }
            }
            /// <summary>
            /// Read by SetColumnFormat for cell activation and by SetColumnInfo for the
            /// manager-wide read-only flag.
            /// </summary>
            public bool ReadOnly
            {
                get
                {
                    return bReadOnly;
                }
                set
                {
                    bReadOnly = value;
                }
            }
            public string ColumnCaption
            {
                get
                {
                    return sColumnCaption;
                }
                set
                {
                    sColumnCaption = value;
                }
            }
            public bool Fixed
            {
                get
                {
                    return bFixedCol;
                }
                set
                {
                    bFixedCol = value;
                }
            }
            /// <summary>
            /// Display position, taken from the entry count when the entry was created.
            /// </summary>
            internal int Index
            {
                get
                {
                    return iIndex;
                }
                set
                {
                    iIndex = value;
                }
            }
            internal bool Check
            {
                get
                {
                    return bCheck;
                }
                set
                {
                    bCheck = value;
                }
            }
            /// <summary>
            /// Set through the ValueList setter when the list has items.
            /// </summary>
            internal bool Combo
            {
                get
                {
                    return bCombo;
                }
                set
                {
                    bCombo = value;
                }
            }

            public string BandName
            {
                get
                {
                    return sBandName;
                }
                set
                {
                    sBandName = value;
                }
            }
            public string ColumnName
            {
                get
                {
                    return sColumnName;
                }
                set
                {
                    sColumnName = value;
                }
            }
            public bool Visible
            {
                get
                {
                    return bVisible;
                }
                set
                {
                    bVisible = value;
                }
            }

            /// <summary>
            /// In a new struct every field is false, zero or null, so AllowFiltering and
            /// AllowGrouping start off and SetColumnFormat disables filtering and grouping unless
            /// they are set.
            /// </summary>
            private string sBandName;
            private int iIndex;
            private bool bIsKey;
            private string sColumnName;

            private string sColumnCaption;
            private ColHAlignment eColHAlignment;
            private ColVAlignment eColVAlignment;
            private int iWidth;
            private int iMinWidth;
            private int iMaxWidth;
            private int iMaxLength;
            private bool bAutonumeric;
            private bool bReadOnly;
            private bool bVisible;



            // Propiedades que determinan la clase de control
            private bool bExternalColumn;
            private bool bImage;
            private bool bDecimal;
            private bool bFormat;
            private int iPrecision;
            private bool bCurrency;
            private bool bDate;
            private bool bDateTime;
            private bool bButton;
            private bool bButtonImagen;
            private bool bEditButton;
            private bool bCheck;
            private string sInputMask;
            private bool bIncludeMaskChars;
            private ValueList valueList;
            private bool bFixedCol;
            private bool bCombo;
            private bool bUpperCase;
            private bool bAllowFilter;
            private bool bAllowGrouping;
            private AllowRowSummaries eAllowSummary;
            private bool bExcludeFromCC;
            private bool bLockOnClickCellButton;
            private Image ImgImagenButton;
        }
    }
}
// vim:ts=4:et

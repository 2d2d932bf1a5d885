/*
 * Drives a header/detail form: one header business object is bound to form controls, a list of
 * header keys gives record navigation, and registered grid managers show child collections of the
 * current header. Data access goes through core methods invoked by name, built from a verb plus
 * the header type's name (getKeys, create, read, write, update, delete). Callers register control
 * bindings, grids, command buttons and the navigator first, then call Start, which loads the keys,
 * shows a header, and wires buttons and bindings. The key list, its position, CurrentObject and
 * the single header BindingSource are the state every operation shares. Positions are 0-based
 * inside Headers and 1-based through Index and the navigator.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core;

using MetodosDinamicos;
using MetodosDinamicos.DynamicExecution;

using System.Windows.Forms;
using System.Reflection;
using System.Collections;

using Infragistics.Win.UltraWinGrid;


using Zalvovex.Interfaces.Util;

using WelriTor;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using IxraRex;
using Infragistics.Win.Misc;


namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Most public operations catch every exception and show it in a FormException, while private
    /// helpers rewrap failures in OrathorException; errors therefore reach the user only at the
    /// public entry points.
    /// </summary>
    public class ZalvovexHeaderDetailManager
    {
        #region Variables

        private ICore core = null;
        private Headers headers = null;

        private Type tipoHeader = null;

        /// <summary>
        /// Set by New and cleared by Confirm once the saved object validates; it decides whether
        /// Confirm writes a new header or updates the existing one.
        /// </summary>
        private bool bNewHeader = false;
        /// <summary>
        /// Number of key values taken from a key row to build read and delete arguments; set by
        /// loadKeyHeaders.
        /// </summary>
        private int iCountKeys = 0;

        /// <summary>
        /// The one binding source for the header object; bindings are attached to it once, and
        /// later reads only swap its DataSource.
        /// </summary>
        private BindingSource objBindingSourceHeader;

        /// <summary>
        /// Control registrations collected before Start; binding, reading, validating and flushing
        /// all walk this list.
        /// </summary>
        private List<BindingData> objBindDataList;
        /// <summary>
        /// Grid registrations; loadChildren feeds them and Confirm saves them.
        /// </summary>
        private List<BindGrids> objBindGridsList;

        private List<CommandButton> objCommandButtonList;

        /// <summary>
        /// El objeto de FODB que se está presentando en el momento actual (BusinessObject).
        /// Este dato se mantiene despues de una modificación para mantener el puntero
        /// sobre el nuevo dato despues de la actualización de los headers.
        /// </summary>
        private BusinessObject objCurrentObject = null;
        /// <summary>
        /// When true the manager shows one object supplied by the caller and skips the key list and
        /// the navigator.
        /// </summary>
        private bool bSingleObject = false;
        /// <summary>
        /// Key row of the header last read in list mode; single-object reads leave it unchanged.
        /// </summary>
        private Object[] oCurrentKey = null;

        /// <summary>
        /// Shows per-control validation messages; SetErrorContainer places it on a container.
        /// </summary>
        private ErrorProvider objErrorProvider = new ErrorProvider();

        /// <summary>
        /// Attached once by SetNavigatorControl; while it is null, updateIndexControl does nothing.
        /// </summary>
        private ZalvovexControlCabecera objControlCabecera = null;

        /// <summary>
        /// The ErrorMsg setter keeps these two in step: any non-empty message makes Error true.
        /// </summary>
        private string sErrorMsg = string.Empty;
        private bool bHasError = false;
        #endregion

        #region Delegados de ZalvovexHeaderDetailManager

        /// <summary>
        /// Tells NavigationRequested handlers which move was made; it is raised after the new
        /// header has been read.
        /// </summary>
        public class NavigationRequestedEventArgs
        {
            private NavDirection nav;
            public NavigationRequestedEventArgs(NavDirection n) { nav = n; }
            public NavDirection Direction
            {
                get { return nav; }
            }
        }

        public enum NavDirection
        {
            First,
            Previous,
            Next,
            Last
        }

        public delegate void NavigationRequestedEventHandler(object sender, NavigationRequestedEventArgs e);

        public event NavigationRequestedEventHandler NavigationRequested;

        /// <summary>
        /// Fetches all header keys by invoking getKeys plus the header type name, for example
        /// getKeysInvoice() for a type named Invoice, and replaces the key list with the result. A
        /// result that is not an object[][] fails the cast and surfaces as OrathorException.
        /// </summary>
        private void loadKeyHeaders()
        {
            try
            {
                string sMetodo = "getKeys" + tipoHeader.Name + "()";

                DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, new object[0]);

                object oHeaderList = invoker.ExecuteMethod();

                object[][] objHeader = (object[][]) oHeaderList;

                iCountKeys = objHeader.Rank;

                // The new Headers list replaces the old one; its constructor does not touch the
                // stored position.
                headers = new Headers(objHeader);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Moves the position to the key row matching CurrentObject and returns true on a match. A
        /// row matches when the object's GetHashCode equals Headers.HashCode for that row, the sum
        /// of its key values' hash codes. Rows are scanned by 1-based position from 1 to Count and
        /// the first match wins. With no match, no current object, or single-object mode, the
        /// position is left as it is and false is returned.
        /// </summary>
        private Boolean setIndexCurrentObject()
        {
            Boolean retorno = false;

            // Si es SingleObject no hay que entrar en nada cuando hay modificaciones, ya que
            // no reordena ningún dataset.
            if (!SingleObject)
            {
                if (CurrentObject != null)
                {
                    int iHeaderCode = CurrentObject.GetHashCode();

                    for (int i = 1; i <= Count; i++)
                    {
                        if (iHeaderCode == headers.HashCode(i))
                        {
                            // The Index setter converts to the 0-based position and ignores a
                            // value equal to the current one.
                            Index = i;
                            retorno = true;
                            break;
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Creates a fresh header through create plus the type name, binds it, and reloads the
        /// child grids from it. It neither sets bNewHeader nor refreshes the navigator; callers do
        /// that.
        /// </summary>
        private void newHeader()
        {
            try
            {
                string sMetodo = "create" + tipoHeader.Name + "()";
                DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, new object[0]);

                object boHeaderObject = invoker.ExecuteMethod();

                CurrentObject = (BusinessObject)boHeaderObject;
                objBindingSourceHeader.DataSource = CurrentObject;

                loadChildren();
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Saves CurrentObject as a new header through write plus the type name, but only when no
        /// loaded key row hashes the same as the object. A match instead moves the position to that
        /// row and sets ErrorMsg to the repeated-key message, which makes Error true. With no key
        /// list loaded the check is skipped and the write goes ahead.
        /// </summary>
        private void writeHeader()
        {
            try
            {
                if (CurrentObject != null)
                {
                    Boolean enc = false;

                    int iHeaderCode = CurrentObject.GetHashCode();
                    if (headers != null)
                    {
                    for (int i = 1; i <= Count; i++)
                    {
                        if (iHeaderCode == headers.HashCode(i))
                        {
                            Index = i;
                            enc = true;
                            break;
                        }
                    }
                    }

                    if (!enc)
                    {
                        //Antes de escribir los datos debemos de volcar en el CurrentObject el contenido de las propiedades no BOUND.
                        this.FlushUnboundProps();
                        string sMetodo = "write" + tipoHeader.Name + "()";
                        DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, new object[] { CurrentObject });
                        invoker.ExecuteMethod();

                        // A successful write clears ErrorMsg, and with it Error.
                        ErrorMsg = string.Empty;
                    }
                    else
                    {
                        ErrorMsg = "Clave repetida.";
                    }
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Saves changes to the existing header through update plus the type name; unlike
        /// writeHeader it does no key check and leaves ErrorMsg as it was.
        /// </summary>
        private void updateHeader()
        {
            try
            {
                if (CurrentObject != null)
                {
                    //Antes de salvar los datos debemos de volcar en el CurrentObject el contenido de las propiedades no BOUND.
                    this.FlushUnboundProps();

                    string sMetodo = "update" + tipoHeader.Name + "()";
                    DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, new object[] { CurrentObject });
                    invoker.ExecuteMethod();
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Copies values from date editors back into CurrentObject, because bindProperties2Controls
        /// leaves UltraDateTimeEditor controls out of data binding. The control property is read by
        /// reflection for every registration, but only date editors write it back. A property name
        /// missing on the control or on the object gives a null PropertyInfo and throws.
        /// </summary>
        private void FlushUnboundProps()
        {
            foreach (BindingData data in this.objBindDataList)
            {
                PropertyInfo piControl = data.Control.GetType().GetProperty(data.PropertyControl);
                object objValue = piControl.GetValue(data.Control, null);

                if (data.Control is UltraDateTimeEditor)
                {
                    PropertyInfo piObject = this.CurrentObject.GetType().GetProperty(data.PropertyObject);
                    piObject.SetValue(this.CurrentObject, objValue, null);
                }
            }
        }

        /// <summary>
        /// In list mode it reads the key row at the current position, and only when the list is not
        /// empty. In single-object mode it reads again using CurrentObject as the argument.
        /// </summary>
        private void readHeader()
        {
            try
            {

                if (!bSingleObject)
                {
                    if (headers.Tope > 0)
                    {
                        LoadCurrentObject(null);
                    }
                }
                else
                {
                    LoadCurrentObject(CurrentObject);
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Reads one header from the core and pushes it into the bindings and the child grids. With
        /// a null argument in list mode, the read arguments are the first CountKeys values of the
        /// key row at the current position; otherwise the argument object itself is the only read
        /// argument. The result replaces CurrentObject even when it is null, while the key, the
        /// binding source and the date editors change only for a non-null result.
        /// </summary>
        private void LoadCurrentObject(BusinessObject objHeaderParam)
        {
            // Old icons are cleared first, while CurrentObject still refers to the previous
            // header; CleanErrorProvider skips the work if it is null.
            CleanErrorProvider();

            ArrayList listaKeys = new ArrayList();

            if (objHeaderParam == null && !SingleObject)
            {
                for (int i = 0; i < CountKeys; i++)
                {
                    listaKeys.Add(headers.Keys[headers.Index][i]);
                }
            }
            else
            {
                // Also reached in list mode when an argument is given, which is then read directly
                // instead of by key.
                listaKeys.Add(objHeaderParam);
            }

            // In single-object mode a null argument reads nothing.
            if (objHeaderParam != null || !SingleObject)
            {
                string sMetodo = "read" + tipoHeader.Name + "()";
                DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, listaKeys.ToArray());

                object boHeaderObject = invoker.ExecuteMethod();

                CurrentObject = (BusinessObject)boHeaderObject;

                if (CurrentObject != null)
                {
                    // Rellenamos la clave actual con las claves del registro en curso del FODB de cabecera
                    if (!SingleObject)
                    {
                        CurrentKey = headers.Keys[headers.Index];
                    }

                    // Swapping DataSource refreshes the controls that bindProperties2Controls
                    // bound once.
                    objBindingSourceHeader.DataSource = CurrentObject;

                    foreach (BindingData data in this.objBindDataList)
                    {
                        if (data.Control is UltraDateTimeEditor)
                        {
                            PropertyInfo piObject = this.CurrentObject.GetType().GetProperty(data.PropertyObject);
                            object dateValue = piObject.GetValue(this.CurrentObject, null);

                            if (dateValue != null)
                            {
                                // Date editors are filled by hand because they are not data-bound.
                                // Dates in year 1753 or earlier, DateTime.MinValue (year 1) among
                                // them, are skipped and the editor keeps its previous value.
                                if (System.Convert.ToDateTime(dateValue).Year > 1753)
                                {
                                    ((UltraDateTimeEditor)data.Control).Value = dateValue;
                                }
                            }
                        }
                    }

                }



                // The navigator is refreshed even when the read returned null; the child grids are
                // reloaded only when it did not.
                if (!SingleObject)
                {
                    updateIndexControl();
                }
                if (CurrentObject != null)
                {
                    loadChildren();
                }
            }
        }

        /// <summary>
        /// Gives each registered grid manager the child collection read by reflection from the
        /// named property of CurrentObject, then starts it again. Registrations without a grid
        /// manager are skipped. The property is looked up on HeaderType, so a name missing there
        /// gives a null PropertyInfo and the call fails.
        /// </summary>
        private void loadChildren()
        {
            try
            {
                foreach (BindGrids bind in this.objBindGridsList)
                {
                    if (bind.GridManager != null)
                    {
                        //Data Child
                        PropertyInfo piChild = this.HeaderType.GetProperty(bind.PropertyName);
                        object objChild = piChild.GetValue(this.CurrentObject, null);

                        bind.GridManager.SetSource(objChild);
                        bind.GridManager.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Deletes the header at the current position, passing the first CountKeys values of its
        /// key row to delete plus the type name. The core's return value becomes CurrentObject, and
        /// the binding source is repointed only when that value is non-null. On an empty list
        /// nothing happens.
        /// </summary>
        private void deleteHeader()
        {
            try
            {
                if (headers.Tope > 0)
                {
                    ArrayList listaKeys = new ArrayList();

                    for (int i = 0; i < CountKeys; i++)
                    {
                        listaKeys.Add(headers.Keys[headers.Index][i]);
                    }

                    string sMetodo = "delete" + tipoHeader.Name + "()";
                    DynamicMethodInvoker invoker = new DynamicMethodInvoker(this.CoreAccess, sMetodo, listaKeys.ToArray());

                    object boHeaderObject = invoker.ExecuteMethod();

                    CurrentObject = (BusinessObject)boHeaderObject;

                    if (CurrentObject != null)
                    {
                        objBindingSourceHeader.DataSource = CurrentObject;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Shows the 1-based position and the count on the navigator and enables its buttons.
        /// Example: with 5 headers at position 1, backward is off and forward is on; at position 5
        /// forward is off. On an empty list Index is 0, because Headers.Index returns -1, and Count
        /// is 0, so both directions end up off.
        /// </summary>
        private void updateIndexControl()
        {
            if (objControlCabecera != null)
            {
                this.objControlCabecera.Index = Index;
                this.objControlCabecera.Count = Count;

                this.objControlCabecera.EnableBackward = (Index == 1) ? false : true;
                this.objControlCabecera.EnableForward = (Index == Count) ? false : true;
                // Needed because the line above disables backward only at position 1, not at the
                // empty-list position 0.
                if (Index == 0)
                    this.objControlCabecera.EnableBackward = false;
            }

        }

        #endregion

        #region Binding Control

        /// <summary>
        /// Attaches data bindings for every registered control except date editors, which
        /// LoadCurrentObject and FlushUnboundProps copy by hand. Bindings write to the object on
        /// each property change, and a null value in the object reaches the control as
        /// DBNull.Value. Key controls also get the Leave handler and a Cornsilk background.
        /// </summary>
        private void bindProperties2Controls()
        {
            try
            {
                foreach (BindingData data in objBindDataList)
                {
                    if (!(data.Control is UltraDateTimeEditor))
                    {
                        data.Control.DataBindings.Add(data.PropertyControl, this.objBindingSourceHeader,
                            data.PropertyObject, false, DataSourceUpdateMode.OnPropertyChanged, System.DBNull.Value);
                    }

                    if (data.IsKey)
                    {
                        data.Control.Leave += new EventHandler(objZalvovexControl_Key_Leave);
                        data.Control.BackColor = Color.Cornsilk;
                    }
                }
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }


        /// <summary>
        /// Validates CurrentObject and sets each bound control's error icon from the object's
        /// per-property message through its string indexer. It returns true if any message is
        /// non-empty, and false when there is no current object. If IsValid throws, the exception
        /// is rewrapped before the loop runs, so the icons are not updated and Confirm shows the
        /// error instead of saving.
        /// </summary>
        private bool MostrarErrorProvider()
        {
            bool bError = false;

            try
            {
                if (CurrentObject != null)
                {
                    //Si el BO no es valido saltara la excepcion correspondiente y
                    //capturaremos aqui para mostrar los mensajes en el provider
                    CurrentObject.IsValid();
                    string sMensajeError;

                    foreach (BindingData data in objBindDataList)
                    {
                        //Comprobacion de propiedad NO valida
                        sMensajeError = CurrentObject[data.PropertyObject];
                        // Once any control has an error the flag stays true, but every control is
                        // still visited, so each icon is either set or cleared.
                        bError = bError || sMensajeError != string.Empty;
                        objErrorProvider.SetIconPadding(data.Control, 2);
                        objErrorProvider.SetError(data.Control, sMensajeError);

                    }
                }
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }

            return bError;
        }

        /// <summary>
        /// Clears the icons of all registered controls; it does nothing when there is no current
        /// object.
        /// </summary>
        public void CleanErrorProvider()
        {
            try
            {
                if (CurrentObject != null)
                {
                    foreach (BindingData data in objBindDataList)
                    {
                        objErrorProvider.SetError(data.Control, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        #endregion

        /// <summary>
        /// Gives each registered command button the image and Click handler for its command.
        /// Handlers are added, not replaced, so running this twice makes one click run the command
        /// twice.
        /// </summary>
        private void assingCommandEvents()
        {
            try
            {
                foreach (CommandButton cb in objCommandButtonList)
                {
                    switch (cb.Command)
                    {
                        case HeaderCommand.Confirm:
                            cb.Button.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
                            cb.Button.Click += new EventHandler(button_Confirm_Click);
                            break;
                        case HeaderCommand.Delete:
                            cb.Button.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
                            cb.Button.Click += new EventHandler(button_Delete_Click);
                            break;
                        case HeaderCommand.New:
                            cb.Button.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
                            cb.Button.Click += new EventHandler(button_New_Click);
                            break;
                        case HeaderCommand.Refresh:
                            cb.Button.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
                            cb.Button.Click += new EventHandler(button_Refresh_Click);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        /// <summary>
        /// Moves to the row matching CurrentObject if one is found, then reads the header at the
        /// resulting position; the key list itself is not reloaded.
        /// </summary>
        private void internalRefresh()
        {
            try
            {
                setIndexCurrentObject();
                readHeader();
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        #region Eventos

        private void button_Confirm_Click(object sender, EventArgs e)
        {
            this.Confirm();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            this.New();
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void buttonNext_event(object sender, EventArgs e)
        {
            this.Next();
        }

        private void buttonPrev_event(object sender, EventArgs e)
        {
            this.Prev();
        }

        private void buttonFirst_event(object sender, EventArgs e)
        {
            this.First();
        }

        private void buttonLast_event(object sender, EventArgs e)
        {
            this.Last();
        }

        /// <summary>
        /// Applies a position typed into the navigator. Values up to Count are accepted and read,
        /// and any larger value puts the current position back into the control. Values of 0 or
        /// below pass the check, but the Index setter ignores them, so the current header is simply
        /// read again.
        /// </summary>
        private void afterExitEditMode_Index_event(object sender, EventArgs e)
        {
            if ((objControlCabecera).Value <= this.Count)
            {
                this.Index = objControlCabecera.Value;
                this.readHeader();
            }

            else
            {
                int iValue = this.Index;
                objControlCabecera.Value = iValue;
            }

        }


        /// <summary>
        /// Runs when focus leaves a key control while the object is not yet saved. It reloads the
        /// key list; if a row now matches CurrentObject, that stored header is read. Otherwise a
        /// new header is started, and only the value of the control being left is copied into it.
        /// Errors are shown in a FormException because this runs from a UI event.
        /// </summary>
        private void objZalvovexControl_Key_Leave(object sender, EventArgs e)
        {
            try
            {
                if (CurrentObject != null)
                {
                    if (CurrentObject.PersistenceState != PersistenceStateEnum.Saved)
                    {
                        Control controlActivo = sender as Control;

                        this.loadKeyHeaders();
                        if (setIndexCurrentObject())
                        {
                            readHeader();
                        }
                        else
                        {
                            // cada vez que se sale de un control bound a una clave, comprobamos si
                            // existe. Si no existe, creamos nuevo registro rellenado con los datos ya
                            // tecleados en claves anteriores.

                            object objAux = null;
                            PropertyInfo piAux = null;

                            foreach (BindingData data in objBindDataList)
                            {
                                // The control is found by Name, so among controls sharing a name
                                // the first registration wins.
                                if (data.Control.Name == controlActivo.Name)
                                {
                                    piAux = this.HeaderType.GetProperty(data.PropertyObject);
                                    objAux = piAux.GetValue(CurrentObject, null);
                                    break;
                                }
                            }

                            // New replaces CurrentObject, which is why the typed value had to be
                            // read from the old object first.
                            this.New();

                            if ((controlActivo != null) && (objAux != null))
                            {
                                piAux.SetValue(CurrentObject, objAux, null);

                                this.objBindingSourceHeader.DataSource = CurrentObject;
                                // ResetBindings makes the bound controls read the object again, so
                                // the copied value appears.
                                objBindingSourceHeader.ResetBindings(false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormException objEx = new FormException(ex);
                objEx.Show();
            }
        }

        #endregion

        #region Constructors
        private ZalvovexHeaderDetailManager()
        {
            objBindingSourceHeader = new BindingSource();
            objBindDataList = new List<BindingData>();
            objBindGridsList = new List<BindGrids>();
            objCommandButtonList = new List<CommandButton>();
        }
        /// <summary>
        /// The core serves every dynamic call, and the type's Name completes each method name; the
        /// HeaderType setter cannot change a type set here.
        /// </summary>
        public ZalvovexHeaderDetailManager(ICore core, Type tipo)
        {
            this.core = core;
            this.tipoHeader = tipo;
            objBindingSourceHeader = new BindingSource();
            objBindDataList = new List<BindingData>();
            objBindGridsList = new List<BindGrids>();

            objCommandButtonList = new List<CommandButton>();
        }
        #endregion
        #region Public Methods

        public void SetErrorContainer(ContainerControl container)
        {
            this.objErrorProvider.ContainerControl = container;
        }

        /// <summary>
        /// Records a control-to-property binding; nothing is bound until Start, so registration has
        /// to come first. The enum picks the control property name; bIsKey marks controls whose
        /// Leave event looks up an existing header.
        /// </summary>
        public void BindProperty2Control(Control objControl, PropertyControl pcProperty, String sPropertyName, Boolean bIsKey)
        {
            try
            {
                string sPropertyControl = string.Empty;
                switch (pcProperty)
                {
                    case PropertyControl.Text:
                        sPropertyControl = "Text";
                        break;
                    case PropertyControl.Value:
                        sPropertyControl = "Value";
                        break;
                    case PropertyControl.Checked:
                        sPropertyControl = "Checked";
                        break;
                }

                objBindDataList.Add(new BindingData(sPropertyControl, objControl, sPropertyName, bIsKey));
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        public void BindProperty2Control(Control objControl, PropertyControl pcProperty, String sPropertyName)
        {
            try
            {
                BindProperty2Control(objControl, pcProperty, sPropertyName, false);
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        /// <summary>
        /// Registers a grid manager fed from the named collection property of each header loaded;
        /// Confirm also saves it.
        /// </summary>
        public void Bind2Grid(ZalvovexUltraGridManager objGridManager, String sProperty)
        {
            try
            {
                BindGrids bg = new BindGrids();
                bg.GridManager = objGridManager;
                bg.PropertyName = sProperty;

                objBindGridsList.Add(bg);
            }
            catch (Exception ex)
            {
                OrathorException orEx = new OrathorException(ex.Message, ex.InnerException);
                throw orEx;
            }
        }

        /// <summary>
        /// Loads the key list, then shows the last header, or a new empty one when there are none,
        /// and only afterwards wires the command buttons and bindings.
        /// </summary>
        public void Start()
        {
            try
            {
                this.loadKeyHeaders();

                //Si no tenemos registros de esta cabecera, hacemos un new para mostrar
                //un registro inicial y el resto de controles estén habilitados.
                if (headers.Tope == 0)
                {
                    // Called here because newHeader does not refresh the navigator, while Last
                    // does through readHeader.
                    newHeader();
                    updateIndexControl();
                }
                else
                {
                    //Nos situamos en el último de los registros
                    Last();
                }

                assingCommandEvents();
                bindProperties2Controls();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Caso FODBs tipo detalle de otro FODB
        /// </summary>
        /// <param name="objHeaderParam"></param>
        public void Start(BusinessObject objHeaderParam)
        {
            try
            {
                // A null argument starts a new header; otherwise the object is read directly. This
                // overload never loads the key list that navigation and Count need.
                if (objHeaderParam == null)
                {
                    newHeader();
                }
                else
                {
                    LoadCurrentObject(objHeaderParam);
                }

                assingCommandEvents();
                bindProperties2Controls();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Sets position 0 and reads; on an empty list readHeader reads nothing, yet the event is
        /// still raised.
        /// </summary>
        public void First()
        {
            try
            {
                headers.Index = 0;
                readHeader();

                //Llamada a los EventHandles de los eventos request navigation
                this.RaiseNavigationRequestedEvent(NavDirection.First);

            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// The position is Tope - 1: with 3 headers it is 2, shown as Index 3.
        /// </summary>
        public void Last()
        {
            try
            {
                headers.Index = headers.Tope - 1;
                readHeader();

                //Llamada a los EventHandles de los eventos request navigation
                this.RaiseNavigationRequestedEvent(NavDirection.Last);
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// At the last header the position stays put, but the header is still read again and Next
        /// is raised.
        /// </summary>
        public void Next()
        {
            try
            {
                if (headers.Index + 1 < headers.Tope)
                {
                    headers.Index += 1;
                }

                readHeader();

                //Llamada a los EventHandles de los eventos request navigation
                this.RaiseNavigationRequestedEvent(NavDirection.Next);
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// At the first header the position stays at 0, but the header is still read again and
        /// Previous is raised.
        /// </summary>
        public void Prev()
        {
            try
            {
                if (headers.Index - 1 > -1)
                {
                    headers.Index -= 1;
                }

                readHeader();

                //Llamada a los EventHandles de los eventos request navigation
                this.RaiseNavigationRequestedEvent(NavDirection.Previous);
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }
        
        /// <summary>
        /// Raised after the read, so handlers already see the new CurrentObject.
        /// </summary>
        private void RaiseNavigationRequestedEvent(NavDirection eDirection)
        {
            if (NavigationRequested != null)
            {
                NavigationRequestedEventArgs e = new NavigationRequestedEventArgs(eDirection);
                NavigationRequested(this, e);
            }
        }

        public void Refresh()
        {
            try
            {
                this.internalRefresh();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Marks the record as new so Confirm writes it instead of updating; the flag stays set
        /// even if creation fails.
        /// </summary>
        public void New()
        {
            try
            {
                bNewHeader = true;
                newHeader();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Procedimiento de confirmacion de datos en el Header
        /// </summary>
        public void Confirm()
        {
            try
            {
                // Nothing is saved while any bound property reports a validation message.
                if (!MostrarErrorProvider())
                {
                    if (bNewHeader)
                    {
                        // After a write the key list is reloaded and the position moved to the
                        // saved header, so navigation includes it.
                        this.writeHeader();

                        this.loadKeyHeaders();
                        this.setIndexCurrentObject();

                        this.updateIndexControl();
                    }
                    else
                    {
                        this.updateHeader();
                    }

                    // Child grids are saved after the header in both branches, including when
                    // writeHeader found a repeated key and only set ErrorMsg.
                    foreach (BindGrids bind in objBindGridsList)
                    {
                        bind.GridManager.SaveToDataBase();
                    }

                    // If IsValid throws here, the catch shows it and bNewHeader stays set, so the
                    // next Confirm writes again.
                    if (CurrentObject != null )
                    {
                        //Si no hay excepción, toda la operación fue correcta y el estado del BO es válido.
                        if (CurrentObject.IsValid())
                        {
                            bNewHeader = false;
                        }
                    }

                
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Asks the user, deletes the header at the current position, reloads the keys, and shows a
        /// neighbouring header or a new one. Example: with 4 headers at position 3 (Index 4), the
        /// delete leaves Tope at 3, so the position steps back to 2; deleting position 1 of 4 keeps
        /// position 1, which is now the next header.
        /// </summary>
        public void Delete()
        {
            try
            {
                // The '¿' is joined to the text before translation, so the lookup uses the full
                // question string.
                string sMsg = Regionalizar.traducirTexto('¿' + "Desea eliminar el elemento actual?");
                DialogResult dResult = ZalvovexMessageBox.Show
                    (
                        sMsg,
                        Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Atención"),
                        ZalvovexMessageBox.ZalvovexButtons.YesNo,
                        ZalvovexMessageBox.ZalvovexIcon.Question
                    );

                if (dResult == DialogResult.Yes)
                {
                    deleteHeader();

                    loadKeyHeaders();
                    //Actualizamos el puntero de los elementos que quedan. Si hemos borrado el último, puntero al elemento anterior.
                    if (headers.Index == headers.Tope)
                    {
                        headers.Index -= 1;
                    }

                    //Creo nuevo header si no hay mas registros.
                    if (headers.Tope == 0)
                    {
                        // newHeader does not update the navigator, so it is refreshed here to show
                        // the empty list.
                        newHeader();
                        this.updateIndexControl();
                    }
                    else
                    {
                        readHeader();
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Attaches only the first navigator given and wires its buttons and index editing; later
        /// calls are ignored.
        /// </summary>
        public void SetNavigatorControl(ZalvovexControlCabecera objControl)
        {
            try
            {
                if (objControlCabecera == null)
                {
                    this.objControlCabecera = objControl;
                    objControlCabecera.ClickNext += new EventHandler(buttonNext_event);
                    objControlCabecera.ClickPrev += new EventHandler(buttonPrev_event);
                    objControlCabecera.ClickFirst += new EventHandler(buttonFirst_event);
                    objControlCabecera.ClickLast += new EventHandler(buttonLast_event);
                    objControlCabecera.AfterExitEditMode += new EventHandler(afterExitEditMode_Index_event);
                }
            }
            catch (Exception ex)
            {
                FormException objEx = new FormException(ex);
                objEx.Show();
            }
        }

        /// <summary>
        /// Registered buttons get images and handlers only when Start runs.
        /// </summary>
        public void SetCommandButton(WelriTor.ZalvovexButton objButton, HeaderCommand command)
        {
            try
            {
                objCommandButtonList.Add(new CommandButton(objButton, command));
            }
            catch (Exception ex)
            {
                FormException objEx = new FormException(ex);
                objEx.Show();
            }
        }

        #endregion

        #region Propiedades públicas
        /// <summary>
        /// The setter only takes effect while the type is still null.
        /// </summary>
        public Type HeaderType
        {
            get { return tipoHeader; }
            set
            {
                if (tipoHeader == null)
                {
                    tipoHeader = value;
                }
            }
        }

        public ICore CoreAccess
        {
            get { return core; }
            set { core = value; }
        }

        public int CountKeys
        {
            get { return iCountKeys; }
        }

        /// <summary>
        /// Needs the key list; until loadKeyHeaders runs, headers is null.
        /// </summary>
        public int Count
        {
            get { return headers.Tope; }
        }

        /// <summary>
        /// A 1-based view of Headers.Index: position 2 reads as 3. The setter ignores values below
        /// 1, values past Count, and the current position.
        /// </summary>
        public int Index
        {
            get { return headers.Index + 1; }
            set
            {
                if (value > 0 && (value - 1) < headers.Tope && (value - 1) != headers.Index)
                {
                    headers.Index = value - 1;
                }
            }
        }

        public BusinessObject CurrentObject
        {
            get { return objCurrentObject; }
            set { objCurrentObject = value; }
        }

        public bool SingleObject
        {
            get { return bSingleObject; }
            set { bSingleObject = value; }
        }

        public Object[] CurrentKey
        {
            get { return oCurrentKey; }
            set { oCurrentKey = value; }
        }

        public string ErrorMsg
        {
            get { return sErrorMsg; }
            set
            {
                bHasError = value != string.Empty;
                sErrorMsg = value;
            }
        }

        public bool Error
        {
            get { return bHasError; }
        }

        #endregion


        

        #region Clases de Apoyo
        /// <summary>
        /// Holds the key rows returned by getKeys and a position into them.
        /// </summary>
        private class Headers
        {
            private List<object[]> listaKeys = new List<Object[]>();
            /// <summary>
            /// Being static, the position is shared by every Headers instance and survives when
            /// loadKeyHeaders builds a new list; that is how the position is kept across reloads.
            /// </summary>
            private static int idx_actual = 0;

            public Headers(object[][] headers)
            {
                
                foreach (object[] obj in headers)
                {
                    listaKeys.Add(obj);
                }
            }
            public List<Object[]> Keys
            {
                get { return listaKeys; }
            }

            /// <summary>
            /// Sums the GetHashCode of each key value in 1-based row i, with unchecked int addition
            /// that may wrap. Example: values hashing to 10 and 5 give 15. An empty list gives 0.
            /// </summary>
            public int HashCode(int i)
            {
                int code = 0;

                if (listaKeys.Count > 0)
                {
                    foreach (object obj in listaKeys[i - 1])
                    {
                        code += obj.GetHashCode();
                    }
                }
                return code;
            }
            public int Index
            {
                get
                {
                    // Reports -1 on an empty list whatever the stored position is.
                    if (listaKeys.Count == 0)
                        return -1;

                    return idx_actual;
                }
                set { idx_actual = value; }
            }
            public int Tope
            {
                get { return listaKeys.Count; }
            }
        }

        /// <summary>
        /// One registered control: which control property (Text, Value or Checked) links to which
        /// object property, and whether the control is part of the key.
        /// </summary>
        private class BindingData
        {
            private string sPropertyControl;
            private Control objControl;
            
            private string sPropertyObject;
            private Boolean bIsKey;

            public BindingData(string sPropertyControl, Control objControl,
                               string sPropertyObject, Boolean bIsKey)
            {
                this.sPropertyControl = sPropertyControl;
                this.objControl = objControl;
                this.sPropertyObject = sPropertyObject;
                this.bIsKey = bIsKey;
            }

            public string PropertyControl
            {
                get { return sPropertyControl; }
            }
            public Control Control
            {
                get { return objControl; }
            }

            public string PropertyObject
            {
                get { return sPropertyObject; }
            }

            public Boolean IsKey
            {
                get { return bIsKey; }
            }
        }


        /// <summary>
        /// One child grid and the header property that supplies its collection.
        /// </summary>
        private class BindGrids
        {
            private string sPropertyName;
            private ZalvovexUltraGridManager objZalvovexGridManager;

            public string PropertyName
            {
                get { return sPropertyName; }
                set { sPropertyName = value; }
            }

            public ZalvovexUltraGridManager GridManager
            {
                get { return objZalvovexGridManager; }
                set { objZalvovexGridManager = value; }
            }
        }

        public enum PropertyControl
        {
            Value,
            Text,
            Checked
        }

        public enum HeaderCommand
        {
            New,
            Delete,
            Refresh,
            Confirm
        }

        private class CommandButton
        {
            private WelriTor.ZalvovexButton objButton;
            /// <summary>
            /// The default is always replaced by the constructor argument.
            /// </summary>
            private HeaderCommand command = HeaderCommand.Confirm;

            public CommandButton(WelriTor.ZalvovexButton objButton, HeaderCommand com)
            {
                this.objButton = objButton;
                command = com;
            }

            public WelriTor.ZalvovexButton Button
            {
                get { return objButton; }
                set { objButton = value; }
            }

            public HeaderCommand Command
            {
                get { return command; }
                set { command = value; }
            }
        }
        #endregion

    }


}

/*
 * Binds a group of form editors, and optionally a grid, to one database record picked by one or
 * more key fields, and runs loading, navigation, saving and deleting for it. A caller builds it
 * with one of the two data constructors, registers key editors through the InsertarClave* methods
 * and plain field editors through the other Insertar* methods, calls the anular* methods it needs,
 * then SetBotones, then Inicializar. The nested ArrayClavesNumero keeps every key tuple of the
 * base query in key order, so the 1-based position in the text control maps to a key and a key
 * maps back to a position. A load builds a WHERE from the key editors' texts, fills objDataTable
 * (and the lines DataSet for the grid) and copies row 0 into the editors; Confirmar writes the
 * editors back and pushes the rows through the adapters. ValueChanged handlers set a dirty flag
 * that each load clears, and VerificarSiHayCambios reads that flag.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using BrariTor;
using WelriTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using Infragistics.Win.UltraWinEditors;

namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Works in two modes chosen by the constructor: header plus grid, where the lines query is
    /// filtered by the same key values as the header, or header only, where every grid and lines
    /// step is skipped through bCabeceraYGrid.
    /// </summary>
    public class ClassCabecera
    {
        //BD
        private DataTable objDataTable = new DataTable();
        /// <summary>
        /// Holds the lines rows shown in the grid. It is null in header-only mode, so every Clear
        /// and Update on it sits behind a bCabeceraYGrid check.
        /// </summary>
        private DataSet objDataSet = new DataSet();
        private string sTablaCabecera;
        private string sTablaLineas;
        /// <summary>
        /// Base header query. Later code cuts it at its first "FROM" and "WHERE" and at its first
        /// space and first comma, so it must keep the shape "SELECT col1, col2 ... FROM ...".
        /// </summary>
        private string sSelectCab;
        private string sSelectLin;
        private BBDD objBBDD;
        /// <summary>
        /// Both adapters are created only when a load runs (CargarDataSetCab, CargarDataSetLin or
        /// CargarDataSetBlancos). Confirmar uses them, so it needs one of those loads to have run
        /// first.
        /// </summary>
        private Adaptador objAdaptadorCab;
        private Adaptador objAdaptadorLin;

        //General
        private int iRegistroActual;
        
        //Campos
        private ArrayList objArrayListTextEditor = new ArrayList();
        /// <summary>
        /// Key editors in registration order. IndexClave compares editor i with column i of each
        /// key tuple, so this order has to match the order of the InsertCampo calls, which the
        /// InsertarClave* methods keep in step.
        /// </summary>
        private ArrayList objArrayListClavesEditor = new ArrayList();
        /// <summary>
        /// Key list shared by navigation, autonumbering and position lookup. It is rebuilt from the
        /// database by CargarLista before most navigation steps, so its count also reflects rows
        /// added or removed elsewhere.
        /// </summary>
        private ArrayClavesNumero objArrayClavesNumeros;
        
        /// <summary>
        /// The text control carries the 1-based record position the user types or that navigation
        /// writes. The label shows the record count, and the text "0" in it marks the empty state
        /// that blocks navigation and RefrescarPorClave.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorControl = new ZalvovexTextEditor();
        private ZalvovexLabel objZalvovexLabelControl = new ZalvovexLabel();
        
        //Grid
        private ZalvovexGridClass objZalvovexGridClass;
        /// <summary>
        /// True only for the constructor that takes a lines table, lines query and grid;
        /// SetCabecera does not change it.
        /// </summary>
        private bool bCabeceraYGrid;

        //Botones
        private ZalvovexButton objZalvovexButtonRefrescar = new ZalvovexButton();
        /// <summary>
        /// The default instances let ComprobarPermisos set Enabled even if SetBotones never ran;
        /// SetBotones replaces them with the caller's buttons.
        /// </summary>
        private ZalvovexButton objZalvovexButtonConfirmar = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonAnterior = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonSiguiente = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonPrimero = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonUltimo = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonBorrar = new ZalvovexButton();

        /// <summary>
        /// Set only by SetBotones. EstablecerEstadoBotonesNavegacion does nothing while any of
        /// these four is null, so navigating before SetBotones leaves the buttons as they are.
        /// </summary>
        private ZalvovexButton objZalvovexButtonAnterior_Original;
        private ZalvovexButton objZalvovexButtonSiguiente_Original;
        private ZalvovexButton objZalvovexButtonPrimero_Original;
        private ZalvovexButton objZalvovexButtonUltimo_Original;

        /// <summary>
        /// Each flag starts true and is cleared by its anular* method. SetBotones reads them when
        /// it subscribes, so clearing one after SetBotones has no effect on the handler already
        /// attached.
        /// </summary>
        private bool bEventoRefrescar = true;
        private bool bEventoConfirmar = true;
        private bool bEventoAnterior = true;
        private bool bEventoSiguiente = true;
        private bool bEventoPrimero = true;
        private bool bEventoUltimo = true;
        private bool bEventoBorrar = true;
        /// <summary>
        /// Same rule for the Enter-key handler on the position text control.
        /// </summary>
        private bool bEventoControl = true;

        //Datos guardados en base de datos
        private bool bDatosGuardadosEnBaseDatos = true;

        /// <summary>
        /// Leaves objBBDD and the key list null, and SetCabecera does not set them, so the
        /// InsertarClave* methods and every database step need one of the other two constructors.
        /// </summary>
        public ClassCabecera()
        {

        }

        /// <summary>
        /// Header-plus-grid mode. The fields keep the caller's objects, so the DataTable, DataSet,
        /// label and controls the caller passed are the ones this class fills and reads. The key
        /// list is created empty and receives its field names from the InsertarClave* calls.
        /// </summary>
        public ClassCabecera(string sTablaCabIN, string sTablaLinIN, string sSelectCabIN, string sSelectLinIN,
            ref DataTable objDataTableIN, ref DataSet objDataSetIN, ref ZalvovexTextEditor objTextControlIN,
            ref ZalvovexLabel objZalvovexLabelControlIN, ref ZalvovexGridClass objZalvovexGridClassIN, BBDD objBBDDConexion)
        {
            bCabeceraYGrid = true;
            objDataTable = objDataTableIN;
            objDataSet = objDataSetIN;
            sTablaCabecera = sTablaCabIN;
            sTablaLineas = sTablaLinIN;
            sSelectCab = sSelectCabIN;
            sSelectLin = sSelectLinIN;
            objZalvovexTextEditorControl = objTextControlIN;
            objZalvovexLabelControl = objZalvovexLabelControlIN;
            objZalvovexGridClass = objZalvovexGridClassIN;
            objBBDD = objBBDDConexion;
            objArrayClavesNumeros = new ArrayClavesNumero(objBBDD);
        }

        /// <summary>
        /// Header-only mode. Every lines field is set to null, and each use of them is guarded by
        /// bCabeceraYGrid being false.
        /// </summary>
        public ClassCabecera(string sTablaCabIN, string sSelectCabIN,
            ref DataTable objDataTableIN, ref ZalvovexTextEditor objTextControlIN,
            ref ZalvovexLabel objZalvovexLabelControlIN, BBDD objBBDDConexion)
        {
            bCabeceraYGrid = false;
            objDataTable = objDataTableIN;
            objDataSet = null;
            sTablaCabecera = sTablaCabIN;
            sTablaLineas = null;
            sSelectCab = sSelectCabIN;
            sSelectLin = null;
            objZalvovexTextEditorControl = objTextControlIN;
            objZalvovexLabelControl = objZalvovexLabelControlIN;
            objZalvovexGridClass = null;
            objBBDD = objBBDDConexion;
            objArrayClavesNumeros = new ArrayClavesNumero(objBBDD);
        }

        //**********************************
        //             Setters
        //**********************************

        public void SetCabecera(string sTablaCabIN, string sTablaLinIN, string sSelectCabIN, string sSelectLinIN, ref DataTable objDataTableIN, 
            ref DataSet objDataSetIN, ref ZalvovexTextEditor objTextControlIN, ref ZalvovexGridClass objZalvovexGridClassIN)
        {
            // Swaps the data sources and the grid but not the mode flag, connection, label or key
            // list. In an object built in header-only mode the new lines sources are therefore
            // never loaded.
            objDataTable = objDataTableIN;
            objDataSet = objDataSetIN;
            sTablaCabecera = sTablaCabIN;
            sTablaLineas = sTablaLinIN;
            sSelectCab = sSelectCabIN;
            sSelectLin = sSelectLinIN;
            objZalvovexGridClass = objZalvovexGridClassIN;
            objZalvovexTextEditorControl = objTextControlIN;
        }

        public void SetBotones(ref ZalvovexButton objBorrar, ref ZalvovexButton objAnterior, ref ZalvovexButton objSiguiente, ref ZalvovexButton objPrimero, 
            ref ZalvovexButton objUltimo, ref ZalvovexButton objRefrescar, ref ZalvovexButton objConfirmar)
        {
            //Eventos
            if (bEventoControl)
            {
                // Each SetBotones call adds another subscription. Calling it twice makes every
                // Enter press and button click run its action twice.
                objZalvovexTextEditorControl.KeyDown += new KeyEventHandler(objZalvovexTextEditorControl_KeyDown);    
            }

            // These fields are the ones ComprobarPermisos disables. The _Original copies below are
            // the ones the navigation state switch enables or disables.
            objZalvovexButtonRefrescar = objRefrescar;
            objZalvovexButtonConfirmar = objConfirmar;
            objZalvovexButtonAnterior = objAnterior;
            objZalvovexButtonSiguiente = objSiguiente;
            objZalvovexButtonPrimero = objPrimero;
            objZalvovexButtonUltimo = objUltimo;
            objZalvovexButtonBorrar = objBorrar;

            objZalvovexButtonAnterior_Original = objAnterior;
            objZalvovexButtonSiguiente_Original = objSiguiente;
            objZalvovexButtonPrimero_Original = objPrimero;
            objZalvovexButtonUltimo_Original = objUltimo;

            // Subscribing here, after the anular* calls, is what lets a caller drop a default
            // action and attach its own handler to the same button.
            if (bEventoRefrescar)
            {
                objZalvovexButtonRefrescar.Click += new EventHandler(objZalvovexButtonRefrescar_Click);
            }
            if (bEventoConfirmar)
            {
                objZalvovexButtonConfirmar.Click += new EventHandler(objZalvovexButtonConfirmar_Click);
            }
            if (bEventoAnterior)
            {
                objZalvovexButtonAnterior.Click += new EventHandler(objZalvovexButtonAnterior_Click);
            }
            if (bEventoSiguiente)
            {
                objZalvovexButtonSiguiente.Click += new EventHandler(objZalvovexButtonSiguiente_Click);
            }
            if (bEventoPrimero)
            {
                objZalvovexButtonPrimero.Click += new EventHandler(objZalvovexButtonPrimero_Click);
            }
            if (bEventoUltimo)
            {
                objZalvovexButtonUltimo.Click += new EventHandler(objZalvovexButtonUltimo_Click);
            }
            if (bEventoBorrar)
            {
                objZalvovexButtonBorrar.Click += new EventHandler(objZalvovexButtonBorrar_Click);
            }
        }

        public void InsertarClaveEditor(ref ZalvovexTextEditor objZalvovexTextEditorIN, string sCampoIN, string sTipoText)
        {
            // The type tag string passed here ("TextEditor" and the like) is what every later
            // branch dispatches on. A key editor goes both into objArrayListClavesEditor and, by
            // field name, into the key list, so registration order sets the column order of the
            // key query and its ORDER BY.
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexTextEditorIN, sCampoIN, "TextEditor", sTipoText, objBBDD);
            objArrayListClavesEditor.Add(objStructTextEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        public void InsertarClaveCurrency(ref ZalvovexCurrencyEditor objZalvovexCurrencyEditorIN, string sCampoIN)
        {
            // PonerClaveNumero fills only TextEditor, ComboEditor, DateTimeEditor and
            // NumericEditor keys. A currency or check key reaches its "Clave sin Tipo" message
            // when a record is loaded by position.
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexCurrencyEditorIN, sCampoIN, "CurrencyEditor", objBBDD);
            objArrayListClavesEditor.Add(objStructTextEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        public void InsertarClaveNumericEditor(ref ZalvovexNumericEditor objZalvovexNumericEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexNumericEditorIN, sCampoIN, "NumericEditor", objBBDD);
            objArrayListClavesEditor.Add(objStructTextEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        public void InsertarClaveCombo(ref ZalvovexComboEditor objZalvovexComboEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexComboEditorIN, sCampoIN, "ComboEditor", objBBDD);
            objArrayListClavesEditor.Add(objStructTextEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        public void InsertarClaveDate(ref ZalvovexDateTimeEditor objZalvovexDateTimeEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexDateTimeEditorIN, sCampoIN, "DateTimeEditor", objBBDD);
            objArrayListClavesEditor.Add(objStructTextEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        public void InsertarClaveCheck(ref ZalvovexCheckEditor objZalvovexCheckEditorIN, string sCampoIN, string sTipoText)
        {
            // The sTipoText argument is stored with the editor; the key path only looks at it in
            // IsUnaClaveNumerica, which needs a TextEditor key.
            StructTextEditor objStructCheckEditorIN = new StructTextEditor(objZalvovexCheckEditorIN, sCampoIN, "CheckEditor", sTipoText, objBBDD);
            objArrayListClavesEditor.Add(objStructCheckEditorIN);
            objArrayClavesNumeros.InsertCampo(sCampoIN);
        }

        // Callers that give no type bind a text field.
        public void InsertarTextEditor(ref ZalvovexTextEditor objZalvovexTextEditorIN, string sCampoIN, string sTipoText = "System.String")
        {
            // Plain fields go only into objArrayListTextEditor. They are filled from row 0 on load
            // and written into the row on save, but never take part in a WHERE or in the key list.
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexTextEditorIN, sCampoIN, "TextEditor", sTipoText, objBBDD);
            objArrayListTextEditor.Add(objStructTextEditorIN);
        }

        public void InsertarCurrencyEditor(ref ZalvovexCurrencyEditor objZalvovexCurrencyEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexCurrencyEditorIN, sCampoIN, 
                "CurrencyEditor", objBBDD);
            // A currency field is reset to 0 both when its column is DBNull and when the screen is
            // cleared.
            objArrayListTextEditor.Add(objStructTextEditorIN);
        }

        public void InsertarNumericEditor(ref ZalvovexNumericEditor objZalvovexNumericEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexNumericEditorIN, sCampoIN, 
                "NumericEditor", objBBDD);
            objArrayListTextEditor.Add(objStructTextEditorIN);
        }

        public void InsertarComboBox(ref ZalvovexComboEditor objZalvovexComboEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexComboEditorIN, sCampoIN, 
                "ComboEditor", objBBDD);
            objArrayListTextEditor.Add(objStructTextEditorIN);
        }

        public void InsertarDateTime(ref ZalvovexDateTimeEditor objZalvovexDateTimeEditorIN, string sCampoIN)
        {
            StructTextEditor objStructTextEditorIN = new StructTextEditor(objZalvovexDateTimeEditorIN, sCampoIN, 
                "DateTimeEditor", objBBDD);
            objArrayListTextEditor.Add(objStructTextEditorIN);
        }

        public void InsertarCheck(ref ZalvovexCheckEditor objZalvovexCheckEditorIN, string sCampoIN, string sTipoText)
        {
            // On load, a check field becomes checked only for the trimmed column texts "S", "Y" or
            // "1". On save its Value() is written back as the StructTextEditor returns it.
            StructTextEditor objStructCheckEditorIN = new StructTextEditor(objZalvovexCheckEditorIN, sCampoIN, 
                "CheckEditor", sTipoText, objBBDD);
            objArrayListTextEditor.Add(objStructCheckEditorIN);
        }

        public void InsertarMaskEditor(ref ZalvovexMaskedEdit objZalvovexMaskEditorIN, string sCampoIN, string sTipoText)
        {
            // LimpiarTextEditors and ComprobarPermisos have no "MaskEdit" branch, so for a mask
            // field they show their "sin Tipo" message instead of clearing or disabling it.
            StructTextEditor objStructMaskEditorIN = new StructTextEditor(objZalvovexMaskEditorIN, sCampoIN,
                "MaskEdit", sTipoText, objBBDD);
            objArrayListTextEditor.Add(objStructMaskEditorIN);
        }

        //**********************************
        //             Metodos
        //**********************************

        public void Inicializar()
        {
            // HayRegistros runs a COUNT on the database. When it finds rows, UltimoRegistro loads
            // the last one, but only if the label already reads something other than "0".
            if (HayRegistros())
            {
                UltimoRegistro(); 
            }
            else
            {
                // The unfiltered load creates both adapters, so a first Confirmar on an empty
                // table has something to build commands from and update through.
                CargarDataSetBlancos();
                LimpiarPantalla();
                if (bCabeceraYGrid)
                {
                    objZalvovexGridClass.RefrescarGrid();
                }
                // Setting both controls to "0" puts the screen into the empty state that Anterior,
                // Siguiente, PrimerRegistro, UltimoRegistro and RefrescarPorClave test for.
                objZalvovexLabelControl.Text = "0";
                objZalvovexTextEditorControl.Text = "0";
            }
            // Subscribing after the load keeps the values written above from marking the record as
            // unsaved. Borrar calls Inicializar again when the last row is deleted, which adds the
            // handlers again; they only set the flag, so the repeats change nothing.
            InicializarEventoValueChangedDeControles(); //Tiene qeu  ir el ultimo
            // Runs after the load so any editor disabled for lack of permissions stays disabled.
            // Without insert or modify permission, every registered editor is disabled.
            ComprobarPermisos();

        }

        public void RefrescarPorClave()
        {
            if (objZalvovexLabelControl.Text != "0") //Error qeu peta al hacer click en Refrescar cuando el registro es 0
            {
                // Both loads filter by the texts now in the key editors, so this reloads whatever
                // key the user typed, not the stored position.
                CargarDataSetCab();
                if (bCabeceraYGrid)
                {
                    CargarDataSetLin();
                }
                // IndexClave returns the 1-based position of the key in the list, or 0 when the
                // typed key is not in it. With 0, the editors keep what they showed, and the
                // tables hold whatever the filtered load returned.
                if (objArrayClavesNumeros.IndexClave(objArrayListClavesEditor) != 0)
                {
                    PonerNumeroControl();
                    RefrescarTextEditors();
                    if (bCabeceraYGrid)
                    {
                        objZalvovexGridClass.RefrescarGrid();
                        objZalvovexGridClass.ActualizarClavesGrid(objArrayListClavesEditor);
                    }
                }
                // A fresh load counts as saved, whatever the handlers fired while the editors were
                // written.
                SetDatosGuardadosEnBaseDatos();


                //Sinchronizar Botones
                if (iRegistroActual == 1)
                {
                    // With a single record the position 1 also equals NumRegistros, but this
                    // branch is tested first, so state 1 is used: Anterior and Primero disabled,
                    // Siguiente and Ultimo enabled. A position of 0, or one above the count,
                    // matches no branch and leaves the buttons unchanged.
                    EstablecerEstadoBotonesNavegacion(1);
                }
                else if (iRegistroActual > 1 && iRegistroActual < objArrayClavesNumeros.NumRegistros)
                {
                    EstablecerEstadoBotonesNavegacion(2);
                }
                else if (iRegistroActual == objArrayClavesNumeros.NumRegistros)
                {
                    EstablecerEstadoBotonesNavegacion(3);
                }
            }
        }

        public void RefrescarPorNum()
        {
            int iNumReg;
            // Rejects text that is not a number or is outside 1..NumRegistros. With 5 records,
            // "7", "0" or "abc" return at once and leave the screen unchanged.
            if (!int.TryParse(objZalvovexTextEditorControl.Text, out iNumReg) || iNumReg < 1 || iNumReg > objArrayClavesNumeros.NumRegistros)
            {
                return;
            }
            iRegistroActual = iNumReg;
            // The key editors must be filled from the list before the loads, because
            // CargarDataSetCab and CargarDataSetLin build their WHERE from those editors' texts.
            PonerClaveNumero(iRegistroActual);
            CargarDataSetCab();
            if (bCabeceraYGrid)
            {
                CargarDataSetLin();
            }
            RefrescarTextEditors();
            if (bCabeceraYGrid)
            {
                objZalvovexGridClass.RefrescarGrid();
                objZalvovexGridClass.ActualizarClavesGrid(objArrayListClavesEditor);
            }
            
            SetDatosGuardadosEnBaseDatos();

        }

        public void CargarRegistro(int iNumReg)
        {
            // The position text control is the channel into RefrescarPorNum, which reads the
            // number back from it and validates it.
            objZalvovexTextEditorControl.Text = Convert.ToString(iNumReg);
            RefrescarPorNum();
        }

        public void Confirmar()
        {
            if (bCabeceraYGrid)
            {
                // Grid rows are prepared before anything is saved: the trailing blank row is
                // dropped and autonumbers and times are set, so the lines update sends the
                // finished rows.
                objZalvovexGridClass.CambiarNulosNormalesPorNulosGenexus();
                objZalvovexGridClass.EliminarUltimaFilaEnBlanco();
                objZalvovexGridClass.ponerAutoNumericos();
                objZalvovexGridClass.EstablecerHoraEnCero();
            }
            string sSelectWHEREInsertUpdate = "";
            DataRow drInsertUpDate;
            DataRow[] dataRows;

            // Stays "Insert" when objDataTable has no rows, for example after an unfiltered blank
            // load, so no filter is built in that case.
            string sInsertUpdate = "Insert";

            if (objDataTable.Rows.Count > 0)
            {
                foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                {
                    if (!EsExpresionFecha(objStructEditors))
                    {
                        // Builds a DataTable.Select filter over the rows already loaded, not a
                        // database query. Single quotes are doubled so the value stays one
                        // literal: key CODIGO with text O'K gives " CODIGO = 'O''K' AND". A date
                        // editor whose text contains TO_DATE is added without quotes.
                        sSelectWHEREInsertUpdate = sSelectWHEREInsertUpdate + " " + objStructEditors.CampoBD() + " = '" + objStructEditors.Text().Replace("'", "''") + "' AND";
                    }
                    else
                        sSelectWHEREInsertUpdate = sSelectWHEREInsertUpdate + " " + objStructEditors.CampoBD() + " = " + objStructEditors.Text() + " AND";
                }
                // Drops the trailing " AND" (4 characters) left by the loop.
                sSelectWHEREInsertUpdate = sSelectWHEREInsertUpdate.Substring(0, sSelectWHEREInsertUpdate.Length - 4);
                dataRows = objDataTable.Select(sSelectWHEREInsertUpdate);
                // The number of loaded rows matching the current keys decides the action: none
                // means a new row, one means an update of that row, and more than one gives the
                // error message below.
                if (dataRows.Length == 0)
                {
                    sInsertUpdate = "Insert";
                }
                else if (dataRows.Length == 1)
                {
                    sInsertUpdate = "Update";
                }
                else
                {
                    sInsertUpdate = "Error";
                }
            }

            if (sInsertUpdate == "Insert")
            {
                // Without insert permission nothing is added and the screen moves to the last
                // record; the adapter update below is still skipped unless modify permission
                // exists.
                if (DatosUserGeneral.PermisoInsercion)
                {
                    drInsertUpDate = objDataTable.NewRow();
                   
                    foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                    {
                        //Si solo hay una clave y es un numero cualquiera
                        if (objArrayListClavesEditor.Count == 1 && Convert.ToString(objStructEditors.Value()).Trim() == "0")
                        {
                            // With a single key set to "0", the next key is taken from the table
                            // as MAX + 1. When the table has no rows the result comes back empty
                            // and "1" is used; with a maximum of 41 the row and the editor both
                            // get "42".
                            string sNumEmpresas = "SELECT MAX(" + objStructEditors.CampoBD() + ") + 1 FROM " + sTablaCabecera;
                            string sNumEmp = objBBDD.ExecuteString(sNumEmpresas);
                            if (sNumEmp.Equals("")) { sNumEmp = "1"; }
                            
                            drInsertUpDate[objStructEditors.CampoBD()] = sNumEmp;
                            objStructEditors.SetValue(sNumEmp);
                        }
                        else
                        {
                            // Composite keys, or a single key not typed as "0", are stored as
                            // entered.
                            drInsertUpDate[objStructEditors.CampoBD()] = objStructEditors.Value(); 
                        }


                    }
                    // Non-key fields are written after the keys; a column name that is not in
                    // objDataTable throws here.
                    foreach (StructTextEditor objStructEditors in objArrayListTextEditor)
                    {
                        drInsertUpDate[objStructEditors.CampoBD()] = objStructEditors.Value();
                    }
                    // The row is only added locally. It reaches the database through
                    // objAdaptadorCab.Update further down.
                    objDataTable.Rows.Add(drInsertUpDate);
                }
                else //Desde fuera ya no puede guardar y siempre se inserta en un registro nuevo
                {
                    UltimoRegistro();
                }
            }
            else if (sInsertUpdate == "Update")
            {
                if (DatosUserGeneral.PermisoModificacion)
                {
                // The match is re-selected because dataRows may not hold it at this point. Only
                // non-key fields are written, so an update never changes the key of the row.
                dataRows = objDataTable.Select(sSelectWHEREInsertUpdate);
                drInsertUpDate = dataRows[0];
                
                    foreach (StructTextEditor objStructEditors in objArrayListTextEditor)
                    {
                        drInsertUpDate[objStructEditors.CampoBD()] = objStructEditors.Value();
                    }
                }
            }
            else
            {
                // Reached only for the "Error" case, when more than one loaded row has the same
                // keys; no row is changed, but the adapter update still runs.
                MessageBox.Show("Hay mas de un registro con esas claves?????");
            }

            //Construccion de comandos
            objAdaptadorCab.CommandBuilder();
            // Commands are built from the adapter's query before any update. In grid mode the grid
            // must be copied into the DataSet first, so the lines update sees the edited rows.
            if (bCabeceraYGrid)
            {

                objZalvovexGridClass.GuardarGridEnDataSet();
                objAdaptadorLin.CommandBuilder();
            }

            //Actualizar Base de Datos
            try
            {
                // Without either permission no update is sent, but the key list, count and display
                // are still refreshed below.
                if (DatosUserGeneral.PermisoInsercion || DatosUserGeneral.PermisoModificacion)
                {
                objAdaptadorCab.Update(objDataTable);
                if (bCabeceraYGrid)
                {
                    objAdaptadorLin.Update(objDataSet.Tables[0]);
                }
                }
                //actualizar lista
                objArrayClavesNumeros.CargarLista(sSelectCab);
                // The label is refreshed from the reloaded list so a newly inserted row is counted
                // before RefrescarPorClave places the position.
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                // Reloads by the keys now in the editors, which after an autonumbered insert hold
                // the new number, so the screen shows the saved record and its position.
                RefrescarPorClave();
            }
            catch (DBConcurrencyException objDBConcurrency)
            {
                MessageBox.Show("Metodo Confirmar Cabecera:\n\n" +
                "Alguien a modificado el registro mientras usted trabajaba con el.\n" +
                "Se cargaran los datos actualizados.\n\n" +
                "Error Técnico: " + objDBConcurrency.Message);
                // After a concurrency conflict the list and screen are reloaded, so the edits the
                // user made are replaced by the values now in the database.
                objArrayClavesNumeros.CargarLista(sSelectCab);
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                RefrescarPorClave();
            }
            catch (OleDbException objODBCException)
            {
                // One specific error code gets a longer dialog that includes the full exception
                // text; any other code shows its message and numeric code. Neither branch reloads,
                // so the unsaved edits stay on screen.
                if (objODBCException.ErrorCode == -2147217873)
                {
                    MessageBox.Show("Metodo Confirmar Cabecera:\n\n" +
                        "Ya existe un Registro con esa Clave.\n" +
                        "Se cargaran los datos actualizados\n\n" +
                        "Mensaje BD: \n " + objODBCException.Message + "\n\n" +
                        "ToString:\n " + objODBCException.ToString());
                }
                else
                {
                    MessageBox.Show("Metodo Confirmar Cabecera:" + "\n\n" + "Mensaje: " + objODBCException.Message +
                        "\nError Code: " + Convert.ToString(objODBCException.ErrorCode));
                }
            }

        }

        public void TabularClave()
        {
            // The list is reloaded before the key is checked, so rows added or deleted elsewhere
            // are seen by IndexClave and ValorAutonumerico.
            objArrayClavesNumeros.CargarLista(sSelectCab);
            objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);

            // Takes the first key editor, so at least one InsertarClave* call must have been made
            // or this cast throws.
            StructTextEditor objStructTextClave = (StructTextEditor)(objArrayListClavesEditor[0]);

            // Three outcomes. A single integer key typed as "0" becomes the next free number and
            // clears the rest of the screen for a new record. A key present in the list is loaded.
            // Any other key clears the non-key fields and the grid, keeping the typed key for a
            // new record.
            if (IsUnaClaveNumerica() && objStructTextClave.TextEditor().Text.Trim() == "0")
            {
                // ValorAutonumerico returns the last key in the list plus one. With keys 3, 9 and
                // 17 loaded in key order, the editor shows 18.
                objStructTextClave.TextEditor().Text = Convert.ToString(ValorAutonumerico());
                LimpiarTextEditors("ClavesNo");
                if (bCabeceraYGrid)
                {
                    objDataSet.Clear();
                    objZalvovexGridClass.RefrescarGrid();
                }
            }
            else if(objArrayClavesNumeros.IndexClave(objArrayListClavesEditor) != 0)
            {
                RefrescarPorClave();
            }
            else
            {
                LimpiarTextEditors("ClavesNo");
                if (bCabeceraYGrid)
                {
                    objDataSet.Clear();
                    objZalvovexGridClass.RefrescarGrid();
                }
            }

        }

        public void LimpiarPantalla()
        {
            // Clears both key and non-key editors. The grid is emptied by clearing its DataSet and
            // then redrawn.
            LimpiarTextEditors("Todo");
            if (bCabeceraYGrid)
            {
                objDataSet.Clear();
                objZalvovexGridClass.RefrescarGrid();
            }
        }

        public void Anterior()
        {
            if (objZalvovexLabelControl.Text != "0")
            {
                // The list is reloaded on each step so the count in the label matches the database
                // before the position changes.
                objArrayClavesNumeros.CargarLista(sSelectCab);
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);


                // The position never goes below 1. From 3 it moves to 2 and state 2 is set; from 2
                // it moves to 1 and state 1 is set.
                if (iRegistroActual > 1)
                {
                    iRegistroActual = iRegistroActual - 1;
                }
                if (iRegistroActual == 1)
                {
                    EstablecerEstadoBotonesNavegacion(1);
                }
                else
                {
                    EstablecerEstadoBotonesNavegacion(2);
                }
                CargarRegistro(iRegistroActual);
            }

        }

        public void Siguiente()
        {
            if (objZalvovexLabelControl.Text != "0")
            {
                objArrayClavesNumeros.CargarLista(sSelectCab);
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                
                // The position never goes past the count. With 5 records, moving from 4 gives 5
                // and state 3; pressing again at 5 stays at 5 and reloads the same record.
                if (iRegistroActual < objArrayClavesNumeros.NumRegistros)
                {
                    iRegistroActual = iRegistroActual + 1;
                }
                if (iRegistroActual == objArrayClavesNumeros.NumRegistros)
                {
                    EstablecerEstadoBotonesNavegacion(3);
                }
                else
                {
                    EstablecerEstadoBotonesNavegacion(2);
                }
                CargarRegistro(iRegistroActual);
            }

        }

        public void PrimerRegistro()
        {
            if (objZalvovexLabelControl.Text != "0")
            {
                objArrayClavesNumeros.CargarLista(sSelectCab);
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                
                // Buttons are set after the load, unlike Anterior and Siguiente, which set them
                // before.
                iRegistroActual = 1;
                CargarRegistro(iRegistroActual);
                EstablecerEstadoBotonesNavegacion(1);
            }
        }

        public void UltimoRegistro()
        {
           if (objZalvovexLabelControl.Text != "0")
            {
                objArrayClavesNumeros.CargarLista(sSelectCab);
                objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                
                // If the reloaded list is empty the position becomes 0, and RefrescarPorNum
                // rejects it, so the screen is left as it was.
                iRegistroActual = objArrayClavesNumeros.NumRegistros;
                CargarRegistro(iRegistroActual);
                EstablecerEstadoBotonesNavegacion(3);
            }
        }

        private void EstablecerEstadoBotonesNavegacion(int iCombinacionEstadosBotones)
        {
            if (objZalvovexButtonAnterior_Original != null && objZalvovexButtonSiguiente_Original != null &&
                objZalvovexButtonPrimero_Original != null && objZalvovexButtonUltimo_Original != null)
            {
            // 1 is the first record, 2 a record between first and last, 3 the last. Only the
            // _Original buttons saved by SetBotones are changed.
            switch (iCombinacionEstadosBotones)
            {
                case 1://El registro es el primero de todos
                    objZalvovexButtonAnterior_Original.Enabled = false;
                    objZalvovexButtonSiguiente_Original.Enabled = true;
                    objZalvovexButtonPrimero_Original.Enabled = false;
                    objZalvovexButtonUltimo_Original.Enabled = true;
                    break;
                case 2://El registro esta entre el primero y el ultimo
                    objZalvovexButtonAnterior_Original.Enabled = true;
                    objZalvovexButtonSiguiente_Original.Enabled = true;
                    objZalvovexButtonPrimero_Original.Enabled = true;
                    objZalvovexButtonUltimo_Original.Enabled = true;
                    break;
                case 3://El registro es el ultimo
                    objZalvovexButtonAnterior_Original.Enabled = true;
                    objZalvovexButtonSiguiente_Original.Enabled = false;
                    objZalvovexButtonPrimero_Original.Enabled = true;
                    objZalvovexButtonUltimo_Original.Enabled = false;
                    break;
                default:
                    // Any value other than 1, 2 or 3 throws, so callers must only pass those
                    // three.
                    throw new System.NotImplementedException("El valor recibido como parámetro no está previsto");
            }
        }
        }

        public void Borrar()
        {
            try
            {
                #region Permisos
                if (!DatosUserGeneral.PermisoBorrado)
                {
                    MessageBox.Show("No tiene permiso para borrar en esta pantalla");
                }
                else
                {
                #endregion
                    string sMensaje = "Si continua se eliminará permanentemente el registro incluidas todas sus lineas";
                    sMensaje = sMensaje + "\n¿Está seguro de continuar con la operación?";

                    string sCaptionMensajeBox = "Borrar Registro";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    // The second button (No) is the default, so pressing Enter does not delete.
                    DialogResult resultadoMensajeBox = MessageBox.Show(sMensaje, sCaptionMensajeBox, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (resultadoMensajeBox == DialogResult.Yes)
                    {
                        // The transaction covers both deletes and the list reload. The catch
                        // blocks below roll it back if any of them throws.
                        objBBDD.beginTransaction();
                        string sSelectCabeza;
                        string sSelectLineas = "";

                        //Seleccion Cabeza
                        int iIndexClaveCabeza = sSelectCab.ToUpper().IndexOf("FROM", 1);
                        // Keeps the query from the space before its first FROM. For "SELECT A, B
                        // FROM T WHERE X=1" this gives "DELETE FROM T WHERE X=1", and the key
                        // terms are then added after " AND ".
                        sSelectCabeza = "DELETE " + sSelectCab.Substring(iIndexClaveCabeza - 1);
                        iIndexClaveCabeza = sSelectCab.ToUpper().IndexOf("WHERE", 1);
                        if (iIndexClaveCabeza == -1)
                        {
                            sSelectCabeza = sSelectCabeza + " WHERE ";
                        }
                        else
                        {
                            sSelectCabeza = sSelectCabeza + " AND ";
                        }

                        foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                        {
                            if (!EsExpresionFecha(objStructEditors))
                            {
                                // The column side is wrapped in TRIM, matching the header and
                                // lines loads, so padded stored keys still match the editor text.
                                sSelectCabeza = sSelectCabeza + " TRIM(" + objStructEditors.CampoBD() + ") = '"
                            + objStructEditors.Text().Replace("'", "''") + "' AND ";
                            }
                            else
                                sSelectCabeza = sSelectCabeza + " TRIM(" + objStructEditors.CampoBD() + ") = " + objStructEditors.Text() + " AND ";
                        }
                        // Drops the trailing " AND " (5 characters). With one key A = 7 the
                        // example ends as "DELETE FROM T WHERE X=1 AND  TRIM(A) = '7'".
                        sSelectCabeza = sSelectCabeza.Substring(0, sSelectCabeza.Length - 5);


                        //Seleccion de lineas
                        if (bCabeceraYGrid)
                        {
                            // The lines delete uses the same key column names against the lines
                            // query, so those columns must exist in the lines table with the same
                            // names.
                            iIndexClaveCabeza = sSelectLin.ToUpper().IndexOf("FROM", 1);
                            sSelectLineas = "DELETE " + sSelectLin.Substring(iIndexClaveCabeza - 1);
                            iIndexClaveCabeza = sSelectLin.ToUpper().IndexOf("WHERE", 1);
                            if (iIndexClaveCabeza == -1)
                            {
                                sSelectLineas = sSelectLineas + " WHERE ";
                            }
                            else
                            {
                                sSelectLineas = sSelectLineas + " AND ";
                            }

                            foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                            {
                                if (!EsExpresionFecha(objStructEditors))
                                {
                                    sSelectLineas = sSelectLineas + " TRIM(" + objStructEditors.CampoBD() + ") = '" +
                            objStructEditors.Text().Replace("'", "''") + "' AND ";
                                }
                                else
                                    sSelectLineas = sSelectLineas + " TRIM(" + objStructEditors.CampoBD() + ") = " + objStructEditors.Text() + " AND ";
                            }
                            sSelectLineas = sSelectLineas.Substring(0, sSelectLineas.Length - 5);
                        }

                        if (bCabeceraYGrid)
                        {
                            // Lines are deleted before the header, and both run in the same
                            // transaction.
                            objBBDD.ExecuteNonQuery(sSelectLineas);
                        }
                        objBBDD.ExecuteNonQuery(sSelectCabeza);

                        if (iRegistroActual != 1)
                        {
                            // Moves the position back one so the record before the deleted one is
                            // shown: deleting 4 of 6 shows 3. At position 1 it stays 1 and shows
                            // the record that moves up into that place.
                            objZalvovexTextEditorControl.Text = Convert.ToString(Convert.ToInt32(objZalvovexTextEditorControl.Text) - 1);
                        }

                        //actualizar lista
                        objArrayClavesNumeros.CargarLista(sSelectCab, objBBDD);

                        // The reload above uses the overload that takes the connection, so it runs
                        // inside this transaction before the commit.
                        objBBDD.commitTransaction();

                        objZalvovexLabelControl.Text = Convert.ToString(objArrayClavesNumeros.NumRegistros);
                        // If rows remain, RefrescarPorNum loads the adjusted position. Otherwise
                        // the screen is cleared and Inicializar puts it into the empty "0" state.
                        if (HayRegistros())
                        {
                            RefrescarPorNum();
                        }
                        else
                        {
                            LimpiarTextEditors("Todo");
                            Inicializar();
                        }
                    }
                }
            }
            catch (BrariTorException objBrariTorException)
            {
                objBBDD.rollbackTransaction();
                throw objBrariTorException;
            }
            catch (Exception)
            {
                // An exception raised before beginTransaction, for example from the dialog, leaves
                // no transaction to roll back, so one is rolled back only if it exists.
                if (objBBDD.getTransaction() != null)
                    objBBDD.rollbackTransaction();
                throw;
            }

        }

        //**********************************
        //           Metodos Privados
        //**********************************

        private void CargarDataSetCab()
        {
            // A query of five characters or fewer counts as not given. The WHERE search starts at
            // index 5, past "SELECT", and decides whether the key terms begin with WHERE or extend
            // an existing filter with AND.
            if (sSelectCab.Length > 5)
            {
                string sSelect = sSelectCab;

                int iIndexClave = sSelect.ToUpper().IndexOf("WHERE", 5);
                if (iIndexClave == -1)
                {
                    sSelect = sSelect + " WHERE ";
                }
                else
                {
                    sSelect = sSelect + " AND ";
                }

                foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                {
                    if (!EsExpresionFecha(objStructEditors))
                    {
                        sSelect = sSelect + " TRIM(" + objStructEditors.CampoBD() + ") = '" + objStructEditors.Text().Replace("'", "''") + "' AND ";
                    }
                    else
                        sSelect = sSelect + " TRIM(" + objStructEditors.CampoBD() + ") = " + objStructEditors.Text() + " AND ";
                }
                // With base "SELECT A, B FROM T" and key A = 7 the result is "SELECT A, B FROM T
                // WHERE  TRIM(A) = '7' ORDER BY  A".
                sSelect = sSelect.Substring(0, sSelect.Length - 5);

                //Ordenar
                sSelect = sSelect + " ORDER BY ";
                foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                {
                    sSelect = sSelect + " " + objStructEditors.CampoBD() + ",";
                }
                sSelect = sSelect.Substring(0, sSelect.Length - 1);


                //Cargar Dataset y DataTable
                objDataTable.Clear();
                // A new adapter is built for each load and kept, so Confirmar updates through the
                // one whose query matches the current key.
                objAdaptadorCab = new Adaptador(sSelect, objBBDD);
                objAdaptadorCab.CargarDataTable(objDataTable);
            }
            else
            {
                MessageBox.Show("Error al cargar dataset Cabecera\n El select no ha sido introducido");
            }
        }

        private void CargarDataSetLin()
        {
            // Same construction as the header load, applied to the lines query. The result fills
            // the lines table inside objDataSet under sTablaLineas.
            if (sSelectLin.Length > 5)
            {
                string sSelect = sSelectLin;

                int iIndexClave = sSelect.ToUpper().IndexOf("WHERE", 5);
                if (iIndexClave == -1)
                {
                    sSelect = sSelect + " WHERE ";
                }
                else
                {
                    sSelect = sSelect + " AND ";
                }

                foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                {
                    if (!EsExpresionFecha(objStructEditors))
                    {
                        sSelect = sSelect + " TRIM(" + objStructEditors.CampoBD() + ") = '" + objStructEditors.Text().Replace("'", "''") + "' AND ";
                    }
                    else
                        sSelect = sSelect + " TRIM(" + objStructEditors.CampoBD() + ") = " + objStructEditors.Text() + " AND ";
                }
                sSelect = sSelect.Substring(0, sSelect.Length - 5);
                //Ordenar
                sSelect = sSelect + " ORDER BY ";
                foreach (StructTextEditor objStructEditors in objArrayListClavesEditor)
                {
                    sSelect = sSelect + " " + objStructEditors.CampoBD() + ",";
                }
                sSelect = sSelect.Substring(0, sSelect.Length - 1);

                //Cargar Dataset y DataTable
                if (bCabeceraYGrid)
                {
                    // The guard repeats the mode check, so in header-only mode the filter is built
                    // but nothing is loaded.
                    objDataSet.Clear();
                    objAdaptadorLin = new Adaptador(sSelect, objBBDD);
                    objAdaptadorLin.CargarDataSet(objDataSet, sTablaLineas);
                }
            }
            else
            {
                MessageBox.Show("Error al cargar dataset Cabecera\n El select no ha sido introducido");
            }
        }
        public bool IsDatosGuardadosEnBaseDatos()
        {

            // The flag is only forced false here, never back to true. Once the grid reports
            // unsaved data, it stays unsaved until the next load or refresh clears it.
            if (bCabeceraYGrid)
            {
                if(!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos())
                {
                    bDatosGuardadosEnBaseDatos = false;
                }
            }
            return bDatosGuardadosEnBaseDatos;
        }
        private void SetDatosNoGuardadosEnBaseDatos(object sender, EventArgs e)
        {
            // Attached to every plain field editor's change event by
            // InicializarEventoValueChangedDeControles.
            bDatosGuardadosEnBaseDatos = false;
        }
        private void SetDatosGuardadosEnBaseDatos()
        {
            bDatosGuardadosEnBaseDatos = true;
        }
        private void InicializarEventoValueChangedDeControles()
        {
            #region VariablesDepuracion
            string sNombreCampo = "";
            string sNombreTipo = "";
            #endregion
            #region Try
            try
            {
            #endregion
                foreach (StructTextEditor objStructTextEditor in objArrayListTextEditor) //Aqui siempre al final ya que utilizo el += no solo el =
                {
                    #region Variables
                    sNombreCampo = objStructTextEditor.CampoBD();
                    sNombreTipo = objStructTextEditor.Tipo();
                    #endregion
                    #region If
                    // Key editors get no handler, so editing only a key does not mark the record
                    // as unsaved. Check editors use CheckedChanged, and all other types use
                    // ValueChanged.
                    if (sNombreTipo == "TextEditor")
                    {
                        objStructTextEditor.TextEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "CurrencyEditor")
                    {
                        objStructTextEditor.CurrencyEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "NumericEditor")
                    {
                        objStructTextEditor.NumericEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "ComboEditor")
                    {
                        objStructTextEditor.ComboEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "DateTimeEditor")
                    {
                        objStructTextEditor.DateTimeEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "CheckEditor")
                    {
                        objStructTextEditor.CheckEditor().CheckedChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    else if (sNombreTipo == "MaskEdit")
                    {
                        objStructTextEditor.MaskEditor().ValueChanged += new EventHandler(SetDatosNoGuardadosEnBaseDatos);
                    }
                    #endregion
                }
            #region Catch
            }
            catch (Exception ex)
            {
                #region LogEx
                // The field name and type reached before the failure are logged with the
                // exception, which is then raised again to the caller.
                string[] sParametrosFuncion = new string[2];
                sParametrosFuncion[0] = "Nombre del campo que falló: " + sNombreCampo;
                sParametrosFuncion[1] = "Tipo: " + sNombreTipo;
                Log.LogException(ex, sParametrosFuncion);
                #endregion
                throw ex; //Esto lo utilizo para llevarme la excepcion y lanzar un mensaje de error
            }
            #endregion
        }
        private void RefrescarTextEditors()
        {
            #region VariablesDepuracion
            string sNombreCampo = "";
            string sNombreTipo = "";
            #endregion
            #region Try
            try
            {
            #endregion
                string sResultado;
                foreach (StructTextEditor objStructTextEditor in objArrayListTextEditor)
                {
                    #region Variables
                    sNombreCampo = objStructTextEditor.CampoBD();
                    sNombreTipo = objStructTextEditor.Tipo();
                    #endregion
                    // Needs at least one row in objDataTable. With none, Rows[0] throws, and the
                    // exception is logged and raised again by the catch below.
                    if (objDataTable.Rows[0][sNombreCampo] == DBNull.Value)
                    {
                        #region If, porqeu la base de datos tiene nulos

                        if (sNombreTipo == "TextEditor")
                        {
                            objStructTextEditor.TextEditor().Text = "";
                        }
                        else if (sNombreTipo == "CurrencyEditor")
                        {
                            objStructTextEditor.CurrencyEditor().Value = 0;
                        }
                        else if (sNombreTipo == "NumericEditor")
                        {
                            objStructTextEditor.NumericEditor().Value = 0;
                        }
                        else if (sNombreTipo == "ComboEditor")
                        {
                            // A combo with a Tag shows that Tag as its default value when the
                            // column is null; without one it shows DBNull.
                            if (objStructTextEditor.ComboEditor().Tag == null)// Eestoy en null de verdad
                            {
                                objStructTextEditor.ComboEditor().Value = DBNull.Value;
                            }
                            else//Hay un tag configurado
                            {
                                objStructTextEditor.ComboEditor().Value = objStructTextEditor.ComboEditor().Tag;
                            }
                        }
                        else if (sNombreTipo == "DateTimeEditor")
                        {
                            objStructTextEditor.DateTimeEditor().Value = null;
                        }
                        else if (sNombreTipo == "CheckEditor")
                        {
                            objStructTextEditor.CheckEditor().Checked = false;
                        }
                        else if (sNombreTipo == "MaskEdit")
                        {
                            objStructTextEditor.MaskEditor().Value = 0;
                        }

                        else
                        {
                            MessageBox.Show("Error: StructEditor sin Tipo");
                        }
                        #endregion
                    }
                    else
                    {
                        #region If, ya no puedo estar en nulo
                        if (sNombreTipo == "TextEditor")
                        {
                            // Trailing and leading spaces are trimmed, so padded character columns
                            // show without padding.
                            objStructTextEditor.TextEditor().Text = Convert.ToString(objDataTable.Rows[0][sNombreCampo]).Trim();
                        }
                        else if (sNombreTipo == "CurrencyEditor")
                        {
                            objStructTextEditor.CurrencyEditor().Value = Convert.ToDecimal(objDataTable.Rows[0][sNombreCampo]);
                        }
                        else if (sNombreTipo == "NumericEditor")
                        {
                            objStructTextEditor.NumericEditor().Value = Convert.ToDouble(objDataTable.Rows[0][sNombreCampo]);
                        }
                        else if (sNombreTipo == "ComboEditor")
                        {
                            objStructTextEditor.ComboEditor().Value = Convert.ToString(objDataTable.Rows[0][sNombreCampo]);
                        }
                        else if (sNombreTipo == "DateTimeEditor")
                        {
                            try
                            {
                                // The editor is emptied first, so a value that fails to convert,
                                // or one that General.EsFechaNula reports as a null date, leaves
                                // it blank. The failure is only logged, and the loop goes on with
                                // the next field.
                                objStructTextEditor.DateTimeEditor().Value = null;
                                DateTime objDateTime = Convert.ToDateTime(objDataTable.Rows[0][sNombreCampo]);
                                if (!General.EsFechaNula(objDateTime))//Si no es hora nula
                                {
                                    objStructTextEditor.DateTimeEditor().Value = objDateTime;
                                }  
                            }
                            catch (Exception ex)  //Capto la excepcion y me salgo. No referscaré nada
                            {
                                Log.LogException(ex);
                            }
                        }
                        else if (sNombreTipo == "CheckEditor")
                        {
                            // After trimming, only "S", "Y" or "1" check the box; any other stored
                            // text, such as "N" or "0", leaves it unchecked.
                            sResultado = Convert.ToString(objDataTable.Rows[0][sNombreCampo]).Trim();

                            // Infragistics configura en false el Checked si no has especificado en el CheckEditor infragistics:Wizard Editor
                            if (sResultado == "S" || sResultado == "Y" || sResultado == "1")
                            {
                                objStructTextEditor.CheckEditor().Checked = true;
                            }
                            else
                            {
                                objStructTextEditor.CheckEditor().Checked = false;
                            }
                        }
                        else if (sNombreTipo == "MaskEdit")
                        {
                            objStructTextEditor.MaskEditor().Value = Convert.ToDouble(objDataTable.Rows[0][sNombreCampo]);
                        }
                        else
                        {
                            MessageBox.Show("Error: StructEditor sin Tipo");
                        }
                        #endregion
                    }
                    // Writing into the editors above fires their change handlers, which mark the
                    // record unsaved. Resetting the flag after each field keeps a plain load from
                    // counting as a change.
                    SetDatosGuardadosEnBaseDatos();
                }
            #region Catch
            }
            catch (Exception ex)
            {
                #region LogEx
                string[] sParametrosFuncion = new string[2];
                sParametrosFuncion[0] = "Nombre del campo que falló: " + sNombreCampo;
                sParametrosFuncion[1] = "Tipo: " + sNombreTipo;
                Log.LogException(ex, sParametrosFuncion);
                #endregion
                throw ex; //Esto lo utilizo para llevarme la excepcion y lanzar un mensaje de error
            }
            #endregion
        }

        public void LimpiarTextEditors(string sTipo)
        {
            if (sTipo != "Todo" && sTipo != "ClavesSolo" && sTipo != "ClavesNo")
            {
                MessageBox.Show(" Metodo LimpiarTextEditors\nEl string introducido no es correcto");
            }
            if (sTipo == "Todo" || sTipo == "ClavesNo")
            {
                foreach (StructTextEditor objStructTextEditor in objArrayListTextEditor)
                {
                    string sCampo = objStructTextEditor.CampoBD();
                    if (objStructTextEditor.Tipo() == "TextEditor")
                    {
                        objStructTextEditor.TextEditor().Text = "";
                    }
                    else if (objStructTextEditor.Tipo() == "CurrencyEditor")
                    {
                        objStructTextEditor.CurrencyEditor().Value = 0;
                    }
                    else if (objStructTextEditor.Tipo() == "NumericEditor")
                    {
                        objStructTextEditor.NumericEditor().Value = 0;
                    }
                    else if (objStructTextEditor.Tipo() == "ComboEditor")
                    {
                        if (objStructTextEditor.ComboEditor().Tag == null)
                        {
                            objStructTextEditor.ComboEditor().Value = DBNull.Value;
                        }
                        else
                        {
                            objStructTextEditor.ComboEditor().Value = objStructTextEditor.ComboEditor().Tag;
                        }
                    }
                    else if (objStructTextEditor.Tipo() == "DateTimeEditor")
                    {
                        // Date editors go back to their Tag, so a Tag holding a date acts as the
                        // default; combos use Tag or DBNull as on load.
                        objStructTextEditor.DateTimeEditor().Value = objStructTextEditor.DateTimeEditor().Tag;
                    }
                    else if (objStructTextEditor.Tipo() == "CheckEditor")
                    {
                        objStructTextEditor.CheckEditor().Checked = false;
                    }
                    else
                    {
                        MessageBox.Show("Error: StructEditor sin Tipo");
                    }
                }
            }
            if (sTipo == "Todo" || sTipo == "ClavesSolo")
            {
                foreach (StructTextEditor objStructTextEditor in objArrayListClavesEditor)
                {
                    string sCampo = objStructTextEditor.CampoBD();
                    if (objStructTextEditor.Tipo() == "TextEditor")
                    {
                        objStructTextEditor.TextEditor().Text = "";
                    }
                    else if (objStructTextEditor.Tipo() == "CurrencyEditor")
                    {
                        objStructTextEditor.CurrencyEditor().Value = 0;
                    }
                    else if (objStructTextEditor.Tipo() == "NumericEditor")
                    {
                        objStructTextEditor.NumericEditor().Value = 0;
                    }
                    else if (objStructTextEditor.Tipo() == "ComboEditor")
                    {
                        if (objStructTextEditor.ComboEditor().Tag == null)
                        {
                            objStructTextEditor.ComboEditor().Value = DBNull.Value;
                        }
                        else
                        {
                            objStructTextEditor.ComboEditor().Value = objStructTextEditor.ComboEditor().Tag;
                        }
                    }
                    else if (objStructTextEditor.Tipo() == "DateTimeEditor")
                    {
                        objStructTextEditor.DateTimeEditor().Value = objStructTextEditor.DateTimeEditor().Tag;
                    }
                    else if (objStructTextEditor.Tipo() == "CheckEditor")
                    {
                        objStructTextEditor.CheckEditor().Checked = false;
                    }
                    else
                    {
                        MessageBox.Show("Error: StructEditor sin Tipo");
                    }
                }
            }
        }
        private void PonerClaveNumero(int iNumReg)
        {
            string[] sbResultados;
            // For a position past the count the list returns the single entry "Vacio", and each
            // branch then blanks or zeroes its editor instead of indexing past that one-element
            // array.
            sbResultados = objArrayClavesNumeros.GetLista(iNumReg);
            // A count mismatch only shows a message. The loop still runs and can index past the
            // tuple if there are more editors than key columns.
            if (objArrayClavesNumeros.NumClaves != objArrayListClavesEditor.Count)
            {
                MessageBox.Show("ERROR: diferente numero de text y claves");
            }
            int iCont = 0;
            foreach (StructTextEditor objStructTextEditor in objArrayListClavesEditor)
            {
                if (objStructTextEditor.Tipo() == "TextEditor")
                {
                    if (sbResultados[0] != "Vacio")
                    {
                        objStructTextEditor.TextEditor().Text = sbResultados[iCont];
                    }
                    else
                    {
                        objStructTextEditor.TextEditor().Text = "";
                    }
                }
                else if (objStructTextEditor.Tipo() == "ComboEditor")
                {
                    if (sbResultados[0] != "Vacio")
                    {
                        objStructTextEditor.ComboEditor().Value = sbResultados[iCont];
                    }
                    else
                    {
                        objStructTextEditor.ComboEditor().Value = "";
                    }
                }
                else if (objStructTextEditor.Tipo() == "DateTimeEditor")
                {
                    if (sbResultados[0] != "Vacio")
                    {
                        objStructTextEditor.DateTimeEditor().Value = Convert.ToDateTime(sbResultados[iCont]);
                    }
                    else
                    {
                        objStructTextEditor.DateTimeEditor().Value = "";
                    }
                }
                else if (objStructTextEditor.Tipo() == "NumericEditor")
                {
                    if (sbResultados[0] != "Vacio")
                    {
                        // The key text is assigned as a string; converting it to the editor's
                        // numeric value is left to the editor.
                        objStructTextEditor.NumericEditor().Value = sbResultados[iCont];
                    }
                    else
                    {
                        objStructTextEditor.NumericEditor().Value = 0;
                    }

                }

                else
                {
                    MessageBox.Show("Error: Clave sin Tipo\n Metodo: PonerClaveNumero()");
                }
                iCont++;
            }
        }

        private void PonerNumeroControl()
        {
            int iNumReg;
            // Makes the text control match the key now in the editors, using the same 1-based
            // position IndexClave returns.
            iNumReg = objArrayClavesNumeros.IndexClave(objArrayListClavesEditor);
            if (iNumReg != 0)
            {
                iRegistroActual = iNumReg;
                objZalvovexTextEditorControl.Text = Convert.ToString(iNumReg);
            }
            else
            {
                MessageBox.Show("No existe coincidencia con esas claves\n Metodo: PonerNumeroControl()");
            }
        }
        private bool HayRegistros()
        {
            bool bHayRegistros;
            string sCampo, sSelectCount;

            //Busco el primer campo del select del adaptador.
            int iIndexCampo = sSelectCab.IndexOf(" ");
            int iIndexComa = sSelectCab.IndexOf(",");
            // Takes the text between the first space and the first comma as the counted column.
            // For "SELECT CODIGO, NOMBRE FROM CLIENTES" that is " CODIGO", so the query needs a
            // comma after its first space or Substring throws.
            sCampo = sSelectCab.Substring(iIndexCampo, iIndexComa - iIndexCampo);


            //WHERE
            int iIndexWhere = sSelectCab.ToUpper().IndexOf("WHERE"); 
            string sWHERE=string.Empty;
            if (iIndexWhere != -1)
            {
                // Everything from the first WHERE to the end of the query is reused, so the count
                // applies the same filter as the base query, against the table named by
                // sTablaCabecera.
                sWHERE = sSelectCab.Substring(iIndexWhere);
            }

            sSelectCount = "SELECT COUNT(" + sCampo + ") FROM " + sTablaCabecera;
            if (sWHERE.Trim().Length > 0)
            {
                sSelectCount = sSelectCount + " " + sWHERE;
            }
            int iCount = Convert.ToInt32(objBBDD.ExecuteScalar(sSelectCount));
            if (iCount > 0)
            {
                bHayRegistros = true;
            }
            else
            {
                bHayRegistros = false;
            }
            return bHayRegistros;
        }
        private void CargarDataSetBlancos()
        {
            objDataTable.Clear();
            if (bCabeceraYGrid)
            {
                objDataSet.Clear();
            }

            // Loads the base queries with no key filter and keeps both adapters for a later
            // Confirmar. Inicializar calls this only after HayRegistros counted no rows.
            objAdaptadorCab = new Adaptador(sSelectCab, objBBDD);
            if (bCabeceraYGrid)
            {
                objAdaptadorLin = new Adaptador(sSelectLin, objBBDD);
            }

            objAdaptadorCab.CargarDataTable(objDataTable);
            if (bCabeceraYGrid)
            {
                objAdaptadorLin.CargarDataSet(objDataSet, sTablaLineas);
            }
        }
        private bool IsUnaClaveNumerica()
        {
            // True only for exactly one key that is a TextEditor typed as System.Int32 or
            // System.Int64; only then does TabularClave turn a typed "0" into the next number.
            bool bResultado = true;
            StructTextEditor objStructTextClave = (StructTextEditor)(objArrayListClavesEditor[0]);
            if (objArrayClavesNumeros.NumClaves != 1)
            {
                bResultado = false;
            }
            if (objStructTextClave.Tipo() != "TextEditor")
            {
                bResultado = false;
            }
            if (objStructTextClave.TipoText() != "System.Int32" && objStructTextClave.TipoText() != "System.Int64")
            {
                bResultado = false;
            }
            return bResultado;
        }

        private static bool EsExpresionFecha(StructTextEditor objStructEditors)
        {
            // Date keys whose text contains TO_DATE are put into filters as a raw expression;
            // every other key is quoted as a string literal.
            return objStructEditors.Tipo() == "DateTimeEditor" && objStructEditors.Text().IndexOf("TO_DATE") != -1;
        }

        private long ValorAutonumerico()
        {
            if (objArrayClavesNumeros.NumRegistros == 0)
            {
                return 1;
            }
            else
            {
                // Relies on the list being ordered by the key, so the last entry holds the highest
                // value: keys 1, 2 and 5 give 6. An empty list gives 1.
                string[] sResultado = objArrayClavesNumeros.GetLista(objArrayClavesNumeros.NumRegistros);
                return (Convert.ToInt64(sResultado[0]) + 1);
            }
        }
        /// <summary>
        /// Keeps the key field names and every key tuple of the base query. Positions handed out by
        /// GetLista and IndexClave are 1-based into that ordered list.
        /// </summary>
        private class ArrayClavesNumero
        {
            /// <summary>
            /// Room for at most 15 key fields; a sixteenth InsertCampo throws
            /// IndexOutOfRangeException.
            /// </summary>
            private string[] sArrayCampos = new string[15];
            private ArrayList objArrayListClaves = new ArrayList();
            private int iNumClaves;
            private int iNumRegistros;
            private BBDD objBBDD;

            public ArrayClavesNumero(BBDD objBBDDConexion)
            {
                iNumClaves = 0;
                iNumRegistros = 0;
                objBBDD = objBBDDConexion;
            }

            public int NumClaves
            {
                get { return iNumClaves; }
            }

            public int NumRegistros
            {
                get { return iNumRegistros; }
            }

            public string[] GetLista(int iNum)
            {
                string[] sResultado;
                // iNum must be at least 1. Positions up to the count return that tuple as strings,
                // and any higher position returns {"Vacio"}.
                if (iNumRegistros >= iNum)
                {
                    object[] objArrayCampos;
                    objArrayCampos = (object[])objArrayListClaves[iNum - 1];

                    sResultado = new string[objArrayCampos.Length];
                    for (int iCont = 0; iCont < objArrayCampos.Length; iCont = iCont + 1)
                    {
                        sResultado[iCont] = Convert.ToString(objArrayCampos[iCont]);
                    }
                }
                else //la lista esta vacia, no hay mas datos
                {
                    sResultado = new string[1];
                    sResultado[0] = "Vacio";
                }
                return sResultado;
            }

            public void CargarLista(string sSelectCabIN)
            {
                int iIndexClaveCampo;
                string sSelectCabeza;
                DataTable objTable = new DataTable();

                objArrayListClaves.Clear();

                //Crear Select
                iIndexClaveCampo = sSelectCabIN.ToUpper().IndexOf("FROM", 1);
                sSelectCabeza = "SELECT";
                for (int iCont = 0; iCont < iNumClaves; iCont++)
                {
                    sSelectCabeza = sSelectCabeza + " " + sArrayCampos[iCont] + ",";
                }
                sSelectCabeza = sSelectCabeza.Substring(0, sSelectCabeza.Length - 1);
                // Keeps the key columns, then the base query from the space before its FROM, then
                // orders by the keys. Keys A, B with "SELECT A, B, C FROM T WHERE X=1" give
                // "SELECT A, B FROM T WHERE X=1 ORDER BY A, B".
                sSelectCabeza = sSelectCabeza + sSelectCabIN.Substring(iIndexClaveCampo - 1) + " ORDER BY";
                for (int iCont = 0; iCont < iNumClaves; iCont++)
                {
                    sSelectCabeza = sSelectCabeza + " " + sArrayCampos[iCont] + ",";
                }
                sSelectCabeza = sSelectCabeza.Substring(0, sSelectCabeza.Length - 1);


                //Cargar DataTable
                objBBDD.CargarDataTable(objTable, sSelectCabeza);


                //Cargar Lista
                iNumRegistros = objTable.Rows.Count;
                foreach (DataRow drRow in objTable.Rows)
                {
                    objArrayListClaves.Add(drRow.ItemArray); 
                }
            }

            /// <summary>
            /// Same as the other overload but loads through the connection passed in, which Borrar
            /// uses so the reload runs inside its open transaction.
            /// </summary>
            public void CargarLista(string sSelectCabIN, BBDD objTransaccion)
            {
                int iIndexClaveCampo;
                string sSelectCabeza;
                DataTable objTable = new DataTable();

                objArrayListClaves.Clear();

                //Crear Select
                iIndexClaveCampo = sSelectCabIN.ToUpper().IndexOf("FROM", 1);
                sSelectCabeza = "SELECT";
                for (int iCont = 0; iCont < iNumClaves; iCont++)
                {
                    sSelectCabeza = sSelectCabeza + " " + sArrayCampos[iCont] + ",";
                }
                sSelectCabeza = sSelectCabeza.Substring(0, sSelectCabeza.Length - 1);
                sSelectCabeza = sSelectCabeza + sSelectCabIN.Substring(iIndexClaveCampo - 1) + " ORDER BY";
                for (int iCont = 0; iCont < iNumClaves; iCont++)
                {
                    sSelectCabeza = sSelectCabeza + " " + sArrayCampos[iCont] + ",";
                }
                sSelectCabeza = sSelectCabeza.Substring(0, sSelectCabeza.Length - 1);


                //Cargar DataTable
                objTransaccion.CargarDataTable(objTable, sSelectCabeza);


                //Cargar Lista
                iNumRegistros = objTable.Rows.Count;
                foreach (DataRow drRow in objTable.Rows)
                {
                    objArrayListClaves.Add(drRow.ItemArray);
                }
            }

            public void InsertCampo(string sNombre)
            {
                // Appends in call order, which becomes the column order of every key query and of
                // each tuple.
                sArrayCampos[iNumClaves] = sNombre;
                iNumClaves++;
            }

            public int IndexClave(ArrayList objArrayList)
            {
                StructTextEditor objStructTextEditor;
                int iNumReg = 0;
                object[] objArrayCampos;
                // Compares each tuple with the editors' texts column by column, ignoring trailing
                // spaces, and stops a tuple at the first mismatch. Every full match overwrites
                // iNumReg, so the last matching position wins: tuples (1), (2), (3) with editor
                // text "2 " return 2, and no match returns 0.
                for (int iCont = 0; iCont < iNumRegistros; iCont++)
                {
                    objArrayCampos = (object[])objArrayListClaves[iCont];
                    for (int iI = 0; iI < iNumClaves; iI++)
                    {
                        objStructTextEditor = (StructTextEditor)objArrayList[iI];
                        if (objStructTextEditor.Text().TrimEnd() != Convert.ToString(objArrayCampos[iI]).TrimEnd())
                        {
                            break;
                        }
                        else if (iI == iNumClaves - 1)
                        {
                            iNumReg = iCont + 1;
                        }
                    }
                }
                return iNumReg;
            }

        }

        private void ComprobarPermisos()
        {
            #region permisos
            // Only Enabled is changed here. Borrar checks PermisoBorrado again itself before
            // deleting.
            if (!DatosUserGeneral.PermisoBorrado)
            {
                objZalvovexButtonBorrar.Enabled = false;
            }

            // With neither insert nor modify permission, saving is disabled and every registered
            // editor, key and plain, is disabled too, leaving the screen read-only.
            if (!DatosUserGeneral.PermisoInsercion && !DatosUserGeneral.PermisoModificacion)
            {
                objZalvovexButtonConfirmar.Enabled = false;
                #region enable false

                foreach (StructTextEditor objStructTextEditor in objArrayListTextEditor)
                {
                    if (objStructTextEditor.Tipo() == "TextEditor")
                    {
                        objStructTextEditor.TextEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "CurrencyEditor")
                    {
                        objStructTextEditor.CurrencyEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "NumericEditor")
                    {
                        objStructTextEditor.NumericEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "ComboEditor")
                    {
                        objStructTextEditor.ComboEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "DateTimeEditor")
                    {
                        objStructTextEditor.DateTimeEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "CheckEditor")
                    {
                        objStructTextEditor.CheckEditor().Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("Error: StructEditor sin Tipo");
                    }
                }
                foreach (StructTextEditor objStructTextEditor in objArrayListClavesEditor)
                {
                    if (objStructTextEditor.Tipo() == "TextEditor")
                    {
                        objStructTextEditor.TextEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "CurrencyEditor")
                    {
                        objStructTextEditor.CurrencyEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "NumericEditor")
                    {
                        objStructTextEditor.NumericEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "ComboEditor")
                    {
                        objStructTextEditor.ComboEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "DateTimeEditor")
                    {
                        objStructTextEditor.DateTimeEditor().Enabled = false;
                    }
                    else if (objStructTextEditor.Tipo() == "CheckEditor")
                    {
                        objStructTextEditor.CheckEditor().Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("Error: StructEditor sin Tipo");
                    }
                }
                #endregion
            }
            #endregion
        }
        public DialogResult VerificarSiHayCambios()
        {
            if (!IsDatosGuardadosEnBaseDatos() || (bCabeceraYGrid && !(objZalvovexGridClass.IsDatosGuardadosEnBaseDatos())))
            {
                // Cancel is the default button. Yes, No or Cancel is returned as chosen, and
                // DialogResult.None means nothing was pending, so callers can tell the two cases
                // apart.
                DialogResult sRes = MessageBox.Show("¿Desea guardar los cambios?", "Atención", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                return sRes;
            }
            return DialogResult.None;
        }

        public  void anularBotonRefrescar_Click()
        {
            // Each anular* method only clears a flag read by SetBotones, so it must be called
            // before SetBotones to keep the default handler off that button.
            bEventoRefrescar = false;
        }
        public void anularBotonConfirmar_Click()
        {
            bEventoConfirmar = false;
        }
        public void anularBotonAnterior_Click()
        {
            bEventoAnterior = false;
        }
        public void anularBotonSiguiente_Click()
        {
            bEventoSiguiente = false;
        }
        public void anularBotonBorrar_Click()
        {
            bEventoBorrar = false;
        }
        public void anularBotonPrimero_Click()
        {
            bEventoPrimero = false;
        }
        public void anularBotonUltimo_Click()
        {
            bEventoUltimo = false;
        }
        public void  anularTextControl_KeyDown()
        {
            bEventoControl = false;
        }

        #region Click Botones y Control
        void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            RefrescarPorClave();
        }

        void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        void objZalvovexButtonAnterior_Click(object sender, EventArgs e)
        {
            Anterior();
        }

        void objZalvovexButtonSiguiente_Click(object sender, EventArgs e)
        {
            Siguiente();
        }

        void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {
            Borrar();
        }

        void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            PrimerRegistro();
        }

        void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            UltimoRegistro();
        }

        void objZalvovexTextEditorControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. The typed position is loaded through RefrescarPorNum, which
            // ignores text that is not a valid position.
            if (e.KeyValue == 13)
            {
                RefrescarPorNum();
            }
        }
        #endregion 
    }
}

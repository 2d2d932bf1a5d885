/*
 * Shows every postal code in an editable grid, lets the user add rows, pick a province per row,
 * reload the list, and writes pending changes when the form closes. Load reads a container of
 * CodigoPostal objects from a lazily created core, and InitializeGrid describes the columns, binds
 * that container to the grid manager and starts it. InitializeRow fills the display-only
 * Descripcion and Pais cells from province and country lookups. All handlers share one core
 * instance, which is disposed only when closing goes ahead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinGrid;


namespace ORATHOR.ModuloComunes.Ficheros.CodigoPostales
{    
    public partial class CodigoPostalBoundForm : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        

        public CodigoPostalBoundForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so that the controls it walks already exist.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200090", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            // Appends the screen id to the title set in the designer.
            this.setScreenId();
                       
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid_postales);
            // Lock conflicts raised by the manager are reported to the user through the handler
            // below.
            objUltraGridManager.ObjectAlreadyBlocked +=new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
                     
        }
       
        /// <summary>
        /// Needs objCodPostalContainer already read, which Load does first. One StructColumnInfo is
        /// reused for every column, so each field keeps its last value until overwritten; for
        /// example Descripcion inherits MaxLength 10 from Provincia, and EditButton, set true for
        /// Provincia, is reset to false for Descripcion.
        /// </summary>
        private void InitializeGrid()
        {                    
            ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            errorProviderPostal.SetIconAlignment(this.objZalvovexWinGrid_postales, ErrorIconAlignment.TopRight);
            errorProviderPostal.SetIconPadding(this.objZalvovexWinGrid_postales, 2);

            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            columnInfo.BandName = "CodigoPostal";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;

            columnInfo.ColumnName = "CodPos";
            columnInfo.ColumnCaption = "Código";
            // Set once here and inherited by all later columns.
            columnInfo.Autonumeric = false;
            columnInfo.MaxLength = 20;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 60;
            columnInfo.MaxWidth = 150;
            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "Poblacion";
            columnInfo.ColumnCaption = "Población";
            columnInfo.MaxLength = 30;
            columnInfo.MinWidth = 100;
            columnInfo.Width = 170;
            columnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "Provincia";
            columnInfo.ColumnCaption = "Provincia";
            columnInfo.MaxLength = 10;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 60;
            columnInfo.MaxWidth = 150;
            // Gives the Provincia cells a button, handled by
            // objZalvovexWinGrid_postales_ClickCellButton.
            columnInfo.EditButton = true;
            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "Descripcion";
            columnInfo.ColumnCaption = "Descripción";            
            columnInfo.MinWidth = 100;
            columnInfo.Width = 170;
            columnInfo.MaxWidth = 200;
            columnInfo.EditButton = false;
            // Descripcion is filled by InitializeRow and the province search rather than typed,
            // hence external and read-only.
            columnInfo.ExternalColumn = true;
            columnInfo.ReadOnly = true;            
            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "Region";
            columnInfo.ColumnCaption = "Región";
            columnInfo.MaxLength = 30;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 60;
            columnInfo.MaxWidth = 150;
            // Undoes the external and read-only flags that Descripcion left in columnInfo, so
            // Region is editable.
            columnInfo.ExternalColumn = false;
            columnInfo.ReadOnly = false;
            objUltraGridManager.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "Pais";
            columnInfo.ColumnCaption = "País";                        
            columnInfo.MaxLength = 30;
            columnInfo.MinWidth = 30;
            columnInfo.Width = 60;
            columnInfo.MaxWidth = 150;
            // Pais is filled from the country lookup in InitializeRow.
            columnInfo.ExternalColumn = true;
            columnInfo.ReadOnly = true;
            objUltraGridManager.AddVisibleColumn(columnInfo);

            // The manager uses the same core instance as the form's handlers.
            this.objUltraGridManager.CoreAccess = this.GetCore();
            objUltraGridManager.SetSource(objCodPostalContainer);
            objUltraGridManager.Start();
        }

        //**************************************************************************************
        //  comprobaciones ErrorProvider
        //**************************************************************************************
        private bool ComprobacionesErrorProvider()
        {
            bool error_libre = true;
            int direccion=0;
            int numCodPos = 0;
            string errorPostal = "";

            // For each row with a code, while no error has been found yet, every row is rescanned
            // and matches on CodPos are counted, skipping New and Removed objects. The second
            // match onward adds a message with its 1-based position; for example, if persisted
            // rows 1 and 3 share a code, scanning from row 1 counts row 1 then row 3 and reports
            // "Fila 3".
            foreach (UltraGridRow ugrRow in this.objZalvovexWinGrid_postales.Rows)
            {
                if (ugrRow.Cells["CodPos"].Value != DBNull.Value)
                {
                    CodigoPostal postal = (CodigoPostal)ugrRow.ListObject;
                    // Once an error is found, the remaining rows skip the inner scan, so only the
                    // first duplicate group is reported.
                    if (error_libre)
                        foreach (UltraGridRow grid in this.objZalvovexWinGrid_postales.Rows)
                        {
                            CodigoPostal postal2 = (CodigoPostal)grid.ListObject;
                            direccion++;
                            if ((postal2.CodPos == postal.CodPos) &&
                                (postal2.PersistenceState != PersistenceStateEnum.New) &&
                                    (postal2.PersistenceState != PersistenceStateEnum.Removed))
                            {
                                numCodPos++;
                                if (numCodPos > 1)
                                {
                                    errorPostal = errorPostal + "Fila " + Convert.ToString(direccion) + ":\n";
                                    errorPostal = errorPostal + "  Columna \"Código \": Error Registro Duplicado \n";
                                    error_libre = false;
                                }
                            }
                        }

                    // Counters reset so the next outer row starts its own count and numbering.
                    numCodPos=0;
                    direccion = 0;
                }
            }
            if (!errorPostal.Equals(""))
            {
                // The joined messages become one tooltip on the grid's error icon; an empty string
                // clears it.
                this.errorProviderPostal.SetError(this.objZalvovexWinGrid_postales, errorPostal);
                error_libre = false;
            }
            else
                this.errorProviderPostal.SetError(this.objZalvovexWinGrid_postales, "");

            return error_libre;
        }        

        /// <summary>
        /// Creates the core on first use and returns the same instance afterwards.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
                this.objCore = CoreFactory.createCore();

            return this.objCore;
        }

        /// <summary>
        /// Only called when closing proceeds.
        /// </summary>
        private void DisposeCore()
        {
            if (this.objCore != null)
                this.objCore.Dispose();
        }                

        #region IScreenId Members        
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId thisScreenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200090");
            // The ScreenId object is concatenated into the existing title text.
            this.Text += thisScreenId;
        }
        #endregion

        #region Events
        
        private void CodigoPostalBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool hasModifiedData_or_Errors = false;
            if (objUltraGridManager.HasModifiedData)
            {
                // Commits the active row's pending cell edits so they are part of the save.
                objUltraGridManager.Grid.PerformAction(UltraGridAction.CommitRow);
                // The result is fixed at Yes, so modified data is saved without asking.
                DialogResult result = DialogResult.Yes;
                switch (result)
                {
                    case DialogResult.Yes:
                        // Se guardan los cambios realizados
                        objUltraGridManager.SaveToDataBase();
                        // A failed save cancels the close and keeps the core, leaving the user on
                        // the form with the data.
                        if (objUltraGridManager.HasDataError)
                        {
                            e.Cancel = true;
                            hasModifiedData_or_Errors = true;
                        }
                        break;
                }
            }

            // The core is disposed and the form released only when the close was not cancelled.
            if (!hasModifiedData_or_Errors)
            {
                this.DisposeCore();
                VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.liberarForm(this);
            }
        }

                       
        private void CodigoPostalBoundForm_Load(object sender, EventArgs e)
        {
            // The container must exist before InitializeGrid binds it.
            objCodPostalContainer = this.GetCore().readCodigoPostal("",-1);
            InitializeGrid();                       
        }

        void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object is cast to CodigoPostal so its Poblacion can name the record in
            // the message.
            CodigoPostal objCodigoPostal = (CodigoPostal)e.AlreadyBlockedObject;
            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                "Otro usuario está editando el registro correspondiente a este código postal: "
                     + objCodigoPostal.Poblacion,
                     "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,
                     Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        #endregion Events

        private void objZalvovexButton_insertar_Click(object sender, EventArgs e)
        {
            // The new object takes its Id from getCodigoPostalSec before being added to the bound
            // container.
            CodigoPostal codigoPostal = this.GetCore().createCodigoPostal();
            codigoPostal.Id = this.GetCore().getCodigoPostalSec();

            objCodPostalContainer.Add(codigoPostal);
            this.objZalvovexWinGrid_postales.Refresh();
        }

        private void objZalvovexButton_refrescar_Click(object sender, EventArgs e)
        {
            // Replaces the bound container with a fresh read; the previous one, with any unsaved
            // edits, is no longer shown.
            objCodPostalContainer = this.GetCore().readCodigoPostal("", -1);
            objUltraGridManager.SetSource(objCodPostalContainer);
            objUltraGridManager.CoreAccess = this.GetCore();
            // CoreAccess and the source are set again before Start, as in InitializeGrid.
            objUltraGridManager.Start();

            // Clears any duplicate message left from before the reload.
            errorProviderPostal.SetError(this.objZalvovexWinGrid_postales, "");
        }

        private void objZalvovexWinGrid_postales_ClickCellButton(object sender, CellEventArgs e)
        {            
            // Only the Provincia column has an edit button.
            if (e.Cell != null && e.Cell.Column.Key.Equals("Provincia"))
            {
                using (Zalvovex.WinForms.Searchs.Implementations.Provincias.ProvinciasSearchForm provinciaSearchForm
                             = new Zalvovex.WinForms.Searchs.Implementations.Provincias.ProvinciasSearchForm())
                {
                    if (provinciaSearchForm.ShowDialog() == DialogResult.OK)
                    {
                        // Column 0 of the selected search row goes to Provincia and column 1 to
                        // Descripcion.
                        e.Cell.Value = provinciaSearchForm.getSelectedRow()[0];
                        e.Cell.Row.Cells["Descripcion"].Value = provinciaSearchForm.getSelectedRow()[1];
                        // Copies the grid cells into the bound objects and redraws so the new
                        // values show at once.
                        objUltraGridManager.SaveToDataSource();
                        this.objZalvovexWinGrid_postales.Refresh();
                    }                    
                }
            }            
        }

        private void objZalvovexWinGrid_postales_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // A Provincia cell that is empty or not a boxed long makes this cast throw, which
                // is caught below.
                long provinciaCodigo = (long)e.Row.Cells["Provincia"].Value;
                Provincia objProvincia= this.GetCore().readProvincia(provinciaCodigo);
                // When no province is found, Descripcion and Pais are left as they were.
                if (objProvincia != null)
                {
                    e.Row.Cells["Descripcion"].Value = objProvincia.REGIDEN;

                    // The country is found through the province's PAISCOD, so Pais depends on the
                    // province lookup succeeding.
                    Pais objPais = this.GetCore().readPais(objProvincia.PAISCOD);
                    if (objPais != null)
                    {
                        e.Row.Cells["Pais"].Value = objPais.Nombre;
                    }

                }
            }
            catch (Exception exception)
            {
                // Any failure in the lookups is shown in a FormException window instead of
                // stopping row initialization.
                FormException formEx = new FormException(exception);
                formEx.Show();
            }
        }


    }
}

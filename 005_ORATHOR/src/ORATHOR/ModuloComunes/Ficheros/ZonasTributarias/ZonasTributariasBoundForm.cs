/*
 * Shows tax zone records in a grid run by a ZalvovexUltraGridManager, lets the user add blank
 * records or reload them, and saves pending edits when the form closes. The constructor prepares
 * the screen and the manager. Load reads the records through the core, then sets up the columns
 * and starts the manager. Refresh re-reads the records and restarts the manager on the new
 * container. One lazily created ICore instance is shared by reading, creating and the manager, and
 * it is disposed only when closing is allowed to go ahead.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core;
using VelvoRia.Core.Contabilidad;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces.Util;

namespace ORATHOR.ModuloComunes.Ficheros.ZonasTributarias
{
    public partial class ZonasTributariasBoundForm : Form, IScreenId
    {
        #region Miembros Privados

        private ICore objCore;
        private ZalvovexUltraGridManager objUltraGridManager;
        private BusinessContainer<ZonaTributaria> objZonasTributariasContainer;

        #endregion


        #region Constructor, destructor

        public ZonasTributariasBoundForm()
        {
            InitializeComponent();
            // Regionalización.
            Regionalizar.recorrerControles(this, "0200102", DatosUser.Idioma);
            setScreenId();

            // The manager is built once, here, so the blocked-object handler is subscribed a
            // single time and both Load and Refresh reuse the same manager.
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridZonasTributarias);
            objUltraGridManager.ObjectAlreadyBlocked +=new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
        }

        private void InitializeGrid()
        {
            errorProviderZonasTributarias.SetIconAlignment(this.objZalvovexWinGridZonasTributarias, ErrorIconAlignment.TopRight);
            errorProviderZonasTributarias.SetIconPadding(this.objZalvovexWinGridZonasTributarias, 2);

            // The same variable is filled again for the second column. Settings not reassigned
            // there carry over to the description column: band name, filtering, grouping, summary
            // and the Center alignment.
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();


            objColumnInfo.BandName = "ZonaTributaria";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;


            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = false;
            objColumnInfo.AllowSummary = AllowRowSummaries.False;
            objColumnInfo.ColumnName = "ZTCOD";
            objColumnInfo.ColumnCaption = "Código";
            objColumnInfo.MaxLength = 5;

            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 80;
            objColumnInfo.MaxWidth = 150;

            // Replaces the Left alignment set above, so the code column is centred.
            objColumnInfo.ColHAlignment = ColHAlignment.Center;

            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "ZTDES";
            objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.MaxLength = 40;

            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 250;
            objColumnInfo.MaxWidth = 300;

            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // CoreAccess 
            objUltraGridManager.CoreAccess = GetCore();

            objUltraGridManager.SetSource(objZonasTributariasContainer);

            // Iniciamos la gestión.
            objUltraGridManager.Start();
        }


        /// <summary>
        /// Creates the core on first use and returns that same instance on every later call.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }

            return objCore;
        }


        private void DisposeCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }


        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("02", "0200102");
            // Appends the screen id's string form to the form's title.
            Text += screenId;
        }

        #endregion

        #region Manejadores

        private void ZonasTributariasBoundForm_Load(object sender, EventArgs e)
        {
            // The container is loaded and set to check duplicate keys before it is handed to the
            // grid in InitializeGrid.
            objZonasTributariasContainer = GetCore().readZonaTributaria("", -1);
            objZonasTributariasContainer.CheckDuplicatedKeys = true;

            InitializeGrid();      
        }

        private void ZonasTributariasBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bCancelarIntentoCierre = false;
            if (objUltraGridManager.HasModifiedData)
            {
                // Leaves edit mode so a value still being typed in a cell is committed before
                // saving.
                objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

                // The result is assigned Yes directly, so the Yes branch runs whenever there is
                // modified data.
                DialogResult DialogResult = DialogResult.Yes;

                switch (DialogResult)
                {
                    case DialogResult.Yes:
                        objUltraGridManager.SaveToDataBase();
                        // If saving reports a data error, closing is cancelled and the core stays
                        // open so the user can correct the rows.
                        if (objUltraGridManager.HasDataError)
                        {
                            e.Cancel = true;
                            bCancelarIntentoCierre = true;
                        }
                        break;
                }
            }

            if (!bCancelarIntentoCierre)
            {
                // Reached when nothing was modified or the save succeeded.
                DisposeCore();
                Loader.liberarForm(this);
            }
        }

        // Botón confirmar.
        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            objUltraGridManager.SaveToDataBase();

            // Clears any error icon shown on the grid after saving.
            errorProviderZonasTributarias.SetError(this.objZalvovexWinGridZonasTributarias, "");
        }
      
        
        // Manejador que se invoca cuando el objeto del grid ya lo estaba bloqueando por editar otro usuario.
        void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The cast assumes the blocked object is a ZonaTributaria, and its ZTDES value is
            // shown in the message.
            ZonaTributaria objCie = (ZonaTributaria)e.AlreadyBlockedObject;

            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta zona tributaria: " + objCie.ZTDES, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        private void objZalvovexButtonInsertar_Click(Object sender, EventArgs e)
        {
            try
            {
                // The new record comes from the core. It is added to the bound container, and the
                // grid is redrawn to show it. Any exception from these steps is shown in a message
                // box instead of propagating.
                ZonaTributaria objZonaTributaria = GetCore().createZonaTributaria();
                this.objZonasTributariasContainer.Add(objZonaTributaria);
                this.objZalvovexWinGridZonasTributarias.Refresh();
            }
            catch (Exception Exc)
            {
                ZalvovexMessageBox.Show(Exc.Message, "Aviso",
                    ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }

        private void objZalvovexButtonRefrescar_Click(Object sender, EventArgs e)
        {
            // No save is attempted here, so edits not yet saved are not carried into the newly
            // read container.
            objZonasTributariasContainer = GetCore().readZonaTributaria("", -1);
            objZonasTributariasContainer.CheckDuplicatedKeys = true;

            objUltraGridManager.SetSource(objZonasTributariasContainer);

            // CoreAccess 
            objUltraGridManager.CoreAccess = GetCore();

            // Iniciamos la gestión.
            objUltraGridManager.Start();

            errorProviderZonasTributarias.SetError(this.objZalvovexWinGridZonasTributarias, "");

        }

        #endregion
    }
}

/*
 * Edits a grid of Timbre records and saves changes when the form closes. On load, the records are
 * read through a lazily created core object into a business container with duplicate-key checking
 * on. The grid manager then gets three visible columns, the core and the container, and is
 * started. Closing saves any modified data, and stays open if the save reports data errors;
 * otherwise it disposes the core. Insert adds a record coded from the core's sequence, Refresh
 * reloads and restarts the manager, and a lock event names the record another user is editing.
 */
using System;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloComunes.Ficheros.Timbres
{
    public partial class TimbresBoundForm : Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Shared by load, insert, refresh, row initialization and the grid manager; created only
        /// by GetCore and disposed only by DisposeCore.
        /// </summary>
        private ICore objCore;
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Replaced on every refresh, so the grid manager must be handed the new instance through
        /// SetSource.
        /// </summary>
        private BusinessContainer<Timbre> objTimbreContainer;

        public TimbresBoundForm()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0200100", DatosUser.Idioma);
            setScreenId();
            objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridTimbres);
            // Subscribed once here; refresh reuses the same manager, so the handler stays
            // attached.
            objUltraGridManager.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;

        }

        /// <summary>
        /// Runs from Load, after objTimbreContainer is filled, because SetSource takes it. The same
        /// struct is reused for all three columns, so BandName, filtering, grouping and summary
        /// settings from the first column carry over. Only the first column keeps Left alignment;
        /// the later two set Right.
        /// </summary>
        private void InitializeGrid()
        {
            this.errorProviderTimbres.SetIconAlignment(this.objZalvovexWinGridTimbres, ErrorIconAlignment.TopRight);
            this.errorProviderTimbres.SetIconPadding(this.objZalvovexWinGridTimbres, 2);
            ZalvovexUltraGridManager.StructColumnInfo structColInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            structColInfo.BandName = "Timbre";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.AllowFiltering = true;
            structColInfo.AllowGrouping = false;
            structColInfo.AllowSummary = AllowRowSummaries.False;
            structColInfo.ColumnName = "CantidadDesde";
            structColInfo.ColumnCaption = "Cantidad Desde";
            structColInfo.MaxLength = 10;
            structColInfo.MinWidth = 30;
            structColInfo.Width = 150;
            structColInfo.MaxWidth = 150;
            structColInfo.Currency = true;
            structColInfo.Currency = true;
            objUltraGridManager.AddVisibleColumn(structColInfo);

            structColInfo.ColumnName = "CantidadHasta";
            structColInfo.ColumnCaption = "Cantidad Hasta";
            structColInfo.MaxLength = 10;
            structColInfo.MinWidth = 30;
            structColInfo.Width = 150;
            structColInfo.MaxWidth = 150;
            structColInfo.Currency = true;
            structColInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColInfo);

            structColInfo.ColumnName = "Importe";
            structColInfo.ColumnCaption = "Importe";
            structColInfo.MaxLength = 10;
            structColInfo.MinWidth = 30;
            structColInfo.Width = 100;
            structColInfo.MaxWidth = 150;
            structColInfo.Currency = true;
            structColInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColInfo);

            // The core access and source are set before Start is called.
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.SetSource(this.objTimbreContainer);
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Creates the core on first call and returns that same instance afterwards.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
                objCore = CoreFactory.createCore();
            return objCore;
        }

        /// <summary>
        /// Disposes the core only if one was created.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
                objCore.Dispose();
        }

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("02", "0200100");
            this.Text = this.Text + objScreenId;
        }

        #endregion

        /// <summary>
        /// The duplicate-key check is switched on before the grid is bound to the container.
        /// </summary>
        private void TimbresBoundForm_Load(object sender, EventArgs e)
        {

            this.objTimbreContainer = GetCore().readTimbre("", -1);
            this.objTimbreContainer.CheckDuplicatedKeys = true;
            
            InitializeGrid();
        }

        private void TimbresBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool blnCancelarFormClosing = false;

            // Nothing is saved or asked when the data is unmodified.
            if (this.objUltraGridManager.HasModifiedData)
            {
                // Leaves edit mode first, so the value in the cell being edited is committed
                // before saving.
                objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                // The result is fixed at Yes, so modified data is always saved without a prompt.
                DialogResult dialogResult = DialogResult.Yes;
                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        objUltraGridManager.SaveToDataBase();
                        // On a data error the close is cancelled and the core is kept alive for
                        // further edits.
                        if (objUltraGridManager.HasDataError)
                        {
                            e.Cancel = true;
                            blnCancelarFormClosing = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Only when closing goes ahead is the core disposed and the form released from the
            // loader.
            if (!blnCancelarFormClosing)
            {
                DisposeCore();
                VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.liberarForm(this);
            }
        }
        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            this.objUltraGridManager.SaveToDataBase();
            this.errorProviderTimbres.SetError(this.objZalvovexWinGridTimbres, "");
        }

        void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object is assumed to be a Timbre; its Codigo is shown to the user.
            Timbre edo = (Timbre)e.AlreadyBlockedObject;

            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este timbre: " + edo.Codigo, "Información:",
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure creating the record or drawing its code is reported in a message
                // box, and the container is left as it was.
                Timbre objTimbre = GetCore().createTimbre();
                objTimbre.Codigo = GetCore().getTimbreSec();
                this.objTimbreContainer.Add(objTimbre);
                this.objZalvovexWinGridTimbres.Refresh();
            }
            catch (Exception ex)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message, "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }

        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // The duplicate-key check is off while the manager is rebound and restarted, then
            // switched back on. The error icon on the grid is cleared as well.
            this.objTimbreContainer = GetCore().readTimbre("", -1);
            this.objUltraGridManager.SetSource(this.objTimbreContainer);
            this.objTimbreContainer.CheckDuplicatedKeys = false;
            this.objUltraGridManager.CoreAccess = GetCore();
            this.objUltraGridManager.Start();
            this.errorProviderTimbres.SetError(this.objZalvovexWinGridTimbres, "");
            this.objTimbreContainer.CheckDuplicatedKeys = true;
           
            
        }

        private void objZalvovexWinGridTimbres_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs for each row the grid initializes. Only rows still in the New state draw a code
            // from the sequence, so loaded records keep theirs. An inserted row that already has a
            // code may therefore draw another one here.
            Timbre objTimbre = (Timbre)e.Row.ListObject;
            if (objTimbre.PersistenceState == PersistenceStateEnum.New)
                objTimbre.Codigo = GetCore().getTimbreSec();
            
        }

    }
}

/*
 * Shows every Pais record in an editable grid and keeps it in step with a lazily created ICore. On
 * Load, the core reads a BusinessContainer<Pais>, and InitializeGrid defines the columns and hands
 * both container and core to the grid manager before Start. Refrescar re-reads and rebinds the
 * same way. Insertar adds a core-created Pais to the current container. Closing calls
 * SaveToDataBase and then disposes the core. When the manager raises ObjectAlreadyBlocked, a
 * warning names the country.
 */
using System;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloComunes.Ficheros.Paises
{
    public partial class PaisesBoundForm : Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Shared by every read, insert and the grid manager; only GetCore creates it, on first
        /// use.
        /// </summary>
        private ICore objCore;
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Replaced on each refresh, so Insertar always adds to whichever container is currently
        /// bound.
        /// </summary>
        private BusinessContainer<Pais> objPaisContainer;

        /// <summary>
        ///  instancia la clase
        /// </summary>
        public PaisesBoundForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it walks already exist; the same code
            // string is used by setScreenId.
            Regionalizar.recorrerControles(this, "0200095", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            // Only the manager and its events are set up here; columns, source and core are
            // attached on Load, once the container exists.
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridPais);
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            FormClosing += new FormClosingEventHandler(PaisesBoundForm_FormClosing);
        }

        #region WinGrid

        private void InitializeGrid()
        {
            errorProviderPais.SetIconAlignment(objZalvovexWinGridPais, ErrorIconAlignment.TopRight);
            errorProviderPais.SetIconPadding(objZalvovexWinGridPais, 2);

            // El ZalvovexWinGrid contiene datos de un tipo dado por la unidad de bloqueo de datos: Pais
            objUltraGridManager.UseContextMenu = true;

            // CUIDADO: primero se añaden las columnas que forman la clave y después el resto.
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // Definición de las columnas que forman la clave
            structColumnInfo.BandName = "Pais";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            structColumnInfo.ColumnName = "Codigo";
            structColumnInfo.ColumnCaption = "Código";
            structColumnInfo.MaxLength = 10;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.IsKeyColumn = true;
            // The same structColumnInfo is reused for every column, so settings not reassigned
            // later (band, alignment, filtering, grouping, summary) carry over to the following
            // columns.
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Resto de columnas
            structColumnInfo.IsKeyColumn = false;
            structColumnInfo.ColumnName = "Nombre";
            structColumnInfo.ColumnCaption = "Nombre";
            structColumnInfo.MaxLength = 30;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 200;
            structColumnInfo.MaxWidth = 300;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // MaxLength is not reassigned here, so this column keeps 30 from Nombre.
            structColumnInfo.ColumnName = "ContabilidadNegativa";
            structColumnInfo.ColumnCaption = "Contabilidad Negativa";
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 170;
            structColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Core and source are both assigned before Start; the refresh handler sets them in the
            // opposite order, also before Start.
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.SetSource(objPaisContainer);
            objUltraGridManager.Start();
        }
        
        #endregion

        
        #region Core

        private ICore GetCore()
        {
            // Lazy creation: the first caller creates the core and later calls reuse it.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        private void DisposeCore()
        {
            // Disposes only a core that was created; the field is not cleared afterwards.
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }

        #endregion

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200095");
            // Appends the screen identifier's string form to the title set by the designer.
            this.Text = this.Text + screenId;
        }
     
        /// <summary>
        ///  controla el cerrado del formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaisesBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any error is shown but the close is not cancelled.
                objUltraGridManager.SaveToDataBase();
            }
            catch (Exception ex)
            {
                FormException zalvovexException = new FormException(ex);
                zalvovexException.Show();
            }
            finally
            {
                // Runs even after a failed save; GetCore creates a core first if none exists yet.
                GetCore().Dispose();
            }
        }

        /// <summary>
        ///  metodo que se ejecuta al cargar el formulario, para inicializar los datos mostrados en el grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaisesBoundForm_Load(object sender, EventArgs e)
        {
            objPaisContainer = GetCore().readPaises("", -1);                              //lo inicializamos con todos los paises que hay
            // Enabled before InitializeGrid binds the container, so duplicate keys are checked
            // from the first edit.
            objPaisContainer.CheckDuplicatedKeys = true;
            InitializeGrid();
        }

        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // If the save throws, the error icon is left unchanged because SetError is never
            // reached.
            objUltraGridManager.SaveToDataBase();
            errorProviderPais.SetError(objZalvovexWinGridPais, "");
        }

        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The cast throws if the blocked object is not a Pais.
            Pais objPais = (Pais)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este país: " + objPais.Nombre, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Rebuilds exactly as Load does, including CheckDuplicatedKeys, then clears any error
            // icon.
            objPaisContainer = GetCore().readPaises("", -1);
            objPaisContainer.CheckDuplicatedKeys = true;
            objUltraGridManager.SetSource(objPaisContainer);
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.Start();
            errorProviderPais.SetError(objZalvovexWinGridPais, "");
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                // The core creates the new Pais, which is added to the bound container; Refresh
                // redraws the grid so the row appears.
                Pais objPais = GetCore().createPais();
                objPaisContainer.Add(objPais);
                objZalvovexWinGridPais.Refresh();
            }
            catch (Exception ex)
            {
                FormException zalvovexException = new FormException(ex);
                zalvovexException.Show();
               
            }
        }
        
    }
}

/*
 * Shows domiciliation records in an editable grid, lets the user add rows or reload them, and
 * saves pending edits when the form closes. The constructor builds the controls, localizes them,
 * tags the title with a screen id and wraps the grid in a manager that reports rows another user
 * is editing. On Load the records are read through a lazily created core, duplicate-key checking
 * is switched on, and InitializeGrid defines the columns, binds the core and the records, then
 * starts the manager. The one core instance is shared by loading, inserting and refreshing, and is
 * disposed on close only when saving reported no data error.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

#endregion
namespace ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones
{
    public class DomiciliacionBoundForm : Form
    {
        #region Private Variables
        /// <summary>
        /// Created on the first GetCore call and reused afterwards; DisposeCore releases it when
        /// the form closes.
        /// </summary>
        private ICore objCore;
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Replaced by each refresh; every time it is read, CheckDuplicatedKeys is set to true
        /// before the manager receives it.
        /// </summary>
        private BusinessContainer<Domiciliacion> objDomiciliacionContainer;
        #endregion

        #region Controls Declaration
        private ZalvovexWinGrid objZalvovexWinGridDomiciliaciones;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider errorProviderDomiciliaciones;
        private System.ComponentModel.IContainer components;
        #endregion
        public DomiciliacionBoundForm()
        {
            // Must run first: the grid field is only assigned here, and the manager built below
            // wraps that field.
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0200092", DatosUser.Idioma);
            setScreenId();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDomiciliaciones);
            // Raised by the manager when a row's object is already blocked; the handler below only
            // shows a warning.
            objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
        }

        /// <summary>
        /// Runs once from Load, after the container has been read, so SetSource below receives a
        /// filled container rather than null.
        /// </summary>
        private void InitializeGrid()
        {
            // The returned connection is not kept.
            ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // Ponemos el Icono del ErrorProvider
            this.errorProviderDomiciliaciones.SetIconAlignment(this.objZalvovexWinGridDomiciliaciones, ErrorIconAlignment.TopRight);
            this.errorProviderDomiciliaciones.SetIconPadding(this.objZalvovexWinGridDomiciliaciones, 2);

            // One column description is reused for all ten columns. Band name, filtering, grouping
            // and summary settings are assigned once here, so they carry into every
            // AddVisibleColumn call. Each block then overwrites only the name, caption, length,
            // widths and alignment.
            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            colInfo.BandName = "Domiciliacion";
            colInfo.ColHAlignment = default(Zalvovex.WinForms.Util.ColHAlignment);
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.False;

            colInfo.ColumnName = "Codigo";
            colInfo.ColumnCaption = "Código";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 60;
            colInfo.MaxWidth = 100;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Denominacion";
            colInfo.ColumnCaption = "Denominación";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "BancoTercero";
            colInfo.ColumnCaption =  "Banco Tercero";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            // ValueList is set to null before this column and each column after it is added.
            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "NroDomiciliacion";
            colInfo.ColumnCaption = "Nro. Domiciliacion";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "NroEspaciosBlancos";
            colInfo.ColumnCaption = "Nro. Espacios Blancos";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);



            colInfo.ColumnName = "CodPagareBanco";
            colInfo.ColumnCaption = "Cod. Pagare Banco";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);


            colInfo.ColumnName = "CodCartaPagare";
            colInfo.ColumnCaption = "Cod. Carta Pagare";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "CodCartaTalon";
            colInfo.ColumnCaption = "Cod. Carta Talon";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;


            objUltraGridManager.AddVisibleColumn(colInfo);


            colInfo.ColumnName = "Sufijo";
            colInfo.ColumnCaption = "Sufijo";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "ArchivoControl";
            colInfo.ColumnCaption = "Archivo Control";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.ValueList = null;

            objUltraGridManager.AddVisibleColumn(colInfo);

            // The core and the data source are given to the manager before Start. Refrescar sets
            // the same two values, in the opposite order, and also calls Start last.
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.SetSource(objDomiciliacionContainer);

            objUltraGridManager.Start();
        }
        /// <summary>
        /// Lazy creation: the first call builds the core and stores it, and later calls return that
        /// same instance. Load, insert and refresh therefore all work through one core.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Called only from FormClosing when saving found no data error. The field is not cleared
        /// afterwards.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }
        /// <summary>
        /// Appends the screen id's text to the current title. Each call appends again, and the
        /// constructor calls it once.
        /// </summary>
        public void setScreenId()
        {
            ScreenId scrId = new ScreenId("02", "0200092");
            this.Text = this.Text + scrId;
        }
        private void DomiciliacionesBoundForm_Load(object sender, EventArgs e)
        {
            // Reads all records through the core, passing an empty string and -1, and keeps the
            // result as the grid's source.
            objDomiciliacionContainer = GetCore().readDomiciliaciones("", -1);
            objDomiciliacionContainer.CheckDuplicatedKeys = true;
            InitializeGrid();
        }
        /// <summary>
        /// Closing path: if the grid holds modified data, it saves first. A data error cancels the
        /// close and keeps the core alive. Otherwise the core is disposed and the form is released
        /// through Loader.
        /// </summary>
        private void DomiciliacionesBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool algunError = false;
            if (objUltraGridManager.HasModifiedData)
            {
                // Ends any cell edit in progress, so the value being typed is part of what
                // SaveToDataBase writes.
                objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

                // resDialog is fixed to Yes, so whenever data was modified the save branch runs
                // without asking the user.
                DialogResult resDialog = DialogResult.Yes;
                switch (resDialog)
                {
                    case DialogResult.Yes:
                        objUltraGridManager.SaveToDataBase();
                        if (objUltraGridManager.HasDataError == true)
                        {
                            // Setting Cancel keeps the form open so the user can correct the rows
                            // the manager flagged.
                            e.Cancel = true;
                            algunError = true;
                        }
                        break;
                }
            }
            if (!algunError)
            {
                DisposeCore();
                Loader.liberarForm(this);
            }
        }
        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Saves through the manager, then clears the error icon on the grid.
            objUltraGridManager.SaveToDataBase();
            this.errorProviderDomiciliaciones.SetError(this.objZalvovexWinGridDomiciliaciones, "");
        }
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object is cast to Domiciliacion so its Denominacion can be named in the
            // warning.
            Domiciliacion objBlocked = (Domiciliacion)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a "
                + " Domiciliaciones : " + objBlocked.Denominacion,
                "Información:",
                ZalvovexMessageBox.ZalvovexButtons.OK,
                ZalvovexMessageBox.ZalvovexIcon.Warning);
        }
        /// <summary>
        /// Adds a core-created record to the bound container and repaints the grid. If
        /// createDomiciliacion throws, nothing is added and the exception message is shown as a
        /// warning.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                Domiciliacion obj = GetCore().createDomiciliacion();
                objDomiciliacionContainer.Add(obj);
                this.objZalvovexWinGridDomiciliaciones.Refresh();

            }
            catch (Exception exc)
            {
                ZalvovexMessageBox.Show(exc.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        /// <summary>
        /// Reloads from the core into a new container and restarts the manager on it. This handler
        /// saves nothing, so edits held only in the previous container are not written here.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            objDomiciliacionContainer = GetCore().readDomiciliaciones("", -1);
            objDomiciliacionContainer.CheckDuplicatedKeys = true;
            objUltraGridManager.SetSource(objDomiciliacionContainer);
            objUltraGridManager.CoreAccess = GetCore();
            objUltraGridManager.Start();
            this.errorProviderDomiciliaciones.SetError(this.objZalvovexWinGridDomiciliaciones, "");
        }

        private void objZalvovexButtonRefrescar_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Works on the bound object behind the row, not on the cell values.
            Domiciliacion objbean = (Domiciliacion)e.Row.ListObject;
            if (objbean.PersistenceState == PersistenceStateEnum.New)
            {
                // Only rows in the New persistence state are trimmed. A null Codigo on such a row
                // would throw here.
                objbean.Codigo = objbean.Codigo.Trim();
            }
        }
        #region VARIOS
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, such as the ErrorProvider, only on an
            // explicit dispose; the base class then disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.errorProviderDomiciliaciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDomiciliaciones = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDomiciliaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderDomiciliaciones
            // 
            this.errorProviderDomiciliaciones.ContainerControl = this;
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
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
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
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridDomiciliaciones
            // 
            this.objZalvovexWinGridDomiciliaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDomiciliaciones.Clave = false;
            this.objZalvovexWinGridDomiciliaciones.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.CellAppearance = appearance10;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance15.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.RowAppearance = appearance16;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDomiciliaciones.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDomiciliaciones.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGridDomiciliaciones.ModificableDiseño = true;
            this.objZalvovexWinGridDomiciliaciones.ModificableHabilitado = true;
            this.objZalvovexWinGridDomiciliaciones.ModificableVisible = true;
            this.objZalvovexWinGridDomiciliaciones.Name = "objZalvovexWinGridDomiciliacioness";
            this.objZalvovexWinGridDomiciliaciones.ZalvovexVisible = true;
            this.objZalvovexWinGridDomiciliaciones.Size = new System.Drawing.Size(414, 272);
            this.objZalvovexWinGridDomiciliaciones.SoloLectura = false;
            this.objZalvovexWinGridDomiciliaciones.TabIndex = 0;
            this.objZalvovexWinGridDomiciliaciones.Text = "objZalvovexWinGridDomiciliacioness";
            // 
            // DomiciliacionesBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 314);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridDomiciliaciones);
            this.Name = "DomiciliacionesBoundForm";
            this.Text = "Domiciliaciones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DomiciliacionesBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.DomiciliacionesBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDomiciliaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliaciones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}

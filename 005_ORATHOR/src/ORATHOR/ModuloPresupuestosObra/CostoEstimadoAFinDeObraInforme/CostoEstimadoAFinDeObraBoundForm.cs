/*
 * Windows Forms screen where the user picks a company and a state of obras, moves obras from a
 * source list to a destination list, and views a two-band grid of estimated end-of-work costs for
 * the chosen obras. Choosing a state fills the source list through the core's read calls. The add
 * and remove buttons and the double-clicks move items between the two lists without duplicating
 * them. Actualizar builds a container with one record per destination item and binds it to the
 * grid manager. Configurar opens a modal dialog for the active grid row. One core instance is
 * created on first use and disposed with the form.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;
using BrariTor;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.PresupuestosObra.Obras;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using VelvoRia.Core.PresupuestosObra;


namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
	/// <summary>
	/// Form that shows the estimated cost at end of work. The designer code builds the controls,
	/// and the handlers below act on them.
	/// </summary>
	public class CostoEstimadoAFinDeObraBoundForm : Form
	{
		/// <summary>
		/// Created on first use by GetCore and released by DisposeCore when the form is disposed.
		/// Every read in this form goes through this one instance.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		/// <summary>
		/// Wraps objZalvovexWinGridObras. It is created in the constructor, gets its columns in
		/// InitializeGrid, and is bound to data and started in CargaInformacion.
		/// </summary>
		private ZalvovexUltraGridManager objUltraGridManager;
		/// <summary>
		/// Replaced on each call to CargaInformacion with a fresh container built from the
		/// destination list.
		/// </summary>
		private BusinessContainer<CostoEstimadoAFinDeObra> objCostoEstimadoAFinDeObraContainer;

        private System.Windows.Forms.Panel FormCostoEstimado_Fill_Panel;
        private System.Windows.Forms.GroupBox groupBox2;
        private ZalvovexWinGrid objZalvovexWinGridObras;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZalvovexComboEditor objZalvovexComboEditorObras;
        private ZalvovexLabel objZalvovexLabelEstadoObras;
        private ZalvovexListBox objListViewObrasDestino;
        private ZalvovexListBox objListViewObrasOrigen;
        private ZalvovexButton objZalvovexButtonQuitar;
        private ZalvovexButton objZalvovexButtonAñadirTodas;
        private ZalvovexButton objZalvovexButtonQuitarTodas;
        private ZalvovexButton objZalvovexButtonAñadir;

        private ComboBoxTool objComboBoxToolEmpresa;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;

        private System.Windows.Forms.ToolTip toolTip;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Header appearances are created together with the form, so they already exist when
        /// CrearApariencias sets their colours and CambiarColorCabecerasGrid assigns them.
        /// </summary>
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

        /// <summary>
        /// InitializeComponent must run first, because every later step reads controls or toolbar
        /// tools that it creates.
        /// </summary>
        public CostoEstimadoAFinDeObraBoundForm()
		{
            InitializeComponent();
            // Walks the controls of this form with the screen code "1200242" and the user's
            // language, as Regionalizar defines.
            Regionalizar.recorrerControles(this, "1200242", DatosUser.Idioma);
            // Appends the screen identifier to the caption after regionalization has run.
            setScreenId();
            // Fetches the company combo from the toolbar by its toolbar key and tool key. Both
            // keys must match the names given in InitializeComponent, or the lookup fails.
            this.objComboBoxToolEmpresa = (ComboBoxTool)this.objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["ComboBoxEmpresa"];

            // The manager is created here, before InitializeGrid adds columns to it during Load.
            this.objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridObras);
            // Positions the error icons before any validation message is shown.
            this.AsignarErrorProvider();
		}


        #region Screen Id 
        /// <summary>
        /// Appends the ScreenId for module "12" and screen "1200242" to the form caption through
        /// string concatenation.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId Screen_Id = new VelvoRia.WinForms.Util.ScreenId("12", "1200242");
            // Uses += so the designer caption stays in front of the appended identifier.
            this.Text += Screen_Id;
        }
        #endregion Screen Id 

        /// <summary>
        /// Places both error icons to the middle left of their controls. The company error appears
        /// next to the state label, not next to the toolbar combo, because a ToolbarsManager tool
        /// is not a control an ErrorProvider can attach to.
        /// </summary>
        private void AsignarErrorProvider()
        { 
            //Cargo el iconalignment y los padding en el error provider del combo de la empresa

            this.objErrorProviderComboBox.SetIconAlignment(this.objZalvovexLabelEstadoObras, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderComboBox.SetIconPadding(this.objZalvovexLabelEstadoObras, 6);
           
            this.objErrorProviderComboObras.SetIconAlignment(this.objZalvovexComboEditorObras, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderComboObras.SetIconPadding(this.objZalvovexComboEditorObras, 2);
        }
        /// <summary>
        /// Validates the company combo. It returns false and sets an error on the state label when
        /// the combo text is exactly one space. For any other text it clears that error and returns
        /// true.
        /// </summary>
        private bool comprobarCorrectoComboBox()
        {
            bool ret = true;

            // Only a single-space text counts as "no company". An empty text passes this check.
            if (this.objComboBoxToolEmpresa.Text.Equals(" "))
            {
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "Debe seleccionar una empresa");
                ret = false;
            }
            else 
            {
                // Setting an empty message removes the error icon.
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "");
            }

            return ret;
        }

        /// <summary>
        /// Returns false and shows an error on the state combo when the destination list is empty.
        /// It never clears the error itself; the add handlers and ValueChanged do that.
        /// </summary>
        private bool ComprobarCorrectoComboObras()
        {
            bool ret = true;

            if (this.objListViewObrasDestino.Items.Count == 0)
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "Debe seleccionar una o varias obras");
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Goes through the columns of band 0 and gives appearance1 to the measured and contracted
        /// cost headers and appearance2 to the estimated headers. The match is by exact column key,
        /// so a key that differs from the one given in InitializeGrid keeps its default header.
        /// </summary>
        private void CambiarColorCabecerasGrid()
        {
            foreach (UltraGridColumn column in this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns)
            {
                // Keys not listed in either case group leave the header appearance untouched.
                switch (column.Key.ToString())
                {
                    case "FechaMedicion":
                    case "CostoPrevisto":
                    case "CostoReal":
                    case "Pendiente":
                    case "Contratado":
                        column.Header.Appearance = appearance1;
                        break;
                    case "Ultcompra":
                    case "Estimado":
                    case "CostoAB":
                    case "CostoAC":
                    case "CostoAD":
                    case "CostoAE":
                        column.Header.Appearance = appearance2;
                        break;
                }
            }
        }

        /// <summary>
        /// Each appearance is a diagonal gradient from white to its own second colour. appearance5
        /// is not set here.
        /// </summary>
        private void CrearApariencias()
        { 
            appearance1.BackColor = Color.White; 
            appearance1.BackColor2 = Color.FromArgb(201, 251, 83);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;

            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.FromArgb(67, 245, 192);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;

            appearance3.BackColor = Color.White;
            appearance3.BackColor2 = Color.FromArgb(243, 146, 73);
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;

            appearance4.BackColor = Color.White;
            appearance4.BackColor2 = Color.FromArgb(253, 242, 111);
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
        }
 
        /// <summary>
        /// For each grid row, passes the text of the first cell to getObraOrathorIsCerrada. The
        /// returned value is not used.
        /// </summary>
        private void CambiarColorObrasCerradasPendientes()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGridObras.Rows)
            {
                this.GetCore().getObraOrathorIsCerrada(row.Cells[0].Text);
            }
        }
        /// <summary>
        /// Returns the edit appearance of the company combo.
        /// </summary>
        private Infragistics.Win.AppearanceBase getColor()
        {
            return this.objComboBoxToolEmpresa.EditAppearance;
        }

        /// <summary>
        /// Moves every item from the source list to the destination list. An item already in the
        /// destination is dropped rather than added twice.
        /// </summary>
        private void objZalvovexButtonAñadirTodas_Click(object sender, EventArgs e)
        {
            int Index = 0;
            int iCont = 0;


            // When the source has items, the destination will become non-empty, so the "select
            // obras" error is cleared in advance.
            iCont = this.objListViewObrasOrigen.Items.Count;

            if (iCont > 0)
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }

            // The items are copied into an array first, because removing from Items while reading
            // it by index would shift the remaining items.
            object[] arrItems = new object[iCont];

            // CopyTo with index 0 keeps the list order, so items reach the destination in source
            // order.
            this.objListViewObrasOrigen.Items.CopyTo(arrItems, Index); //Recorremos el array de items de listA en el orden A->Z

            for (int i = 0; i < iCont; i++)
            {
                // Esta_En_ListBox compares with Equals. For the string items the loaders add, that
                // is a text comparison.
                if (Esta_En_ListBox(this.objListViewObrasDestino, arrItems[i]) == false)
                {
                    this.objListViewObrasDestino.Items.Add(arrItems[i]);
                }

                // The item is removed from the source even when it was a duplicate, so it never
                // stays in both lists.
                this.objListViewObrasOrigen.Items.Remove(arrItems[i]);
            }
        }
        /// <summary>
        /// Moves only the selected source items. It works like AñadirTodas but starts from
        /// SelectedItems.
        /// </summary>
        private void objZalvovexButtonAñadir_Click(object sender, EventArgs e)
        {
            int Index = 0;
            int iCont = 0;

            // With no selection, iCont is 0: the array is empty and nothing moves.
            iCont = this.objListViewObrasOrigen.SelectedItems.Count;

            if (iCont > 0)
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }

            // SelectedItems changes as soon as an item is removed, so the selection is copied
            // before the loop.
            object[] arrItems = new object[iCont];
            this.objListViewObrasOrigen.SelectedItems.CopyTo(arrItems, Index);

            for (int i = 0; i < iCont; i++)
            {
                if (Esta_En_ListBox(this.objListViewObrasDestino, arrItems[i]) == false)
                {
                    this.objListViewObrasDestino.Items.Add(arrItems[i]);
                }

                this.objListViewObrasOrigen.Items.Remove(arrItems[i]);
            }
        }
        /// <summary>
        /// Moves the selected destination items back to the source and skips any item the source
        /// already has. No error is set when the destination becomes empty;
        /// ComprobarCorrectoComboObras is what reports that.
        /// </summary>
        private void objZalvovexButtonQuitar_Click(object sender, EventArgs e)
        {
            int Index = 0;
            int iCont = 0;

            // The selection is snapshotted for the same reason as in the add handler.
            iCont = this.objListViewObrasDestino.SelectedItems.Count;

            object[] arrItems = new object[iCont];

            this.objListViewObrasDestino.SelectedItems.CopyTo(arrItems, Index);

            for (int i = 0; i < iCont; i++)
            {
                if (Esta_En_ListBox(this.objListViewObrasOrigen, arrItems[i]) == false)
                {
                    this.objListViewObrasOrigen.Items.Add(arrItems[i]);
                }

                this.objListViewObrasDestino.Items.Remove(arrItems[i]);
            }
        }
        /// <summary>
        /// Empties the destination list into the source. Items the source already holds are removed
        /// without being added again.
        /// </summary>
        private void objZalvovexButtonQuitarTodas_Click(object sender, EventArgs e)
        {
            int Index = 0;
            int iCont = 0;

            iCont = this.objListViewObrasDestino.Items.Count;

            object[] arrItems = new object[iCont];

            this.objListViewObrasDestino.Items.CopyTo(arrItems, Index);

            for (int i = 0; i < iCont; i++)
            {
                if (Esta_En_ListBox(this.objListViewObrasOrigen, arrItems[i]) == false)
                {
                    this.objListViewObrasOrigen.Items.Add(arrItems[i]);
                }
                this.objListViewObrasDestino.Items.Remove(arrItems[i]);
            }
        }

        /// <summary>
        /// Double-click moves one item, the first selected one, because SelectedItem returns only
        /// that item in a multi-select list.
        /// </summary>
        private void objListViewObrasOrigen_DoubleClick(object sender, EventArgs e)
        {
            if (this.objListViewObrasOrigen.SelectedItems.Count != 0)
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");

                // The same duplicate check as in the button handlers keeps the destination free of
                // repeated obras.
                if (Esta_En_ListBox(this.objListViewObrasDestino, this.objListViewObrasOrigen.SelectedItem) == false)
                {
                    this.objListViewObrasDestino.Items.Add(this.objListViewObrasOrigen.SelectedItem);
                }

                // Removing by value takes out the first matching item in the source.
                this.objListViewObrasOrigen.Items.Remove(this.objListViewObrasOrigen.SelectedItem);
            }
        }

        /// <summary>
        /// Double-click on the destination sends its first selected item back to the source.
        /// </summary>
        private void objListViewObrasDestino_DoubleClick(object sender, EventArgs e)
        {
            if (this.objListViewObrasDestino.SelectedItems.Count != 0)
            {
                if (Esta_En_ListBox(this.objListViewObrasOrigen, this.objListViewObrasDestino.SelectedItem) == false)
                {
                    this.objListViewObrasOrigen.Items.Add(this.objListViewObrasDestino.SelectedItem);
                }

                this.objListViewObrasDestino.Items.Remove(this.objListViewObrasDestino.SelectedItem);
            }
        }

        /// <summary>
        /// Linear search that returns true on the first item equal to oElem. An empty list returns
        /// false.
        /// </summary>
        private bool Esta_En_ListBox(ListBox objListBox, object oElem)
        {
            for (int i = 0; i < objListBox.Items.Count; i++)
            {
                // Equals is called on the stored item, so for strings the match is ordinal and
                // case-sensitive.
                if (objListBox.Items[i].Equals(oElem))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Routes toolbar clicks by tool key. Keys other than "Actualizar" and "Configurar",
        /// including the company combo, are ignored here.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            //Si la opción es Actualizar
            if (e.Tool.Key == "Actualizar")
            {
                ConfirmarInformacion();
            }
            //Si la opción es Configurar
            else if (e.Tool.Key == "Configurar")
            {
                Configurar();
            }
        }

        /// <summary>
        /// Reloads the grid from the destination list while the main menu's active animation runs.
        /// </summary>
        private void ConfirmarInformacion()
        {
            // Takes the animation object from the main menu form, which must implement
            // IFormMenuPrincipal.
            Animacion oAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
            oAnimacion.IniciarAnimacion();

            // An empty destination list gives an empty container, so the grid is bound with no
            // rows.
            CargaInformacion();
            // Configurar starts disabled in the designer. It is enabled only after the first
            // Actualizar, so configuring is reached only once data has been loaded.
            this.objultraToolbarsManager.Tools["Configurar"].SharedProps.Enabled = true;

            // Resets the cursor to the default before the animation stops.
            this.Cursor = Cursors.Default;

            oAnimacion.DetenerAnimacion();
        }

        /// <summary>
        /// Opens the configuration dialog for the active grid row. It refuses when no row is
        /// selected or when the active row's Obra cell is empty.
        /// </summary>
        private void Configurar()
        {
            // The count is of selected rows. The code and description sent to the dialog come from
            // ActiveRow.
            int i = this.objZalvovexWinGridObras.Selected.Rows.Count;

            if (i == 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una Obra", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
            else if (this.objZalvovexWinGridObras.ActiveRow.Cells["Obra"].Text == string.Empty) 
            {
                // An empty Obra cell gets the same message as no selection. In the data this form
                // loads, detail rows have no Obra column.
                ZalvovexMessageBox.Show("Debe seleccionar una Obra", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
            
            else 
            {
                //configurar obra
                ConfiguracionCalculoCostoVersionesBoundForm oConfiguracion = new ConfiguracionCalculoCostoVersionesBoundForm(this.objZalvovexWinGridObras.ActiveRow.Cells["Obra"].Text, this.objZalvovexWinGridObras.ActiveRow.Cells["Descripcion"].Text);
                
                // ShowDialog blocks until the dialog closes, so the next line runs only
                // afterwards.
                oConfiguracion.ShowDialog();
                // The main menu form is cast to Form to use it as MdiParent.
                oConfiguracion.MdiParent = (Form)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
        }

        /// <summary>
        /// Sets the toolbar images and fills the company combo. It then declares the grid columns
        /// and binds an initial, empty data set.
        /// </summary>
        private void CostoEstimadoAFinDeObraBoundForm_Load(object sender, EventArgs e)
        {
            // Tools[0] is the toolbar from the designer, and "Actualizar" and "Configurar" are
            // instance keys within it.
            this.objultraToolbarsManager.Toolbars[0].Tools["Actualizar"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objultraToolbarsManager.Toolbars[0].Tools["Configurar"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonConstrucciones();

            // Fills the company combo using the main database connection.
            Combos.cargarComboEmpresas(this.objComboBoxToolEmpresa, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // The refresh runs right after loading here, and it runs again each time the company
            // changes in ToolValueChanged.
            Combos.refrescarComboEmpresas(this.objComboBoxToolEmpresa);

            // Columns must be declared on the manager before CargaInformacion sets the source and
            // calls Start.
            InitializeGrid();
            // On load the destination list is still empty, so the grid starts with the column
            // layout and no rows.
            CargaInformacion();
        }

        /// <summary>
        /// Declares the visible columns of two bands: the obra header band and its detail band. The
        /// same struct variable is reused, so any field not reassigned keeps the value from the
        /// previous column.
        /// </summary>
        private void InitializeGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo;

            structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            #region Insertamos datos Cabecera

            // BandName must match the band name the bound data produces, or these columns do not
            // attach to it.
            structColumnInfo.BandName = "CostoEstimadoAFinDeObra";

            structColumnInfo.ColHAlignment = ColHAlignment.Center;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            // ReadOnly is set to true only here. Every later column in both bands inherits it
            // because it is never reassigned.
            structColumnInfo.ColumnName = "Obra";
            structColumnInfo.ColumnCaption = "Obra";
            structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 120;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;

            // Each AddVisibleColumn call registers the values the variable holds at that moment.
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Decimal is not set yet for the first columns, so they use whatever the new struct
            // starts with.
            structColumnInfo.ColumnName = "Descripcion";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 250;
            structColumnInfo.MaxWidth = 300;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // The "\n" in captions breaks header text over lines. Band 0 captions reach three
            // lines, which matches ColHeaderLines = 3 in CargaInformacion.
            structColumnInfo.ColumnName = "FechaMedicion";
            structColumnInfo.ColumnCaption = "Fecha \n Medición";
            structColumnInfo.MinWidth = 80;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoPrevisto";
            structColumnInfo.ColumnCaption = "Costo \n Previsto";
            // From here, Decimal stays true for Pendiente and UltimaCompra too, because neither
            // resets it.
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoReal";
            structColumnInfo.ColumnCaption = "Costo Obra \n Ejecutada \n(Real)[A]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Pendiente does not set Decimal and inherits true from CostoReal.
            structColumnInfo.ColumnName = "Pendiente";
            structColumnInfo.ColumnCaption = "Costo Pendiente \n De Ejecutar \n (Previsto)[B]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Contratado";
            structColumnInfo.ColumnCaption = "Costo Pendiente \n De Ejecutar \n (Contratado)[C]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // UltimaCompra inherits Decimal = true from Contratado.
            structColumnInfo.ColumnName = "UltimaCompra";
            structColumnInfo.ColumnCaption = "Costo Pendiente \n De Ejecutar \n (Ult. Compra)[D]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Estimado";
            structColumnInfo.ColumnCaption = "Costo Pendiente \n De Ejecutar \n (Estimado)[E]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // The [A+B] to [A+E] captions refer to the bracket letters given to the real,
            // previsto, contratado, ult. compra and estimado columns above.
            structColumnInfo.ColumnName = "CostoAB";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+B]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAC";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+C]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAD";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+D]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAE";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+E]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);
            #endregion Insertamos datos Cabecera


            #region Insertamos datos Detalle

            // From here the columns go to the detail band. The alignment and filtering flags are
            // set again, but ReadOnly and Decimal carry over until reassigned.
            structColumnInfo.BandName = "NodoDetalleCostoEstimadoAFinDeObra";
            
            structColumnInfo.ColHAlignment = ColHAlignment.Center;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            // Capitulo sets Decimal back to false. The text, date and unit columns after it
            // inherit false until CostoPrevisto.
            structColumnInfo.ColumnName = "Capitulo";
            structColumnInfo.ColumnCaption = "Capítulo";
            structColumnInfo.Decimal = false;
            structColumnInfo.MinWidth = 30;
            structColumnInfo.Width = 120;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Descripcion";
            structColumnInfo.ColumnCaption = "Descripción Capítulo";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 250;
            structColumnInfo.MaxWidth = 300;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Descomp";
            structColumnInfo.ColumnCaption = "Descomp.";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "DescripcionDescomp";
            structColumnInfo.ColumnCaption = "Descripción Descomp.";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Cont";
            structColumnInfo.ColumnCaption = "Cont.";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 80;
            structColumnInfo.MaxWidth = 100;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Fecha";
            structColumnInfo.ColumnCaption = "Fecha";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "UM";
            structColumnInfo.ColumnCaption = "U.M.";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 80;
            structColumnInfo.MaxWidth = 100;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Unit-count columns set Decimal = false, and the cost columns between them set it
            // back to true.
            structColumnInfo.ColumnName = "Previstas";
            structColumnInfo.ColumnCaption = "Unidades \n Previstas";
            structColumnInfo.Decimal = false;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Turns Decimal back on for the previsto cost column.
            structColumnInfo.ColumnName = "CostoPrevisto";
            structColumnInfo.ColumnCaption = "Costo \n Previsto";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // Unit counts are declared without the decimal setting.
            structColumnInfo.ColumnName = "UnidadesEjecutadas";
            structColumnInfo.ColumnCaption = "Unidades \n Ejecutadas";
            structColumnInfo.Decimal = false;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoReal";
            structColumnInfo.ColumnCaption = "Costo Unidades \n Ejecutadas \n (Real)[A]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // After UnidadesPorEjecutar, Previsto turns Decimal on again, and Contratado through
            // CostoAE inherit true.
            structColumnInfo.ColumnName = "UnidadesPorEjecutar";
            structColumnInfo.ColumnCaption = "Unidades \n Pend. Ejecutar";
            structColumnInfo.Decimal = false;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Previsto";
            // Detail captions reach four lines, which matches ColHeaderLines = 4 for band 1.
            structColumnInfo.ColumnCaption = "Costo \n Unid. Pend. \n Ejecutar \n (Previsto)[B]";
            structColumnInfo.Decimal = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Contratado";
            structColumnInfo.ColumnCaption = "Costo \n Unid. Pend. \n Ejecutar \n (Contratado)[C]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            // The detail key is "UltiCompra", while band 0 uses "UltimaCompra". Each key must
            // match its own band's data.
            structColumnInfo.ColumnName = "UltiCompra";
            structColumnInfo.ColumnCaption = "Costo \n Unid. Pend. \n Ejecutar \n (Ult.Compra)[D]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Estimado";
            structColumnInfo.ColumnCaption = "Costo \n Unid. Pend. \n Ejecutar \n (Estimado)[E]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAB";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+B]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAC";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+C]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAD";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+D]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CostoAE";
            structColumnInfo.ColumnCaption = "Costo a \n Fin de Obra \n [A+E]";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 110;
            structColumnInfo.MaxWidth = 120;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(structColumnInfo);
            #endregion Insertamos datos Detalle


            // These manager switches apply to the whole grid and are set once, after all columns
            // are declared.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
        }



        /// <summary>
        /// Builds a new container from the destination list, binds it, and starts the manager. It
        /// then sets the header heights of both bands.
        /// </summary>
        private void CargaInformacion()
        {
            // The previous container is replaced, not updated.
            this.objCostoEstimadoAFinDeObraContainer = getCargarContainer();

            this.objUltraGridManager.SetSource(this.objCostoEstimadoAFinDeObraContainer);
            // The manager uses the same lazily created core as this form.
            this.objUltraGridManager.CoreAccess = GetCore();
            this.objUltraGridManager.Start();

            // Bands[0] and Bands[1] exist only after Start has built the layout from the source,
            // so these lines must follow Start.
            this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 3;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[1].ColHeaderLines = 4;
            // Repaints the grid with the new data and header heights.
            this.objZalvovexWinGridObras.Refresh();
        }
        /// <summary>
        /// Builds a container with one CostoEstimadoAFinDeObra per destination item, read by obra
        /// code. An empty destination gives an empty container.
        /// </summary>
        private BusinessContainer<CostoEstimadoAFinDeObra> getCargarContainer()
        {
            string sDescripcion = string.Empty;

            BusinessContainer<CostoEstimadoAFinDeObra> objContainerCostoEstimadoAFinDeObra = GetCore().createContainer<CostoEstimadoAFinDeObra>();

            foreach (object objElement in this.objListViewObrasDestino.Items)
            {
                // Takes the first five characters as the code and trims the padding. Example: code
                // "123" is loaded as "123  " + " - " + description; Substring(0, 5) gives "123  "
                // and Trim gives "123". An item text shorter than five characters would make
                // Substring throw.
                sDescripcion = Convert.ToString(objElement).Substring(0, 5).Trim();
                
                // Each code is read separately. Two items with the same code would add two
                // records.
                objContainerCostoEstimadoAFinDeObra.Add(GetCore().readCostoEstimadoAFinDeObra(sDescripcion));
            }

            return objContainerCostoEstimadoAFinDeObra;
        }

        /// <summary>
        /// Reacts to a change of obra state. It clears the obra error, and when a company is also
        /// chosen it reloads the source list for the selected state.
        /// </summary>
        private void objZalvovexComboEditorObras_ValueChanged(object sender, EventArgs e)
        {
            // Any non-empty state text clears the "select obras" error, even a text that matches
            // none of the three states.
            if (this.objZalvovexComboEditorObras.Text != "")
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }

            // The source list is cleared only when both the state and the company have text. The
            // destination list is left as it is.
            if (this.objZalvovexComboEditorObras.Text != "" && this.objComboBoxToolEmpresa.Text != "")
            {
                // A reload can bring back obras already in the destination. The duplicate checks
                // in the move handlers stop them from being added there twice.
                this.objListViewObrasOrigen.Items.Clear();

                // The comparisons use the exact texts of the designer value list items, so typed
                // text that differs in case or spacing loads nothing.
                if (this.objZalvovexComboEditorObras.Text == "Obras Activas")
                {
                    //Obras activas del usuario
                    this.CargarObrasActivas();
                }
                else if (this.objZalvovexComboEditorObras.Text == "Obras Abiertas")
                {
                    //Obras abiertas del usuario
                    this.CargarObrasAbiertas();
                }
                else if (this.objZalvovexComboEditorObras.Text == "Obras Cerradas")
                {
                    //Obras cerradas del usuario
                    this.CargarObrasCerradas();
                }
            }
            else if (this.objZalvovexComboEditorObras.Text != "" && this.objComboBoxToolEmpresa.Text == "")
            {
                // A state chosen with no company only raises the company error. The source list
                // keeps its old content.
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, Regionalizar.traducirTexto("Debe seleccionar una empresa"));
            
            }
        }
        /// <summary>
        /// Loads the active obras for DatosUserGeneral's name and company between a fixed early
        /// date and now. Each obra is added as a code padded to five characters, " - ", and its
        /// description.
        /// </summary>
        private void CargarObrasActivas()
        {
            int iLongitud;
            string sConcat;

            // The company comes from DatosUserGeneral.Empresa, not from the toolbar combo text.
            Collection<ObraOrathor> array = GetCore().readObraOrathorByActiva(DatosUserGeneral.Nombre, DatosUserGeneral.Empresa, DateTime.Parse("01/01/1753 0:00:00"), DateTime.Now);

            foreach (ObraOrathor obra in array)
            {
                //El número máximo de caracteres del código de la obra es de 5

                iLongitud = Convert.ToString(obra.Codigo).Length;
                // The padding is 5 minus the code length. A code longer than five characters gives
                // a negative count, and the string constructor throws.
                sConcat = new string(' ', 5 - iLongitud);
                

                // The fixed five-character prefix is what getCargarContainer later cuts back out
                // with Substring(0, 5).
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(obra.Codigo) + sConcat + " - " + Convert.ToString(obra.Descripcion));
            }           
        }
        /// <summary>
        /// Same item format as CargarObrasActivas, for the obras that readObraOrathorByAbierta
        /// returns.
        /// </summary>
        private void CargarObrasAbiertas()
        {
            Collection<ObraOrathor> array = GetCore().readObraOrathorByAbierta(DatosUserGeneral.Nombre, DatosUserGeneral.Empresa);

            foreach (ObraOrathor obra in array)
            {
                //Cargamos los datos de las obras
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(obra.Codigo) + new string(' ', 5 - Convert.ToString(obra.Codigo).Length) + " - " + Convert.ToString(obra.Descripcion));
            }
        }
        /// <summary>
        /// Same item format, for the obras that readObraOrathorByCerrada returns.
        /// </summary>
        private void CargarObrasCerradas()
        {
            Collection<ObraOrathor> array = GetCore().readObraOrathorByCerrada(DatosUserGeneral.Nombre, DatosUserGeneral.Empresa);
            // An empty result leaves the source list empty, because the caller already cleared it.
            foreach (ObraOrathor obra in array)
            {
                //Cargamos los datos de las obras
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(obra.Codigo) + new string(' ', 5 - Convert.ToString(obra.Codigo).Length) + " - " + Convert.ToString(obra.Descripcion));
            }
        }

        /// <summary>
        /// Creates the core on first use through CoreFactory and returns the same instance on every
        /// later call.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return this.objCore;
        }
        /// <summary>
        /// Disposes the core only if it was ever created. The field is not reset, so the form does
        /// not reuse it after Dispose.
        /// </summary>
        private void DisposeCore()
        {
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }
        /// <summary>
        /// When the company changes, clears the company error, the state text and both lists, so
        /// obras loaded for one company are not kept under another.
        /// </summary>
        private void objultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == "ComboBoxEmpresa")
            {
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "");
                // Emptying the state text makes ValueChanged, if it fires, find empty text and do
                // nothing.
                this.objZalvovexComboEditorObras.Text = "";
                this.objListViewObrasOrigen.Items.Clear();
                this.objListViewObrasDestino.Items.Clear();
                // Refreshes the company combo after the selection changes.
                Combos.refrescarComboEmpresas(this.objComboBoxToolEmpresa);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components registered in the container are disposed first. These include the toolbar
            // manager, tooltip and error providers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The core is released only on an explicit Dispose, not from a finalizer pass.
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls and toolbar tools and wires their events. The tool keys, the three
        /// state texts and the disabled Configurar tool set here are what the handlers above rely
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceToolbarsManager = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSetNo = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSetSi = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Actualizar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configurar");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Actualizar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configurar");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceLabelEstado = new Infragistics.Win.Appearance();
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this.FormCostoEstimado_Fill_Panel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexComboEditorObras = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelEstadoObras = new WelriTor.ZalvovexLabel();
            this.objListViewObrasDestino = new WelriTor.ZalvovexListBox();
            this.objListViewObrasOrigen = new WelriTor.ZalvovexListBox();
            this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            this.FormCostoEstimado_Fill_Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 599);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objultraToolbarsManager
            // 
            appearanceToolbarsManager.BackColor = System.Drawing.Color.FromArgb(194, 222, 248);
            this.objultraToolbarsManager.Appearance = appearanceToolbarsManager;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.OptionSets.Add(optionSetNo);
            this.objultraToolbarsManager.OptionSets.Add(optionSetSi);
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            comboBoxTool1.InstanceProps.Width = 450;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            comboBoxTool1});
            ultraToolbar1.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedProps.Caption = "Actualizar";
            buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
            buttonTool3.SharedProps.ToolTipText = "Obtener Informacion Obra";
            buttonTool4.SharedProps.Caption = "Configuración";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool4.SharedProps.Enabled = false;
            buttonTool4.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonTool4.SharedProps.ToolTipText = "Configuraciones de la Obra";
            comboBoxTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            comboBoxTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            comboBoxTool2.ValueList = valueList1;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            comboBoxTool2});
            this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            this.objultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.objultraToolbarsManager_ToolValueChanged);
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(972, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 599);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(972, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 625);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(972, 0);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objErrorProviderComboObras
            // 
            this.objErrorProviderComboObras.ContainerControl = this;
            // 
            // objErrorProviderComboBox
            // 
            this.objErrorProviderComboBox.ContainerControl = this;
            // 
            // FormCostoEstimado_Fill_Panel
            // 
            this.FormCostoEstimado_Fill_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox2);
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox1);
            this.FormCostoEstimado_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCostoEstimado_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.FormCostoEstimado_Fill_Panel.Name = "FormCostoEstimado_Fill_Panel";
            this.FormCostoEstimado_Fill_Panel.Size = new System.Drawing.Size(972, 599);
            this.FormCostoEstimado_Fill_Panel.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.objZalvovexWinGridObras);
            this.groupBox2.Location = new System.Drawing.Point(10, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(952, 428);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos Calculados";
            // 
            // objZalvovexWinGridObras
            // 
            this.objZalvovexWinGridObras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridObras.Clave = false;
            this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridObras.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridObras.Location = new System.Drawing.Point(10, 20);
            this.objZalvovexWinGridObras.ModificableDiseño = true;
            this.objZalvovexWinGridObras.ModificableHabilitado = true;
            this.objZalvovexWinGridObras.ModificableVisible = false;
            this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
            this.objZalvovexWinGridObras.ZalvovexVisible = true;
            this.objZalvovexWinGridObras.Size = new System.Drawing.Size(936, 398);
            this.objZalvovexWinGridObras.SoloLectura = false;
            this.objZalvovexWinGridObras.TabIndex = 0;
            this.objZalvovexWinGridObras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.objZalvovexComboEditorObras);
            this.groupBox1.Controls.Add(this.objZalvovexLabelEstadoObras);
            this.groupBox1.Controls.Add(this.objListViewObrasDestino);
            this.groupBox1.Controls.Add(this.objListViewObrasOrigen);
            this.groupBox1.Controls.Add(this.objZalvovexButtonQuitar);
            this.groupBox1.Controls.Add(this.objZalvovexButtonAñadirTodas);
            this.groupBox1.Controls.Add(this.objZalvovexButtonQuitarTodas);
            this.groupBox1.Controls.Add(this.objZalvovexButtonAñadir);
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(952, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parámetros del Proceso";
            // 
            // objZalvovexComboEditorObras
            // 
            this.objZalvovexComboEditorObras.Clave = false;
            this.objZalvovexComboEditorObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorObras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "Obras Abiertas";
            valueListItem1.DisplayText = "Obras Abiertas";
            valueListItem2.DataValue = "Obras Activas";
            valueListItem2.DisplayText = "Obras Activas";
            valueListItem3.DataValue = "Obras Cerradas";
            valueListItem3.DisplayText = "Obras Cerradas";
            this.objZalvovexComboEditorObras.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexComboEditorObras.Location = new System.Drawing.Point(92, 26);
            this.objZalvovexComboEditorObras.ModificableDiseño = true;
            this.objZalvovexComboEditorObras.ModificableHabilitado = true;
            this.objZalvovexComboEditorObras.ModificableVisible = false;
            this.objZalvovexComboEditorObras.Name = "objZalvovexComboEditorObras";
            this.objZalvovexComboEditorObras.ZalvovexVisible = true;
            this.objZalvovexComboEditorObras.Size = new System.Drawing.Size(174, 21);
            this.objZalvovexComboEditorObras.SoloLectura = false;
            this.objZalvovexComboEditorObras.TabIndex = 1;
            this.objZalvovexComboEditorObras.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorObras_ValueChanged);
            // 
            // objZalvovexLabelEstadoObras
            // 
            appearanceLabelEstado.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoObras.Appearance = appearanceLabelEstado;
            this.objZalvovexLabelEstadoObras.Clave = false;
            this.objZalvovexLabelEstadoObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstadoObras.Location = new System.Drawing.Point(22, 31);
            this.objZalvovexLabelEstadoObras.ModificableDiseño = true;
            this.objZalvovexLabelEstadoObras.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoObras.ModificableVisible = true;
            this.objZalvovexLabelEstadoObras.Name = "objZalvovexLabelEstadoObras";
            this.objZalvovexLabelEstadoObras.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoObras.Size = new System.Drawing.Size(75, 16);
            this.objZalvovexLabelEstadoObras.SoloLectura = false;
            this.objZalvovexLabelEstadoObras.TabIndex = 0;
            this.objZalvovexLabelEstadoObras.Text = "Estado Obras";
            // 
            // objListViewObrasDestino
            // 
            this.objListViewObrasDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewObrasDestino.Clave = false;
            this.objListViewObrasDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewObrasDestino.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewObrasDestino.Location = new System.Drawing.Point(310, 26);
            this.objListViewObrasDestino.ModificableDiseño = true;
            this.objListViewObrasDestino.ModificableHabilitado = true;
            this.objListViewObrasDestino.ModificableVisible = true;
            this.objListViewObrasDestino.Name = "objListViewObrasDestino";
            this.objListViewObrasDestino.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewObrasDestino.ZalvovexVisible = true;
            this.objListViewObrasDestino.Size = new System.Drawing.Size(240, 119);
            this.objListViewObrasDestino.SoloLectura = false;
            this.objListViewObrasDestino.TabIndex = 7;
            this.objListViewObrasDestino.DoubleClick += new System.EventHandler(this.objListViewObrasDestino_DoubleClick);
            // 
            // objListViewObrasOrigen
            // 
            this.objListViewObrasOrigen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewObrasOrigen.Clave = false;
            this.objListViewObrasOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewObrasOrigen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewObrasOrigen.Location = new System.Drawing.Point(22, 52);
            this.objListViewObrasOrigen.ModificableDiseño = true;
            this.objListViewObrasOrigen.ModificableHabilitado = true;
            this.objListViewObrasOrigen.ModificableVisible = true;
            this.objListViewObrasOrigen.Name = "objListViewObrasOrigen";
            this.objListViewObrasOrigen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewObrasOrigen.ZalvovexVisible = true;
            this.objListViewObrasOrigen.Size = new System.Drawing.Size(244, 93);
            this.objListViewObrasOrigen.SoloLectura = false;
            this.objListViewObrasOrigen.TabIndex = 2;
            this.objListViewObrasOrigen.DoubleClick += new System.EventHandler(this.objListViewObrasOrigen_DoubleClick);
            // 
            // objZalvovexButtonQuitar
            // 
            this.objZalvovexButtonQuitar.Clave = false;
            this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(272, 85);
            this.objZalvovexButtonQuitar.ModificableDiseño = true;
            this.objZalvovexButtonQuitar.ModificableHabilitado = true;
            this.objZalvovexButtonQuitar.ModificableVisible = true;
            this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
            this.objZalvovexButtonQuitar.ZalvovexVisible = true;
            this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitar.SoloLectura = false;
            this.objZalvovexButtonQuitar.TabIndex = 5;
            this.objZalvovexButtonQuitar.Text = "<";
            this.objZalvovexButtonQuitar.Click += new System.EventHandler(this.objZalvovexButtonQuitar_Click);
            // 
            // objZalvovexButtonAñadirTodas
            // 
            this.objZalvovexButtonAñadirTodas.Clave = false;
            this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(272, 33);
            this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
            this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
            this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
            this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
            this.objZalvovexButtonAñadirTodas.ZalvovexVisible = true;
            this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadirTodas.SoloLectura = false;
            this.objZalvovexButtonAñadirTodas.TabIndex = 3;
            this.objZalvovexButtonAñadirTodas.Text = ">>";
            this.objZalvovexButtonAñadirTodas.Click += new System.EventHandler(this.objZalvovexButtonAñadirTodas_Click);
            // 
            // objZalvovexButtonQuitarTodas
            // 
            this.objZalvovexButtonQuitarTodas.Clave = false;
            this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(272, 113);
            this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
            this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
            this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
            this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
            this.objZalvovexButtonQuitarTodas.ZalvovexVisible = true;
            this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitarTodas.SoloLectura = false;
            this.objZalvovexButtonQuitarTodas.TabIndex = 6;
            this.objZalvovexButtonQuitarTodas.Text = "<<";
            this.objZalvovexButtonQuitarTodas.Click += new System.EventHandler(this.objZalvovexButtonQuitarTodas_Click);
            // 
            // objZalvovexButtonAñadir
            // 
            this.objZalvovexButtonAñadir.Clave = false;
            this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(272, 59);
            this.objZalvovexButtonAñadir.ModificableDiseño = true;
            this.objZalvovexButtonAñadir.ModificableHabilitado = true;
            this.objZalvovexButtonAñadir.ModificableVisible = true;
            this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
            this.objZalvovexButtonAñadir.ZalvovexVisible = true;
            this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadir.SoloLectura = false;
            this.objZalvovexButtonAñadir.TabIndex = 4;
            this.objZalvovexButtonAñadir.Text = ">";
            this.objZalvovexButtonAñadir.Click += new System.EventHandler(this.objZalvovexButtonAñadir_Click);
            // 
            // CostoEstimadoAFinDeObraBoundForm
            // 
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(780, 200);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.ClientSize = new System.Drawing.Size(972, 625);
            this.Controls.Add(this.FormCostoEstimado_Fill_Panel);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "CostoEstimadoAFinDeObraBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Costo Estimado a Fin de Obra";
            this.Load += new System.EventHandler(this.CostoEstimadoAFinDeObraBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            this.FormCostoEstimado_Fill_Panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

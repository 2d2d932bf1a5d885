/*
 * Provides a base search dialog that shows business objects in a grid and hands the user's choice
 * back to the caller. The constructor builds the controls, then configures the grid manager and
 * creates the core. In single mode, a double-click or Accept calls F2, which sets DialogResult to
 * OK and stores the active row's cell texts for getSelectedRow. setSeleccionMultiple switches to
 * picking rows through a "Sel" cell or the select-all box; getSelectedObjects and
 * getItemsSeleccionados then return the chosen rows. Closing the form disposes the core.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using IxraRex;
using Imagenes = IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;

#endregion

namespace Zalvovex.WinForms.Util
{
    public abstract class SearchBoundBaseForm : FormKey
    {
        /// <summary>
        /// Created by getCore only while null, and disposed by releaseCore when the form closes.
        /// </summary>
        protected ICore core = null;

        protected ZalvovexUltraGridManager objZalvovexUltraGridManager;

        /// <summary>
        /// Holds the cell texts of the active row as captured by F2 in single mode; it stays null
        /// until F2 runs with an active row.
        /// </summary>
        private string[] selectedRow;

        /// <summary>
        /// Decides whether Accept needs a selection and whether a double-click accepts; in this
        /// class only setSeleccionMultiple sets it.
        /// </summary>
        public bool selMultiple = false;

        /// <summary>
        /// Raised by one per grid row when select-all is checked and reset to 0 when it is
        /// unchecked; read by hayItemsSeleccionados.
        /// </summary>
        private int iSeleccionadas = 0;

        private IContainer components = null;

        protected ZalvovexGroupBox zalvovexGroupBox1;
        protected ZalvovexGroupBox zalvovexGroupBox2;
        protected ZalvovexWinGrid objZalvovexWinGrid;
        protected ZalvovexButton objZalvovexButtonAceptar;
        protected ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexCheckEditor objZalvovexCheckTodo;
        private ZalvovexGroupBox objZalvovexGroupBoxFiltro;
        protected ZalvovexButton objZalvovexButtonBuscar;
        protected ZalvovexNumericEditor zalvovexNumericEditorReg;
        private ZalvovexLabel zalvovexLabel1;
        protected ZalvovexTextEditor zalvovexTextEditorFiltro;

        public SearchBoundBaseForm()
        {
            InitializeComponent();

            inicializarForm();
        }

        private void inicializarForm()
        {
            // Cancel is the default, so closing without accepting reports a cancel; F2 changes it
            // to OK.
            DialogResult = DialogResult.Cancel;
            Icon = Imagenes.Imagenes.GetIconoSearch();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
            //grafica
            objZalvovexUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            // The manager is told not to lock or autosave, not to show a fixed add row, and to
            // report data errors on cells only.
            objZalvovexUltraGridManager.UseLocking = false;
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManager.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
            
            // Single-row selection is the default; setSeleccionMultiple changes it to Extended.
            objZalvovexWinGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden = true;

            // Runs here so that core is non-null once the constructor returns.
            getCore();
        }

        public void setSeleccionMultiple()
        {
            selMultiple = true;
            // Extended selection lets the user pick several rows; the select-all box is hidden
            // until this runs.
            objZalvovexWinGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.objZalvovexWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            this.objZalvovexWinGrid.DisplayLayout.Appearance.BackColor = Color.White;
            objZalvovexCheckTodo.ZalvovexVisible = true;
        }

        public void setFiltroVisible()
        {
            objZalvovexGroupBoxFiltro.Visible = true;
        }

        /// <summary>
        /// Empty hook for derived forms; nothing in this class calls it.
        /// </summary>
        protected virtual void inicializarGrid()
        {

        }

        /// <summary>
        /// When select-all is checked, every row's bound object is returned whatever its Sel cell
        /// holds. Otherwise only rows whose Sel cell is true are returned, and rows without that
        /// column are skipped. Example: three rows with Sel true, false, true give a container of
        /// two objects.
        /// </summary>
        public BusinessContainer<BusinessObject> getSelectedObjects()
        {
            BusinessContainer<BusinessObject> lObjBusinessObjects = new BusinessContainer<BusinessObject>();

            if (objZalvovexCheckTodo.Checked)
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    lObjBusinessObjects.Add((BusinessObject)(ultraGridRow.ListObject));
                }
            }
            else
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    if (ultraGridRow.Cells.Exists("Sel"))
                    {
                        // The Sel value must be a bool; the direct cast throws for any other
                        // value.
                        if ((bool)ultraGridRow.Cells["Sel"].Value)
                        {
                            lObjBusinessObjects.Add((BusinessObject)(ultraGridRow.ListObject));
                        }
                    }
                }
            }

            return lObjBusinessObjects;
        }

        /// <summary>
        /// Returns the object bound to the active row, or null when no row is active.
        /// </summary>
        public BusinessObject getSelectedObject()
        {
            if (objZalvovexWinGrid.ActiveRow != null)
            {
                return (BusinessObject)(objZalvovexWinGrid.ActiveRow.ListObject);
            }
            return null;
        }

        protected ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        protected void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Escape();
        }

        /// <summary>
        /// A double-click accepts only in single mode; in multiple mode it does nothing here.
        /// </summary>
        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!selMultiple)
            {
                F2();
            }
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // In multiple mode, Accept goes through only with at least one selected object;
            // otherwise an error box is shown and the dialog stays open.
            if (selMultiple)
            {
                if (getSelectedObjects().Count > 0)
                {
                    F2();
                }
                else
                {
                    ZalvovexMessageBox.Show("Debe seleccionar al menos una empresa para generar cuentas", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
            else
            {
                F2();
            }
        }

        /// <summary>
        /// Always sets OK and returns true. The copy runs only in single mode with an active row,
        /// taking each cell's display Text in column order.
        /// </summary>
        protected override Boolean F2()
        {
            DialogResult = DialogResult.OK;

            if (!selMultiple && objZalvovexWinGrid.ActiveRow != null)
            {
                int cont = 0;
                selectedRow = new String[objZalvovexWinGrid.ActiveRow.Cells.Count];
                for (int i = 0; i < objZalvovexWinGrid.ActiveRow.Cells.Count; i++)
                {
                    selectedRow[cont] = objZalvovexWinGrid.ActiveRow.Cells[i].Text;
                    cont++;
                }
            }
                
            return true;
        }

        /// <summary>
        /// Returns a fresh copy, so changes by the caller do not alter the stored row. The result
        /// is null if no row is active now or F2 never stored one. Example: a stored row
        /// "7","Norte" yields a new two-element array.
        /// </summary>
        public string[] getSelectedRow()
        {
            string[] selRow = null;
            if (objZalvovexWinGrid.ActiveRow != null && selectedRow != null)
            {
                selRow = new string[selectedRow.Length];

                for (int i = 0; i < selectedRow.Length; i++)
                {
                    selRow[i] = selectedRow[i];
                }
            }
            return selRow;
        }

        /// <summary>
        /// Is true once select-all has been checked on a non-empty grid, and also whenever the box
        /// is checked, even with zero rows.
        /// </summary>
        public bool hayItemsSeleccionados()
        {
            return iSeleccionadas > 0 || objZalvovexCheckTodo.Checked;
        }

        /// <summary>
        /// Returns each row's cell texts as one inner array. With select-all checked, all rows are
        /// included. Otherwise, only rows whose BackColor is Color.Yellow are included; a first
        /// pass counts them so the outer array has the right size. Example: five rows with two
        /// yellow give two inner arrays, and with none yellow an empty array is returned, not null.
        /// Inner arrays follow each row's own cell count.
        /// </summary>
        public string[][] getItemsSeleccionados()
        {
            string[][] selRow = null;
            int i = 0;
            int u = 0;
            int numsel = 0;
            if (objZalvovexCheckTodo.Checked)
            {
                selRow = new String[objZalvovexWinGrid.Rows.Count][];
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    selRow[i] = new String[ultraGridRow.Cells.Count];
                    u = 0;
                    foreach (UltraGridCell uc in ultraGridRow.Cells)
                    {
                        selRow[i][u] = uc.Text;
                        u++;
                    }
                    i++;
                }
            }
            else
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    if (ultraGridRow.Appearance.BackColor == Color.Yellow)
                    {
                        numsel++;
                    }
                }
                
                selRow = new String[numsel][];
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    if (ultraGridRow.Appearance.BackColor == Color.Yellow)
                    {
                        selRow[i] = new String[ultraGridRow.Cells.Count];
                        u = 0;
                        foreach (UltraGridCell uc in ultraGridRow.Cells)
                        {
                            selRow[i][u] = uc.Text;
                            u++;
                        }
                        i++;
                    }
                }
            }
            return selRow;
        }

        private void SearchBoundBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            releaseCore();
        }

        /// <summary>
        /// Sets the Sel cell on every row that has one to match the box. The counter moves per row,
        /// so checking the box with four rows sets it to 4.
        /// </summary>
        private void objZalvovexCheckTodo_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckTodo.Checked)
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    if (ultraGridRow.Cells.Exists("Sel"))
                    {
                        ultraGridRow.Cells["Sel"].Value = true;
                    }
                    iSeleccionadas++;
                }
            }
            else
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGrid.Rows)
                {
                    if (ultraGridRow.Cells.Exists("Sel"))
                    {
                        ultraGridRow.Cells["Sel"].Value = false;
                    }
                    iSeleccionadas = 0;
                }
            }
        }


        /// <summary>
        /// The Buscar button is wired to this handler; the base does nothing, and derived forms
        /// override it.
        /// </summary>
        protected virtual void objZalvovexButtonBuscar_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Disposes the designer component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid, the Accept and Cancel buttons, and the filter group and select-all
        /// box, both hidden at first. It also wires the event handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckTodo = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexGroupBoxFiltro = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonBuscar = new WelriTor.ZalvovexButton();
            this.zalvovexNumericEditorReg = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexTextEditorFiltro = new WelriTor.ZalvovexTextEditor();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.objZalvovexGroupBoxFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFiltro)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 61);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(651, 362);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(639, 337);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 0;
            this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 429);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(651, 45);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(519, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 18;
            this.objZalvovexButtonCancelar.Text = "Cancelar [ESC]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(401, 16);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 17;
            this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexCheckTodo
            // 
            this.objZalvovexCheckTodo.Clave = false;
            this.objZalvovexCheckTodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckTodo.Location = new System.Drawing.Point(20, 11);
            this.objZalvovexCheckTodo.ModificableDiseño = true;
            this.objZalvovexCheckTodo.ModificableHabilitado = true;
            this.objZalvovexCheckTodo.ModificableVisible = true;
            this.objZalvovexCheckTodo.Name = "objZalvovexCheckTodo";
            this.objZalvovexCheckTodo.ZalvovexVisible = false;
            this.objZalvovexCheckTodo.Size = new System.Drawing.Size(149, 24);
            this.objZalvovexCheckTodo.SoloLectura = false;
            this.objZalvovexCheckTodo.TabIndex = 2;
            this.objZalvovexCheckTodo.Text = "Seleccionar Todo";
            this.objZalvovexCheckTodo.Visible = false;
            this.objZalvovexCheckTodo.CheckedChanged += new System.EventHandler(this.objZalvovexCheckTodo_CheckedChanged);
            // 
            // objZalvovexGroupBoxFiltro
            // 
            this.objZalvovexGroupBoxFiltro.Clave = false;
            this.objZalvovexGroupBoxFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.objZalvovexButtonBuscar);
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.zalvovexNumericEditorReg);
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.zalvovexTextEditorFiltro);
            this.objZalvovexGroupBoxFiltro.Location = new System.Drawing.Point(9, 2);
            this.objZalvovexGroupBoxFiltro.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltro.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltro.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltro.Name = "objZalvovexGroupBoxFiltro";
            this.objZalvovexGroupBoxFiltro.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltro.Size = new System.Drawing.Size(650, 53);
            this.objZalvovexGroupBoxFiltro.SoloLectura = false;
            this.objZalvovexGroupBoxFiltro.TabIndex = 3;
            this.objZalvovexGroupBoxFiltro.TabStop = false;
            this.objZalvovexGroupBoxFiltro.Text = "Filtro";
            this.objZalvovexGroupBoxFiltro.Visible = false;
            // 
            // objZalvovexButtonBuscar
            // 
            this.objZalvovexButtonBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBuscar.Clave = false;
            this.objZalvovexButtonBuscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscar.Location = new System.Drawing.Point(499, 19);
            this.objZalvovexButtonBuscar.ModificableDiseño = true;
            this.objZalvovexButtonBuscar.ModificableHabilitado = true;
            this.objZalvovexButtonBuscar.ModificableVisible = true;
            this.objZalvovexButtonBuscar.Name = "objZalvovexButtonBuscar";
            this.objZalvovexButtonBuscar.ZalvovexVisible = true;
            this.objZalvovexButtonBuscar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonBuscar.SoloLectura = false;
            this.objZalvovexButtonBuscar.TabIndex = 18;
            this.objZalvovexButtonBuscar.Text = "Buscar";
            this.objZalvovexButtonBuscar.Click += new System.EventHandler(this.objZalvovexButtonBuscar_Click);
            // 
            // zalvovexNumericEditorReg
            // 
            this.zalvovexNumericEditorReg.Clave = false;
            this.zalvovexNumericEditorReg.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexNumericEditorReg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.zalvovexNumericEditorReg.Location = new System.Drawing.Point(336, 20);
            this.zalvovexNumericEditorReg.MinValue = 0;
            this.zalvovexNumericEditorReg.ModificableDiseño = true;
            this.zalvovexNumericEditorReg.ModificableHabilitado = true;
            this.zalvovexNumericEditorReg.ModificableVisible = true;
            this.zalvovexNumericEditorReg.Name = "zalvovexNumericEditorReg";
            this.zalvovexNumericEditorReg.PromptChar = ' ';
            this.zalvovexNumericEditorReg.ZalvovexVisible = true;
            this.zalvovexNumericEditorReg.Size = new System.Drawing.Size(62, 21);
            this.zalvovexNumericEditorReg.SoloLectura = false;
            this.zalvovexNumericEditorReg.TabIndex = 2;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(317, 24);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(13, 19);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 1;
            this.zalvovexLabel1.Text = "#";
            // 
            // zalvovexTextEditorFiltro
            // 
            this.zalvovexTextEditorFiltro.Clave = false;
            this.zalvovexTextEditorFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorFiltro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.zalvovexTextEditorFiltro.Location = new System.Drawing.Point(21, 19);
            this.zalvovexTextEditorFiltro.ModificableDiseño = true;
            this.zalvovexTextEditorFiltro.ModificableHabilitado = true;
            this.zalvovexTextEditorFiltro.ModificableVisible = true;
            this.zalvovexTextEditorFiltro.Name = "zalvovexTextEditorFiltro";
            this.zalvovexTextEditorFiltro.ZalvovexVisible = true;
            this.zalvovexTextEditorFiltro.Size = new System.Drawing.Size(269, 21);
            this.zalvovexTextEditorFiltro.SoloLectura = false;
            this.zalvovexTextEditorFiltro.TabIndex = 0;
            // 
            // SearchBoundBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 477);
            this.Controls.Add(this.objZalvovexGroupBoxFiltro);
            this.Controls.Add(this.objZalvovexCheckTodo);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "SearchBoundBaseForm";
            this.Text = "Búsqueda";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchBoundBaseForm_FormClosing);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltro.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFiltro)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

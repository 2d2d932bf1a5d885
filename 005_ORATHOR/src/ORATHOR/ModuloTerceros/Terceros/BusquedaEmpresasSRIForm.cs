/*
 * Shows a dialog listing companies as code and name rows, and lets the user pick some of them for
 * the caller to read back after the dialog closes. The Load handler adds the grid columns, styles
 * the grid and fills it, either from every company read through the core factory or from the array
 * given to the constructor. A row counts as selected only while its background is LightYellow, and
 * iSeleccionadas keeps a running count that enables the Confirmar button. After an OK result, the
 * caller uses hayItemsSeleccionados and getItemsSeleccionados to collect the chosen pairs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using GarlaVan;
using IxraRex;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public class BusquedaEmpresasSRIForm : FormKey, IScreenId
    {
        /// <summary>
        /// Running count of highlighted rows, raised and lowered by the double-click and select-all
        /// handlers; getItemsSeleccionados recounts colors instead of trusting it.
        /// </summary>
        int iSeleccionadas;
        /// <summary>
        /// Each inner array is read as [0] code and [1] name, and only when bCargarTodos is false.
        /// </summary>
        String[][] sEmpresas;
        private System.ComponentModel.IContainer components = null;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexButton objZalvovexButton_Cancelar;
        private ZalvovexButton objZalvovexButton_Seleccionar;
        private CheckBox objCheckBox_SeleccionarTodas;
        private ZalvovexWinGrid objZalvovexWinGrid;
        private VelvoRia.Core.ICore coreFactory = VelvoRia.Core.CoreFactory.createCore();

        public BusquedaEmpresasSRIForm()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0300021", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Sets bCargarTodos to false so Load shows only these pairs instead of querying; sEmpresas
        /// must then be non-null, or the foreach in loadDataEmpresa throws.
        /// </summary>
        public BusquedaEmpresasSRIForm(String[][] sEmpresas)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0300021", DatosUser.Idioma);
            setScreenId();
            bCargarTodos = false;
            this.sEmpresas = sEmpresas;
        }

        private void cargarIconos()
        {
            objZalvovexButton_Seleccionar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButton_Cancelar.Appearance.Image = Imagenes.GetBotonSalir();
        }

        /// <summary>
        /// The column order must match loadDataEmpresa, which writes Cells[0] and Cells[1] by index
        /// and sorts by the "Empresa" key.
        /// </summary>
        private void loadColumns()
        {	
			objZalvovexWinGrid.addColumn("Empresa",HAlign.Left,"c",70);	
			objZalvovexWinGrid.addColumn("Denominación",HAlign.Left,"c",270);	
				
		}

        /// <summary>
        /// DialogResult is set before the base handler runs, so a caller using ShowDialog sees OK
        /// and can then read the selection.
        /// </summary>
        protected override bool F2()
        {
            DialogResult = DialogResult.OK;
            return base.F2();
        }

        protected override bool Escape()
        {
            DialogResult = DialogResult.Cancel;
            return base.Escape();
        }

        /// <summary>
        /// Makes the grid read-only, with clicks selecting whole rows, hides the group-by box and
        /// turns off filtering and summaries.
        /// </summary>
        private void inicializarApariencia(ref ZalvovexWinGrid objWinGrid)
        {
            objWinGrid.BeginUpdate();
            objWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.Free;
            objWinGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            //COLORES
            //--------Group By Area------------------
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;
            //---------------------------------------
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";
            //------------Headers--------------------
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            //--------Grid Field------------
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;
            //----------Grid Rows-----------------
            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            //------------------------------------
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Cancels every row deletion without a prompt, so rows can't be removed from the
            // displayed list.
            objWinGrid.BeforeRowsDeleted += (sender, e) =>
            {
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            };
            objWinGrid.EndUpdate();
        }

        /// <summary>
        /// Binds an empty table and then deletes rows from the last index down, so removing a row
        /// never shifts an index still to be visited.
        /// </summary>
        private void clearWinGrid(ZalvovexWinGrid winGrid)
        {
            winGrid.BeginUpdate();
            winGrid.DataSource = new DataTable(String.Empty);

            for (int i = winGrid.DisplayLayout.Rows.Count - 1; i >= 0; i--)
            {
                winGrid.DisplayLayout.Rows[i].Delete(false);
            }

            winGrid.EndUpdate();
        }

        /// <summary>
        /// Both branches add rows through band 0's AddNew, sort ascending by Empresa and make the
        /// first row active, which is skipped when the list is empty.
        /// </summary>
        private void loadDataEmpresa(bool cargaTotal)
        {
            clearWinGrid(objZalvovexWinGrid);
            objZalvovexWinGrid.BeginUpdate();

            objZalvovexWinGrid.DataSource = new DataTable(String.Empty);

            if (cargaTotal)
            {
                // Empty filter and zero are passed to read every company; the second column gets
                // the company name, shown under the Denominación header.
                BusinessContainer<EmpresaOrathor> coleccionEmpresas = coreFactory.readEmpresaOrathor(String.Empty, 0);

                foreach (EmpresaOrathor empresa in coleccionEmpresas)
                {
                    UltraGridRow ugr = objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
                    ugr.Cells[0].Value = empresa.CodEmpresa;
                    ugr.Cells[1].Value = empresa.Denominacion;
                }
                objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("Empresa", false);
                objZalvovexWinGrid.EndUpdate();

                if (objZalvovexWinGrid.Rows.Count > 0)
                {
                    objZalvovexWinGrid.ActiveRow = objZalvovexWinGrid.Rows[0];
                }
            }
            else
            {
                // Elements past index 1 are ignored, and an entry with fewer than two elements
                // throws IndexOutOfRangeException.
                foreach (string[] Empresa in sEmpresas)
                {
                    UltraGridRow ugr = objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
                    ugr.Cells[0].Value = Empresa[0];
                    ugr.Cells[1].Value = Empresa[1];
                }
                objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("Empresa", false);
                objZalvovexWinGrid.EndUpdate();

                if (objZalvovexWinGrid.Rows.Count > 0)
                {
                    objZalvovexWinGrid.ActiveRow = objZalvovexWinGrid.Rows[0];
                }
            }
        }

        /// <summary>
        /// True when at least one row was toggled on or when the select-all box is checked.
        /// </summary>
        public Boolean hayItemsSeleccionados()
        {
            return (iSeleccionadas > 0 || objCheckBox_SeleccionarTodas.Checked);
        }

        /// <summary>
        /// Returns [code, name] pairs in the grid's displayed order, using the cell Text. With the
        /// box checked it takes every row, whatever its color. Otherwise one pass counts the
        /// LightYellow rows to size the array and a second pass fills it. For example, with rows A,
        /// B and C and only B highlighted, the result is a one-element array holding B's pair. It
        /// returns an empty array, not null, when nothing is highlighted.
        /// </summary>
        public String[][] getItemsSeleccionados()
        {
            String[][] items = null;
            int i = 0;
            int contador= 0;

            if (objCheckBox_SeleccionarTodas.Checked)
            {
                items = new String[objZalvovexWinGrid.Rows.Count][];
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    items[i] = new String[2];
                    items[i][0] = row.Cells[0].Text;
                    items[i][1] = row.Cells[1].Text;
                    i++;
                }
            }
            else
            {
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    // The background color is the selection marker, so changing the highlight
                    // color means changing it here and in both toggle handlers.
                    if (row.Appearance.BackColor == Color.LightYellow)
                    {                        
                        contador += 1;
                    }
                }

                items = new String[contador][];
                 foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {                    
                    if (row.Appearance.BackColor == Color.LightYellow)
                    {
                        items[i] = new String[2];
                        items[i][0] = row.Cells[0].Text;
                        items[i][1] = row.Cells[1].Text;
                        i++;
                    }                    
                }
            }

            return items;
        }

        /// <summary>
        /// Routes the button through F2, so the button and the key close the dialog the same way.
        /// </summary>
        private void objZalvovexButton_Seleccionar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// Columns must exist before the rows are filled by cell index, so this order must stay.
        /// </summary>
        private void BusquedaEmpresasSRIForm_Load(object sender, EventArgs e)
        {
            cargarIconos();
            loadColumns();
            inicializarApariencia(ref objZalvovexWinGrid);
            loadDataEmpresa(this.bCargarTodos);
        }

        /// <summary>
        /// Defaults to true, so the parameterless constructor loads every company.
        /// </summary>
        private bool bCargarTodos = true;

        /// <summary>
        /// When checked, every row turns yellow and only rows that were not already yellow add to
        /// the count. For example, with 3 rows, one of them already yellow, the count goes from 1
        /// to 3. When unchecked, every row turns white and the count drops once per row. The button
        /// state is set inside the loops, so with zero rows it stays unchanged.
        /// </summary>
        private void objCheckBox_SeleccionarTodas_CheckedChanged(object sender, EventArgs e)
        {
            if (objCheckBox_SeleccionarTodas.Checked)
            {
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    if (row.Appearance.BackColor != Color.LightYellow)
                    {
                        iSeleccionadas++;
                    }
                    row.Appearance.BackColor = Color.LightYellow;
                    objZalvovexButton_Seleccionar.Enabled = true;
                }
            }
            else
            {
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    row.Appearance.BackColor = Color.White;
                    iSeleccionadas--;
                    objZalvovexButton_Seleccionar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Appends the screen id's string form to Text; the constructors call this after
        /// InitializeComponent has set the title, so the id becomes a suffix.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("03", "0300021");
            this.Text += screenId;
        }

        /// <summary>
        /// Clearing the checkbox first raises CheckedChanged if it was checked, which whitens every
        /// row and lowers the count before this row is toggled. So after select-all,
        /// double-clicking a row leaves only that row highlighted.
        /// </summary>
        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            objCheckBox_SeleccionarTodas.Checked = false;

            if (e.Row.Appearance.BackColor == Color.LightYellow)
            {
                e.Row.Appearance.BackColor = Color.White;
                iSeleccionadas--;
                // Confirmar stays enabled until the last highlighted row is toggled off.
                if (iSeleccionadas == 0)
                {
                    objZalvovexButton_Seleccionar.Enabled = false;
                }
                
            }
            else
            {
                e.Row.Appearance.BackColor = Color.LightYellow;
                iSeleccionadas++;
                objZalvovexButton_Seleccionar.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers; Confirmar starts disabled until a row is
        /// highlighted or select-all is checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusquedaEmpresasSRIForm));
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.objZalvovexWinGrid = new ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new ZalvovexGroupBox();
            this.objZalvovexButton_Cancelar = new ZalvovexButton();
            this.objZalvovexButton_Seleccionar = new ZalvovexButton();
            this.objCheckBox_SeleccionarTodas = new CheckBox();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid);
            this.zalvovexGroupBox1.Location = new Point(12, 43);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new Size(404, 279);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Selección de Empresas";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = Color.Empty;
            this.objZalvovexWinGrid.Cursor = Cursors.Hand;
            this.objZalvovexWinGrid.Location = new Point(6, 19);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new Size(392, 254);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 6;
            this.objZalvovexWinGrid.UseOsThemes = DefaultableBoolean.False;
            this.objZalvovexWinGrid.DoubleClickRow += new DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Seleccionar);
            this.zalvovexGroupBox2.Location = new Point(12, 328);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new Size(404, 48);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new Point(275, 16);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new Size(117, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButton_Cancelar.Click += new EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // objZalvovexButton_Seleccionar
            // 
            this.objZalvovexButton_Seleccionar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.objZalvovexButton_Seleccionar.Clave = false;
            this.objZalvovexButton_Seleccionar.ColorDeFondo = Color.Empty;
            this.objZalvovexButton_Seleccionar.Enabled = false;
            this.objZalvovexButton_Seleccionar.Location = new Point(152, 16);
            this.objZalvovexButton_Seleccionar.ModificableDiseño = true;
            this.objZalvovexButton_Seleccionar.ModificableHabilitado = true;
            this.objZalvovexButton_Seleccionar.ModificableVisible = true;
            this.objZalvovexButton_Seleccionar.Name = "objZalvovexButton_Seleccionar";
            this.objZalvovexButton_Seleccionar.ZalvovexVisible = true;
            this.objZalvovexButton_Seleccionar.Size = new Size(117, 23);
            this.objZalvovexButton_Seleccionar.SoloLectura = false;
            this.objZalvovexButton_Seleccionar.TabIndex = 0;
            this.objZalvovexButton_Seleccionar.Text = "Confirmar [F2]";
            this.objZalvovexButton_Seleccionar.Click += new EventHandler(this.objZalvovexButton_Seleccionar_Click);
            // 
            // objCheckBox_SeleccionarTodas
            // 
            this.objCheckBox_SeleccionarTodas.AutoSize = true;
            this.objCheckBox_SeleccionarTodas.Location = new Point(12, 12);
            this.objCheckBox_SeleccionarTodas.Name = "objCheckBox_SeleccionarTodas";
            this.objCheckBox_SeleccionarTodas.Size = new Size(115, 17);
            this.objCheckBox_SeleccionarTodas.TabIndex = 2;
            this.objCheckBox_SeleccionarTodas.Text = "Seleccionar Todas";
            this.objCheckBox_SeleccionarTodas.UseVisualStyleBackColor = true;
            this.objCheckBox_SeleccionarTodas.CheckedChanged += new EventHandler(this.objCheckBox_SeleccionarTodas_CheckedChanged);
            // 
            // BusquedaEmpresasSRIForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(428, 388);
            this.Controls.Add(this.objCheckBox_SeleccionarTodas);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BusquedaEmpresasSRIForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generación de Cuentas";
            this.Load += new EventHandler(this.BusquedaEmpresasSRIForm_Load);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

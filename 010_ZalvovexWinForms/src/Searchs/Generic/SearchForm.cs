/*
 * Provides a reusable modal search dialog. A subclass supplies column definitions through
 * getColumnsList and row data through getDataList, and the form shows them in an Infragistics grid
 * and hands back the row the user picks. On Load the column layout is built once, then the grid is
 * filled using the record limit from the numeric editor; F5, the search button or Enter in the
 * text box refill it. Accepting runs F2, which copies the first selected row's cell texts into
 * selectedRow and sets DialogResult to OK, while FormClosing keeps the form open if OK was set
 * with nothing selected. Callers read the choice afterwards with getSelectedRow, and a core object
 * created on demand by getCore is disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using IxraRex;
using Imagenes = IxraRex;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.WinForms;

namespace Zalvovex.WinForms.Searchs.Generic
{
    public abstract partial class SearchForm : FormKey
    {
        #region Variables
        /// <summary>
        /// Cell texts of the row last accepted by F2; it stays null until a row has been accepted,
        /// and getSelectedRow then returns null.
        /// </summary>
        private string[] selectedRow;
        /// <summary>
        /// Created on the first getCore call and disposed in SearchForm_FormClosed, so it lives at
        /// most as long as the form.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Codes expected in the third entry of a column definition; loadColumns maps them to the
        /// grid column alignment.
        /// </summary>
        public const string ALIGNMENT_LEFT = "0";
        public const string ALIGNMENT_CENTER = "1";
        public const string ALIGNMENT_RIGHT = "2";
        public const string TYPE_DATE = "DATE";
        public const string TYPE_STRING = "STRING";
        public const string TYPE_NUMBER = "NUMBER";
        public const string TYPE_NUMBER_STRING = "NUMBER_STRING";
        #endregion

        #region Atributos MAX_REG
        /*
         * Importante 
         * 50 es la cantidad maxima de registros para las busquedas
         */
        private const int MAX_REG = 50;
        #endregion

        #region Constructores
        /// <summary>
        /// Columns and data are loaded in FormSearch_Load rather than here, because at this point
        /// the subclass constructor body has not yet run, so its overrides of the abstract getters
        /// would see its fields unset.
        /// </summary>
        public SearchForm()
        {
            InitializeComponent();
            // The limit is read again on every loadListView, so a later setFiltroNroRegistros
            // takes effect on the next search.
            objZalvovexNumericEditorNroReg.Value = MAX_REG;
            // Starts as Cancel, so the caller sees Cancel unless an accept path sets OK.
            this.DialogResult = DialogResult.Cancel;
            this.Icon = Imagenes.Imagenes.GetIconoSearch();
            inicializarAparienciaWinGrid(objZalvovexWinGrid);
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Returns a fresh array, so changes by the caller do not reach the form's stored row; it
        /// returns null if nothing was accepted.
        /// </summary>
        public string[] getSelectedRow()
        {
            string[] selectedRow = null;
            if (this.selectedRow != null)
            {
                selectedRow = new string[this.selectedRow.Length];
                for (int i = 0; i < this.selectedRow.Length; i++)
                {
                    selectedRow[i] = this.selectedRow[i];
                }
            }
            return selectedRow;
        }


        /// <summary>
        /// Checks the grid's current selection, not selectedRow, so it can be true before any row
        /// has been accepted.
        /// </summary>
        public bool isSelectedRow()
        {
           return  objZalvovexWinGrid.Selected.Rows.Count>0;
        }
      
        #region getSearchText
        public string getSearchText()
        {
            return this.objZalvovexTextEditorSearch.Text;
        }
        #endregion

        #region setSearchText
        /// <summary>
        /// Text set before the form is shown makes searchFormLoad run F5 once loading has finished.
        /// </summary>
        public void setSearchText(string sText)
        {
            this.objZalvovexTextEditorSearch.Text = sText;
        }
        #endregion

        #region setCaptionFormSearch
        /// <summary>
        /// setCaptionFormSearch
        /// Metodo que le coloca nombre y caption a la venta de Busqueda
        /// </summary>
        /// <param name="sCaption"></param>
        public void setCaptionFormSearch(string sCaption)
        {
            // The grid caption is hidden by inicializarAparienciaWinGrid, so only the window title
            // shows this text.
            this.Text = sCaption;
            this.objZalvovexWinGrid.Text = sCaption;
        }
        #endregion

        #region setCaptionResultados
        /// <summary>
        /// setCaptionResultados
        /// Cambia el caption del gropBox 3
        /// </summary>
        /// <param name="sCaption"></param>
        public void setCaptionResultados(string sCaption)
        {
            this.objZalvovexGroupBoxResultados.Text = sCaption;
            this.objZalvovexWinGrid.Text = sCaption;
        }
        #endregion

        #region setFiltroNroRegistros
        /// <summary>
        /// setFiltroNroRegistros
        /// Cambia el valor del control que indica el numero de registros a mostrar
        /// </summary>
        /// <param name="n"></param>
        public void setFiltroNroRegistros(int n)
        {
            objZalvovexNumericEditorNroReg.Value = n;
        }
        #endregion

        #region disableFiltros
        /// <summary>
        /// Only the user's input is blocked; the search button and F5 still refill the grid using
        /// the current text and limit.
        /// </summary>
        public void disableFiltros()
        {
            this.objZalvovexTextEditorSearch.Enabled = false;
            this.objZalvovexNumericEditorNroReg.Enabled = false;
        }
        #endregion

        #region disableFiltroNroRegistros
        /// <summary>
        /// Sets both Enabled and ReadOnly, so the limit cannot be changed by typing or by the spin
        /// buttons.
        /// </summary>
        public void disableFiltroNroRegistros()
        {
            objZalvovexNumericEditorNroReg.Enabled = false;
            objZalvovexNumericEditorNroReg.ReadOnly = true;
        }
        #endregion

        #endregion

        #region Eventos
        #region objListView_MouseDoubleClick
        private void objListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK; 
            this.F2();
        }
        #endregion

        #region objZalvovexButtonSearch_Click
        /// <summary>
        /// objZalvovexButtonSearch_Click 
        /// Evento que permite desencadenar los eventos F5 cuando se presiona el boton buscar del formulario
        /// </summary>
        private void objZalvovexButtonSearch_Click(object sender, EventArgs e)
        {
            this.F5();
        }
        #endregion

        #region objZalvovexButtonCancelar_Click
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Escape();
        }
        #endregion

        #region objZalvovexTextEditorSearch_KeyPress
        /// <summary>
        /// Char 13 is the Enter key, so Enter in the search box reruns the query like the Buscar
        /// button.
        /// </summary>
        private void objZalvovexTextEditorSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals((char)13) == true)
            {
                this.F5();
            }
        }
        #endregion

        #region objZalvovexButtonAceptar_Click
        /// <summary>
        /// DialogResult is set before F2; if no row is selected, F2 shows a message and
        /// SearchForm_FormClosing cancels the close that the OK result starts, so the dialog stays
        /// open.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.F2();
        }
        #endregion

        #region FormSearch_Load
        /// <summary>
        /// FormSearch_Load
        /// Metodo que se ejecuta cada ves que el formulario cargue
        /// </summary>
        private void FormSearch_Load(object sender, EventArgs e)
        {
            // Order matters: columns must exist before loadListView adds rows, because cells are
            // filled by position against them, and searchFormLoad runs last so an override sees
            // the grid already filled.
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();
            objZalvovexButtonSearch.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarGenerico();
            loadColumns();
            loadListView();
            this.searchFormLoad();
            objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.XPThemed;
        }

        private void loadColumns()
        {
            // Each definition is {caption, width} or {caption, width, alignment[, extra]}; the
            // width goes through int.Parse, and the length of the first definition decides the
            // format for all of them. Any exception, such as an empty list or a non-numeric width,
            // is shown in a FormException dialog and the remaining columns are skipped.
            string[][] sColumns;
            HAlign oHAlign;
            FormException error;

            try
            {
                sColumns = this.getColumnsList();
                int n = (sColumns[0]).Length;

                // Two entries give left-aligned columns; lengths other than two, three or four add
                // no columns at all.
                switch (n)
                {
                    case 2:
                        foreach (string[] s in sColumns)
                        {
                            objZalvovexWinGrid.addColumn(s[0], HAlign.Left, "c", int.Parse(s[1]));
                        }
                        break;
                    case 3:
                    case 4:
                        // oHAlign is not reset for each column, so an unknown code keeps the
                        // previous column's alignment: codes "2" then "x" give Right and Right,
                        // while "x" as the first code gives Center. A fourth entry is not read.
                        oHAlign = HAlign.Center;
                        foreach (string[] s in sColumns)
                        {
                            switch (s[2])
                            {
                                case ALIGNMENT_LEFT:
                                    oHAlign = HAlign.Left;
                                    break;
                                case ALIGNMENT_CENTER:
                                    oHAlign = HAlign.Center;
                                    break;
                                case ALIGNMENT_RIGHT:
                                    oHAlign = HAlign.Right;
                                    break;
                            }
                            objZalvovexWinGrid.addColumn(s[0], oHAlign, "c", int.Parse(s[1]));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                error = new FormException(ex);
                error.ShowDialog();
            }         
        }

        public void sortByColumn(int column, bool order)
        {

        }

        #endregion

        #region loadListView
        private void loadListView()
        {           
            // BeginUpdate and EndUpdate bracket the whole refill, so the grid repaints once at the
            // end.
            objZalvovexWinGrid.BeginUpdate();
            // A new empty DataTable drops the previous results before the new rows are added.
            objZalvovexWinGrid.DataSource = new DataTable();
            
            //limpiando la tabla
            
            int a = objZalvovexWinGrid.DisplayLayout.Rows.Count - 1;
            
            for (int i = a; i >= 0; i--)
            {
                objZalvovexWinGrid.DisplayLayout.Rows[i].Delete(false);
            }
            int iCount = 0;
            // When the editor is empty the limit is passed as 0; otherwise its value, 50 by
            // default, goes to the subclass, which decides how many rows to return.
            string[][] sRows = this.getDataList(objZalvovexNumericEditorNroReg.Value.ToString() == string.Empty ? 0 : (int)objZalvovexNumericEditorNroReg.Value);
            UltraGridRow objNewRowGrid;
            int iColumnCount;
            foreach (string[] sRow in sRows)
            {
                objNewRowGrid = objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
                iColumnCount = 0;
                // Cells are filled in column order from the row array, so each row needs at least
                // as many entries as the grid has columns; extra entries are ignored and a shorter
                // row throws out of this method.
                foreach (UltraGridCell objCell in objNewRowGrid.Cells)
                {
                    objCell.Value = sRow[iColumnCount++];
                }
                iCount++;
            }

            // The first row is selected and made active, so F2 works right after a search without
            // a click.
            if (objZalvovexWinGrid.Rows.Count > 0)
            {
                objZalvovexWinGrid.Selected.Rows.Add(objZalvovexWinGrid.Rows[0]);
                objZalvovexWinGrid.ActiveRow = objZalvovexWinGrid.Rows[0];
            }

            objZalvovexWinGrid.EndUpdate();
        }
        #endregion

        #region F2
        /// <summary>
        /// Only the first selected row is copied, using each cell's displayed Text; both paths
        /// return true.
        /// </summary>
        protected override bool F2() 
        {
            if (objZalvovexWinGrid.Selected.Rows.Count > 0)
            {
                int i = 0;
                this.selectedRow = new string[objZalvovexWinGrid.Selected.Rows[0].Cells.Count];
                for (int j = 0; j < objZalvovexWinGrid.Selected.Rows[0].Cells.Count; j++)
                {
                    selectedRow[i] = objZalvovexWinGrid.Selected.Rows[0].Cells[j].Text;                  
                    i++;
                }
                // On a modal form this result closes the dialog with the row already stored.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // selectedRow keeps whatever an earlier accept stored.
                ZalvovexMessageBox.Show("Debe Seleccionar un Item o presionar Cancelar");
                return true;
            }
            return true;
        }
        #endregion

        #region F5
        /// <summary>
        /// Each call asks getDataList again, so any selection is replaced by the first row of the
        /// new results.
        /// </summary>
        protected override bool F5()
        {
            this.loadListView();
            return true;
        }
        #endregion

        #region searchFormLoad
        /// <summary>
        /// searchFormLoad
        /// Metodo que se ejecuta despues de l formulario haya terminado de cargar, si el control objZalvovexTextEditorSearch no esta vacio, lanza la busqueda.
        /// </summary>
        protected virtual void searchFormLoad()
        {
            // The base version reruns the search only when the text box already holds text; a
            // subclass can override this to change what happens once the form has loaded.
            if (!objZalvovexTextEditorSearch.Text.Equals(""))
            {
                F5();
            }
        }
        #endregion

        #region getCore
        /// <summary>
        /// Creates the core through CoreFactory on the first call and returns that same instance
        /// afterwards.
        /// </summary>
        protected ICore getCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        #endregion

        #region abstract
        /// <summary>
        /// getDataList
        /// Metodo que devuelve la matriz con los datos a mostrar en el formulario
        /// </summary>
        /// <returns></returns>
        protected abstract string[][] getDataList(int nroReg);

        /// <summary>
        /// getColumnsList
        /// Metodo que devuelve la matriz con el nombre de las columnas y el tamaño que tendra en el formulario de busqueda definido
        /// </summary>
        /// <returns></returns>
        protected abstract string[][] getColumnsList();
        #endregion
        #endregion

        #region FormSearch_FormClosing
        private void SearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close with OK and no selected row is blocked; a Cancel result still closes
            // the form.
            if (DialogResult == DialogResult.OK && objZalvovexWinGrid.Selected.Rows.Count == 0)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region inicializarAparienciaWinGrid
        /// <summary>
        /// Sets the grid up as a read-only picker: no new rows, no cell edits, a click selects the
        /// whole row, and header clicks sort by several columns.
        /// </summary>
        private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
        {
            objWinGrid.BeginUpdate();
            #region Apariencia            
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            objWinGrid.DisplayLayout.UseFixedHeaders = true;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.Vertical;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.Vertical;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.Vertical;
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.GlassVertical;
            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);
            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            
            
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // The filter row uses Contains and is applied on Enter or on leaving the cell; it
            // narrows only the rows already loaded and does not call getDataList.
            objWinGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            objWinGrid.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            objWinGrid.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Hidden;
            objWinGrid.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            objWinGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            objWinGrid.DisplayLayout.Override.FilterRowAppearance.BackColor = Color.LightYellow;
            objWinGrid.DisplayLayout.Override.FilterRowPrompt = Regionalizar.traducirTexto("Clic aquí para establecer filtros...");
            objWinGrid.DisplayLayout.Override.FilterRowPromptAppearance.BackColorAlpha = Alpha.Transparent;
            objWinGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.All;
            objWinGrid.DisplayLayout.Override.SpecialRowSeparatorAppearance.BackColor = Color.FromArgb(233, 242, 199);                        
            #endregion
            objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMultiForCurrentBand;
            objWinGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler((sender, e) =>
            {
                e.Cancel = true;//Evitando que los usuarios eliminen filas del grid
                // Also hides the confirmation prompt for the cancelled delete, so nothing is shown
                // to the user.
                e.DisplayPromptMsg = false;
            });
            objWinGrid.EndUpdate();
        }

        #endregion

        #region objZalvovexWinGrid_DoubleClickRow
        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The double-clicked row replaces any current selection, so F2 copies that row rather
            // than an earlier one.
            objZalvovexWinGrid.Selected.Rows.Clear();
            objZalvovexWinGrid.Selected.Rows.Add(e.Row);
            DialogResult = DialogResult.OK; 
            this.F2();
        }
        #endregion

        #region zalvovexButton1_Click
        private void zalvovexButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK; 
            this.F2();
        }
        #endregion

        #region SearchForm_FormClosed
        private void SearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the core only if getCore created it.
            if(objCore!=null) objCore.Dispose();            
        }
        #endregion

        #region Generales
        /// <summary>
        /// Gives outside code the group box holding the search text, record limit and Buscar
        /// button.
        /// </summary>
        public ZalvovexGroupBox GroupBoxFiltros
        {
            get { return objZalvovexGroupBoxFiltros; }
        }
        #endregion
    }
}

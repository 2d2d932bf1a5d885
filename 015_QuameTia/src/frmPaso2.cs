/*
 * A wizard step that shows its own copy of the caller's grid and turns the user's row choice into
 * a new DataSet. The constructor that takes a grid copies it, wraps the copy in
 * ZalvovexGridBaseClass and styles it. When the step is shown, all rows are selected. Load turns
 * off summaries for every column of pDataSet, so pDataSet must be set before the step loads. On
 * validation, the selected rows that pass the filter (or, if none are selected, all rows that pass
 * the filter) are copied into a clone of pDataSet and exposed as DataSetGrafico.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces;
using WelriTor;
using DorvoLia;

namespace QuameTia
{
    public partial class frmPaso2 : BaseStep
    {
        /// <summary>
        /// Source data supplied by the caller; the result DataSet takes the schema of its first
        /// table.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Holds the result of ValidateStep; it stays null until a validation completes.
        /// </summary>
        private DataSet dataSetGrafico;
        private ZalvovexWinGrid objZalvovexWinGrid;
        /// <summary>
        /// Helper wrapped around the grid copy; it handles the row insert/delete permissions and
        /// the column summaries.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;

        /// <summary>
        /// Runs only the designer layout; the grid and helper fields stay null.
        /// </summary>
        public frmPaso2()
        {
            InitializeComponent();
        }

        public frmPaso2(ZalvovexWinGrid objZalvovexWinGrid)
        {
            components = null;
            InitializeComponent();
            // The assignment must come before the helper is created, because the helper receives
            // the field by ref and would otherwise get null.
            ObjZalvovexWinGrid = objZalvovexWinGrid.CopiaSinDataSet();
            this.Controls.Add(this.ObjZalvovexWinGrid);
            // Hacemos la herencia de ZalvovexGridBaseClass
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid, null);

            #region Propiedades ZalvovexWinGrid

            ObjZalvovexWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Horizontal;
            // Hacemos las cabeceras celdas de color Celeste           
            foreach (UltraGridColumn column in ObjZalvovexWinGrid.DisplayLayout.Bands[0].Columns)
            {
                column.Header.Appearance.BackColor = Color.DodgerBlue;
                column.Header.Appearance.BackColor2 = Color.AliceBlue;
                column.Header.Appearance.BackGradientStyle = GradientStyle.GlassTop50Percent;
            }

            // MODIFICACIONES DE LA GRID
            this.ObjZalvovexWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            this.ObjZalvovexWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ObjZalvovexWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            this.ObjZalvovexWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

            this.ObjZalvovexWinGrid.ModificableDiseño = false;
            this.ObjZalvovexWinGrid.ModificableHabilitado = false;
            this.ObjZalvovexWinGrid.ModificableVisible = false;
            this.ObjZalvovexWinGrid.Dock = DockStyle.Fill;

            
            // Mostramos los selectores de fila
            this.ObjZalvovexWinGrid.DisplayLayout.Bands[0].Override.RowSelectors = DefaultableBoolean.True;

            // Impedimos borrar e insertar filas
            this.objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            // With insert and delete blocked, the grid rows stay the rows that came with the data.
            this.objZalvovexGridBaseClass.setPermitirInsercionFilas(false);
            
            #endregion Propiedades ZalvovexWinGrid
        }

        #region Propiedades

        public WelriTor.ZalvovexWinGrid ObjZalvovexWinGrid
        {
            set { objZalvovexWinGrid = value; }
            get { return this.objZalvovexWinGrid; }
        }

        /// <summary>
        /// Load and ValidateStep both read Tables[0] of this DataSet, so it must be set before
        /// either of them runs.
        /// </summary>
        public DataSet pDataSet
        {
            get { return this.dataSet; }
            set { this.dataSet = value; } 
        }

        public DataSet DataSetGrafico
        {
            get { return this.dataSetGrafico; }
            set { this.dataSetGrafico = value; }
        }

        #endregion Propiedades

        #region Eventos ZalvovexWindow

        /// <summary>
        /// Clone copies only the schema, and each cell is copied by position, so the grid's column
        /// order must match the table's column order. For example, with Week 2 and Week 4 selected
        /// and no filter, the result has two rows.
        /// </summary>
        private void frmPaso2_ValidateStep(object sender, CancelEventArgs e)
        {
            // Any exception is swallowed, which leaves DataSetGrafico at its previous value;
            // e.Cancel is never set, so the step always passes validation.
            try
            {                
                string szNombreDefecto = string.Empty;
                DataSet dataSetResultado = null;
                //
                // Comprobamos si hay filas seleccionadas
                //
                if (this.ObjZalvovexWinGrid.Selected.Rows.Count > 0)
                {
                    // Hacemos una copia del dataset
                    dataSetResultado = pDataSet.Clone();
                    foreach (UltraGridRow ugr in this.ObjZalvovexWinGrid.Selected.Rows)
                    {
                        // Rows hidden by the row filter are skipped, even when they are selected.
                        if (ugr.IsFilteredOut == false)
                        {
                            int numeroColumnas = ugr.Cells.Count;
                            DataRow objDataRow = dataSetResultado.Tables[0].NewRow();
                            for(int contador = 0; contador < numeroColumnas; contador++)
                            {
                                objDataRow[contador] = ugr.Cells[contador].Value;
                            }
                            dataSetResultado.Tables[0].Rows.Add(objDataRow);
                        }
                    }
                }
                else
                {
                    // Hacemos una copia del dataset
                    dataSetResultado = pDataSet.Clone();
                    foreach (UltraGridRow ugr in this.ObjZalvovexWinGrid.Rows)
                    {
                        if (ugr.IsFilteredOut == false)
                        {
                            int numeroColumnas = ugr.Cells.Count;
                            DataRow objDataRow = dataSetResultado.Tables[0].NewRow();
                            for (int contador = 0; contador < numeroColumnas; contador++)
                            {
                                objDataRow[contador] = ugr.Cells[contador].Value;
                            }
                            dataSetResultado.Tables[0].Rows.Add(objDataRow);
                        }
                    }
                }
                //
                DataSetGrafico = dataSetResultado;
            }
            catch
            {
            }
        }

        #endregion Eventos ZalvovexWindow

        /// <summary>
        /// Selecting every top-level row each time the step is shown means validation uses all rows
        /// that pass the filter, unless the user changes the selection.
        /// </summary>
        private void frmPaso2_ShowStep(object sender, DorvoLia.ShowStepEventArgs e)
        {
            foreach (UltraGridRow ugr in this.ObjZalvovexWinGrid.Rows)
            {
                ugr.Selected = true;
            }
        }

        /// <summary>
        /// Summaries are turned off through the helper by each column's caption in the first table
        /// of pDataSet.
        /// </summary>
        private void frmPaso2_Load(object sender, System.EventArgs e)
        {
            // Hacemos que nunca hayan sumarios en las columnas
            foreach (System.Data.DataColumn dataColumn in pDataSet.Tables[0].Columns)
            {                
                objZalvovexGridBaseClass.setPermitirSumarios(dataColumn.Caption, false);
            }
        }
    }
}

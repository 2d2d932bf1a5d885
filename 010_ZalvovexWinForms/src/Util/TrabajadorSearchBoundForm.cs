/*
 * Bound-grid search form for trabajadores that queries on demand instead of at construction. Both
 * constructors go through IniciarForm, which sets the title and button text, shows the filter and
 * builds the grid around a fresh bcTrabajador. The Buscar button and the F5 key both call
 * BuscarInformacion. It reads the count and filter editors, picks one of two core queries by
 * bImputacionGP, and rebinds and restarts the grid. bImputacionGP also decides whether four
 * category and empresa columns are added.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using WelriTor;

using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace Zalvovex.WinForms.Util
{
    public class TrabajadorSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Record count sent with the last search; -1 when no positive count was entered.
        /// </summary>
        private int registros = -1;
        /// <summary>
        /// Filter text sent with the last search, kept until the next one.
        /// </summary>
        private string filtro = string.Empty;
        /// <summary>
        /// Starts as a fresh container so the grid has a source before the first search; each
        /// search replaces it.
        /// </summary>
        private BusinessContainer <TrabajadorOrathor> bcTrabajador = new BusinessContainer<TrabajadorOrathor>();
        /// <summary>
        /// Chooses both the query in BuscarInformacion and the extra columns in inicializarGrid;
        /// only the bool constructor sets it.
        /// </summary>
        private bool bImputacionGP = false;

        public TrabajadorSearchBoundForm()
        {
            IniciarForm();  
        }

        public TrabajadorSearchBoundForm(bool bSearch) {
            // Assigned before IniciarForm because inicializarGrid reads it while building columns;
            // assigned afterwards, the four extra columns would not be added.
            this.bImputacionGP = bSearch;
            IniciarForm();
        }

        /// <summary>
        /// Shared setup for both constructors; the grid is built last, after the title, filter
        /// visibility and button text are set.
        /// </summary>
        private void IniciarForm() {
            this.Text = "Búsqueda de Trabajadores";
            this.setFiltroVisible();
            // The button caption names the F5 key, which the F5 override maps to the same search.
            this.objZalvovexButtonBuscar.Text = "Buscar [F5]";
            Regionalizar.recorrerControles(this);
            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumn.BandName = "TrabajadorOrathor";
            infoColumn.ColHAlignment = ColHAlignment.Default;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            infoColumn.ColumnName = "Orden";
            infoColumn.ColumnCaption = "Código";
            infoColumn.MinWidth = 50;
            infoColumn.Width = 60;
            infoColumn.MaxWidth = 160;
            infoColumn.ColHAlignment = ColHAlignment.Right;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "NombreCompleto";
            infoColumn.ColumnCaption = "Nombre";
            // Reset to Default because the reused infoColumn still holds Right from Código;
            // without this line Nombre would inherit right alignment.
            infoColumn.ColHAlignment = ColHAlignment.Default;
            infoColumn.MinWidth = 90;
            infoColumn.Width = 200;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;            
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            // With bImputacionGP the grid gets six columns instead of two: category code and name,
            // then empresa code and name, all inheriting Default alignment.
            if (this.bImputacionGP)
            {
                infoColumn.ColumnName = "CodCategoria";
                infoColumn.ColumnCaption = "Cod. Cat.";
                infoColumn.ColHAlignment = ColHAlignment.Default;
                infoColumn.MinWidth = 50;
                infoColumn.Width = 75;
                infoColumn.MaxWidth = 160;
                infoColumn.ReadOnly = true;
                objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

                infoColumn.ColumnName = "CategoriaTrabajador";
                infoColumn.ColumnCaption = "Nombre Categoria";
                infoColumn.MinWidth = 90;
                infoColumn.Width = 100;
                infoColumn.MaxWidth = 200;
                infoColumn.ReadOnly = true;
                objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

                infoColumn.ColumnName = "CodEmpresa";
                infoColumn.ColumnCaption = "Cod. Emp.";
                infoColumn.MinWidth = 50;
                infoColumn.Width = 75;
                infoColumn.MaxWidth = 160;
                infoColumn.ReadOnly = true;
                objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

                infoColumn.ColumnName = "Empresa";
                infoColumn.ColumnCaption = "Nombre Empresa";
                infoColumn.MinWidth = 90;
                infoColumn.Width = 100;
                infoColumn.MaxWidth = 250;
                infoColumn.ReadOnly = true;
                objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);               
            }          
            
            // At construction the grid is bound to the container created with the field, so it
            // shows no query results until the first search.
            objZalvovexUltraGridManager.CoreAccess = this.getCore();

            //Carga informacion de recursos en el grid,
            objZalvovexUltraGridManager.SetSource(bcTrabajador);
            //Inicializa grid
            objZalvovexUltraGridManager.Start();
            //Expande pie del grid
            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }       


        /// <summary>
        /// The button and F5 share BuscarInformacion, so a change there affects both ways of
        /// searching.
        /// </summary>
        protected override void objZalvovexButtonBuscar_Click(object sender, EventArgs e)
        {
            BuscarInformacion();
        }

        private void BuscarInformacion()
        {
            // Convert.ToInt32 turns a null Value into 0. An empty editor, 0 or a negative number
            // therefore gives -1, while entering 25 sends 25.
            if (Convert.ToInt32(this.zalvovexNumericEditorReg.Value) > 0)
            {
                this.registros = Convert.ToInt32(this.zalvovexNumericEditorReg.Value);
            }
            else
            {
                this.registros = -1;
            }

            // The filter is read from the text editor on each search, so filtro always matches the
            // last query sent.
            this.filtro = this.zalvovexTextEditorFiltro.Text;

            // Without bImputacionGP the plain trabajador query runs; otherwise the GastoPersonal
            // variant runs, matching the extra columns added in inicializarGrid.
            if (!this.bImputacionGP)
            {
                bcTrabajador = this.getCore().readTrabajadorOrathor(filtro, registros);
            }
            else {
                bcTrabajador = this.getCore().readTrabajadorOrathorGastoPersonal(filtro, registros);
            }

            // The new container replaces the old source and the grid is started again, so the rows
            // reflect the latest query; rows are then expanded as at construction.
            objZalvovexUltraGridManager.SetSource(bcTrabajador);
            //Inicializa grid
            objZalvovexUltraGridManager.Start();
            //Expande pie del grid
            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);   
        }

        /// <summary>
        /// Runs the same search as the Buscar button and returns true after every search.
        /// </summary>
        protected override bool F5()
        {
            BuscarInformacion();
            return true;
        }

        #region Inicialización del Componente
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "TrabajadorSearchBoundForm";
        }
        #endregion
    }
}

/*
 * Builds a read-only grid of acopio de necesidades records, narrowed by obra, presupuesto type,
 * capítulo, descompuesto and contrato. The constructor stores the four keys in fields and then
 * calls inicializarGrid, which reads them. inicializarGrid looks up the obra's presupuesto to get
 * its TPreCod, queries the records with all five values and binds them as the source. It then
 * registers seven visible columns on one band, sets CoreAccess, calls Start and expands the rows.
 */
using System.Windows.Forms;
using System.Data;
using BrariTor;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra;

namespace Zalvovex.WinForms.Util
{
    public class UnitarioSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>
        /// Only InitializeComponent assigns this container, so it stays null unless that method
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private string sCodObra = string.Empty;
        private string sCodCapitulo = string.Empty;
        private string sCodDescompuesto = string.Empty;
        /// <summary>
        /// Contrato number passed to readAcopNece as the last filter value.
        /// </summary>
        private int iNroContrato;

        public UnitarioSearchBoundForm(string sObra, 
                                       string sCapitulo, 
                                       string sDescompuesto,
                                       int iContrato)
        {
            this.Text = "Búsqueda de Unitarios";
	        Regionalizar.recorrerControles(this);

            // These assignments must run before inicializarGrid. Calling it earlier would query
            // with empty codes and a contrato of 0.
            sCodObra = sObra;
            sCodCapitulo = sCapitulo;
            sCodDescompuesto = sDescompuesto;
            iNroContrato = iContrato;

            // Loads and shows the grid during construction, so the form is filled as soon as it is
            // created.
            inicializarGrid();
        }

        /// <summary>
        /// Este metodo es implementacion propia de la clase que hereda
        /// Es el encargado de configurar el zalvovexUltraGridManager y rellenar
        /// las PKs para el result
        /// </summary>
        protected override void inicializarGrid()
        {
            string sCondicionCab;
            ZalvovexUltraGridManager.StructColumnInfo infoColumn;
            Presupuesto objPresu;
            BusinessContainer<AcopiodeNecesidades> bcAcopio;

            // Cargamos el tipo de presupuesto
            sCondicionCab = string.Empty;
            // If the obra has no presupuesto this returns null. sCondicionCab then stays empty and
            // is passed as it is to readAcopNece.
            objPresu = getCore().readObraPres(sCodObra);
            if (objPresu != null)
            {
                sCondicionCab = objPresu.TPreCod;
            }

            // Leemos los acopios de necesidades
            bcAcopio = getCore().readAcopNece(sCodObra, sCondicionCab, sCodCapitulo, sCodDescompuesto, iNroContrato);

            // Configuracion del UltraGridManager que controla el Grid que quieras mostrar
            // (Columnas a mostrar, campo de ordenacion, datasource, etc. )
            objZalvovexUltraGridManager.SetSource(bcAcopio);

            //ID_PRESUPUESTO
            infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            // The band name is set once on the shared infoColumn, along with alignment, filtering,
            // grouping and read-only. Every column block below reuses that variable and overwrites
            // only its name, caption, widths and ReadOnly, so these band-level settings apply to
            // all seven columns.
            infoColumn.BandName = "AcopiodeNecesidades";
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            //Columns Visibles (Siempre, SEL, COD, DESC) - (mostramos)
            infoColumn.ColumnName = "AnCapCod";
            // Each column block sets caption, widths and ReadOnly before AddVisibleColumn reads
            // infoColumn. The columns are added in the order they appear in the grid.
            infoColumn.ColumnCaption = "Capitulo";
            infoColumn.MinWidth = 50;
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 150;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "AnDesCod";
            infoColumn.ColumnCaption = "Dpto.";
            infoColumn.MinWidth = 50;
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 150;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "AnDesCon";
            infoColumn.ColumnCaption = "C.";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "AnTipUni";
            infoColumn.ColumnCaption = "Tipo";
            infoColumn.MinWidth = 30;
            infoColumn.Width = 50;
            infoColumn.MaxWidth = 100;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "AnUniCod";
            infoColumn.ColumnCaption = "Unitario";
            infoColumn.MinWidth = 50;
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 150;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "DescripcionUnitario";
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 220;
            infoColumn.MaxWidth = 350;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "AnUniDad";
            infoColumn.ColumnCaption = "Unid. Proy.";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
			// Adds the seventh and last visible column. CoreAccess and Start come after every
			// column is registered.
			objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            // Establecemos la capa de acceso al modelo
            // (se ha sobrepasado el límite de líneas); usando el DataTable
            objZalvovexUltraGridManager.CoreAccess = getCore();

            // LLamamos a Start (que llamará a la capa para conseguir los datos)
            objZalvovexUltraGridManager.Start();

            //Ponemos por defecto las bandas en expandido
            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Sets the container and form text. Nothing in this class calls it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // ZonaSearchBoundForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ZonaSearchBoundForm";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets disposal skip the container when InitializeComponent has not
                // run, and go on to base disposal.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs whether disposing is true or false.
            base.Dispose(disposing);
        }
        #endregion
    }
}

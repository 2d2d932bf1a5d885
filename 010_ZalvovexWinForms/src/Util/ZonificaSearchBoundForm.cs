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
    /// <summary>
    /// Metodos de operacion y funcionalidad para el formulario de busqueda de Zonificaciones
    /// </summary>
    public class ZonificaSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components;
        private string sCodObra = string.Empty;
        private string sCodCapitulo = string.Empty;
        private int iCodContrato;
        private string sCodDescompuesto = string.Empty;

        /// <summary>
        /// Parameter order differs from UnitarioSearchBoundForm: the contract number comes before
        /// the decomposed item code.
        /// </summary>
        public ZonificaSearchBoundForm(string sObra, string sCapitulo, int iContrato, string sDescompuesto)
        {
            this.Text = "Búsqueda de Zonificación";
	        // Runs before the fields are set, so inicializarGrid below is the first place the
	        // codes are used.
	        Regionalizar.recorrerControles(this);

            sCodObra = sObra;
            sCodCapitulo = sCapitulo;
            iCodContrato = iContrato;
            sCodDescompuesto = sDescompuesto;

            // Must run after the fields are assigned, because the query below reads them.
            inicializarGrid();
        }

        /// <summary>
        /// Este metodo es implementacion propia de la clase que hereda
        /// Es el encargado de configurar el zalvovexUltraGridManager y rellenar
        /// las PKs para el result
        /// </summary>
        protected override void inicializarGrid()
        {
            string sCondicionCAb;
            ZalvovexUltraGridManager.StructColumnInfo infoColumn;
            Presupuesto objPresu;

            // Cargamos el tipo de presupuesto
            sCondicionCAb = string.Empty;
            // A missing budget leaves the budget type empty and the query still runs.
            objPresu = getCore().readObraPres(sCodObra);
            if (objPresu != null)
            {
                sCondicionCAb = objPresu.TPreCod;
            }

            // Leemos las zonificaciones
            BusinessContainer<ZonificacionDescompuesto> bcZonificaDesc = getCore().readZonificacionDescuento(sCodObra, sCondicionCAb, sCodCapitulo, iCodContrato, sCodDescompuesto);

            // Configuracion del UltraGridManager que controla el Grid que quieras mostrar
            // (Columnas a mostrar, campo de ordenacion, datasource, etc. )
            objZalvovexUltraGridManager.SetSource(bcZonificaDesc);

            //ID_PRESUPUESTO
            infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            // The band name must match the band the grid builds from the source, or these column
            // settings do not reach the visible rows.
            infoColumn.BandName = "ZonificacionDescompuesto";
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            //Columns Visibles (Siempre, SEL, COD, DESC) - (mostramos)
            infoColumn.ColumnName = "ParDesCon";
            infoColumn.ColumnCaption = "Contrato";
            infoColumn.MinWidth = 90;
            // MinWidth 90 exceeds Width 80 here, so the starting width sits below the minimum.
            infoColumn.Width = 80;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "ParDesCod";
            infoColumn.ColumnCaption = "Código de Descompuesto";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 100;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "ParDesDes";
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 250;
            infoColumn.MaxWidth = 350;
            infoColumn.ReadOnly = true;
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
        /// Never called from the constructor, so the designer values set here do not apply to this
        /// form.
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
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Shows the results of validating an Excel import in a read-only grid inside a fixed dialog. The
 * constructor stores the given results container, builds the designer controls, runs the
 * localization pass over them and then configures the grid over that container. The close button
 * calls Escape.
 */
using System;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Service.ImputacionCostos.EmpleadosService;
using GarlaVan;

namespace Zalvovex.WinForms.Util
{
    public  partial class ErroresValidacionExcelBoundForm 
        : FormKey
    {
        // Objeto core
        VelvoRia.Core.ICore core;


        private ZalvovexUltraGridManager objUltraGridManagerInvalidos;
        private BusinessContainer<ResultadoValidacion> objContainerInvalidos;

        public ErroresValidacionExcelBoundForm(BusinessContainer<ResultadoValidacion> container)
        {
            // Runs first because the localization pass and the grid setup both work on the
            // controls it creates.
            InitializeComponent();

            this.objContainerInvalidos = container;
            Regionalizar.recorrerControles(this);

            this.InitializarGridInvalidos();
                     
        }


        #region Invalidos
        /// <summary>
        /// One StructColumnInfo value is reused for both columns, so AllowFiltering and
        /// AllowGrouping, set only once, carry over to the Error column.
        /// </summary>
        private void InitializarGridInvalidos()
        {
            ZalvovexUltraGridManager.StructColumnInfo bsColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            this.objUltraGridManagerInvalidos = new ZalvovexUltraGridManager(this.objZalvovexWinGridErrores);
            bsColumnInfo.BandName = "ResultadoValidacion";

            bsColumnInfo.AllowFiltering = true;
            bsColumnInfo.AllowGrouping = false;
            // The Nombre property of each result is shown under the caption Fila.
            bsColumnInfo.ColumnName = "Nombre";
            bsColumnInfo.ColumnCaption = "Fila";
            bsColumnInfo.ReadOnly = true;
            bsColumnInfo.Width = 70;
            this.objUltraGridManagerInvalidos.AddVisibleColumn(bsColumnInfo);

            bsColumnInfo.ColumnName = "Error";
            bsColumnInfo.ColumnCaption = "Error";
            bsColumnInfo.ReadOnly = true;
            bsColumnInfo.Width = 410;
            this.objUltraGridManagerInvalidos.AddVisibleColumn(bsColumnInfo);

            this.objUltraGridManagerInvalidos.Autosave = false;
            this.objUltraGridManagerInvalidos.UseFixedAddRowFeature = false;
            this.objUltraGridManagerInvalidos.CoreAccess = this.getCore();
            // Start is called last, after the columns, options, core access and source are in
            // place.
            this.objUltraGridManagerInvalidos.SetSource(objContainerInvalidos);
            this.objUltraGridManagerInvalidos.Start();
        }

        /// <summary>
        /// Obtiene una referencia del objeto Core.
        /// </summary>
        /// <returns>El objeto core.</returns>
        private ICore getCore()
        {
            // The core is created on the first call and kept in the field, so later calls return
            // the same instance.
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }
        #endregion

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            Escape();
        }

    }
}

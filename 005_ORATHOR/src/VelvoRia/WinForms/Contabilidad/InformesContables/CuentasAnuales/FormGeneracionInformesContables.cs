/*
 * Drives a screen that builds an accounting report for a chosen company, report configuration and
 * either a fiscal year or a free date range, shows it as a tree in a grid, and hands it on to
 * print and auxiliary listing forms. Lookups run when a code editor leaves edit mode and record
 * problems on an ErrorProvider. dataOk later reads those same error slots, so lookup results
 * decide whether generation may go ahead. F2 reads the configuration, has the core compute totals
 * and binds the resulting DataSet to the grid; F3 and F4 reuse the configuration that F2 or F6
 * left in objConfigInforme. A nested creation filter draws one header row for band 0 above the
 * data area, and SetFirstRowSpacing pushes the first row down by that header's height.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using WelriTor;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes;
using VelvoRia.WinForms.Util;
using BrariTor;
using Zalvovex.WinForms.Searchs.Implementations;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using ORATHOR;
using Zalvovex.Interfaces.Util;
using ComMenuPrincipal = ORATHOR.Comunicacion.MenuPrincipal;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    /// <summary>
    /// Overrides FormKey's F2, F3, F4 and F6 methods; the buttons labelled with those keys call the
    /// same methods, so the key and the button always run identical code.
    /// </summary>
    public class FormGeneracionInformesContables : FormKey, IScreenId
    {
        /// <summary>
        /// Created lazily by getCore and disposed in FormClosing; every lookup and report
        /// calculation on this form goes through this one instance.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// The row that currently carries the extra spacing from SetFirstRowSpacing, remembered so
        /// its spacing can be set back to zero when another row becomes first.
        /// </summary>
        UltraGridRow lastFirstRow = null;
        /// <summary>
        /// Installed on the grid by mostrarInformeEnGrid; SetFirstRowSpacing asks it for the header
        /// height, so it must be assigned before that call.
        /// </summary>
        Single_Column_Header_At_Top_Creation_Filter gridCreationFilter;
        private int iColsExtras;
        /// <summary>
        /// Configuration last read by F2 or F6. F3 and F4 refuse to run while it is null, and
        /// otherwise use whatever object it holds at that moment.
        /// </summary>
        private ConfigInforme objConfigInforme;
        /// <summary>
        /// DataSet bound to the grid, rebuilt by the core on every F2 that reaches the display
        /// step.
        /// </summary>
        private DataSet dsInformeContable;
        /// <summary>
        /// DataSet regenerated by F3 from the configuration just before the print form opens.
        /// </summary>
        private DataSet dsDatosReporte;
        /// <summary>
        /// Assigned in the Load handler from the main menu's active animation. F2, F3, F4 and F6
        /// start and stop it, so they depend on Load having run first.
        /// </summary>
        private Zalvovex.Interfaces.Animacion objAnimacion;

        /// <summary>
        /// InitializeComponent must come first because it assigns Text, which setScreenId then
        /// extends; the translation pass runs last so every control already exists when it walks
        /// them.
        /// </summary>
        public FormGeneracionInformesContables()
        {
            InitializeComponent();
            setScreenId();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, getScreenId(), VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        /// <summary>
        /// Puts the stock search, execute and printer images on the buttons and applies the shared
        /// grid look; it is called from the Load handler.
        /// </summary>
        private void inicarApariencia()
        {
            objZalvovexButton_searchEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();            
            objZalvovexButton_searchInforme.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            objZalvovexButton_searchEjercicio.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            objZalvovexButton_generar.Appearance.Image = IxraRex.Imagenes.GetEjecutar();
            objZalvovexButton_imprimir.Appearance.Image = IxraRex.Imagenes.GetPrinter();
            
            inicializarAparienciaWinGrid(objZalvovexWinGrid_informe);
        }

        /// <summary>
        /// Returns true only when company, report and the active period are filled in and no lookup
        /// error remains on the company or report description. Required-field messages go next to
        /// the description editors, the same slots the lookups use. A report code of DBNull or 0
        /// counts as empty. In period mode only the order of the dates is checked, so equal dates
        /// pass. In fiscal-year mode only the year text is checked, and its message appears beside
        /// the end-date editor.
        /// </summary>
        private bool dataOk()
        {
            bool bRet = true;

            if (objZalvovexTextEditor_codigoEmpresa.Text == string.Empty)
            {
                objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, "Empresa no puede estar vacio.");
                bRet = false;
            }
            if (objZalvovexNumeric_codigoInforme.Value == DBNull.Value || objZalvovexNumeric_codigoInforme.Value.ToString() == "0")
            {
                objErrorProvider.SetError(objZalvovexTextEditor_descInforme, "Informe no puede estar vacio.");
                bRet = false;
            }
            if (objRadioButton_periodo.Checked)
            {
                if (objZalvovexDateTime_fechaHasta.DateTime < objZalvovexDateTime_fechaDesde.DateTime)
                {
                    objErrorProvider.SetError(objZalvovexDateTime_fechaHasta, "Fecha hasta es menor que Fecha desde.");
                    bRet = false;
                }
            }
            if (objRadioButton_ejercicio.Checked)
            {
                if (objZalvovexTextEditor_ejercicio.Text == string.Empty)
                {
                    objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, "Ejercicio no puede estar vacio.");
                    bRet = false;
                }
            }
            // Reached only when every field check passed, so an error left by a lookup, such as an
            // unknown report code or one not linked to the company, still blocks generation.
            // Clearing and re-setting the same text makes the ErrorProvider treat it as newly set
            // rather than unchanged.
            if (bRet && objErrorProvider.GetError(objZalvovexTextEditor_descInforme) != string.Empty)
            {
                string sError = objErrorProvider.GetError(objZalvovexTextEditor_descInforme);
                objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
                objErrorProvider.SetError(objZalvovexTextEditor_descInforme, sError);
                bRet = false;
            }
            // Same handling for a lookup error left on the company description, for example after
            // an unknown company code was typed.
            if (bRet && objErrorProvider.GetError(objZalvovexTextEditor_descEmpresa) != string.Empty)
            {
                string sError = objErrorProvider.GetError(objZalvovexTextEditor_descEmpresa);
                objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, string.Empty);
                objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, sError);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Empties the four error slots this form uses. F2 and F6 call it right after dataOk
        /// returns true, removing any message still shown.
        /// </summary>
        private void clearErrors()
        {
            objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, string.Empty);
            objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
            objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, string.Empty);
            objErrorProvider.SetError(objZalvovexDateTime_fechaHasta, string.Empty);
        }

        /// <summary>
        /// Applies colours and gradients to the group-by box, headers, rows and row selectors,
        /// turns off cell updates and cancels every row deletion, which together keep the report
        /// grid read-only. mostrarInformeEnGrid calls it again after resetting the layout, because
        /// the resets discard these settings.
        /// </summary>
        private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
        {
            //ENCABEZADOS DE LOS GRUPOS.
            #region ENCABEZADOS DE LOS GRUPOS
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.VerticalBump;
            
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            #endregion

            //FILAS
            #region FILAS
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Horizontal;
            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            #endregion

            // Evento para cancelar el borrado de filas sin mostrar el mensaje de informacion

            objWinGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(delegate(object sender, BeforeRowsDeletedEventArgs e)
            {
                // With DisplayPromptMsg off the cancelled deletion shows no dialog, so a Delete
                // key press simply does nothing.
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            });
         }

        private void iniciarGrid(ConfigInforme objConfigInforme)
        {
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(objZalvovexWinGrid_informe, getScreenId(), VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        /// <summary>
        /// Rebuilds the grid for a configuration whose totals the core has already computed. It
        /// clears the source and layouts, reapplies the appearance, binds the DataSet the core
        /// builds from the configuration, expands every level, hides each band's own headers and
        /// installs the creation filter that draws one shared header row instead.
        /// </summary>
        private void mostrarInformeEnGrid(ConfigInforme objConfigInforme)
        {
            // Unbinding and resetting both layouts drops the bands, column settings and filters
            // left by the previous report.
            objZalvovexWinGrid_informe.DataSource = null;
            objZalvovexWinGrid_informe.ResetDisplayLayout();
            objZalvovexWinGrid_informe.ResetLayouts();
            inicializarAparienciaWinGrid(objZalvovexWinGrid_informe);

            dsInformeContable = getCore().generarDataSetFromConfigInforme(objConfigInforme);

            objZalvovexWinGrid_informe.DataSource = dsInformeContable;
            // ExpandAll(true) opens every descendant row, so the whole account tree is visible
            // without clicking.
            objZalvovexWinGrid_informe.Rows.ExpandAll(true);            

            BandsCollection bdc = objZalvovexWinGrid_informe.DisplayLayout.Bands;
            
            // Se ocultan los encabezados de cada banda
            for (int i = 0; i < bdc.Count; i++)
            {
                UltraGridBand ugb = bdc[i];
                ugb.ColHeadersVisible = false;
            }
            // The filter must be in place before SetFirstRowSpacing, which reads the header height
            // through it.
            objZalvovexWinGrid_informe.CreationFilter = gridCreationFilter = new Single_Column_Header_At_Top_Creation_Filter(objZalvovexWinGrid_informe);
            SetFirstRowSpacing();
        }

        /// <summary>
        /// Asks for an .xls path starting in the C: root, exports the report grid there with the
        /// Infragistics exporter, then opens the file with the shell's default program. Cancelling
        /// the dialog does nothing; a failure in any step, including opening the file, is shown in
        /// FormException.
        /// </summary>
        private void exportarGridExel(ZalvovexWinGrid objGrid)
        {
            try
            {
                UltraGridExcelExporter objUltraGridExcelExporter = new UltraGridExcelExporter();
                string strFilenameXls;
                SaveFileDialog sfdExcel = new SaveFileDialog
                {
                    Filter = "Ficheros de Excel (xls)|*.xls",
                    InitialDirectory = "C:\\"
                };
                if (sfdExcel.ShowDialog() == DialogResult.OK)
                {
                    strFilenameXls = sfdExcel.FileName;
                    objUltraGridExcelExporter.Export(objZalvovexWinGrid_informe, strFilenameXls);
                    System.Diagnostics.Process.Start(strFilenameXls);
                }
            }
            catch (Exception e)
            {
                FormException feException = new FormException(e);
                feException.Show();
            }
        }
        #region Eventos
        /// <summary>
        /// The animation wraps the main menu's active animation object, so this form expects the
        /// main menu form to exist when it loads.
        /// </summary>
        private void FormGeneracionInformesContables_Load(object sender, EventArgs e)
        {
            inicarApariencia();
            // se establece el objeto animacion
            objAnimacion = new Animacion(ComMenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
        }

        /// <summary>
        /// Deregisters the form with the loader and disposes the core only if getCore ever created
        /// it.
        /// </summary>
        private void FormGeneracionInformesContables_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Libera este form
            Loader.liberarForm(this);

            //Liberamos el Core
            if (objCore != null)
            {
                objCore.Dispose();
            }
        } 
        
        /// <summary>
        /// Each radio handler acts only for the button that becomes checked, so on a switch only
        /// one of the two handlers changes the editors. The designer starts in fiscal-year mode
        /// with the date editors disabled, which matches this branch.
        /// </summary>
        private void objRadioButton_ejercicio_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButton_ejercicio.Checked)
            {
                objZalvovexTextEditor_ejercicio.Enabled = true;
                objZalvovexButton_searchEjercicio.Enabled = true;
                objZalvovexDateTime_fechaDesde.Enabled = false;
                objZalvovexDateTime_fechaHasta.Enabled = false;
            }
        }

        /// <summary>
        /// Period mode enables the free dates and disables the fiscal-year code and its search
        /// button; the fiscal-year start and end editors keep their last values.
        /// </summary>
        private void objRadioButton_periodo_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButton_periodo.Checked)
            {
                objZalvovexTextEditor_ejercicio.Enabled = false;
                objZalvovexButton_searchEjercicio.Enabled = false;
                objZalvovexDateTime_fechaDesde.Enabled = true;
                objZalvovexDateTime_fechaHasta.Enabled = true;
            }
        }
        
        /// <summary>
        /// Company picker. On OK it copies code and name from the selected object, then clears the
        /// company, report and fiscal-year errors even when no object came back.
        /// </summary>
        private void objZalvovexButton_searchEmpresa_Click(object sender, EventArgs e)
        {            
            using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm(DatosUserGeneral.Nombre))
            {
                if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
                {
                    EmpresaOrathor objEmpresaOrathor = (EmpresaOrathor)objEmpresasSearchBoundForm.getSelectedObject();

                    if (objEmpresaOrathor != null)
                    {
                        objZalvovexTextEditor_codigoEmpresa.Text = objEmpresaOrathor.CodEmpresa;
                        objZalvovexTextEditor_descEmpresa.Text = objEmpresaOrathor.Denominacion;
                    }
                    objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, string.Empty);
                    objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
                    objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, string.Empty);
                }
            }
        }
        
        /// <summary>
        /// Report picker limited to the chosen company; without a company it leaves an error on the
        /// report description and opens nothing. Column 0 of the selected row is parsed with
        /// Int64.Parse as the code, and column 1 supplies the description.
        /// </summary>
        private void objZalvovexButton_searchInforme_Click(object sender, EventArgs e)
        {
            string strCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;

            if (strCodEmpresa == string.Empty)
            {
                objErrorProvider.SetError(objZalvovexTextEditor_descInforme, "Seleccione una Empresa primero.");
                return;
            }

            using (ConfigInformeContableSearchForm objConfigInformeSearchForm = new ConfigInformeContableSearchForm(strCodEmpresa))
            {
                if (objConfigInformeSearchForm.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexNumeric_codigoInforme.Value = Int64.Parse(objConfigInformeSearchForm.getSelectedRow()[0]);
                    objZalvovexTextEditor_descInforme.Text = objConfigInformeSearchForm.getSelectedRow()[1];
                    objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
                }
            }
        }

        /// <summary>
        /// Fiscal-year picker limited to the chosen company. Column 1 gives the code, columns 3 and
        /// 4 the start and end dates, and each date is parsed only when not empty, so an empty
        /// column keeps the editor's previous date.
        /// </summary>
        private void objZalvovexButton_searchEjercicio_Click(object sender, EventArgs e)
        {
            string sCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;

            if (sCodEmpresa == string.Empty)
            {
                objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, "Seleccione una Empresa primero.");
                return;
            }

            using (EjercicioSearchForm ejercicioSearchForm = new EjercicioSearchForm(sCodEmpresa))
            {
                if (ejercicioSearchForm.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditor_ejercicio.Text = ejercicioSearchForm.getSelectedRow()[1];
                    if(ejercicioSearchForm.getSelectedRow()[3].ToString() != string.Empty)
                        objZalvovexDateTime_ejercicioIni.DateTime = DateTime.Parse(ejercicioSearchForm.getSelectedRow()[3]);
                    if (ejercicioSearchForm.getSelectedRow()[4].ToString() != string.Empty)
                        objZalvovexDateTime_ejercicioFin.DateTime = DateTime.Parse(ejercicioSearchForm.getSelectedRow()[4]);

                    objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, string.Empty);
                }
            }
        }
        
        /// <summary>
        /// Clears the company, report and fiscal-year errors, then looks the typed code up through
        /// the core. A found company fills its name; an unknown one leaves "Código de Empresa
        /// inexistente" on the name, which dataOk later treats as blocking. An empty code only
        /// clears the errors.
        /// </summary>
        private void objZalvovexTextEditor_codigoEmpresa_AfterExitEditMode(object sender, EventArgs e)
        {
            objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, string.Empty);
            objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
            objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, string.Empty);
            string sCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;

            if (sCodEmpresa != string.Empty)
            {
                try
                {
                    EmpresaOrathor objEmpresaOrathor = getCore().readEmpresaOrathor(sCodEmpresa);
                    if (objEmpresaOrathor != null)
                    {
                        objZalvovexTextEditor_descEmpresa.Text = objEmpresaOrathor.Denominacion;
                    }
                    else
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descEmpresa, "Código de Empresa inexistente.");
                    }
                }
                catch (Exception ex)
                {
                    FormException feException = new FormException(ex);
                    feException.Show();
                }
            }
        }

        /// <summary>
        /// Checks a typed report code in two steps: it must exist, and it must be linked to the
        /// current company through existeRelacionEmpresaConfigInforme. Either failure leaves an
        /// error on the description that stops dataOk; success fills the description and clears the
        /// error. DBNull skips the lookup, and a missing company stops before anything is read.
        /// </summary>
        private void objZalvovexNumeric_codigoInforme_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                string strCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;

                if (strCodEmpresa == string.Empty)
                {
                    objErrorProvider.SetError(objZalvovexTextEditor_descInforme, "Seleccione una Empresa primero.");
                    return;
                }

                if (objZalvovexNumeric_codigoInforme.Value != DBNull.Value)
                {
                    long lCodigo = Convert.ToInt64(objZalvovexNumeric_codigoInforme.Value.ToString());
                    ConfigInforme objConfigInforme = getCore().readConfigInforme(lCodigo);

                    if (objConfigInforme != null)
                    {
                        if (getCore().existeRelacionEmpresaConfigInforme(lCodigo, strCodEmpresa))
                        {
                            objZalvovexTextEditor_descInforme.Text = objConfigInforme.Descripcion;
                            objErrorProvider.SetError(objZalvovexTextEditor_descInforme, string.Empty);
                        }
                        else
                        {
                            objErrorProvider.SetError(objZalvovexTextEditor_descInforme, "El código de Informe introducido no pertenece a la empresa seleccionada.");
                        }
                    }
                    else
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descInforme, "Código de Informe inexistente.");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException feException = new FormException(ex);
                feException.Show();
            }
        }

        /// <summary>
        /// Looks up a typed fiscal-year code for the company and copies its start and end dates
        /// into the read-only editors, which F3 and F4 read in fiscal-year mode. An empty code does
        /// nothing; an unknown one leaves an error beside the end date.
        /// </summary>
        private void objZalvovexTextEditor_ejercicio_AfterExitEditMode(object sender, EventArgs e)
        {
            string sCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;
            string sEjercicio = objZalvovexTextEditor_ejercicio.Text;

            if (sCodEmpresa == string.Empty)
            {
                objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, "Seleccione una Empresa primero.");
                return;
            }
            if (sEjercicio != string.Empty)
            {
                try
                {
                    Ejercicio objEjercicio = getCore().readEjercicio(sCodEmpresa, sEjercicio);
                    if (objEjercicio != null)
                    {
                        objZalvovexDateTime_ejercicioIni.DateTime = objEjercicio.getEjFIni();
                        objZalvovexDateTime_ejercicioFin.DateTime = objEjercicio.getEjFFin();
                        objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, string.Empty);
                    }
                    else
                    {
                        objErrorProvider.SetError(objZalvovexDateTime_ejercicioFin, "Código de Ejercicio inexistente.");
                    }
                }
                catch (Exception ex)
                {
                    FormException feException = new FormException(ex);
                    feException.Show();
                }
            }
        }

        /// <summary>
        /// Button path into F2; the Imprimir, cuentas-no-configuradas and cuentas-sin-maestro
        /// buttons below do the same for F3, F4 and F6.
        /// </summary>
        private void objZalvovexButton_generar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButton_imprimir_Click(object sender, EventArgs e)
        {
            F3();
        }

        /// <summary>
        /// Runs when the grid builds a layout for new data. Every column in every band is hidden
        /// except DescripcionCuenta, shown as "Concepto", and columns whose key starts with Ej,
        /// which hold amounts: right aligned, formatted and captioned with the key minus its first
        /// two characters, so a key EjActual gets the caption Actual. Fixed headers are on with no
        /// indicator, and the creation filter checks this setting to decide which header elements
        /// scroll.
        /// </summary>
        private void objZalvovexWinGrid_informe_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.UseScrollWindow = UseScrollWindow.VerticalOnly;
            e.Layout.ScrollStyle = ScrollStyle.Immediate;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.True;
            e.Layout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            // InterBandSpacing 0 removes the vertical gap the grid would otherwise leave between a
            // parent row and its child band.
            e.Layout.InterBandSpacing = 0;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.FixedHeaderIndicator = FixedHeaderIndicator.None;

            foreach (UltraGridBand bdx in e.Layout.Bands)
            {
                foreach (UltraGridColumn clx in bdx.Columns)
                {
                    clx.Hidden = true;

                    if (clx.Key == "DescripcionCuenta")
                    {
                        clx.Hidden = false;
                        clx.Width = 300;
                        clx.Header.Caption = "Concepto";
                    }

                    if (clx.Key.StartsWith("Ej"))
                    {
                        clx.Hidden = false;
                        clx.Width = 100;
                        // With this format 1234567.5 shows as 1,234,567.50 under an en-US culture
                        // and 0 shows as 0.00; the separators follow the current culture.
                        clx.Format = "###,##0.00";
                        clx.CellAppearance.TextHAlign = HAlign.Right;
                        clx.Header.Caption = clx.Key.Substring(2, clx.Key.Length - 2);
                    }
                }
            }
        }              

        /// <summary>
        /// Context-menu route to the Excel export of the report grid.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportarGridExel(objZalvovexWinGrid_informe);
        }
        #endregion             

        private void objZalvovexButton_cuentasNoConfiguradas_Click(object sender, EventArgs e)
        {
            F4();
        }

        private void objZalvovexButton_cuentasSinMaestro_Click(object sender, EventArgs e)
        {
            F6();
        }
        #region Métodos requeridos por la interfaz IScreenID

        /// <summary>
        /// Appends the string form of a ScreenId built from the module and screen codes to the
        /// title; the screen code here must stay equal to the one getScreenId returns for the
        /// translation pass.
        /// </summary>
        public void setScreenId()
        {
            ScreenId idPantalla = new ScreenId("04", "0400254");
            this.Text = this.Text + idPantalla;
        }

        public string getScreenId()
        {
            return "0400254";
        }

        /// <summary>
        /// Creates the core through CoreFactory on first use and returns that same instance on
        /// every later call.
        /// </summary>
        private ICore getCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        #endregion
        #region Gestión de las teclas Función

        /// <summary>
        /// Generates the report: validate, clear errors, read the configuration by code, then have
        /// the core compute totals for the company and either the fiscal-year code or, in period
        /// mode, an empty code plus the dates. The date editors are read and passed in both modes.
        /// An empty tree stops with a message before the result code is examined. Result 1 only
        /// warns that earlier years are missing and carries on; 2 and 3 reject a balance sheet with
        /// no result account or several, and return before the grid is touched, so the grid keeps
        /// showing its previous report.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                if (dataOk())
                {
                    clearErrors();

                    // dataOk has already ruled out DBNull and 0, so the value parsed here is a
                    // non-empty number.
                    long lCodigo = Int64.Parse(objZalvovexNumeric_codigoInforme.Value.ToString());
                    string sCodEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;
                    string sEjercicio = string.Empty;
                    DateTime dtFIni = objZalvovexDateTime_fechaDesde.DateTime;
                    DateTime dtFFin = objZalvovexDateTime_fechaHasta.DateTime;

                    if (objRadioButton_ejercicio.Checked)
                    {
                        sEjercicio = objZalvovexTextEditor_ejercicio.Text;
                    }
                    // Stored in the field rather than a local, so F3 and F4 afterwards work on
                    // this same configuration object.
                    objConfigInforme = getCore().readConfigInforme(lCodigo);

                    if (objConfigInforme != null)
                    {
                        Cursor = Cursors.WaitCursor;
                        // se inicia la animación
                        objAnimacion.IniciarAnimacion();
                        int iRes = getCore().generarTotalesConfigInforme(objConfigInforme, sCodEmpresa, sEjercicio, dtFIni, dtFFin);
                        // Checked on the configuration's tree after the calculation; an empty tree
                        // means nothing to show, whatever iRes holds.
                        if (objConfigInforme.RaizArbol.Nodos.Count == 0)
                        {
                            ZalvovexMessageBox.Show("Informe vacio.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                            Cursor = Cursors.Default;
                            // se detiene la animación
                            objAnimacion.DetenerAnimacion();
                        }
                        else
                        {
                            if (iRes == 1)
                            {
                                ZalvovexMessageBox.Show("El informe está configurado para mostrar varias columnas de ejercicios pero no existen ejercicios anteriores, se calculará solo el período seleccionado.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                            }
                            if (iRes == 2) 
                            { 
                                 ZalvovexMessageBox.Show("El informe a generar es de tipo Balance de Situación y no tiene una cuenta resultado asociada. Añada una desde Configuración de Informes", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                                 Cursor = Cursors.Default;
                                // se detiene la animación
                                objAnimacion.DetenerAnimacion();
                                 return true; 
                            }
                            if (iRes == 3) 
                            { 
                                 ZalvovexMessageBox.Show("El informe a generar es de tipo Balance de Situación y tiene más de una cuenta resultado asociada, cuando solo puede tener una. Elimine las sobrantes desde Configuración de Informes.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                                 Cursor = Cursors.Default;
                                // se detiene la animación
                                objAnimacion.DetenerAnimacion();

                                return true; 
                            }

                            if (objConfigInforme.RaizArbol.SubTotales != null)
                                iColsExtras = objConfigInforme.RaizArbol.SubTotales.Length;

                            mostrarInformeEnGrid(objConfigInforme);

                            // The cursor and animation are reset on every path that started them:
                            // the empty-tree branch, the rejected results, this successful display
                            // and the catch block.
                            Cursor = Cursors.Default;
                            // se detiene la animación
                            objAnimacion.DetenerAnimacion();
                            iColsExtras = 0;
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Informe inexistente.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                    }
                }
            }
            catch (Exception e)
            {
                // Core errors are recognised by markers in the exception message:
                // CUENTA_SIN_TIPO_ASOCIADO reports accounts without an associated type, NO_CUENTA
                // accounts missing from the account master, and anything else goes to
                // FormException. The cursor and animation are reset before any dialog appears.
                Cursor = Cursors.Default;

                // se detiene la animación
                objAnimacion.DetenerAnimacion();

                if (e.Message.Contains("CUENTA_SIN_TIPO_ASOCIADO"))
                {
                    ZalvovexMessageBox.Show("No es posible generar el informe, se detectarón cuentas sin Tipo asociado.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                }
                else if (e.Message.Contains("NO_CUENTA"))
                {
                    ZalvovexMessageBox.Show("No es posible generar el informe, este tiene cuentas asociadas que no se encuentran en el Maestro de Cuentas.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                }
                else
                {
                    FormException feException = new FormException(e);
                    feException.Show();
                }
            }
            return true;
        }

        /// <summary>
        /// Prints the last configured report: regenerates a report DataSet from objConfigInforme,
        /// reads the company, picks the fiscal-year or free dates by the radio button checked now,
        /// and opens FormReporteInformesContables modally. The title is the configuration
        /// description plus " al ", upper-cased, then the end date in short format, so a
        /// description Balance gives "BALANCE AL " followed by the date. The mode is read at print
        /// time, so switching it after F2 changes the printed dates.
        /// </summary>
        protected override bool F3()
        {
            try
            {
                if(objConfigInforme != null)
                {
                    Cursor = Cursors.WaitCursor;
                    // se inicia la animación
                    objAnimacion.IniciarAnimacion();
                    string sNombreInforme = objConfigInforme.Descripcion + " al ";
                    bool bImprCabezal = objZalvovexCheck_imprimirCabezal.Checked;
                    string sEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;

                    // Se regeneran los datos para que no haya problemas con las cuenas inexistentes y vacios.
                    dsDatosReporte = getCore().generarDataSetReportConfigInforme(objConfigInforme);

                    sNombreInforme = sNombreInforme.ToUpper();
                    EmpresaOrathor objEmpresaOrathor = getCore().readEmpresaOrathor(sEmpresa);
                    DateTime objDTFini, objDTFfin;

                    if (objRadioButton_ejercicio.Checked)
                    {
                        objDTFini = objZalvovexDateTime_ejercicioIni.DateTime;
                        objDTFfin = objZalvovexDateTime_ejercicioFin.DateTime;
                    }
                    else
                    {
                        objDTFini = objZalvovexDateTime_fechaDesde.DateTime;
                        objDTFfin = objZalvovexDateTime_fechaHasta.DateTime;
                    }

                    sNombreInforme += objDTFfin.ToShortDateString();

                    // The cursor and animation are reset inside the using block but before
                    // ShowDialog, so they stop while the report form is open, not after it closes.
                    using (FormReporteInformesContables objFormReporteInformesContables = new FormReporteInformesContables(objEmpresaOrathor, objConfigInforme
                        ,dsDatosReporte ,sNombreInforme, objDTFini, objDTFfin ,bImprCabezal))
                    {
                        Cursor = Cursors.Default;
                        // se detiene la animación
                        objAnimacion.DetenerAnimacion();

                        objFormReporteInformesContables.ShowDialog();
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("No se a generado ningún informe.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                }
            }
            catch(Exception e)
            {
                Cursor = Cursors.Default;
                // se detiene la animación
                objAnimacion.DetenerAnimacion();

                FormException feException = new FormException(e);
                feException.Show();
            }
            return true;
        }

        /// <summary>
        /// Lists accounts with movements that the current configuration does not cover, for the
        /// company, the fiscal-year text and the dates of the selected mode. It needs a
        /// configuration from an earlier F2 or F6 but does not call dataOk, so it uses the editors'
        /// values as they stand; the fiscal-year text is passed even in period mode.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                 if(objConfigInforme != null)
                {
                    Cursor = Cursors.WaitCursor;
                    // se inicia la animación
                    objAnimacion.IniciarAnimacion();
                    string sNombreInforme = "Cuentas no configuradas con movimientos";
                    string sEmpresa = objZalvovexTextEditor_codigoEmpresa.Text;
                    string sEjercicio = objZalvovexTextEditor_ejercicio.Text;
                    bool bImprCabezal = objZalvovexCheck_imprimirCabezal.Checked;
                    DateTime objDTFfin, objDTFini;
                    
                    if (objRadioButton_ejercicio.Checked)
                    {
                        objDTFini = objZalvovexDateTime_ejercicioIni.DateTime;
                        objDTFfin = objZalvovexDateTime_ejercicioFin.DateTime;
                    }
                    else
                    {
                        objDTFini = objZalvovexDateTime_fechaDesde.DateTime;
                        objDTFfin = objZalvovexDateTime_fechaHasta.DateTime;
                    }

                    DataSet dsDatosReporte = getCore().generarDataSetCtasSinConfigInforme(objConfigInforme , sEmpresa , sEjercicio , objDTFini ,objDTFfin);

                    using (FormReporteCuentasSinConfigurar objFormReporteCuentasSinConfigurar = new FormReporteCuentasSinConfigurar(sNombreInforme, dsDatosReporte))
                    {
                        Cursor = Cursors.Default;
                        // se detiene la animación
                        objAnimacion.DetenerAnimacion();
                        objFormReporteCuentasSinConfigurar.ShowDialog();
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("No se a generado ningún informe.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                }
            }
            catch(Exception e)
            {
                Cursor = Cursors.Default;
                // se detiene la animación
                objAnimacion.DetenerAnimacion();

                FormException feException = new FormException(e);
                feException.Show();
            }
            return true;
        }

        /// <summary>
        /// Lists accounts the report configuration references that are missing from the account
        /// master. Unlike F3 and F4 it validates the inputs and reads the configuration itself into
        /// objConfigInforme, so F3 or F4 can follow without F2; only the configuration is handed to
        /// the core, not the company or dates.
        /// </summary>
        protected override bool F6()
        {
            try
            {
                if (dataOk())
                {
                    clearErrors();

                    long lCodigo = Int64.Parse(objZalvovexNumeric_codigoInforme.Value.ToString());
                    string sNombreInforme = "Cuentas inexistentes en el Maestro";
                    objConfigInforme = getCore().readConfigInforme(lCodigo);
                    if (objConfigInforme != null)
                    {
                        Cursor = Cursors.WaitCursor;
                        // se inicia la animación
                        objAnimacion.IniciarAnimacion();
                        DataSet dsDatosReporte = getCore().generarDataSetCtasOtroMaestro(objConfigInforme);

                        using (FormReporteCuentasOtroMaestro objFormReporteCuentasOtroMaestro = new FormReporteCuentasOtroMaestro(sNombreInforme, dsDatosReporte))
                        {
                            Cursor = Cursors.Default;
                            // se detiene la animación
                            objAnimacion.DetenerAnimacion();
                            objFormReporteCuentasOtroMaestro.ShowDialog();
                        }
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("No se puede recuperar el informe indicado.", "Atención", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.None);
                    }
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;

                // se detiene la animación
                objAnimacion.DetenerAnimacion();
                FormException feException = new FormException(e);
                feException.Show();
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Applies the header spacing to the row currently first in the active row scroll region;
        /// with no rows there it does nothing.
        /// </summary>
        void SetFirstRowSpacing()
        {
            if (objZalvovexWinGrid_informe.ActiveRowScrollRegion.FirstRow != null)
                SetFirstRowSpacing(objZalvovexWinGrid_informe.ActiveRowScrollRegion.FirstRow);
        }

        /// <summary>
        /// The spacing equals the height of band 0's first visible column header, as reported by
        /// the creation filter, so the header strip drawn at the top of the data area does not
        /// cover the first row. Calling it again with the row already recorded changes nothing.
        /// </summary>
        void SetFirstRowSpacing(UltraGridRow newFirstRow)
        {
            // No need to make any changes if the first row has not changed.
            //
            if (lastFirstRow == newFirstRow)
                return;

            // If there was a previous first row then set its RowSpacingBefore
            // property back to zero.
            //
            if (lastFirstRow != null)
                lastFirstRow.RowSpacingBefore = 0;

            // Set the RowSpacingBefore property of the new first row to the
            // combined height of all column headers.
            //
            newFirstRow.RowSpacingBefore = gridCreationFilter.GetHeadersHeight();

            // Save the current first row.
            //
            lastFirstRow = newFirstRow;
        }

        #region Código generado por el diseñador

        private System.ComponentModel.IContainer components = null;
        private ZalvovexGroupBox objZalvovexGroupBox_parametros;
        private ZalvovexGroupBox objZalvovexGroupBox_informe;
        private ZalvovexTextEditor objZalvovexTextEditor_descEmpresa;
        private ZalvovexButton objZalvovexButton_searchEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditor_codigoEmpresa;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexTextEditor objZalvovexTextEditor_descInforme;
        private ZalvovexButton objZalvovexButton_searchInforme;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexNumericEditor objZalvovexNumeric_codigoInforme;
        private ZalvovexButton objZalvovexButton_generar;
        private ZalvovexButton objZalvovexButton_imprimir;
        private ZalvovexGroupBox objZalvovexGroupBox_periodo;
        private RadioButton objRadioButton_periodo;
        private RadioButton objRadioButton_ejercicio;
        private ZalvovexDateTimeEditor objZalvovexDateTime_ejercicioIni;
        private ZalvovexButton objZalvovexButton_searchEjercicio;
        private ZalvovexTextEditor objZalvovexTextEditor_ejercicio;
        private ZalvovexDateTimeEditor objZalvovexDateTime_fechaHasta;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexDateTimeEditor objZalvovexDateTime_fechaDesde;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexDateTimeEditor objZalvovexDateTime_ejercicioFin;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexWinGrid objZalvovexWinGrid_informe;
        /// <summary>
        /// Messages are attached to the read-only description and date editors beside each input;
        /// dataOk and the lookup handlers read and write these same slots.
        /// </summary>
        private ErrorProvider objErrorProvider;
        private ContextMenuStrip objContextMenuStrip;
        private ToolStripMenuItem EXCEL;
        private ToolStripMenuItem excelToolStripMenuItem;
        private ZalvovexCheckEditor objZalvovexCheck_imprimirCabezal;
        private ZalvovexButton objZalvovexButton_cuentasNoConfiguradas;
        private ZalvovexGroupBox objZalvovexGroupBox_listados;
        private ZalvovexButton objZalvovexButton_cuentasSinMaestro;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the parameters box with company, report and period inputs, the report
        /// grid with an Exportar &gt; Excel context menu, and the auxiliary listings box; it also
        /// wires every event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            objZalvovexGroupBox_parametros = new ZalvovexGroupBox();
            objZalvovexCheck_imprimirCabezal = new ZalvovexCheckEditor();
            objZalvovexGroupBox_periodo = new ZalvovexGroupBox();
            objZalvovexTextEditor_ejercicio = new ZalvovexTextEditor();
            zalvovexLabel6 = new ZalvovexLabel();
            objZalvovexDateTime_fechaHasta = new ZalvovexDateTimeEditor();
            zalvovexLabel4 = new ZalvovexLabel();
            objZalvovexDateTime_fechaDesde = new ZalvovexDateTimeEditor();
            zalvovexLabel3 = new ZalvovexLabel();
            objZalvovexDateTime_ejercicioIni = new ZalvovexDateTimeEditor();
            objZalvovexDateTime_ejercicioFin = new ZalvovexDateTimeEditor();
            zalvovexLabel2 = new ZalvovexLabel();
            objZalvovexButton_searchEjercicio = new ZalvovexButton();
            objRadioButton_periodo = new RadioButton();
            objRadioButton_ejercicio = new RadioButton();
            objZalvovexButton_imprimir = new ZalvovexButton();
            objZalvovexButton_generar = new ZalvovexButton();
            objZalvovexNumeric_codigoInforme = new ZalvovexNumericEditor();
            objZalvovexTextEditor_descInforme = new ZalvovexTextEditor();
            objZalvovexButton_searchInforme = new ZalvovexButton();
            zalvovexLabel1 = new ZalvovexLabel();
            objZalvovexTextEditor_descEmpresa = new ZalvovexTextEditor();
            objZalvovexButton_searchEmpresa = new ZalvovexButton();
            objZalvovexTextEditor_codigoEmpresa = new ZalvovexTextEditor();
            zalvovexLabel5 = new ZalvovexLabel();
            objZalvovexGroupBox_informe = new ZalvovexGroupBox();
            objZalvovexWinGrid_informe = new ZalvovexWinGrid();
            objContextMenuStrip = new ContextMenuStrip(components);
            EXCEL = new ToolStripMenuItem();
            excelToolStripMenuItem = new ToolStripMenuItem();
            objErrorProvider = new ErrorProvider(components);
            objZalvovexButton_cuentasNoConfiguradas = new ZalvovexButton();
            objZalvovexGroupBox_listados = new ZalvovexGroupBox();
            objZalvovexButton_cuentasSinMaestro = new ZalvovexButton();
            objZalvovexGroupBox_parametros.SuspendLayout();
            objZalvovexGroupBox_periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_ejercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_fechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_fechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_ejercicioIni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_ejercicioFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumeric_codigoInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_descInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_descEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_codigoEmpresa)).BeginInit();
            objZalvovexGroupBox_informe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGrid_informe)).BeginInit();
            objContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objErrorProvider)).BeginInit();
            objZalvovexGroupBox_listados.SuspendLayout();
            SuspendLayout();
            // 
            // objZalvovexGroupBox_parametros
            // 
            objZalvovexGroupBox_parametros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            objZalvovexGroupBox_parametros.Clave = false;
            objZalvovexGroupBox_parametros.ColorDeFondo = Color.Empty;
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexCheck_imprimirCabezal);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexGroupBox_periodo);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexButton_imprimir);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexButton_generar);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexNumeric_codigoInforme);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexTextEditor_descInforme);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexButton_searchInforme);
            objZalvovexGroupBox_parametros.Controls.Add(zalvovexLabel1);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexTextEditor_descEmpresa);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexButton_searchEmpresa);
            objZalvovexGroupBox_parametros.Controls.Add(objZalvovexTextEditor_codigoEmpresa);
            objZalvovexGroupBox_parametros.Controls.Add(zalvovexLabel5);
            objZalvovexGroupBox_parametros.Location = new Point(4, 4);
            objZalvovexGroupBox_parametros.ModificableDiseño = true;
            objZalvovexGroupBox_parametros.ModificableHabilitado = true;
            objZalvovexGroupBox_parametros.ModificableVisible = true;
            objZalvovexGroupBox_parametros.Name = "objZalvovexGroupBox_parametros";
            objZalvovexGroupBox_parametros.ZalvovexVisible = true;
            objZalvovexGroupBox_parametros.Size = new Size(795, 110);
            objZalvovexGroupBox_parametros.SoloLectura = false;
            objZalvovexGroupBox_parametros.TabIndex = 0;
            objZalvovexGroupBox_parametros.TabStop = false;
            objZalvovexGroupBox_parametros.Text = "Parámetros del informe";
            // 
            // objZalvovexCheck_imprimirCabezal
            // 
            objZalvovexCheck_imprimirCabezal.Checked = true;
            objZalvovexCheck_imprimirCabezal.CheckState = CheckState.Checked;
            objZalvovexCheck_imprimirCabezal.Clave = false;
            objZalvovexCheck_imprimirCabezal.ColorDeFondo = Color.Empty;
            objZalvovexCheck_imprimirCabezal.Location = new Point(8, 81);
            objZalvovexCheck_imprimirCabezal.ModificableDiseño = true;
            objZalvovexCheck_imprimirCabezal.ModificableHabilitado = true;
            objZalvovexCheck_imprimirCabezal.ModificableVisible = true;
            objZalvovexCheck_imprimirCabezal.Name = "objZalvovexCheck_imprimirCabezal";
            objZalvovexCheck_imprimirCabezal.ZalvovexVisible = true;
            objZalvovexCheck_imprimirCabezal.Size = new Size(166, 20);
            objZalvovexCheck_imprimirCabezal.SoloLectura = false;
            objZalvovexCheck_imprimirCabezal.TabIndex = 11;
            objZalvovexCheck_imprimirCabezal.Text = "Imprimir cabezal del informe";
            // 
            // objZalvovexGroupBox_periodo
            // 
            objZalvovexGroupBox_periodo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            objZalvovexGroupBox_periodo.Clave = false;
            objZalvovexGroupBox_periodo.ColorDeFondo = Color.Empty;
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexTextEditor_ejercicio);
            objZalvovexGroupBox_periodo.Controls.Add(zalvovexLabel6);
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexDateTime_fechaHasta);
            objZalvovexGroupBox_periodo.Controls.Add(zalvovexLabel4);
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexDateTime_fechaDesde);
            objZalvovexGroupBox_periodo.Controls.Add(zalvovexLabel3);
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexDateTime_ejercicioIni);
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexDateTime_ejercicioFin);
            objZalvovexGroupBox_periodo.Controls.Add(zalvovexLabel2);
            objZalvovexGroupBox_periodo.Controls.Add(objZalvovexButton_searchEjercicio);
            objZalvovexGroupBox_periodo.Controls.Add(objRadioButton_periodo);
            objZalvovexGroupBox_periodo.Controls.Add(objRadioButton_ejercicio);
            objZalvovexGroupBox_periodo.Location = new Point(305, 12);
            objZalvovexGroupBox_periodo.ModificableDiseño = true;
            objZalvovexGroupBox_periodo.ModificableHabilitado = true;
            objZalvovexGroupBox_periodo.ModificableVisible = true;
            objZalvovexGroupBox_periodo.Name = "objZalvovexGroupBox_periodo";
            objZalvovexGroupBox_periodo.ZalvovexVisible = true;
            objZalvovexGroupBox_periodo.Size = new Size(379, 89);
            objZalvovexGroupBox_periodo.SoloLectura = false;
            objZalvovexGroupBox_periodo.TabIndex = 8;
            objZalvovexGroupBox_periodo.TabStop = false;
            objZalvovexGroupBox_periodo.Text = "Período";
            // 
            // objZalvovexTextEditor_ejercicio
            // 
            objZalvovexTextEditor_ejercicio.Clave = false;
            objZalvovexTextEditor_ejercicio.ColorDeFondo = Color.Empty;
            objZalvovexTextEditor_ejercicio.Location = new Point(82, 19);
            objZalvovexTextEditor_ejercicio.ModificableDiseño = true;
            objZalvovexTextEditor_ejercicio.ModificableHabilitado = true;
            objZalvovexTextEditor_ejercicio.ModificableVisible = true;
            objZalvovexTextEditor_ejercicio.Name = "objZalvovexTextEditor_ejercicio";
            objZalvovexTextEditor_ejercicio.ZalvovexVisible = true;
            objZalvovexTextEditor_ejercicio.Size = new Size(48, 21);
            objZalvovexTextEditor_ejercicio.SoloLectura = false;
            objZalvovexTextEditor_ejercicio.TabIndex = 2;
            objZalvovexTextEditor_ejercicio.AfterExitEditMode += new EventHandler(objZalvovexTextEditor_ejercicio_AfterExitEditMode);
            // 
            // zalvovexLabel6
            // 
            zalvovexLabel6.Clave = false;
            zalvovexLabel6.ColorDeFondo = Color.Empty;
            zalvovexLabel6.Location = new Point(31, 23);
            zalvovexLabel6.ModificableDiseño = true;
            zalvovexLabel6.ModificableHabilitado = true;
            zalvovexLabel6.ModificableVisible = true;
            zalvovexLabel6.Name = "zalvovexLabel6";
            zalvovexLabel6.ZalvovexVisible = true;
            zalvovexLabel6.Size = new Size(72, 17);
            zalvovexLabel6.SoloLectura = false;
            zalvovexLabel6.TabIndex = 1;
            zalvovexLabel6.Text = "Ejercicio";
            // 
            // objZalvovexDateTime_fechaHasta
            // 
            objZalvovexDateTime_fechaHasta.Clave = false;
            objZalvovexDateTime_fechaHasta.ColorDeFondo = Color.Empty;
            objZalvovexDateTime_fechaHasta.Enabled = false;
            objZalvovexDateTime_fechaHasta.Location = new Point(273, 54);
            objZalvovexDateTime_fechaHasta.ModificableDiseño = true;
            objZalvovexDateTime_fechaHasta.ModificableHabilitado = true;
            objZalvovexDateTime_fechaHasta.ModificableVisible = false;
            objZalvovexDateTime_fechaHasta.Name = "objZalvovexDateTime_fechaHasta";
            objZalvovexDateTime_fechaHasta.ZalvovexVisible = true;
            objZalvovexDateTime_fechaHasta.Size = new Size(85, 21);
            objZalvovexDateTime_fechaHasta.SoloLectura = false;
            objZalvovexDateTime_fechaHasta.TabIndex = 11;
            objZalvovexDateTime_fechaHasta.Tag = "";
            // 
            // zalvovexLabel4
            // 
            zalvovexLabel4.Clave = false;
            zalvovexLabel4.ColorDeFondo = Color.Empty;
            zalvovexLabel4.Location = new Point(208, 58);
            zalvovexLabel4.ModificableDiseño = true;
            zalvovexLabel4.ModificableHabilitado = true;
            zalvovexLabel4.ModificableVisible = true;
            zalvovexLabel4.Name = "zalvovexLabel4";
            zalvovexLabel4.ZalvovexVisible = true;
            zalvovexLabel4.Size = new Size(70, 17);
            zalvovexLabel4.SoloLectura = false;
            zalvovexLabel4.TabIndex = 10;
            zalvovexLabel4.Tag = "";
            zalvovexLabel4.Text = "Fecha hasta";
            // 
            // objZalvovexDateTime_fechaDesde
            // 
            objZalvovexDateTime_fechaDesde.Clave = false;
            objZalvovexDateTime_fechaDesde.ColorDeFondo = Color.Empty;
            objZalvovexDateTime_fechaDesde.Enabled = false;
            objZalvovexDateTime_fechaDesde.Location = new Point(99, 54);
            objZalvovexDateTime_fechaDesde.ModificableDiseño = true;
            objZalvovexDateTime_fechaDesde.ModificableHabilitado = true;
            objZalvovexDateTime_fechaDesde.ModificableVisible = false;
            objZalvovexDateTime_fechaDesde.Name = "objZalvovexDateTime_fechaDesde";
            objZalvovexDateTime_fechaDesde.ZalvovexVisible = true;
            objZalvovexDateTime_fechaDesde.Size = new Size(85, 21);
            objZalvovexDateTime_fechaDesde.SoloLectura = false;
            objZalvovexDateTime_fechaDesde.TabIndex = 9;
            // 
            // zalvovexLabel3
            // 
            zalvovexLabel3.Clave = false;
            zalvovexLabel3.ColorDeFondo = Color.Empty;
            zalvovexLabel3.Location = new Point(31, 58);
            zalvovexLabel3.ModificableDiseño = true;
            zalvovexLabel3.ModificableHabilitado = true;
            zalvovexLabel3.ModificableVisible = true;
            zalvovexLabel3.Name = "zalvovexLabel3";
            zalvovexLabel3.ZalvovexVisible = true;
            zalvovexLabel3.Size = new Size(72, 15);
            zalvovexLabel3.SoloLectura = false;
            zalvovexLabel3.TabIndex = 8;
            zalvovexLabel3.Text = "Fecha desde";
            // 
            // objZalvovexDateTime_ejercicioIni
            // 
            objZalvovexDateTime_ejercicioIni.Clave = false;
            objZalvovexDateTime_ejercicioIni.ColorDeFondo = Color.Empty;
            objZalvovexDateTime_ejercicioIni.Enabled = false;
            objZalvovexDateTime_ejercicioIni.Location = new Point(169, 19);
            objZalvovexDateTime_ejercicioIni.ModificableDiseño = true;
            objZalvovexDateTime_ejercicioIni.ModificableHabilitado = true;
            objZalvovexDateTime_ejercicioIni.ModificableVisible = false;
            objZalvovexDateTime_ejercicioIni.Name = "objZalvovexDateTime_ejercicioIni";
            objZalvovexDateTime_ejercicioIni.ReadOnly = true;
            objZalvovexDateTime_ejercicioIni.ZalvovexVisible = true;
            objZalvovexDateTime_ejercicioIni.Size = new Size(85, 21);
            objZalvovexDateTime_ejercicioIni.SoloLectura = true;
            objZalvovexDateTime_ejercicioIni.TabIndex = 4;
            objZalvovexDateTime_ejercicioIni.TabStop = false;
            // 
            // objZalvovexDateTime_ejercicioFin
            // 
            objZalvovexDateTime_ejercicioFin.Clave = false;
            objZalvovexDateTime_ejercicioFin.ColorDeFondo = Color.Empty;
            objZalvovexDateTime_ejercicioFin.Enabled = false;
            objZalvovexDateTime_ejercicioFin.Location = new Point(273, 19);
            objZalvovexDateTime_ejercicioFin.ModificableDiseño = true;
            objZalvovexDateTime_ejercicioFin.ModificableHabilitado = true;
            objZalvovexDateTime_ejercicioFin.ModificableVisible = false;
            objZalvovexDateTime_ejercicioFin.Name = "objZalvovexDateTime_ejercicioFin";
            objZalvovexDateTime_ejercicioFin.ReadOnly = true;
            objZalvovexDateTime_ejercicioFin.ZalvovexVisible = true;
            objZalvovexDateTime_ejercicioFin.Size = new Size(85, 21);
            objZalvovexDateTime_ejercicioFin.SoloLectura = true;
            objZalvovexDateTime_ejercicioFin.TabIndex = 6;
            objZalvovexDateTime_ejercicioFin.TabStop = false;
            // 
            // zalvovexLabel2
            // 
            zalvovexLabel2.Clave = false;
            zalvovexLabel2.ColorDeFondo = Color.Empty;
            zalvovexLabel2.Location = new Point(257, 23);
            zalvovexLabel2.ModificableDiseño = true;
            zalvovexLabel2.ModificableHabilitado = true;
            zalvovexLabel2.ModificableVisible = true;
            zalvovexLabel2.Name = "zalvovexLabel2";
            zalvovexLabel2.ZalvovexVisible = true;
            zalvovexLabel2.Size = new Size(22, 16);
            zalvovexLabel2.SoloLectura = false;
            zalvovexLabel2.TabIndex = 5;
            zalvovexLabel2.Text = "al";
            // 
            // objZalvovexButton_searchEjercicio
            // 
            objZalvovexButton_searchEjercicio.Clave = false;
            objZalvovexButton_searchEjercicio.ColorDeFondo = Color.Empty;
            objZalvovexButton_searchEjercicio.ImageSize = new Size(18, 18);
            objZalvovexButton_searchEjercicio.Location = new Point(136, 18);
            objZalvovexButton_searchEjercicio.ModificableDiseño = true;
            objZalvovexButton_searchEjercicio.ModificableHabilitado = true;
            objZalvovexButton_searchEjercicio.ModificableVisible = true;
            objZalvovexButton_searchEjercicio.Name = "objZalvovexButton_searchEjercicio";
            objZalvovexButton_searchEjercicio.ZalvovexVisible = true;
            objZalvovexButton_searchEjercicio.Size = new Size(27, 24);
            objZalvovexButton_searchEjercicio.SoloLectura = false;
            objZalvovexButton_searchEjercicio.TabIndex = 3;
            objZalvovexButton_searchEjercicio.Click += new EventHandler(objZalvovexButton_searchEjercicio_Click);
            // 
            // objRadioButton_periodo
            // 
            objRadioButton_periodo.AutoSize = true;
            objRadioButton_periodo.Location = new Point(11, 59);
            objRadioButton_periodo.Name = "objRadioButton_periodo";
            objRadioButton_periodo.Size = new Size(14, 13);
            objRadioButton_periodo.TabIndex = 7;
            objRadioButton_periodo.UseVisualStyleBackColor = true;
            objRadioButton_periodo.CheckedChanged += new EventHandler(objRadioButton_periodo_CheckedChanged);
            // 
            // objRadioButton_ejercicio
            // 
            objRadioButton_ejercicio.AutoSize = true;
            objRadioButton_ejercicio.Checked = true;
            objRadioButton_ejercicio.Location = new Point(11, 24);
            objRadioButton_ejercicio.Name = "objRadioButton_ejercicio";
            objRadioButton_ejercicio.Size = new Size(14, 13);
            objRadioButton_ejercicio.TabIndex = 0;
            objRadioButton_ejercicio.TabStop = true;
            objRadioButton_ejercicio.UseVisualStyleBackColor = true;
            objRadioButton_ejercicio.CheckedChanged += new EventHandler(objRadioButton_ejercicio_CheckedChanged);
            // 
            // objZalvovexButton_imprimir
            // 
            objZalvovexButton_imprimir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            objZalvovexButton_imprimir.Clave = false;
            objZalvovexButton_imprimir.ColorDeFondo = Color.Empty;
            objZalvovexButton_imprimir.Location = new Point(690, 68);
            objZalvovexButton_imprimir.ModificableDiseño = true;
            objZalvovexButton_imprimir.ModificableHabilitado = true;
            objZalvovexButton_imprimir.ModificableVisible = true;
            objZalvovexButton_imprimir.Name = "objZalvovexButton_imprimir";
            objZalvovexButton_imprimir.ZalvovexVisible = true;
            objZalvovexButton_imprimir.Size = new Size(97, 26);
            objZalvovexButton_imprimir.SoloLectura = false;
            objZalvovexButton_imprimir.TabIndex = 10;
            objZalvovexButton_imprimir.Text = "Imprimir [F3]";
            objZalvovexButton_imprimir.Click += new EventHandler(objZalvovexButton_imprimir_Click);
            // 
            // objZalvovexButton_generar
            // 
            objZalvovexButton_generar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            objZalvovexButton_generar.Clave = false;
            objZalvovexButton_generar.ColorDeFondo = Color.Empty;
            objZalvovexButton_generar.Location = new Point(690, 27);
            objZalvovexButton_generar.ModificableDiseño = true;
            objZalvovexButton_generar.ModificableHabilitado = true;
            objZalvovexButton_generar.ModificableVisible = true;
            objZalvovexButton_generar.Name = "objZalvovexButton_generar";
            objZalvovexButton_generar.ZalvovexVisible = true;
            objZalvovexButton_generar.Size = new Size(97, 26);
            objZalvovexButton_generar.SoloLectura = false;
            objZalvovexButton_generar.TabIndex = 9;
            objZalvovexButton_generar.Text = "Generar [F2]";
            objZalvovexButton_generar.Click += new EventHandler(objZalvovexButton_generar_Click);
            // 
            // objZalvovexNumeric_codigoInforme
            // 
            objZalvovexNumeric_codigoInforme.Clave = false;
            objZalvovexNumeric_codigoInforme.ColorDeFondo = Color.Empty;
            objZalvovexNumeric_codigoInforme.Location = new Point(55, 51);
            objZalvovexNumeric_codigoInforme.MinValue = -2147483647;
            objZalvovexNumeric_codigoInforme.ModificableDiseño = true;
            objZalvovexNumeric_codigoInforme.ModificableHabilitado = true;
            objZalvovexNumeric_codigoInforme.ModificableVisible = false;
            objZalvovexNumeric_codigoInforme.Name = "objZalvovexNumeric_codigoInforme";
            objZalvovexNumeric_codigoInforme.PromptChar = ' ';
            objZalvovexNumeric_codigoInforme.ZalvovexVisible = true;
            objZalvovexNumeric_codigoInforme.Size = new Size(48, 21);
            objZalvovexNumeric_codigoInforme.SoloLectura = false;
            objZalvovexNumeric_codigoInforme.TabIndex = 5;
            objZalvovexNumeric_codigoInforme.AfterExitEditMode += new EventHandler(objZalvovexNumeric_codigoInforme_AfterExitEditMode);
            // 
            // objZalvovexTextEditor_descInforme
            // 
            objZalvovexTextEditor_descInforme.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            objZalvovexTextEditor_descInforme.Clave = false;
            objZalvovexTextEditor_descInforme.ColorDeFondo = Color.Empty;
            objZalvovexTextEditor_descInforme.Enabled = false;
            objZalvovexTextEditor_descInforme.Location = new Point(142, 51);
            objZalvovexTextEditor_descInforme.ModificableDiseño = true;
            objZalvovexTextEditor_descInforme.ModificableHabilitado = true;
            objZalvovexTextEditor_descInforme.ModificableVisible = false;
            objZalvovexTextEditor_descInforme.Name = "objZalvovexTextEditor_descInforme";
            objZalvovexTextEditor_descInforme.ReadOnly = true;
            objZalvovexTextEditor_descInforme.ZalvovexVisible = true;
            objZalvovexTextEditor_descInforme.Size = new Size(142, 21);
            objZalvovexTextEditor_descInforme.SoloLectura = true;
            objZalvovexTextEditor_descInforme.TabIndex = 7;
            objZalvovexTextEditor_descInforme.TabStop = false;
            // 
            // objZalvovexButton_searchInforme
            // 
            objZalvovexButton_searchInforme.Clave = false;
            objZalvovexButton_searchInforme.ColorDeFondo = Color.Empty;
            objZalvovexButton_searchInforme.ImageSize = new Size(18, 18);
            objZalvovexButton_searchInforme.Location = new Point(109, 50);
            objZalvovexButton_searchInforme.ModificableDiseño = true;
            objZalvovexButton_searchInforme.ModificableHabilitado = true;
            objZalvovexButton_searchInforme.ModificableVisible = true;
            objZalvovexButton_searchInforme.Name = "objZalvovexButton_searchInforme";
            objZalvovexButton_searchInforme.ZalvovexVisible = true;
            objZalvovexButton_searchInforme.Size = new Size(27, 24);
            objZalvovexButton_searchInforme.SoloLectura = false;
            objZalvovexButton_searchInforme.TabIndex = 6;
            objZalvovexButton_searchInforme.Click += new EventHandler(objZalvovexButton_searchInforme_Click);
            // 
            // zalvovexLabel1
            // 
            zalvovexLabel1.Clave = false;
            zalvovexLabel1.ColorDeFondo = Color.Empty;
            zalvovexLabel1.Location = new Point(6, 54);
            zalvovexLabel1.ModificableDiseño = true;
            zalvovexLabel1.ModificableHabilitado = true;
            zalvovexLabel1.ModificableVisible = true;
            zalvovexLabel1.Name = "zalvovexLabel1";
            zalvovexLabel1.ZalvovexVisible = true;
            zalvovexLabel1.Size = new Size(62, 16);
            zalvovexLabel1.SoloLectura = false;
            zalvovexLabel1.TabIndex = 4;
            zalvovexLabel1.Text = "Informe";
            // 
            // objZalvovexTextEditor_descEmpresa
            // 
            objZalvovexTextEditor_descEmpresa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            objZalvovexTextEditor_descEmpresa.Clave = false;
            objZalvovexTextEditor_descEmpresa.ColorDeFondo = Color.Empty;
            objZalvovexTextEditor_descEmpresa.Enabled = false;
            objZalvovexTextEditor_descEmpresa.Location = new Point(167, 19);
            objZalvovexTextEditor_descEmpresa.ModificableDiseño = true;
            objZalvovexTextEditor_descEmpresa.ModificableHabilitado = true;
            objZalvovexTextEditor_descEmpresa.ModificableVisible = false;
            objZalvovexTextEditor_descEmpresa.Name = "objZalvovexTextEditor_descEmpresa";
            objZalvovexTextEditor_descEmpresa.ReadOnly = true;
            objZalvovexTextEditor_descEmpresa.ZalvovexVisible = true;
            objZalvovexTextEditor_descEmpresa.Size = new Size(117, 21);
            objZalvovexTextEditor_descEmpresa.SoloLectura = true;
            objZalvovexTextEditor_descEmpresa.TabIndex = 3;
            objZalvovexTextEditor_descEmpresa.TabStop = false;
            // 
            // objZalvovexButton_searchEmpresa
            // 
            objZalvovexButton_searchEmpresa.Clave = false;
            objZalvovexButton_searchEmpresa.ColorDeFondo = Color.Empty;
            objZalvovexButton_searchEmpresa.ImageSize = new Size(18, 18);
            objZalvovexButton_searchEmpresa.Location = new Point(134, 18);
            objZalvovexButton_searchEmpresa.ModificableDiseño = true;
            objZalvovexButton_searchEmpresa.ModificableHabilitado = true;
            objZalvovexButton_searchEmpresa.ModificableVisible = true;
            objZalvovexButton_searchEmpresa.Name = "objZalvovexButton_searchEmpresa";
            objZalvovexButton_searchEmpresa.ZalvovexVisible = true;
            objZalvovexButton_searchEmpresa.Size = new Size(27, 24);
            objZalvovexButton_searchEmpresa.SoloLectura = false;
            objZalvovexButton_searchEmpresa.TabIndex = 2;
            objZalvovexButton_searchEmpresa.Click += new EventHandler(objZalvovexButton_searchEmpresa_Click);
            // 
            // objZalvovexTextEditor_codigoEmpresa
            // 
            objZalvovexTextEditor_codigoEmpresa.Clave = false;
            objZalvovexTextEditor_codigoEmpresa.ColorDeFondo = Color.Empty;
            objZalvovexTextEditor_codigoEmpresa.Enabled = false;
            objZalvovexTextEditor_codigoEmpresa.Location = new Point(55, 19);
            objZalvovexTextEditor_codigoEmpresa.ModificableDiseño = true;
            objZalvovexTextEditor_codigoEmpresa.ModificableHabilitado = true;
            objZalvovexTextEditor_codigoEmpresa.ModificableVisible = true;
            objZalvovexTextEditor_codigoEmpresa.Name = "objZalvovexTextEditor_codigoEmpresa";
            objZalvovexTextEditor_codigoEmpresa.ZalvovexVisible = true;
            objZalvovexTextEditor_codigoEmpresa.Size = new Size(73, 21);
            objZalvovexTextEditor_codigoEmpresa.SoloLectura = false;
            objZalvovexTextEditor_codigoEmpresa.TabIndex = 1;
            objZalvovexTextEditor_codigoEmpresa.AfterExitEditMode += new EventHandler(objZalvovexTextEditor_codigoEmpresa_AfterExitEditMode);
            // 
            // zalvovexLabel5
            // 
            zalvovexLabel5.Clave = false;
            zalvovexLabel5.ColorDeFondo = Color.Empty;
            zalvovexLabel5.Location = new Point(6, 22);
            zalvovexLabel5.ModificableDiseño = true;
            zalvovexLabel5.ModificableHabilitado = true;
            zalvovexLabel5.ModificableVisible = true;
            zalvovexLabel5.Name = "zalvovexLabel5";
            zalvovexLabel5.ZalvovexVisible = true;
            zalvovexLabel5.Size = new Size(62, 16);
            zalvovexLabel5.SoloLectura = false;
            zalvovexLabel5.TabIndex = 0;
            zalvovexLabel5.Text = "Empresa";
            // 
            // objZalvovexGroupBox_informe
            // 
            objZalvovexGroupBox_informe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            objZalvovexGroupBox_informe.Clave = false;
            objZalvovexGroupBox_informe.ColorDeFondo = Color.Empty;
            objZalvovexGroupBox_informe.Controls.Add(objZalvovexWinGrid_informe);
            objZalvovexGroupBox_informe.Location = new Point(4, 118);
            objZalvovexGroupBox_informe.ModificableDiseño = true;
            objZalvovexGroupBox_informe.ModificableHabilitado = true;
            objZalvovexGroupBox_informe.ModificableVisible = true;
            objZalvovexGroupBox_informe.Name = "objZalvovexGroupBox_informe";
            objZalvovexGroupBox_informe.ZalvovexVisible = true;
            objZalvovexGroupBox_informe.Size = new Size(795, 368);
            objZalvovexGroupBox_informe.SoloLectura = false;
            objZalvovexGroupBox_informe.TabIndex = 1;
            objZalvovexGroupBox_informe.TabStop = false;
            objZalvovexGroupBox_informe.Text = "Informe";
            // 
            // objZalvovexWinGrid_informe
            // 
            objZalvovexWinGrid_informe.Clave = false;
            objZalvovexWinGrid_informe.ColorDeFondo = Color.Empty;
            objZalvovexWinGrid_informe.ContextMenuStrip = objContextMenuStrip;
            objZalvovexWinGrid_informe.Dock = DockStyle.Fill;
            objZalvovexWinGrid_informe.EventCounter = 0;
            objZalvovexWinGrid_informe.Location = new Point(3, 16);
            objZalvovexWinGrid_informe.ModificableDiseño = true;
            objZalvovexWinGrid_informe.ModificableHabilitado = true;
            objZalvovexWinGrid_informe.ModificableVisible = true;
            objZalvovexWinGrid_informe.Name = "objZalvovexWinGrid_informe";
            objZalvovexWinGrid_informe.ZalvovexVisible = true;
            objZalvovexWinGrid_informe.Size = new Size(789, 349);
            objZalvovexWinGrid_informe.SoloLectura = false;
            objZalvovexWinGrid_informe.TabIndex = 0;
            objZalvovexWinGrid_informe.InitializeLayout += new InitializeLayoutEventHandler(objZalvovexWinGrid_informe_InitializeLayout);
            // 
            // objContextMenuStrip
            // 
            objContextMenuStrip.Items.AddRange(new ToolStripItem[] { EXCEL });
            objContextMenuStrip.Name = "objContextMenuStrip";
            objContextMenuStrip.Size = new Size(118, 26);
            // 
            // EXCEL
            // 
            EXCEL.DropDownItems.AddRange(new ToolStripItem[] { excelToolStripMenuItem });
            EXCEL.Name = "EXCEL";
            EXCEL.Size = new Size(117, 22);
            EXCEL.Text = "Exportar";
            // 
            // excelToolStripMenuItem
            // 
            excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            excelToolStripMenuItem.Size = new Size(100, 22);
            excelToolStripMenuItem.Text = "Excel";
            excelToolStripMenuItem.Click += new EventHandler(excelToolStripMenuItem_Click);
            // 
            // objErrorProvider
            // 
            objErrorProvider.ContainerControl = this;
            // 
            // objZalvovexButton_cuentasNoConfiguradas
            // 
            objZalvovexButton_cuentasNoConfiguradas.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            objZalvovexButton_cuentasNoConfiguradas.Clave = false;
            objZalvovexButton_cuentasNoConfiguradas.ColorDeFondo = Color.Empty;
            objZalvovexButton_cuentasNoConfiguradas.Location = new Point(402, 14);
            objZalvovexButton_cuentasNoConfiguradas.ModificableDiseño = true;
            objZalvovexButton_cuentasNoConfiguradas.ModificableHabilitado = true;
            objZalvovexButton_cuentasNoConfiguradas.ModificableVisible = true;
            objZalvovexButton_cuentasNoConfiguradas.Name = "objZalvovexButton_cuentasNoConfiguradas";
            objZalvovexButton_cuentasNoConfiguradas.ZalvovexVisible = true;
            objZalvovexButton_cuentasNoConfiguradas.Size = new Size(165, 23);
            objZalvovexButton_cuentasNoConfiguradas.SoloLectura = false;
            objZalvovexButton_cuentasNoConfiguradas.TabIndex = 12;
            objZalvovexButton_cuentasNoConfiguradas.Text = "Cuentas no configuradas [F4]";
            objZalvovexButton_cuentasNoConfiguradas.Click += new EventHandler(objZalvovexButton_cuentasNoConfiguradas_Click);
            // 
            // objZalvovexGroupBox_listados
            // 
            objZalvovexGroupBox_listados.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            objZalvovexGroupBox_listados.Clave = false;
            objZalvovexGroupBox_listados.ColorDeFondo = Color.Empty;
            objZalvovexGroupBox_listados.Controls.Add(objZalvovexButton_cuentasSinMaestro);
            objZalvovexGroupBox_listados.Controls.Add(objZalvovexButton_cuentasNoConfiguradas);
            objZalvovexGroupBox_listados.Location = new Point(4, 489);
            objZalvovexGroupBox_listados.ModificableDiseño = true;
            objZalvovexGroupBox_listados.ModificableHabilitado = true;
            objZalvovexGroupBox_listados.ModificableVisible = true;
            objZalvovexGroupBox_listados.Name = "objZalvovexGroupBox_listados";
            objZalvovexGroupBox_listados.ZalvovexVisible = true;
            objZalvovexGroupBox_listados.Size = new Size(795, 45);
            objZalvovexGroupBox_listados.SoloLectura = false;
            objZalvovexGroupBox_listados.TabIndex = 2;
            objZalvovexGroupBox_listados.TabStop = false;
            objZalvovexGroupBox_listados.Text = "Listados auxiliares";
            // 
            // objZalvovexButton_cuentasSinMaestro
            // 
            objZalvovexButton_cuentasSinMaestro.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            objZalvovexButton_cuentasSinMaestro.Clave = false;
            objZalvovexButton_cuentasSinMaestro.ColorDeFondo = Color.Empty;
            objZalvovexButton_cuentasSinMaestro.Location = new Point(573, 14);
            objZalvovexButton_cuentasSinMaestro.ModificableDiseño = true;
            objZalvovexButton_cuentasSinMaestro.ModificableHabilitado = true;
            objZalvovexButton_cuentasSinMaestro.ModificableVisible = true;
            objZalvovexButton_cuentasSinMaestro.Name = "objZalvovexButton_cuentasSinMaestro";
            objZalvovexButton_cuentasSinMaestro.ZalvovexVisible = true;
            objZalvovexButton_cuentasSinMaestro.Size = new Size(213, 23);
            objZalvovexButton_cuentasSinMaestro.SoloLectura = false;
            objZalvovexButton_cuentasSinMaestro.TabIndex = 13;
            objZalvovexButton_cuentasSinMaestro.Text = "Cuentas inexistentes en el Maestro [F6]";
            objZalvovexButton_cuentasSinMaestro.Click += new EventHandler(objZalvovexButton_cuentasSinMaestro_Click);
            // 
            // FormGeneracionInformesContables
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(802, 539);
            Controls.Add(objZalvovexGroupBox_listados);
            Controls.Add(objZalvovexGroupBox_informe);
            Controls.Add(objZalvovexGroupBox_parametros);
            Name = "FormGeneracionInformesContables";
            Text = "Generación de Informes Contables";
            FormClosing += new FormClosingEventHandler(FormGeneracionInformesContables_FormClosing);
            Load += new EventHandler(FormGeneracionInformesContables_Load);
            objZalvovexGroupBox_parametros.ResumeLayout(false);
            objZalvovexGroupBox_parametros.PerformLayout();
            objZalvovexGroupBox_periodo.ResumeLayout(false);
            objZalvovexGroupBox_periodo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_ejercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_fechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_fechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_ejercicioIni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTime_ejercicioFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumeric_codigoInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_descInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_descEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditor_codigoEmpresa)).EndInit();
            objZalvovexGroupBox_informe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGrid_informe)).EndInit();
            objContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objErrorProvider)).EndInit();
            objZalvovexGroupBox_listados.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creation filter that adds one header strip for band 0 to each row and column scroll
        /// region intersection and fills it with a header element per visible column, standing in
        /// for the per-band headers that mostrarInformeEnGrid hides.
        /// </summary>
        class Single_Column_Header_At_Top_Creation_Filter : IUIElementCreationFilter
        {
            UltraGridBase grid;

            internal Single_Column_Header_At_Top_Creation_Filter(UltraGridBase grid)
            {
                this.grid = grid;
            }

            /// <summary>
            /// Height of the first visible column header in band 0; it sizes both the header strip
            /// and the first row's spacing.
            /// </summary>
            internal int GetHeadersHeight()
            {
                return grid.DisplayLayout.Bands[0].GetFirstVisibleCol(grid.ActiveColScrollRegion, true).Header.Height;
            }

            /// <summary>
            /// Header element whose PrimaryContext is the column header it stands for, linking the
            /// drawn element to that column's header.
            /// </summary>
            class GridHeaderUIElement : HeaderUIElement
            {
                internal GridHeaderUIElement(UIElement parent, HeaderBase context) : base(parent)
                {
                    this.PrimaryContext = context;
                }
            }

            /// <summary>
            /// Lays out one header element per visible column, left to right from the strip's left
            /// edge, each as wide as its column's Extent. The first gets 19 extra pixels: with the
            /// strip at X 20 and a first column of Extent 300 it spans 20 to 339, and the next
            /// column starts at 339. nextX is taken before the scroll shift, so positions
            /// accumulate in unscrolled coordinates; a non-fixed header is then moved left by the
            /// scroll position and inserted at the front of the child list, while a fixed one stays
            /// put and is appended.
            /// </summary>
            void AddBandHeaders(BandHeadersUIElement parent)
            {
                UltraGridColumn column = parent.Band.GetFirstVisibleCol(this.grid.ActiveColScrollRegion, true);
                int iPosition = this.grid.ActiveColScrollRegion.Position;
                Rectangle currentRect = parent.Rect;
                int nextX = currentRect.X;
                int extraDiferencial = 19;
                bool leadingCondition = true;

                while (column != null)
                {
                    HeaderUIElement headerUIElement = new GridHeaderUIElement(parent, column.Header);
                    Rectangle newRect = new Rectangle(nextX, currentRect.Y, column.Extent, currentRect.Height);

                    //Si se está insertando la primera columna del grid se le pone un extensión extra del tamaño indicado en extraDiferencial
                    if (leadingCondition)
                        newRect.Width += extraDiferencial;

                    leadingCondition = false;

                    nextX = newRect.Right;

                    // CONDITIONALLY ADJUST X FOR POSITION
                    //
                    bool headerColIsFixed = false;
                    if (column.Layout.UseFixedHeaders)
                    {
                        headerColIsFixed = column.Header.Fixed;

                        if (!headerColIsFixed)
                            newRect.X -= iPosition;
                    }
                    headerUIElement.Rect = newRect;

                    if (headerColIsFixed)
                        parent.ChildElements.Add(headerUIElement);
                    else
                        parent.ChildElements.Insert(0, headerUIElement);

                    column = column.GetRelatedVisibleColumn(VisibleRelation.Next);
                }
            }

            /// <summary>
            /// For each scroll region intersection, builds a BandHeadersUIElement for band 0 one
            /// pixel right of the row selector origin, shifted by the column scroll position only
            /// when fixed headers are off. It sits at the top of the data area, as wide as the
            /// band's extent and as tall as GetHeadersHeight. The else branch handles that strip
            /// when its own children are created, through AddBandHeaders.
            /// </summary>
            public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
            {
                if (parent is RowColRegionIntersectionUIElement)
                {
                    RowColRegionIntersectionUIElement uiInterSect = (RowColRegionIntersectionUIElement)parent;
                    RowScrollRegion rsr = uiInterSect.RowScrollRegion;
                    ColScrollRegion csr = uiInterSect.ColScrollRegion;
                    UltraGridBand band = this.grid.DisplayLayout.Bands[0];

                    int x = 1 + band.GetOrigin(BandOrigin.RowSelector);
                    if (!band.Layout.UseFixedHeaders)
                        x -= csr.Position;

                    BandHeadersUIElement biHeaders = new BandHeadersUIElement(parent, band, false, this.grid.Rows);

                    Rectangle r = new Rectangle(x,
                        parent.GetAncestor(typeof(DataAreaUIElement)).Rect.Y,
                        band.GetExtent(BandOrigin.RowSelector),
                        GetHeadersHeight());

                    biHeaders.Rect = r;

                    parent.ChildElements.Add(biHeaders);
                }
                else if (parent is BandHeadersUIElement)
                {
                    AddBandHeaders(parent as BandHeadersUIElement);
                }
            }

            /// <summary>
            /// Returning false lets the grid create its normal child elements before
            /// AfterCreateChildElements adds to them.
            /// </summary>
            public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
            {
                return false;
            }
        }     
    }
}

/*
 * Builds a management balance report for a date range, a cost-centre type with an optional single
 * code, and a set of companies, then shows it in a report window or exports it to a workbook. Both
 * actions rebuild the data from the current controls. ValidarDatos checks the dates and companies,
 * turns the selection into the type, code, description and company-list fields, and hands them to
 * generarDataSets. That method runs one query on a worker thread and six more on the UI thread
 * (seven for fixed assets or all types), merges and signs the results, and fills two tables:
 * account lines sorted by type, code, company and account, and one totals row per company, type
 * and code. Every table is filled by column position, so the table layouts and the layout of the
 * query rows must stay in step.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Controllers.Controls;
using DataColumn = System.Data.DataColumn;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Gestion;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Inmovilizados;
using VelvoRia.Core.Estructuras;
using VelvoRia.Core.Promotora;

namespace VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad {

    /// <summary>
    /// The print, export and cancel buttons only call the overrides F2, F4 and Escape, so behaviour
    /// changes belong in those overrides rather than in the click handlers.
    /// </summary>
    public class SaldosDeGestionForm : FormKey, NormalWindow {

        #region Atributos

        /// <summary>
        /// Result of the last ValidarDatos run. It is null after a failed date or company check. It
        /// is an empty DataSet with no tables when no filter could be built, for example an unknown
        /// code. Otherwise its first table holds the account lines and its second the per-centre
        /// totals.
        /// </summary>
        private DataSet dataSetInforme;

        /// <summary>
        /// Created once per form and used for every lookup and query made on the UI thread; the
        /// worker thread in SentenciaB creates its own core instead of sharing this one.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();

        /// <summary>
        /// Mirrors objCheckContab and starts true to match that box's checked default. It is passed
        /// to the invoice, delivery-note, expense/income and sales queries, but not to the worker,
        /// machinery, exchange or amortization queries.
        /// </summary>
        private bool bContabilizados = true;

        /// <summary>
        /// Type code sent to the queries: "TT" for all types, a two-letter code for a single type,
        /// or a single space for entries without cost imputation. It stays empty when the chosen
        /// single code fails validation, and that skips the query entirely.
        /// </summary>
        private string tipoCC = string.Empty;

        private string codCC = string.Empty;

        /// <summary>
        /// Set only together with codCC, from the combo's Description, so it is empty whenever
        /// codCC is.
        /// </summary>
        private string descCC = string.Empty;

        /// <summary>
        /// True when the number of all companies equals the number the current user can access. In
        /// that case row 0 of the company list is the "Todas" row with an empty code, and the
        /// selection handler relies on this flag to treat index 0 that way.
        /// </summary>
        private bool bTodasEmpresas = false;

        /// <summary>
        /// Comma-separated list of quoted company codes built by getEmpresasIn, for example
        /// '01','03'. It is empty when only the "Todas" row is checked.
        /// </summary>
        private string empresaCC = string.Empty;

        /// <summary>
        /// Both dates stay at DateUtil.MinValue until a run passes validation. They are then copied
        /// from the editors before the queries start.
        /// </summary>
        private DateTime fechaIni = DateUtil.MinValue;

        private DateTime fechaFin = DateUtil.MinValue;

        #endregion

        #region Controles

        /// <summary>
        /// Holds the ErrorProvider created in InitializeComponent and is disposed together with it
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraGroupBox ultraGroupBox2;
        private UltraButton aceptarButton;
        private UltraButton cancelarButton;
        private ErrorProvider errorProvider;
        private UltraGroupBox ultraGroupBox4;
        private UltraGroupBox ultraGroupBox3;
        private UltraDateTimeEditor hastaDateTimeEditor;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraDateTimeEditor desdeDateTimeEditor;
        /// <summary>
        /// Index 0 means all types, 1 to 6 mean OB, PR, GI, GE, CC and GP, and 7 means no
        /// imputation. The enablement handler and ValidarDatos both switch on this index, so the
        /// item order in InitializeComponent must match both switches.
        /// </summary>
        private UltraOptionSet centrosDeCostosOptionSet;
        private UltraCheckEditor gastosPersonalCheckEditor;
        private UltraCheckEditor centrosCostosCheckEditor;
        private UltraCheckEditor gastosEstructuraultraCheckEditor;
        private UltraCheckEditor gastosInmovilizadosCheckEditor;
        private UltraCheckEditor promocionesCheckEditor;
        private UltraCheckEditor obrasCheckEditor;
        /// <summary>
        /// Passed straight to the report window when printing; the export path ignores it.
        /// </summary>
        private UltraCheckEditor totalGeneralCheckEditor;
        private ZalvovexDomainFakeComboBox obrasDomainFakeComboBox;
        private ZalvovexDomainFakeComboBox promocionesDomainFakeComboBox;
        private ZalvovexDomainFakeComboBox inmovilizadosDomainFakeComboBox;
        private ZalvovexDomainFakeComboBox gastosEstrDomainFakeComboBox;
        private ZalvovexDomainFakeComboBox centroCostosDomainFakeComboBox;
        private ZalvovexDomainFakeComboBox gastosPersonalDomainFakeComboBox;
        private ZalvovexLabel objZalvovexLabelTexto;
        private ZalvovexCheckEditor objCheckContab;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// Bound to a Codigo/Descripcion table. When bTodasEmpresas is set, its first row is
        /// "Todas" with an empty code, and getEmpresasIn reads each checked row's code by column
        /// position 0.
        /// </summary>
        private CheckedListBox objCheckedListBoxEmpresa;
        /// <summary>
        /// Read by cargarDatos: when checked, account lines whose amount is exactly zero are kept
        /// with zero debit, credit and balance; when unchecked, such lines are dropped.
        /// </summary>
        private ZalvovexCheckEditor objZalvovexCheckEditorSaldoCero;
        private UltraButton objUltraButtonExportar;

        #endregion

        /// <summary>
        /// The order matters: the controls must exist before Regionalizar walks them and before
        /// cargarListBox binds and checks the company list. setScreenId runs after
        /// InitializeComponent so it appends to the designer title instead of being overwritten.
        /// </summary>
        public SaldosDeGestionForm() {            
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0400250", DatosUser.Idioma);
            setScreenId();
            cargarListBox();
        }

        /// <summary>
        /// Appends the screen id's string form to the current title, so calling it a second time
        /// would append it twice.
        /// </summary>
        public void setScreenId() {
            ScreenId screenId = new ScreenId("04", "0400250");
            Text += screenId;
        }

        public ICore getCore() {
            return coreFactory;
        }

        public ErrorProvider getErrorProvider() {
            return errorProvider;
        }

        /// <summary>
        /// These properties wrap the filter fields. ValidarDatos writes through some of them and
        /// directly to the fields in other places, and both routes reach the same storage.
        /// </summary>
        public string TipoCC {
            get {
                return tipoCC;
            }
            set {
                tipoCC = value;
            }
        }

        public string CodCC {
            get {
                return codCC;
            }
            set {
                codCC = value;
            }
        }

        public string DescCC {
            get {
                return descCC;
            }
            set {
                descCC = value;
            }
        }

        public string EmpresaCC {
            get {
                return empresaCC;
            }
            set {
                empresaCC = value;
            }
        }

        public DateTime FechaIni {
            get {
                return fechaIni;
            }
            set {
                fechaIni = value;
            }
        }

        public DateTime FechaFin {
            get {
                return fechaFin;
            }
            set {
                fechaFin = value;
            }
        }

        /// <summary>
        /// Switches both the date label and the flag that the queries receive. Nothing reruns here,
        /// so the change only affects the next print or export.
        /// </summary>
        private void objCheckContab_CheckedChanged(object sender, EventArgs e) {

            if (objCheckContab.Checked) {
                objZalvovexLabelTexto.Text = "Fecha de Contabilización";
                bContabilizados = true;
            } else {
                objZalvovexLabelTexto.Text = "Fecha de Devengo";
                bContabilizados = false;
            }
        }

        private void centrosDeCostosOptionSet_ValueChanged(object sender, EventArgs e) {
            switch (centrosDeCostosOptionSet.CheckedIndex) {
                // With every box checked and locked, ValidarDatos sends "TT" with an empty code.
                case 0:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 1:

                    //check obras
                    obrasCheckEditor.Enabled = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 2:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 3:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 4:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 5:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
                case 6:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = true;

                    break;
                // No imputation has no code to choose, so, as in case 0, all six boxes are locked
                // and checked.
                case 7:

                    //check obras
                    obrasCheckEditor.Enabled = false;
                    obrasCheckEditor.Checked = true;

                    //check promociones
                    promocionesCheckEditor.Enabled = false;
                    promocionesCheckEditor.Checked = true;

                    //check inmovilizado
                    gastosInmovilizadosCheckEditor.Enabled = false;
                    gastosInmovilizadosCheckEditor.Checked = true;

                    //check gastos estructura
                    gastosEstructuraultraCheckEditor.Enabled = false;
                    gastosEstructuraultraCheckEditor.Checked = true;

                    //check Centro de Costos
                    centrosCostosCheckEditor.Enabled = false;
                    centrosCostosCheckEditor.Checked = true;

                    //check gastos personal
                    gastosPersonalCheckEditor.Enabled = false;
                    gastosPersonalCheckEditor.Checked = true;

                    break;
            }
        }

        private void obrasCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (obrasCheckEditor.Checked) {
                obrasDomainFakeComboBox.Enabled = false;
                obrasDomainFakeComboBox.Code = string.Empty;
            } else {
                obrasDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Same pairing as for works, applied to the promotions combo.
        /// </summary>
        private void promocionesCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (promocionesCheckEditor.Checked) {
                promocionesDomainFakeComboBox.Enabled = false;
                promocionesDomainFakeComboBox.Code = string.Empty;
            } else {
                promocionesDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Same pairing, applied to the fixed-asset combo.
        /// </summary>
        private void gastosInmovilizadosCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (gastosInmovilizadosCheckEditor.Checked) {
                inmovilizadosDomainFakeComboBox.Enabled = false;
                inmovilizadosDomainFakeComboBox.Code = string.Empty;
            } else {
                inmovilizadosDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Same pairing, applied to the structure-expense combo.
        /// </summary>
        private void gastosEstructuraultraCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (gastosEstructuraultraCheckEditor.Checked) {
                gastosEstrDomainFakeComboBox.Enabled = false;
                gastosEstrDomainFakeComboBox.Code = string.Empty;
            } else {
                gastosEstrDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Same pairing, applied to the cost-centre combo.
        /// </summary>
        private void centrosCostosCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (centrosCostosCheckEditor.Checked) {
                centroCostosDomainFakeComboBox.Enabled = false;
                centroCostosDomainFakeComboBox.Code = string.Empty;
            } else {
                centroCostosDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Same pairing, applied to the worker combo whose code ValidarDatos later parses as an
        /// integer.
        /// </summary>
        private void gastosPersonalCheckEditor_CheckedChanged(object sender, EventArgs e) {
            if (gastosPersonalCheckEditor.Checked) {
                gastosPersonalDomainFakeComboBox.Enabled = false;
                gastosPersonalDomainFakeComboBox.Code = string.Empty;
            } else {
                gastosPersonalDomainFakeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// ValidarFechas puts its range error on this editor, so entering it for editing removes
        /// the message before the next check.
        /// </summary>
        private void hastaDateTimeEditor_AfterEnterEditMode(object sender, EventArgs e) {
            getErrorProvider().SetError(hastaDateTimeEditor, "");
        }

        private void desdeDateTimeEditor_AfterEnterEditMode(object sender, EventArgs e) {
            getErrorProvider().SetError(desdeDateTimeEditor, "");
        }

        /// <summary>
        /// Printing and the F2 key share one path; the boolean result is not used here.
        /// </summary>
        private void aceptarButton_Click(object sender, EventArgs e) {
            F2();
        }

        /// <summary>
        /// Escape closes the form, so the cancel button closes it too.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e) {
            Escape();
        }

        /// <summary>
        /// Builds the company list from the accessible companies. A "Todas" row with an empty code
        /// is added first only when the total company count equals the user's count: for example 5
        /// and 5 adds it, while 5 and 3 shows only the three user rows with nothing treated as
        /// "Todas". The last step checks item 0, which is either "Todas" or the user's first
        /// company, so at least one row must exist.
        /// </summary>
        private void cargarListBox() {
            DataTable dtTipoMant = new DataTable("Empresa");
            dtTipoMant.Columns.Add("Codigo", typeof(string));
            dtTipoMant.Columns.Add("Descripcion", typeof(string));
            
            // Only the Count of this container is used, to decide whether the user sees every
            // company.
            BusinessContainer<EmpresaOrathor> empresaOrathorContainer = coreFactory.readEmpresaOrathor(string.Empty, 0);
            BusinessContainer<EmpresaBCtl> empresaBCtlContainer = getCore().readEmpresaBCtlByUser(BrariTor.DatosUserGeneral.Nombre);

            //agregamos fila Todas, en caso de que se accedan a todas las empresas
            if (empresaOrathorContainer.Count == empresaBCtlContainer.Count) {
                bTodasEmpresas = true;
                DataRow rowTodas = dtTipoMant.NewRow();
                // The row is added before its fields are filled; edits to a row already in the
                // table still reach the table, so both values end up in the list.
                dtTipoMant.Rows.Add(rowTodas);
                rowTodas["Codigo"] = string.Empty;
                rowTodas["Descripcion"] = "Todas";
            }

            //agregamos las empresas de usuario que haya accedido el que este logueado
            foreach (EmpresaBCtl empresaBCtl in empresaBCtlContainer) {
                DataRow dataRow = dtTipoMant.NewRow();
                dataRow["Codigo"] = empresaBCtl.CodEmpresa;
                dataRow["Descripcion"] = empresaBCtl.Denominacion;
                dtTipoMant.Rows.Add(dataRow);
            }

            // DisplayMember and ValueMember name the columns of the table above; SelectedValue in
            // the selection handler returns Codigo, which is empty for "Todas".
            objCheckedListBoxEmpresa.DataSource = dtTipoMant;
            objCheckedListBoxEmpresa.DisplayMember = "Descripcion";
            objCheckedListBoxEmpresa.ValueMember = "Codigo";

            //seteamos primer valor que muchas empresas
           objCheckedListBoxEmpresa.SetItemChecked(0, true);
        }

        /// <summary>
        /// Schema of the account-line table. cargarDatos, the sorted copy in generarDataSets and
        /// the export mapping all address it by position: 0 type, 1 type name, 2 code, 3 code name,
        /// 4 and 5 dates, 6 company, 7 company name, 8 account, 9 description, 10 debit, 11 credit,
        /// 12 balance. Reordering the columns breaks all three. Amounts are stored as text here.
        /// </summary>
        private DataTable generarDataTable() {
            DataTable dataTable = new DataTable { TableName = "SaldosDeGestion",
                                                  Columns = { new DataColumn("tipoCC", typeof(string)),
                                                              new DataColumn("desTipoCC", typeof(string)),
                                                              new DataColumn("codCC", typeof(string)),
                                                              new DataColumn("desCodCC", typeof(string)),
                                                              new DataColumn("fechaInicio", typeof(string)),
                                                              new DataColumn("fechaFin", typeof(string)),                                                              
                                                              new DataColumn("codEmpresa", typeof(string)),
                                                              new DataColumn("desEmpresa", typeof(string)),
                                                              new DataColumn("cuenta", typeof(string)),
                                                              new DataColumn("descripcion", typeof(string)),
                                                              new DataColumn("debe", typeof(string)),
                                                              new DataColumn("haber", typeof(string)),
                                                              new DataColumn("saldo", typeof(string)) } };
            return dataTable;
        }

        /// <summary>
        /// Workbook layout. Unlike the report table, Debe, Haber and Saldo are decimal, so
        /// CrearDataSetExportExcel converts the text amounts. Signo records which side the
        /// always-positive balance belongs to.
        /// </summary>
        private DataTable generarDataTableExportExcel() {
            DataTable dataTable = new DataTable
            {
                TableName = "ExportExcel",
                Columns =            {
                    new DataColumn("Cuenta", typeof(string)),
                    new DataColumn("Descripcion", typeof(string)),
                    new DataColumn("Debe", typeof(decimal)),
                    new DataColumn("Haber", typeof(decimal)),
                    new DataColumn("Saldo", typeof(decimal)),
                    new DataColumn("Signo", typeof(string)),
                    new DataColumn("TipoCC", typeof(string)),
                    new DataColumn("CodCC", typeof(string)),
                    new DataColumn("DescripcionCC", typeof(string))
                }
            };
            return dataTable;
        }

        /// <summary>
        /// Equal dates pass, and only a start after the end fails. The error goes on the "hasta"
        /// editor, whose edit-mode handler clears it.
        /// </summary>
        private bool ValidarFechas() {
            if (desdeDateTimeEditor.DateTime > hastaDateTimeEditor.DateTime) {
                getErrorProvider().SetError(hastaDateTimeEditor, "Fecha desde debe ser menor a fecha hasta");
                return false;
            } 
            return true;
        }

        /// <summary>
        /// Returns true if any item is checked. The list's error is set or cleared on every call,
        /// so a later valid run removes an earlier message.
        /// </summary>
        private bool ValidarEmpresas() {
            bool empresaSelect = false;
            for (int i = 0; i <= objCheckedListBoxEmpresa.Items.Count - 1; i++) {
                if (objCheckedListBoxEmpresa.GetItemChecked(i) == true) {
                    empresaSelect = true;
                }
            }
            if (empresaSelect == false) {
                getErrorProvider().SetError(objCheckedListBoxEmpresa, "Debe seleccionar al menos una Empresa");
            } else {
                getErrorProvider().SetError(objCheckedListBoxEmpresa, "");
            }
            return empresaSelect;
        }

        /// <summary>
        /// Wraps each checked row's Codigo, read as column 0 of the bound row, in single quotes and
        /// joins them with commas, then drops the trailing comma. With 01 and 03 checked the result
        /// is '01','03'. With only "Todas" checked the result is '', which is returned as an empty
        /// string meaning no company filter.
        /// </summary>
        private string getEmpresasIn() {
            string sInEmpresas = string.Empty;
            for (int i = 0; i <= objCheckedListBoxEmpresa.Items.Count - 1; i++) {
                if (objCheckedListBoxEmpresa.GetItemChecked(i) == true) {
                    sInEmpresas += "'" + ((DataRowView)objCheckedListBoxEmpresa.Items[i]).Row.ItemArray[0] + "',";
                }
            }
            if (sInEmpresas.Length > 0) {
                sInEmpresas = sInEmpresas.Substring(0, sInEmpresas.Length - 1);
            }            
            if (sInEmpresas.Equals("''")) {
                return string.Empty;
            } 
            return sInEmpresas;
        }

        /// <summary>
        /// Resets dataSetInforme first, so a failed check leaves F2 and F4 with nothing to show.
        /// ValidarEmpresas only runs when the dates pass, so a bad range leaves an older company
        /// error in place. Any exception from the lookups or queries is shown in a FormException
        /// dialog instead of reaching F2 or F4. In that case dataSetInforme stays the empty DataSet
        /// created below.
        /// </summary>
        private void ValidarDatos() {
            try {
                dataSetInforme = null;
                //Valido Fecha
                if (ValidarFechas() && ValidarEmpresas()) {
                    FechaIni = desdeDateTimeEditor.DateTime;
                    FechaFin = hastaDateTimeEditor.DateTime;
                    // From this point dataSetInforme is non-null; it stays an empty DataSet with
                    // no tables unless generarDataSets runs and replaces it.
                    dataSetInforme = new DataSet();

                    //inicializo las variables de clase
                    tipoCC = string.Empty;
                    codCC = string.Empty;
                    descCC = string.Empty;
                    // Recomputed on every run from the current checks, after the three filter
                    // fields above have been cleared so values from a previous run do not carry
                    // over.
                    EmpresaCC = getEmpresasIn();

                    // For a single code, each case first checks that the code exists. On failure
                    // it shows a message and leaves TipoCC empty, which later skips the query and
                    // makes F2 and F4 report that there is no data.
                    switch (centrosDeCostosOptionSet.CheckedIndex) {
                        #region todos Centros de Costos
                        // All types at once: no code is involved, and the company list still
                        // restricts the rows.
                        case 0:
                            //si se seleccionan todos los Centros de Costo, los parámetros serán 'TT' y EmpresaCC
                            TipoCC = "TT";
                            break;
                        #endregion
                        #region Obras
                        case 1:
                            if (!obrasCheckEditor.Checked) {
                                if (coreFactory.existsObraOrathor(obrasDomainFakeComboBox.Code)) {
                                    //Seteo las variables de datos antes de generar el informe
                                    TipoCC = "OB";
                                    CodCC = obrasDomainFakeComboBox.Code;
                                    DescCC = obrasDomainFakeComboBox.Description;
                                } else {
                                    ZalvovexMessageBox.Show("El código de obra <" + obrasDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "OB";
                            }
                            break;
                        #endregion
                        #region Promociones
                        case 2:
                            if (!promocionesCheckEditor.Checked) {
                                if (coreFactory.existsPromocion(promocionesDomainFakeComboBox.Code)){
                                    //Seteo las variables de datos antes de generar el informe
                                    TipoCC = "PR";
                                    CodCC = promocionesDomainFakeComboBox.Code;
                                        DescCC = promocionesDomainFakeComboBox.Description;
                                } else {
                                    ZalvovexMessageBox.Show("El código de Promoción <" + promocionesDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "PR";
                            }
                            break;
                        #endregion
                        #region Inmovilizado
                        case 3:
                            if (!gastosInmovilizadosCheckEditor.Checked) {
                                if (coreFactory.existsInmovilizado(inmovilizadosDomainFakeComboBox.Code)){
                                    //Seteo las variables de datos antes de generar el informe
                                    TipoCC = "GI";
                                    CodCC = inmovilizadosDomainFakeComboBox.Code;
                                        DescCC = inmovilizadosDomainFakeComboBox.Description;
                                } else {
                                    ZalvovexMessageBox.Show("El código de Inmovilizado <" + inmovilizadosDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "GI";
                            }
                            break;
                        #endregion
                        #region Gastos de Estrucctura
                        case 4:
                            if (!gastosEstructuraultraCheckEditor.Checked) {
                                if (coreFactory.existsGastosEstructuraN1(gastosEstrDomainFakeComboBox.Code)){
                                    //Seteo las variables de datos antes de generar el informe
                                    TipoCC = "GE";
                                    CodCC = gastosEstrDomainFakeComboBox.Code;
                                        DescCC = gastosEstrDomainFakeComboBox.Description;
                                } else {
                                    ZalvovexMessageBox.Show("El código de Gastos de Estructura <" + gastosEstrDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "GE";
                            }
                            break;
                        #endregion                        
                        #region Centro de Costos
                        case 5:
                            if (!centrosCostosCheckEditor.Checked) {
                                if (coreFactory.existsCentroCostos(centroCostosDomainFakeComboBox.Code)){
                                    //Seteo las variables de datos antes de generar el informe
                                    TipoCC = "CC";
                                    CodCC = centroCostosDomainFakeComboBox.Code;
                                        DescCC = centroCostosDomainFakeComboBox.Description;
                                } else {
                                    ZalvovexMessageBox.Show("El código de Centro de Costos <" + centroCostosDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "CC";
                            }
                            break;
                        #endregion
                        #region Gastos de Personal
                        // The worker code must first parse as an Int32. Text such as "AB" and a
                        // numeric code with no worker behind it both get the same invalid-code
                        // message and leave TipoCC empty.
                        case 6:
                            if (!gastosPersonalCheckEditor.Checked) {
                                int codtrab;
                                if (Int32.TryParse(gastosPersonalDomainFakeComboBox.Code, out codtrab)) {
                                    if (coreFactory.existsTrabajadorOrathor(codtrab)) {
                                        //Seteo las variables de datos antes de generar el informe
                                        TipoCC = "GP";
                                        CodCC = gastosPersonalDomainFakeComboBox.Code;
                                        //obtengo el nombre del trabajador
                                        DescCC = gastosPersonalDomainFakeComboBox.Description;
                                    } else {
                                        ZalvovexMessageBox.Show("El código de Gastos de Personal <" + gastosPersonalDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                    }
                                } else {
                                    ZalvovexMessageBox.Show("El código de Gastos de Personal <" + gastosPersonalDomainFakeComboBox.Code + "> no es válido.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                                }
                            } else {
                                TipoCC = "GP";
                            }
                            break;
                        #endregion
                        #region Sin Imputación de Costos
                        // The single-space type still counts as a filter in the check below,
                        // because a space is not an empty string, and getDescripcionTipoCC maps it
                        // back to its label.
                        case 7:
                            //si se seleccionan sin Imputacion de Costos, los parámetros serán ' '
                            TipoCC = " ";
                            break;
                        #endregion
                    }

                    // CodCC and DescCC are only ever set together with TipoCC, so in practice this
                    // tests whether a type was chosen. An invalid single code leaves all three
                    // empty and skips the query.
                    if (!TipoCC.Equals(string.Empty) || !CodCC.Equals(string.Empty) || !DescCC.Equals(string.Empty)) {
                        dataSetInforme = generarDataSets(TipoCC, CodCC, DescCC, FechaIni, FechaFin, EmpresaCC);
                    }
                }
            } catch (Exception ex) {
                var exceptionForm = new FormException(ex);
                exceptionForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the report only when the first table has rows. An empty DataSet from an invalid
        /// code and a table with no rows both give the "no data" message. After a failed validation
        /// (null) only the error icons remain. The report window is disposed when its modal dialog
        /// closes. The method returns false in every case.
        /// </summary>
        protected override bool F2() {
            ValidarDatos();
            if (dataSetInforme != null) {
                if (dataSetInforme.Tables.Count > 0 && dataSetInforme.Tables[0].Rows.Count > 0) {
                    using (var saldosDeGestion = new ORATHOR.ModuloContabilidad.GestionVsContabilidad.Reportes.FormReporteSaldosDeGestion(dataSetInforme, totalGeneralCheckEditor.Checked, "Reporte de Saldos De Gestión")) {
                        saldosDeGestion.ShowDialog();
                    }
                } else {
                    ZalvovexMessageBox.Show("No existen datos para el informe seleccionado", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Info);
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike F2, exports whenever at least one table exists, even if it has no rows, so an
        /// empty workbook is possible. An empty DataSet from an invalid code gets the "nothing to
        /// export" message. Errors inside ValidarDatos are already handled there, so this catch
        /// sees errors from building and writing the workbook.
        /// </summary>
        protected override bool F4() {
            try {
                ValidarDatos();
                if (dataSetInforme != null) {
                    if (dataSetInforme.Tables.Count > 0) {
                        DataSet dsExportExcel = CrearDataSetExportExcel(dataSetInforme.Tables[0]);
                        WorkbookEngine.CreateWorkbook(dsExportExcel);
                    } else {
                        ZalvovexMessageBox.Show("No existen datos a exportar.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Info);
                    }
                }
            } catch (Exception ex) {
                // An exception whose message is exactly ARCHIVO_ABIERTO is reported as the target
                // file being open and returns false. Any other error is shown in full and then
                // falls through to return true.
                if (ex.Message.Equals("ARCHIVO_ABIERTO")) {
                    ZalvovexMessageBox.Show("Existe un archivo abierto.\nCierre el archivo y vuelva a generar.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return false;
                } else {
                    var exceptionForm = new FormException(ex);
                    exceptionForm.ShowDialog();
                }
            }
            return true;
        }

        #region Acciones

        /// <summary>
        /// Closing the form ends its use; fields such as dataSetInforme are not kept across
        /// openings.
        /// </summary>
        protected override bool Escape() {                        
            Close();
            return true;
        }

        #endregion

        /// <summary>
        /// Totals table with one row per company, type and code: company code and name, type, code,
        /// name, expenses, sales, result, percentage, and the grouping key. Values are stored as
        /// text and converted back with Convert.ToDecimal whenever they are summed or derived.
        /// </summary>
        private DataTable generarDataTableTotGenerales() {
            DataTable dataTable = new DataTable {
                TableName = "TotGeneralCentroCostos",
                Columns = { new DataColumn("codEmpresa", typeof(string)),
                                                              new DataColumn("descEmpresa", typeof(string)),
                                                              new DataColumn("tipo", typeof(string)),
                                                              new DataColumn("centro", typeof(string)),
                                                              new DataColumn("nombre", typeof(string)),
                                                              new DataColumn("gastos", typeof(string)),
                                                              new DataColumn("ventas", typeof(string)),
                                                              new DataColumn("resultado", typeof(string)),
                                                              new DataColumn("ptje", typeof(string)),
                                                              new DataColumn("groupby", typeof(string)) }
            };
            return dataTable;
        }

        /// <summary>
        /// Each query returns an ArrayList of string arrays laid out as 0 type, 1 code, 2 company,
        /// 3 account, 4 description or concept, 5 amount as text. sumarDatos, cargarDatos and
        /// cargarDatosTotGenerales all index them this way. The wait cursor set below is restored
        /// to the arrow only at the end, after both tables are built.
        /// </summary>
        private DataSet generarDataSets(string tipoCC, string codCentroCosto, string desCentroCosto, DateTime fechaIni, DateTime fechaFin, string empresaCentroCosto) {
            DataSet ds = new DataSet();
            DataTable dt = generarDataTable();
            DataTable dtTotGenerales = generarDataTableTotGenerales();
            Hashtable htGenerales = new Hashtable();
            this.Cursor = Cursors.WaitCursor;

            // Sentencia B thread
            SentenciaB sentB = new SentenciaB(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCentroCosto);
            Thread t1 = new Thread(sentB.getAlbaranesDeCompra);
            t1.Start();

            ArrayList datosA = coreFactory.getFacturasGlobalesYDetalladas(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCentroCosto);
            ArrayList datosC = coreFactory.getGastosEIngresos(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCentroCosto);
            ArrayList datosE = coreFactory.getPartesTrabajadores(tipoCC, codCentroCosto, fechaIni, fechaFin, empresaCentroCosto);
            ArrayList datosF = coreFactory.getPartesMaquinaria(tipoCC, codCentroCosto, fechaIni, fechaFin, empresaCentroCosto);
            ArrayList datosG = coreFactory.getIntercambiosEntradaSalida(tipoCC, codCentroCosto, fechaIni, fechaFin, empresaCentroCosto);
            ArrayList datosH = coreFactory.getVentas(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCentroCosto);
            t1.Join();
            ArrayList datosB = sentB.getDatosB();

            // Delivery notes and expense/income rows are merged into the invoice list before
            // loading, so those three sources share one line per type, code, company and account.
            // The mutation goes into datosA in place, and the totals below read that merged list.
            sumarDatos(ref datosA, datosB);
            sumarDatos(ref datosA, datosC);

            // Workers, machinery and exchanges are loaded separately without merging, so the same
            // account can appear on several lines. Sales are loaded with sentG set, which moves
            // positive amounts to credit and negative amounts to debit.
            cargarDatos(datosA, false, ref dt);
            cargarDatos(datosE, false, ref dt);
            cargarDatos(datosF, false, ref dt);
            cargarDatos(datosG, false, ref dt);
            cargarDatos(datosH, true, ref dt);

            var datosJ = new ArrayList();
            // Amortizations are added only for all types or the fixed-asset type. They are always
            // queried with "GI" as the type, even when "TT" was chosen, and with the same code,
            // dates and company filter.
            if (tipoCC.Equals("GI") || tipoCC.Equals("TT")) {
                // Busco las cuentas del filtro
                ArrayList listCC = new ArrayList();
                string sCC = "";
                DataRow[] rowsCuentas = dt.Select("tipoCC = 'GI'");
                foreach (DataRow row in rowsCuentas) {
                    if (!listCC.Contains(row["codCC"].ToString())) {
                        listCC.Add(row["codCC"].ToString());
                        sCC = sCC + "'" + row["codCC"].ToString() + "', ";
                    }
                }

                if (sCC.Trim().EndsWith(",")) {
                    sCC = sCC.Remove(sCC.LastIndexOf(", "), 1);
                }

                if (sCC.Length < 0) {
                    sCC = sCC.Substring(0, sCC.Length - 2);
                }

                // Amortization rows are loaded like costs. When this branch is skipped, datosJ
                // stays an empty list and adds nothing to the totals.
                datosJ = coreFactory.getAmortizaciones("GI", codCentroCosto, fechaIni, fechaFin, empresaCentroCosto);
                cargarDatos(datosJ, false, ref dt);
            }

            // Totals are built from the same lists that fed the account lines. Each call folds its
            // rows into htGenerales, so a company/type/code seen in several sources ends up as one
            // row.
            cargarDatosTotGenerales(datosA, false, dtTotGenerales, ref htGenerales);
            cargarDatosTotGenerales(datosE, false, dtTotGenerales, ref htGenerales);
            cargarDatosTotGenerales(datosF, false, dtTotGenerales, ref htGenerales);
            cargarDatosTotGenerales(datosG, false, dtTotGenerales, ref htGenerales);
            cargarDatosTotGenerales(datosH, true, dtTotGenerales, ref htGenerales);
            cargarDatosTotGenerales(datosJ, false, dtTotGenerales, ref htGenerales);

            // Sorting by the four text columns orders them textually; for example, account "10"
            // sorts before "9". The sorted view is copied cell by cell into a clone so the report
            // receives a table whose row order is already sorted.
            DataView dv = dt.DefaultView;
            dv.Sort = "tipoCC, codCC, codEmpresa, cuenta";
            DataTable dtOrdered = dt.Clone();
            foreach (DataRowView row in dv) {
                DataRow rowOrdered = dtOrdered.NewRow();
                // Column positions match generarDataTable. ToString turns any unset cell (DBNull)
                // into an empty string.
                rowOrdered[0] = row[0].ToString();
                rowOrdered[1] = row[1].ToString();
                rowOrdered[2] = row[2].ToString();
                rowOrdered[3] = row[3].ToString();
                rowOrdered[4] = row[4].ToString();
                rowOrdered[5] = row[5].ToString();
                rowOrdered[6] = row[6].ToString();
                rowOrdered[7] = row[7].ToString();
                rowOrdered[8] = row[8].ToString();
                rowOrdered[9] = row[9].ToString();
                rowOrdered[10] = row[10].ToString();
                rowOrdered[11] = row[11].ToString();
                rowOrdered[12] = row[12].ToString();
                dtOrdered.Rows.Add(rowOrdered);
            }
            ds.Tables.Add(dtOrdered);

            // The hashtable keys are already distinct, so every entry reaches the SortedList. Its
            // key company?type?code then orders the totals by company first, then type, then code,
            // all compared as text.
            var sortedArray = new SortedList();
            foreach (DictionaryEntry item in htGenerales) {
                var key = (string)item.Key;
                var value = (DataRow)item.Value;
                if (!sortedArray.ContainsKey(key)) {
                    sortedArray.Add(key, value);
                }
            }
            foreach (DictionaryEntry item in sortedArray) {
                var filaTemp = (DataRow)item.Value;
                DataRow rowTemp = dtTotGenerales.NewRow();
                rowTemp[0] = filaTemp[0].ToString();
                rowTemp[1] = filaTemp[1].ToString();
                rowTemp[2] = filaTemp[2].ToString();
                rowTemp[3] = filaTemp[3].ToString();
                rowTemp[4] = filaTemp[4].ToString();
                rowTemp[5] = filaTemp[5].ToString();
                rowTemp[6] = filaTemp[6].ToString();
                rowTemp[7] = filaTemp[7].ToString();
                // The result column copied above is overwritten with sales minus expenses. For
                // example, expenses 800 and sales 1000 give a result of 200 and a percentage of
                // 200 / 1000 * 100 = 20. When sales or the result is zero the percentage is set to
                // 0, which avoids dividing by zero sales.
                rowTemp[7] = Convert.ToDecimal(rowTemp[6]) - Convert.ToDecimal(rowTemp[5]);
                if (Convert.ToDecimal(rowTemp[6]) != 0 && Convert.ToDecimal(rowTemp[7]) != 0) {
                    rowTemp[8] = Convert.ToDecimal(rowTemp[7]) / Convert.ToDecimal(rowTemp[6]) * 100;
                } else {
                    rowTemp[8] = 0;
                }
                rowTemp[9] = filaTemp[9].ToString();
                dtTotGenerales.Rows.Add(rowTemp);
            }
            ds.Tables.Add(dtTotGenerales);
            this.Cursor = Cursors.Arrow;
            return ds;
        }

        /// <summary>
        /// Reads the account-line table by position: 8 account, 9 description, 10 to 12 amounts, 0
        /// type, 2 code, 3 code name. Signo is "H" only when the debit text is exactly "0": debit
        /// "0" and credit "150" give H with balance 150, and debit "150" gives D. Zero-balance rows
        /// kept by the saldo-cero option also get H.
        /// </summary>
        private DataSet CrearDataSetExportExcel(DataTable dtExport) {
            var dsExport = new DataSet();
            DataTable dtExportSaldos = generarDataTableExportExcel();
            DataRow NewRowExport;
            foreach (DataRow tempRow in dtExport.Rows) {
                NewRowExport = dtExportSaldos.NewRow();
                NewRowExport["Cuenta"] = tempRow[8].ToString();
                NewRowExport["Descripcion"] = tempRow[9].ToString();
                NewRowExport["Debe"] = Convert.ToDecimal(tempRow[10].ToString());
                NewRowExport["Haber"] = Convert.ToDecimal(tempRow[11].ToString());
                NewRowExport["Saldo"] = Convert.ToDecimal(tempRow[12].ToString());
                if (tempRow[10].ToString().Equals("0")) {
                    NewRowExport["Signo"] = "H";
                } else {
                    NewRowExport["Signo"] = "D";
                }
                NewRowExport["TipoCC"] = tempRow[0].ToString();
                NewRowExport["CodCC"] = tempRow[2].ToString();
                NewRowExport["DescripcionCC"] = tempRow[3].ToString();
                dtExportSaldos.Rows.Add(NewRowExport);
            }
            dsExport.Tables.Add(dtExportSaldos);
            return dsExport;
        }

        /// <summary>
        /// Builds detached rows that are never added to dataTable; only the hashtable keeps them,
        /// and generarDataSets later copies them into the table in key order. Rows with a blank
        /// company are skipped. A non-negative amount from a non-sales source counts as expense.
        /// Otherwise expense starts at 0 and the concept picks where the amount goes.
        /// </summary>
        private void cargarDatosTotGenerales(ArrayList datos, bool sentG, DataTable dataTable, ref Hashtable hashTable) {
            for (int i = 0; i < datos.Count; i++) {
                var col = (string[])datos[i];
                if (!col[2].ToString().Trim().Equals(string.Empty)) {
                    DataRow newRow = dataTable.NewRow();
                    newRow[0] = col[2];
                    // Unknown company codes get an empty name. The lookup is repeated to read the
                    // name once the first call has returned non-null.
                    if (coreFactory.readEmpresaOrathor(col[2].ToString()) != null) {
                        newRow[1] = coreFactory.readEmpresaOrathor(col[2].ToString()).Denominacion;
                    } else {
                        newRow[1] = "";
                    }                    
                    newRow[2] = col[0];
                    newRow[3] = col[1];
                    newRow[4] = getDescripcionCC(col[0], col[1]);
                    // A negative value is recognised by a "-" in its text, not by parsing. For
                    // example, "250" from datosA is an expense of 250, and "-250" from datosA with
                    // an ordinary concept becomes sales of 250.
                    if (!col[5].Contains("-") && !sentG) {
                        newRow[5] = Convert.ToDecimal(col[5]);
                        newRow[6] = 0;
                    } else {
                        newRow[5] = 0;
                        // "Ventas" and "Certificaciones" keep their sign as sales. "Resultado de
                        // Ventas" sends a negative amount to expenses as a positive one, for
                        // example -40 gives expense 40, and sends a positive amount to sales. Any
                        // other concept gives sales equal to the absolute amount.
                        if (col[4].ToString().Equals("Ventas") || col[4].ToString().Equals("Certificaciones")) {
                            newRow[6] = Convert.ToDecimal(col[5]);
                        } else if (col[4].ToString().Equals("Resultado de Ventas")) {
                            if (col[5].Contains("-")) {
                                newRow[5] = Convert.ToDecimal(col[5]) * -1;
                                newRow[6] = 0;
                            } else {
                                newRow[5] = 0;
                                newRow[6] = Convert.ToDecimal(col[5]);
                            }
                        } else {
                            if (col[5].Contains("-")) {
                                newRow[6] = Convert.ToDecimal(col[5]) * -1;
                            } else {
                                newRow[6] = Convert.ToDecimal(col[5]);
                            }
                        }
                    }
                    newRow[7] = 0;
                    newRow[8] = 0;
                    // The key joins company, type and code with "?". The first row for a key is
                    // stored, and later rows with the same key add their expense, sales and result
                    // into that stored row. Result is still 0 here because generarDataSets derives
                    // it afterwards.
                    newRow[9] = col[2] + "?" + col[0] + "?" + col[1];
                    if (hashTable.Contains(newRow[9])) {
                        //esta la clave <FF> lo actualizo
                        var dataRow = (DataRow)hashTable[newRow[9]];
                        dataRow[5] = Convert.ToDecimal(dataRow[5]) + Convert.ToDecimal(newRow[5]);
                        dataRow[6] = Convert.ToDecimal(dataRow[6]) + Convert.ToDecimal(newRow[6]);
                        dataRow[7] = Convert.ToDecimal(dataRow[7]) + Convert.ToDecimal(newRow[7]);
                    } else {
                        hashTable.Add(newRow[9], newRow);
                    }
                }
            }
        }

        /// <summary>
        /// Rows with a blank company are skipped. For normal sources, a positive amount goes to
        /// debit and a negative one to credit as its absolute value. Sales (sentG) use the opposite
        /// sides. The balance column copies the non-zero side, so it is never negative. For
        /// example, "-250.00" from a cost source gives debit "0", credit "250.00" and balance
        /// "250.00".
        /// </summary>
        private void cargarDatos(ArrayList datos, bool sentG, ref DataTable dataTable) {
            if (datos.Count > 0) {
                IEnumerator i = datos.GetEnumerator();
                while (i.MoveNext()) {
                    var col = (string[])i.Current;
                    if (!col[2].ToString().Trim().Equals(string.Empty)) {
                        DataRow newRow = dataTable.NewRow();
                        newRow[0] = col[0];
                        newRow[1] = getDescripcionTipoCC(col[0]);
                        newRow[2] = col[1];
                        newRow[3] = getDescripcionCC(col[0], col[1]);
                        // Every row gets the same from/to text, read from the editors at load time
                        // in the current culture's short format.
                        newRow[4] = desdeDateTimeEditor.DateTime.ToShortDateString();
                        newRow[5] = hastaDateTimeEditor.DateTime.ToShortDateString();
                        newRow[6] = col[2];
                        if (coreFactory.readEmpresaOrathor(col[2].ToString()) != null) {
                            newRow[7] = coreFactory.readEmpresaOrathor(col[2].ToString()).Denominacion;
                        } else {
                            newRow[7] = "";
                        }
                        
                        newRow[8] = col[3];
                        newRow[9] = col[4];                                            
                        // Decimal.Parse uses the current culture, so the query amounts must be in
                        // that format; a value that cannot be parsed throws and is caught in
                        // ValidarDatos.
                        if (Decimal.Parse(col[5].ToString()) > 0) {                            
                            if (!sentG) {
                                newRow[10] = col[5];
                                newRow[11] = "0";
                                newRow[12] = newRow[10];
                            } else {
                                newRow[10] = "0";
                                newRow[11] = col[5];
                                newRow[12] = newRow[11];
                            }
                        }
                        if (Decimal.Parse(col[5].ToString()) < 0) {
                            if (!sentG) {
                                newRow[10] = "0";
                                newRow[11] = Convert.ToString(Math.Abs(decimal.Parse(col[5].ToString())));
                                newRow[12] = newRow[11];
                            } else {
                                newRow[10] = Convert.ToString(Math.Abs(decimal.Parse(col[5].ToString())));
                                newRow[11] = "0";
                                newRow[12] = newRow[10];
                            }
                        }
                        // A zero amount matches neither branch above, so its amount cells are only
                        // filled here. With the option off, zero lines are dropped, which also
                        // keeps every added row's debit and credit set for the export conversion.
                        if (objZalvovexCheckEditorSaldoCero.Checked)
                        {
                            if (Decimal.Parse(col[5].ToString()) == 0) {                                
                                newRow[10] = "0";
                                newRow[11] = "0";
                                newRow[12] = "0";                                 
                            }                     
                            dataTable.Rows.Add(newRow);   
                        } else {
                               if (Decimal.Parse(col[5].ToString()) != 0) {                                     
                                   dataTable.Rows.Add(newRow);
                               }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each row of datosB, searches datosA for the same type, code, company and account. A
        /// match gets B's amount added to its text in place, for example "100" plus "-30" gives
        /// "70". A row with no match is appended as-is. The search covers rows appended earlier, so
        /// two B rows with the same key also merge.
        /// </summary>
        private static void sumarDatos(ref ArrayList datosA, ArrayList datosB) {
            var i = datosB.GetEnumerator();
            while (i.MoveNext()) {
                var colB = (string[])i.Current;
                bool bAgregarFinal = false;
                for (int j = 0; j < datosA.Count; j++) {
                    var colA = (string[])datosA[j];
                    if (colA[0] == colB[0] && colA[1] == colB[1] && colA[2] == colB[2] && colA[3] == colB[3]) {
                        colA[5] = Convert.ToString(decimal.Parse(colA[5].ToString()) + decimal.Parse(colB[5].ToString()));
                        bAgregarFinal = true;
                        break;
                    }
                }
                if (!bAgregarFinal) {
                    datosA.Add(colB);
                }
            }
        }

        /// <summary>
        /// Maps type codes to display names. "TT" and any unknown code give an empty name; the
        /// single space gives the no-imputation label.
        /// </summary>
        private string getDescripcionTipoCC(string tipoCC) {
            string desTipoCC = string.Empty;
            switch (tipoCC) {
                case "OB":
                    desTipoCC = "Obras";
                    break;
                case "PR":
                    desTipoCC = "Promociones";
                    break;
                case "GI":
                    desTipoCC = "Gastos de Inmovilizado";
                    break;
                case "CC":
                    desTipoCC = "Centros de Costos";
                    break;
                case "GE":
                    desTipoCC = "Gastos de Estructura";
                    break;
                case "GP":
                    desTipoCC = "Gastos de Personal";
                    break;
                case " ":
                    desTipoCC = "Sin Imputación de Costos";
                    break;
                default:
                    desTipoCC = "";
                    break;
            }
            return desTipoCC;
        }

        /// <summary>
        /// Looks up the single record for the row's code on every call, one lookup per row. Unknown
        /// codes and the single-space type give an empty description.
        /// </summary>
        private string getDescripcionCC(string tipoCC, string codCC) {
            string complementarioCC = string.Empty;
            switch (tipoCC) {
                case "OB":
                    ObraOrathor obra = coreFactory.readObraOrathor(codCC);
                    if (obra != null) {
                        complementarioCC = obra.Descripcion;
                    }
                    break;
                case "PR":
                    Promocion promocion = coreFactory.readPromocion(codCC);
                    if (promocion != null) {
                        complementarioCC = promocion.Denominacion;
                    }
                    break;
                case "GI":
                    Inmovilizado inmovilizado = coreFactory.readInmovilizado(codCC);
                    if (inmovilizado != null) {
                        complementarioCC = inmovilizado.Descripcion;
                    }
                    break;
                case "GE":
                    GastosEstructuraN1 gastoEstruct = coreFactory.readGastosEstructuraN1(codCC);
                    if (gastoEstruct != null) {
                        complementarioCC = gastoEstruct.DescrPrimerNivel;
                    }
                    break;
                case "GP":
                    // Worker codes are parsed with Int32.Parse, so a non-numeric GP code coming
                    // back from a query throws. The exception is caught in ValidarDatos.
                    var trabajador = coreFactory.readTrabajadorOrathor(Int32.Parse(codCC));
                    if (trabajador != null) {
                        complementarioCC = trabajador.Nombre + " " + trabajador.Apellido1 + " " + trabajador.Apellido2;
                    }
                    break;
                case "CC":
                    CentroCostos centroCosto = coreFactory.readCentroCostos(codCC);
                    if (centroCosto != null) {
                        complementarioCC = centroCosto.DescPrimerNivel;
                    }
                    break;
            }
            return complementarioCC;
        }

        /// <summary>
        /// Highlighting a row with a real company code unchecks "Todas" when that row exists.
        /// Highlighting the "Todas" row (empty code) unchecks every row and then checks row 0, so
        /// "Todas" ends up as the only selection. Errors go to the exception dialog instead of
        /// escaping the event.
        /// </summary>
        private void objCheckedListBoxEmpresa_SelectedIndexChanged(object sender, EventArgs e) {
            try {                
                getErrorProvider().SetError(objCheckedListBoxEmpresa, "");
                if (!objCheckedListBoxEmpresa.SelectedValue.Equals(string.Empty)) {
                    if (bTodasEmpresas == true) {
                        //descheckeamos la fila de todas
                        objCheckedListBoxEmpresa.SetItemChecked(0, false);
                    }
                } else {
                    for (int i = 0; i <= objCheckedListBoxEmpresa.Items.Count - 1; i++) {
                        objCheckedListBoxEmpresa.SetItemChecked(i,false);
                    }
                    //seteamos primer valor que muchas empresas
                    objCheckedListBoxEmpresa.SetItemChecked(0,true);                   
                }              
            } catch (Exception exception)
            {
                var exceptionForm = new FormException(exception);
                exceptionForm.ShowDialog();
            }                        
        }

        /// <summary>
        /// Export button entry point; shares the F4 path with the key and ignores its result.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e) {
            F4();
        }

        /// <summary>
        /// The components container owns the ErrorProvider, so disposing it here releases that
        /// provider too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaldosDeGestionForm));
            ultraGroupBox1 = new UltraGroupBox();
            ultraGroupBox4 = new UltraGroupBox();
            gastosPersonalDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            centroCostosDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            gastosEstrDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            inmovilizadosDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            promocionesDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            obrasDomainFakeComboBox = new ZalvovexDomainFakeComboBox();
            gastosPersonalCheckEditor = new UltraCheckEditor();
            centrosCostosCheckEditor = new UltraCheckEditor();
            gastosEstructuraultraCheckEditor = new UltraCheckEditor();
            gastosInmovilizadosCheckEditor = new UltraCheckEditor();
            promocionesCheckEditor = new UltraCheckEditor();
            obrasCheckEditor = new UltraCheckEditor();
            totalGeneralCheckEditor = new UltraCheckEditor();
            centrosDeCostosOptionSet = new UltraOptionSet();
            ultraGroupBox3 = new UltraGroupBox();
            objZalvovexCheckEditorSaldoCero = new ZalvovexCheckEditor();
            objCheckedListBoxEmpresa = new CheckedListBox();
            objZalvovexLabelTexto = new ZalvovexLabel();
            objCheckContab = new ZalvovexCheckEditor();
            hastaDateTimeEditor = new UltraDateTimeEditor();
            ultraLabel2 = new UltraLabel();
            ultraLabel1 = new UltraLabel();
            desdeDateTimeEditor = new UltraDateTimeEditor();
            ultraLabel3 = new UltraLabel();
            ultraGroupBox2 = new UltraGroupBox();
            objUltraButtonExportar = new UltraButton();
            aceptarButton = new UltraButton();
            cancelarButton = new UltraButton();
            errorProvider = new ErrorProvider(components);
            ((ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)(ultraGroupBox4)).BeginInit();
            ultraGroupBox4.SuspendLayout();
            ((ISupportInitialize)(centrosDeCostosOptionSet)).BeginInit();
            ((ISupportInitialize)(ultraGroupBox3)).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((ISupportInitialize)(hastaDateTimeEditor)).BeginInit();
            ((ISupportInitialize)(desdeDateTimeEditor)).BeginInit();
            ((ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)(errorProvider)).BeginInit();
            SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ultraGroupBox1.Controls.Add(ultraGroupBox4);
            ultraGroupBox1.Controls.Add(ultraGroupBox3);
            ultraGroupBox1.Location = new Point(9, 1);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new Size(712, 377);
            ultraGroupBox1.TabIndex = 0;
            ultraGroupBox1.Text = "Filtros";
            // 
            // ultraGroupBox4
            // 
            ultraGroupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ultraGroupBox4.Controls.Add(gastosPersonalDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(centroCostosDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(gastosEstrDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(inmovilizadosDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(promocionesDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(obrasDomainFakeComboBox);
            ultraGroupBox4.Controls.Add(gastosPersonalCheckEditor);
            ultraGroupBox4.Controls.Add(centrosCostosCheckEditor);
            ultraGroupBox4.Controls.Add(gastosEstructuraultraCheckEditor);
            ultraGroupBox4.Controls.Add(gastosInmovilizadosCheckEditor);
            ultraGroupBox4.Controls.Add(promocionesCheckEditor);
            ultraGroupBox4.Controls.Add(obrasCheckEditor);
            ultraGroupBox4.Controls.Add(totalGeneralCheckEditor);
            ultraGroupBox4.Controls.Add(centrosDeCostosOptionSet);
            ultraGroupBox4.Location = new Point(13, 127);
            ultraGroupBox4.Name = "ultraGroupBox4";
            ultraGroupBox4.Size = new Size(686, 237);
            ultraGroupBox4.TabIndex = 1;
            ultraGroupBox4.Text = "Centros de Costos";
            // 
            // gastosPersonalDomainFakeComboBox
            // 
            gastosPersonalDomainFakeComboBox.Enabled = false;
            gastosPersonalDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosPersonalDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosPersonalDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosPersonalDomainFakeComboBox.Location = new Point(265, 173);
            gastosPersonalDomainFakeComboBox.Name = "gastosPersonalDomainFakeComboBox";
            gastosPersonalDomainFakeComboBox.Predecessor = null;
            gastosPersonalDomainFakeComboBox.SearchButtonEnabled = true;
            gastosPersonalDomainFakeComboBox.Size = new Size(343, 21);
            gastosPersonalDomainFakeComboBox.TabIndex = 20;
            gastosPersonalDomainFakeComboBox.TitleWidth = 0;
            gastosPersonalDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.TrabajadorOrathor;
            // 
            // centroCostosDomainFakeComboBox
            // 
            centroCostosDomainFakeComboBox.Enabled = false;
            centroCostosDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            centroCostosDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            centroCostosDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            centroCostosDomainFakeComboBox.Location = new Point(265, 149);
            centroCostosDomainFakeComboBox.Name = "centroCostosDomainFakeComboBox";
            centroCostosDomainFakeComboBox.Predecessor = null;
            centroCostosDomainFakeComboBox.SearchButtonEnabled = true;
            centroCostosDomainFakeComboBox.Size = new Size(343, 21);
            centroCostosDomainFakeComboBox.TabIndex = 18;
            centroCostosDomainFakeComboBox.TitleWidth = 0;
            centroCostosDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.CentroCostos;
            // 
            // gastosEstrDomainFakeComboBox
            // 
            gastosEstrDomainFakeComboBox.Enabled = false;
            gastosEstrDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosEstrDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosEstrDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gastosEstrDomainFakeComboBox.Location = new Point(265, 125);
            gastosEstrDomainFakeComboBox.Name = "gastosEstrDomainFakeComboBox";
            gastosEstrDomainFakeComboBox.Predecessor = null;
            gastosEstrDomainFakeComboBox.SearchButtonEnabled = true;
            gastosEstrDomainFakeComboBox.Size = new Size(343, 21);
            gastosEstrDomainFakeComboBox.TabIndex = 16;
            gastosEstrDomainFakeComboBox.TitleWidth = 0;
            gastosEstrDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.GastosEstructuraN1;
            // 
            // inmovilizadosDomainFakeComboBox
            // 
            inmovilizadosDomainFakeComboBox.Enabled = false;
            inmovilizadosDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            inmovilizadosDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            inmovilizadosDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            inmovilizadosDomainFakeComboBox.Location = new Point(265, 100);
            inmovilizadosDomainFakeComboBox.Name = "inmovilizadosDomainFakeComboBox";
            inmovilizadosDomainFakeComboBox.Predecessor = null;
            inmovilizadosDomainFakeComboBox.SearchButtonEnabled = true;
            inmovilizadosDomainFakeComboBox.Size = new Size(343, 21);
            inmovilizadosDomainFakeComboBox.TabIndex = 13;
            inmovilizadosDomainFakeComboBox.TitleWidth = 0;
            inmovilizadosDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.Inmovilizado;
            // 
            // promocionesDomainFakeComboBox
            // 
            promocionesDomainFakeComboBox.Enabled = false;
            promocionesDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            promocionesDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            promocionesDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            promocionesDomainFakeComboBox.Location = new Point(265, 76);
            promocionesDomainFakeComboBox.Name = "promocionesDomainFakeComboBox";
            promocionesDomainFakeComboBox.Predecessor = null;
            promocionesDomainFakeComboBox.SearchButtonEnabled = true;
            promocionesDomainFakeComboBox.Size = new Size(343, 21);
            promocionesDomainFakeComboBox.TabIndex = 11;
            promocionesDomainFakeComboBox.TitleWidth = 0;
            promocionesDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.Promocion;
            // 
            // obrasDomainFakeComboBox
            // 
            obrasDomainFakeComboBox.Enabled = false;
            obrasDomainFakeComboBox.FontCode = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            obrasDomainFakeComboBox.FontDescription = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            obrasDomainFakeComboBox.FontTitle = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            obrasDomainFakeComboBox.Location = new Point(265, 52);
            obrasDomainFakeComboBox.Name = "obrasDomainFakeComboBox";
            obrasDomainFakeComboBox.Predecessor = null;
            obrasDomainFakeComboBox.SearchButtonEnabled = true;
            obrasDomainFakeComboBox.Size = new Size(343, 21);
            obrasDomainFakeComboBox.TabIndex = 9;
            obrasDomainFakeComboBox.TitleWidth = 0;
            obrasDomainFakeComboBox.TypeOf = ZalvovexDomainFakeComboBox.FakeControllerType.ObraOrathor;
            // 
            // gastosPersonalCheckEditor
            // 
            gastosPersonalCheckEditor.Checked = true;
            gastosPersonalCheckEditor.CheckState = CheckState.Checked;
            gastosPersonalCheckEditor.Enabled = false;
            gastosPersonalCheckEditor.Location = new Point(197, 173);
            gastosPersonalCheckEditor.Name = "gastosPersonalCheckEditor";
            gastosPersonalCheckEditor.Size = new Size(62, 20);
            gastosPersonalCheckEditor.TabIndex = 19;
            gastosPersonalCheckEditor.Text = "Todos";
            gastosPersonalCheckEditor.CheckedChanged += new EventHandler(gastosPersonalCheckEditor_CheckedChanged);
            // 
            // centrosCostosCheckEditor
            // 
            centrosCostosCheckEditor.Checked = true;
            centrosCostosCheckEditor.CheckState = CheckState.Checked;
            centrosCostosCheckEditor.Enabled = false;
            centrosCostosCheckEditor.Location = new Point(197, 149);
            centrosCostosCheckEditor.Name = "centrosCostosCheckEditor";
            centrosCostosCheckEditor.Size = new Size(62, 20);
            centrosCostosCheckEditor.TabIndex = 17;
            centrosCostosCheckEditor.Text = "Todos";
            centrosCostosCheckEditor.CheckedChanged += new EventHandler(centrosCostosCheckEditor_CheckedChanged);
            // 
            // gastosEstructuraultraCheckEditor
            // 
            gastosEstructuraultraCheckEditor.Checked = true;
            gastosEstructuraultraCheckEditor.CheckState = CheckState.Checked;
            gastosEstructuraultraCheckEditor.Enabled = false;
            gastosEstructuraultraCheckEditor.Location = new Point(197, 125);
            gastosEstructuraultraCheckEditor.Name = "gastosEstructuraultraCheckEditor";
            gastosEstructuraultraCheckEditor.Size = new Size(62, 20);
            gastosEstructuraultraCheckEditor.TabIndex = 14;
            gastosEstructuraultraCheckEditor.Text = "Todos";
            gastosEstructuraultraCheckEditor.CheckedChanged += new EventHandler(gastosEstructuraultraCheckEditor_CheckedChanged);
            // 
            // gastosInmovilizadosCheckEditor
            // 
            gastosInmovilizadosCheckEditor.Checked = true;
            gastosInmovilizadosCheckEditor.CheckState = CheckState.Checked;
            gastosInmovilizadosCheckEditor.Enabled = false;
            gastosInmovilizadosCheckEditor.Location = new Point(197, 100);
            gastosInmovilizadosCheckEditor.Name = "gastosInmovilizadosCheckEditor";
            gastosInmovilizadosCheckEditor.Size = new Size(62, 20);
            gastosInmovilizadosCheckEditor.TabIndex = 12;
            gastosInmovilizadosCheckEditor.Text = "Todos";
            gastosInmovilizadosCheckEditor.CheckedChanged += new EventHandler(gastosInmovilizadosCheckEditor_CheckedChanged);
            // 
            // promocionesCheckEditor
            // 
            promocionesCheckEditor.Checked = true;
            promocionesCheckEditor.CheckState = CheckState.Checked;
            promocionesCheckEditor.Enabled = false;
            promocionesCheckEditor.Location = new Point(197, 76);
            promocionesCheckEditor.Name = "promocionesCheckEditor";
            promocionesCheckEditor.Size = new Size(62, 20);
            promocionesCheckEditor.TabIndex = 10;
            promocionesCheckEditor.Text = "Todos";
            promocionesCheckEditor.CheckedChanged += new EventHandler(promocionesCheckEditor_CheckedChanged);
            // 
            // obrasCheckEditor
            // 
            obrasCheckEditor.Checked = true;
            obrasCheckEditor.CheckState = CheckState.Checked;
            obrasCheckEditor.Enabled = false;
            obrasCheckEditor.Location = new Point(197, 52);
            obrasCheckEditor.Name = "obrasCheckEditor";
            obrasCheckEditor.Size = new Size(62, 20);
            obrasCheckEditor.TabIndex = 8;
            obrasCheckEditor.Text = "Todos";
            obrasCheckEditor.CheckedChanged += new EventHandler(obrasCheckEditor_CheckedChanged);
            // 
            // totalGeneralCheckEditor
            // 
            totalGeneralCheckEditor.Checked = true;
            totalGeneralCheckEditor.CheckState = CheckState.Checked;
            totalGeneralCheckEditor.Location = new Point(197, 28);
            totalGeneralCheckEditor.Name = "totalGeneralCheckEditor";
            totalGeneralCheckEditor.Size = new Size(179, 20);
            totalGeneralCheckEditor.TabIndex = 7;
            totalGeneralCheckEditor.Text = "Incluir resumen final";
            // 
            // centrosDeCostosOptionSet
            // 
            centrosDeCostosOptionSet.BackColor = Color.Transparent;
            centrosDeCostosOptionSet.BackColorInternal = Color.Transparent;
            centrosDeCostosOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            centrosDeCostosOptionSet.CheckedIndex = 0;
            valueListItem1.DataValue = "todosValueListItem";
            valueListItem1.DisplayText = "Todos los Centro de Costos";
            valueListItem2.DataValue = "obrasValueListItem";
            valueListItem2.DisplayText = "Obras [OB]";
            valueListItem3.DataValue = "promocionesValueListItem";
            valueListItem3.DisplayText = "Promociones [PR]";
            valueListItem4.DataValue = "gastosInmovilizadosValueListItem";
            valueListItem4.DisplayText = "Gastos de Inmovilizados [GI]";
            valueListItem5.DataValue = "gastosEstructuraValueListItem";
            valueListItem5.DisplayText = "Gastos de Estructura [GE]";
            valueListItem6.DataValue = "centrosCostosValueListItem";
            valueListItem6.DisplayText = "Centros de Costos [CC]";
            valueListItem7.DataValue = "gastosPersonalValueListItem";
            valueListItem7.DisplayText = "Gastos de Personal [GP]";
            valueListItem8.DataValue = "sinImpCostosValueListItem";
            valueListItem8.DisplayText = "Sin Imputación de Costos";
            centrosDeCostosOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem1,
                valueListItem2,
                valueListItem3,
                valueListItem4,
                valueListItem5,
                valueListItem6,
                valueListItem7,
                valueListItem8});
            centrosDeCostosOptionSet.ItemSpacingVertical = 10;
            centrosDeCostosOptionSet.Location = new Point(17, 27);
            centrosDeCostosOptionSet.Name = "centrosDeCostosOptionSet";
            centrosDeCostosOptionSet.Size = new Size(174, 190);
            centrosDeCostosOptionSet.TabIndex = 6;
            centrosDeCostosOptionSet.Text = "Todos los Centro de Costos";
            centrosDeCostosOptionSet.ValueChanged += new EventHandler(centrosDeCostosOptionSet_ValueChanged);
            // 
            // ultraGroupBox3
            // 
            ultraGroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ultraGroupBox3.Controls.Add(objZalvovexCheckEditorSaldoCero);
            ultraGroupBox3.Controls.Add(objCheckedListBoxEmpresa);
            ultraGroupBox3.Controls.Add(objZalvovexLabelTexto);
            ultraGroupBox3.Controls.Add(objCheckContab);
            ultraGroupBox3.Controls.Add(hastaDateTimeEditor);
            ultraGroupBox3.Controls.Add(ultraLabel2);
            ultraGroupBox3.Controls.Add(ultraLabel1);
            ultraGroupBox3.Controls.Add(desdeDateTimeEditor);
            ultraGroupBox3.Controls.Add(ultraLabel3);
            ultraGroupBox3.Location = new Point(13, 13);
            ultraGroupBox3.Name = "ultraGroupBox3";
            ultraGroupBox3.Size = new Size(686, 108);
            ultraGroupBox3.TabIndex = 0;
            ultraGroupBox3.Text = "Fechas";
            // 
            // objZalvovexCheckEditorSaldoCero
            // 
            objZalvovexCheckEditorSaldoCero.Clave = false;
            objZalvovexCheckEditorSaldoCero.ColorDeFondo = Color.Empty;
            objZalvovexCheckEditorSaldoCero.Location = new Point(18, 75);
            objZalvovexCheckEditorSaldoCero.ModificableDiseño = true;
            objZalvovexCheckEditorSaldoCero.ModificableHabilitado = true;
            objZalvovexCheckEditorSaldoCero.ModificableVisible = true;
            objZalvovexCheckEditorSaldoCero.Name = "objZalvovexCheckEditorSaldoCero";
            objZalvovexCheckEditorSaldoCero.ZalvovexVisible = true;
            objZalvovexCheckEditorSaldoCero.Size = new Size(287, 27);
            objZalvovexCheckEditorSaldoCero.SoloLectura = false;
            objZalvovexCheckEditorSaldoCero.TabIndex = 5;
            objZalvovexCheckEditorSaldoCero.Text = "Incluir cuentas con movimientos y saldo cero";
            // 
            // objCheckedListBoxEmpresa
            // 
            objCheckedListBoxEmpresa.FormattingEnabled = true;
            objCheckedListBoxEmpresa.Location = new Point(440, 20);
            objCheckedListBoxEmpresa.Name = "objCheckedListBoxEmpresa";
            objCheckedListBoxEmpresa.Size = new Size(236, 79);
            objCheckedListBoxEmpresa.TabIndex = 3;
            objCheckedListBoxEmpresa.SelectedIndexChanged += new EventHandler(objCheckedListBoxEmpresa_SelectedIndexChanged);
            // 
            // objZalvovexLabelTexto
            // 
            appearance1.TextVAlignAsString = "Middle";
            objZalvovexLabelTexto.Appearance = appearance1;
            objZalvovexLabelTexto.Clave = false;
            objZalvovexLabelTexto.ColorDeFondo = Color.Empty;
            objZalvovexLabelTexto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            objZalvovexLabelTexto.Location = new Point(229, 53);
            objZalvovexLabelTexto.ModificableDiseño = true;
            objZalvovexLabelTexto.ModificableHabilitado = true;
            objZalvovexLabelTexto.ModificableVisible = true;
            objZalvovexLabelTexto.Name = "objZalvovexLabelTexto";
            objZalvovexLabelTexto.ZalvovexVisible = true;
            objZalvovexLabelTexto.Size = new Size(133, 22);
            objZalvovexLabelTexto.SoloLectura = false;
            objZalvovexLabelTexto.TabIndex = 4;
            objZalvovexLabelTexto.Text = "Fecha de Contabilización";
            // 
            // objCheckContab
            // 
            objCheckContab.Checked = true;
            objCheckContab.CheckState = CheckState.Checked;
            objCheckContab.Clave = false;
            objCheckContab.ColorDeFondo = Color.Empty;
            objCheckContab.Location = new Point(18, 51);
            objCheckContab.ModificableDiseño = true;
            objCheckContab.ModificableHabilitado = true;
            objCheckContab.ModificableVisible = true;
            objCheckContab.Name = "objCheckContab";
            objCheckContab.ZalvovexVisible = true;
            objCheckContab.Size = new Size(186, 27);
            objCheckContab.SoloLectura = false;
            objCheckContab.TabIndex = 4;
            objCheckContab.Text = "Solo movimientos contabilizados";
            objCheckContab.CheckedChanged += new EventHandler(objCheckContab_CheckedChanged);
            // 
            // hastaDateTimeEditor
            // 
            hastaDateTimeEditor.Location = new Point(269, 24);
            hastaDateTimeEditor.Name = "hastaDateTimeEditor";
            hastaDateTimeEditor.Size = new Size(91, 21);
            hastaDateTimeEditor.TabIndex = 1;
            hastaDateTimeEditor.AfterEnterEditMode += new EventHandler(hastaDateTimeEditor_AfterEnterEditMode);
            // 
            // ultraLabel2
            // 
            ultraLabel2.Location = new Point(196, 26);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(75, 16);
            ultraLabel2.TabIndex = 2;
            ultraLabel2.Text = "Fecha Hasta";
            // 
            // ultraLabel1
            // 
            ultraLabel1.Location = new Point(16, 26);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(75, 16);
            ultraLabel1.TabIndex = 1;
            ultraLabel1.Text = "Fecha Desde";
            // 
            // desdeDateTimeEditor
            // 
            desdeDateTimeEditor.Location = new Point(92, 24);
            desdeDateTimeEditor.Name = "desdeDateTimeEditor";
            desdeDateTimeEditor.Size = new Size(91, 21);
            desdeDateTimeEditor.TabIndex = 0;
            desdeDateTimeEditor.AfterEnterEditMode += new EventHandler(desdeDateTimeEditor_AfterEnterEditMode);
            // 
            // ultraLabel3
            // 
            ultraLabel3.Location = new Point(380, 26);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new Size(75, 16);
            ultraLabel3.TabIndex = 6;
            ultraLabel3.Text = "Empresas";
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ultraGroupBox2.Controls.Add(objUltraButtonExportar);
            ultraGroupBox2.Controls.Add(aceptarButton);
            ultraGroupBox2.Controls.Add(cancelarButton);
            ultraGroupBox2.Location = new Point(9, 384);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new Size(712, 61);
            ultraGroupBox2.TabIndex = 1;
            ultraGroupBox2.Text = "Acciones";
            // 
            // objUltraButtonExportar
            // 
            objUltraButtonExportar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            objUltraButtonExportar.Location = new Point(469, 21);
            objUltraButtonExportar.Name = "objUltraButtonExportar";
            objUltraButtonExportar.Size = new Size(123, 23);
            objUltraButtonExportar.TabIndex = 22;
            objUltraButtonExportar.Text = "Exportar a Excel [F4]";
            objUltraButtonExportar.Click += new EventHandler(ultraButton1_Click);
            // 
            // aceptarButton
            // 
            aceptarButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            aceptarButton.Location = new Point(372, 21);
            aceptarButton.Name = "aceptarButton";
            aceptarButton.Size = new Size(91, 23);
            aceptarButton.TabIndex = 21;
            aceptarButton.Text = "Imprimir [F2]";
            aceptarButton.Click += new EventHandler(aceptarButton_Click);
            // 
            // cancelarButton
            // 
            cancelarButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelarButton.Location = new Point(598, 21);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new Size(91, 23);
            cancelarButton.TabIndex = 23;
            cancelarButton.Text = "Cancelar [Esc]";
            cancelarButton.Click += new EventHandler(cancelarButton_Click);
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // SaldosDeGestionForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(731, 456);
            Controls.Add(ultraGroupBox2);
            Controls.Add(ultraGroupBox1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "SaldosDeGestionForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Saldos de Gestión";
            ((ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(ultraGroupBox4)).EndInit();
            ultraGroupBox4.ResumeLayout(false);
            ((ISupportInitialize)(centrosDeCostosOptionSet)).EndInit();
            ((ISupportInitialize)(ultraGroupBox3)).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ultraGroupBox3.PerformLayout();
            ((ISupportInitialize)(hastaDateTimeEditor)).EndInit();
            ((ISupportInitialize)(desdeDateTimeEditor)).EndInit();
            ((ISupportInitialize)(ultraGroupBox2)).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(errorProvider)).EndInit();
            ResumeLayout(false);
        }

        #region BusinessClasses

        /// <summary>
        /// Holds a copy of the filter for the delivery-note query on the worker thread. Its result
        /// and error fields are written there and read on the UI thread only after Join, so the
        /// reads happen after the writes have finished.
        /// </summary>
        private class SentenciaB {

            private string tipoCC;
            private string codCC;
            private DateTime fechaIni;
            private DateTime fechaFin;
            private bool bContab;
            private string empresaCC;
            private ArrayList datosB;
            private Exception error;

            public SentenciaB(string tipoCC, string codCC, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC) {
                this.tipoCC = tipoCC;
                this.codCC = codCC;
                this.fechaIni = fechaIni;
                this.fechaFin = fechaFin;
                bContab = bContabilizados;
                this.empresaCC = empresaCC;
            }

            public void getAlbaranesDeCompra() {
                try {
                    // Each call creates its own core, so the worker thread does not use the form's
                    // instance concurrently with the queries on the UI thread.
                    ICore coreFactory = CoreFactory.createCore();
                    datosB = coreFactory.getAlbaranesDeCompra(tipoCC, codCC, fechaIni, fechaFin, bContab, empresaCC);
                } catch (Exception ex) {
                    // The exception is stored rather than let out, because an unhandled exception
                    // on a plain Thread would end the process. getDatosB rethrows it on the
                    // calling thread.
                    error = ex;
                }
            }

            /// <summary>
            /// Must be called after the thread has been joined. A stored error is rethrown as a new
            /// Exception with the same message and the original as InnerException; otherwise the
            /// query result is returned.
            /// </summary>
            public ArrayList getDatosB() {
                if (error != null) {
                    throw new Exception(error.Message, error);
                }
                return datosB;
            }
        }
        #endregion
    }
}

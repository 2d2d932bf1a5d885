/*
 * Lets the user pick construction works ("obras") and a date range as input for a cost analysis,
 * then hands the picks back to the form that opened it. Refrescar fills the grid with works: it
 * gathers companies, queries works per company according to the estado combo, optionally narrows
 * them with the filter text, and binds the result. On Aceptar or F2, dataOK copies the rows whose
 * Sel cell is checked into bcObrasSel and closes with DialogResult.OK. The caller then reads
 * getSelection, getFechas and getOpcionCap. One lazily created ICore serves every query and is
 * disposed when the form closes.
 */
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using WelriTor;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    public class IngresoAnalisisCostosBoundForm : FormKey
    {
        #region Constructores
        /// <summary>
        /// InitializeComponent must run first because IniciarApariencia and InicializarGrid use
        /// controls it creates.
        /// </summary>
        public IngresoAnalisisCostosBoundForm()
            : base()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this);

            IniciarApariencia();
            InicializarGrid();
        }
        #endregion
        #region Campos
        private const string MSG_EXIST_EMPRESA = "La empresa seleccionada no existe";
        private const string MSG_FECHAS = "Debe seleccionar un rango de fechas";
        private const string MSG_FECHA_HASTA = "Debe ingresar fecha final del periodo";
        private const string MSG_LONG_EJERCICIO = "La longitud del campo debe ser de 2 caracteres";
        private const string MSG_EXIST_EJERCICIO = "El ejercicio seleccionado no existe para la obra ";
        private const string MSG_SELECT = "Debe seleccionar el menos una obra";
        
        /// <summary>
        /// Holds every work gathered by the last Refrescar, before the text filter is applied; it
        /// is cleared at the start of each refresh.
        /// </summary>
        private BusinessContainer<ObraOrathor> bcObras = new BusinessContainer<ObraOrathor>();
        /// <summary>
        /// Filled only by dataOK and returned by getSelection, so it is meaningful only after
        /// Aceptar or F2 succeeded.
        /// </summary>
        private BusinessContainer<ObraOrathor> bcObrasSel = new BusinessContainer<ObraOrathor>();

        /// <summary>
        /// Created on first use by getCore and disposed in the FormClosed handler; it stays null if
        /// no query ever ran.
        /// </summary>
        private ICore core = null;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManager;

        private System.ComponentModel.IContainer components = null;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexButton objZalvovexButton_Aceptar;
        private ZalvovexButton objZalvovexButton_Cancelar;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexComboEditor objZalvovexComboEstado;
        private ZalvovexTextEditor objZalvovexTextEditorDescEmp;
        private ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexGroupBox zalvovexGroupBox4;
        private ZalvovexTextEditor objZalvovexTextEditorFiltro;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexGroupBox zalvovexGroupBox5;
        private ZalvovexCheckEditor objZalvovexCheckSoloCap;
        private ZalvovexGroupBox zalvovexGroupBox6;
        private ZalvovexWinGrid objZalvovexWinGridObras;
        private ZalvovexDateTimeEditor objZalvovexFechaDesde;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexDateTimeEditor objZalvovexFechaHasta;
        #endregion
        
        #region Funciones
        private void IniciarApariencia()
        {
            objZalvovexButton_Aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButton_Cancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonBuscarEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            // Selecting index 0 gives the estado combo a starting text, so Refrescar's empty-text
            // check passes without any user action.
            VelvoRia.LogicaNegocio.Combos.CargarComboEstadoObras(objZalvovexComboEstado);
            this.objZalvovexComboEstado.SelectedIndex = 0;
        }

        private void InicializarGrid()
        {
            // One column-info value is reused for all three columns, so a setting stays in force
            // until it is reassigned: Descripcion keeps ReadOnly true from Codigo, and Sel keeps
            // MinWidth 80 and MaxWidth 300 from the earlier columns.
            ZalvovexUltraGridManager.StructColumnInfo objStructColInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objZalvovexUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridObras);

            // The band name matches the element type of the containers bound in Refrescar.
            objStructColInfo.BandName = "ObraOrathor";
            objStructColInfo.ColHAlignment = ColHAlignment.Default;
            objStructColInfo.AllowFiltering = true;
            objStructColInfo.AllowGrouping = false;
            objStructColInfo.AllowSummary = AllowRowSummaries.True;

            objStructColInfo.ColumnName = "Codigo";
            objStructColInfo.ColumnCaption = "Código";
            objStructColInfo.IsKeyColumn = true;
            objStructColInfo.ReadOnly = true;
            objStructColInfo.MinWidth = 80;
            objStructColInfo.Width = 100;
            objStructColInfo.MaxWidth = 150;
            objStructColInfo.ColHAlignment = ColHAlignment.Left;
            objZalvovexUltraGridManager.AddVisibleColumn(objStructColInfo);

            objStructColInfo.ColumnName = "Descripcion";
            objStructColInfo.ColumnCaption = "Descripción";
            objStructColInfo.IsKeyColumn = false;
            objStructColInfo.MinWidth = 80;
            objStructColInfo.Width = 250;
            objStructColInfo.MaxWidth = 300;
            objStructColInfo.ColHAlignment = ColHAlignment.Left;
            objZalvovexUltraGridManager.AddVisibleColumn(objStructColInfo);

            // dataOK decides which works are selected by reading this column's cell text.
            objStructColInfo.ColumnName = "Sel";
            objStructColInfo.ColumnCaption = "Seleccionar";
            objStructColInfo.ReadOnly = false;
            objStructColInfo.Width = 70;
            objStructColInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManager.AddVisibleColumn(objStructColInfo);

            objZalvovexUltraGridManager.AvoidEditingKeys = false;
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
        }

        public BusinessContainer<ObraOrathor> getSelection()
        {
            return bcObrasSel;
        }

        public bool getOpcionCap()
        {
            return objZalvovexCheckSoloCap.Checked;
        }

        /// <summary>
        /// Returns [desde, hasta]. When the desde control shows the sentinel text, element 0
        /// becomes DateTime(1,1,1); otherwise it is the control's date. Hasta is returned as it
        /// stands, and after a successful dataOK it has already been replaced by Now if it held the
        /// sentinel.
        /// </summary>
        public DateTime[] getFechas()
        {
            DateTime[] fechas = new DateTime[2];

            // Compares the date rendered as text, so a match depends on Convert.ToString
            // formatting with the current culture in exactly this shape.
            if (Convert.ToString(objZalvovexFechaDesde.DateTime) == "01/01/1753 0:00:00")
            {
                fechas[0] = new DateTime(1, 1, 1);
            }
            else
            {
                fechas[0] = objZalvovexFechaDesde.DateTime;
            }

            fechas[1] = objZalvovexFechaHasta.DateTime;

            return fechas;
        }

        /// <summary>
        /// Collects the checked rows, rejects an empty selection with a message, and fills an unset
        /// hasta date. Any exception raised inside is rethrown wrapped in OrathorException.
        /// </summary>
        private bool dataOK()
        {
            try
            {
                // Walks only the top-level rows of the grid.
                foreach (UltraGridRow row in objZalvovexWinGridObras.Rows)
                {
                    if (row.Cells["Sel"].Text.Equals("True"))
                    {
                        // Appends without clearing first. The only false return happens when no
                        // row was checked, so a rejected attempt leaves the container empty.
                        bcObrasSel.Add((ObraOrathor)row.ListObject);
                    }
                }

                if (bcObrasSel.Count == 0)
                {
                    ZalvovexMessageBox.Show(MSG_SELECT, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Asterisco);
                    return false;
                }

                // Writes Now into the control itself, so getFechas later returns a real end date
                // instead of the sentinel.
                if (Convert.ToString(objZalvovexFechaHasta.DateTime) == "01/01/1753 0:00:00")
                {
                    objZalvovexFechaHasta.DateTime = System.DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            return true;
        }

        private void objZalvovexButton_Aceptar_Click(object sender, EventArgs e)
        {
            if (dataOK())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Shares the Aceptar path and returns true only when validation passed and the form
        /// closed.
        /// </summary>
        protected override bool F2()
        {
            if (dataOK())
            {
                DialogResult = DialogResult.OK;
                this.Close();
                return true;
            }
            return false;
        }

        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Always reports the key as handled, whatever Refrescar did.
        /// </summary>
        protected override bool F5()
        {
            Refrescar();
            return true;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Disposes the core only if getCore ever created it.
        /// </summary>
        private void IngresoAnalisisCostosBoundForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (core != null)
            {
                core.Dispose();
            }
        }
        #endregion
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            Refrescar();
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It loads the companies, runs the query matching the
        /// combo text for each company, applies the case-insensitive filter, then binds and starts
        /// the grid manager.
        /// </summary>
        private void Refrescar()
        {
            BusinessContainer<EmpresaOrathor> bcEmpOrathor = new BusinessContainer<EmpresaOrathor>();
            BusinessContainer<ObraOrathor> bcObrasAux = new BusinessContainer<ObraOrathor>();

            bcObras.Clear();

            if (!objZalvovexComboEstado.Text.Equals(string.Empty))
            {
                if (objZalvovexTextEditorEmpresa.Text.Trim().Equals(string.Empty))
                {
                    // With no company code typed, the two-argument read called with an empty code
                    // and -1 supplies the companies to iterate.
                    bcEmpOrathor = getCore().readEmpresaOrathor("", -1);
                }
                else
                {
                    // A single company is wrapped in a container so the loops below treat one
                    // company and many companies alike.
                    bcEmpOrathor.Add(getCore().readEmpresaOrathor(objZalvovexTextEditorEmpresa.Text));
                }

                // Matches the combo's displayed text, so these literals must equal the entries
                // loaded by CargarComboEstadoObras; any other text adds no works and the grid
                // binds empty.
                switch (objZalvovexComboEstado.Text)
                {
                    case "Obras Abiertas":
                        foreach (EmpresaOrathor bo in bcEmpOrathor)
                        {
                            // Each query takes the current user name and one company code, and its
                            // results are appended to bcObras.
                            bcObrasAux = getCore().readObraOrathorByAbierta(DatosUserGeneral.Nombre, bo.CodEmpresa);
                            foreach (ObraOrathor obraAux in bcObrasAux)
                            {
                                bcObras.Add(obraAux);
                            }
                        }
                        break;
                    case "Obras Cerradas":
                        foreach (EmpresaOrathor bo in bcEmpOrathor)
                        {
                            bcObrasAux = getCore().readObraOrathorByCerrada(DatosUserGeneral.Nombre, bo.CodEmpresa);
                            foreach (ObraOrathor obraAux in bcObrasAux)
                            {
                                bcObras.Add(obraAux);
                            }
                        }
                        break;
                    case "Obras Activas":
                        // The active-works query needs both dates, so each date still holding the
                        // sentinel is set to Now in its control before the queries run.
                        if (Convert.ToString(objZalvovexFechaHasta.DateTime) == "01/01/1753 0:00:00")
                        {
                            objZalvovexFechaHasta.DateTime = System.DateTime.Now;
                        }
                        if (Convert.ToString(objZalvovexFechaDesde.DateTime) == "01/01/1753 0:00:00")
                        {
                            objZalvovexFechaDesde.DateTime = System.DateTime.Now;
                        }
                        foreach (EmpresaOrathor bo in bcEmpOrathor)
                        {
                            bcObrasAux = getCore().readObraOrathorByActiva(DatosUserGeneral.Nombre, bo.CodEmpresa, objZalvovexFechaDesde.DateTime, objZalvovexFechaHasta.DateTime);
                            foreach (ObraOrathor obraAux in bcObrasAux)
                            {
                                bcObras.Add(obraAux);
                            }
                        }
                        break;
                }

                // Keeps works whose Codigo or Descripcion contains the filter text, ignoring case;
                // for example, filter "ab" keeps code "XAB1" and description "Cabaña".
                string strCodigo = objZalvovexTextEditorFiltro.Text;
                if (!strCodigo.Equals(string.Empty))
                {
                    // bcObrasAux is reused as the filtered output, so it is emptied before
                    // refilling.
                    bcObrasAux.Clear();
                    foreach (ObraOrathor bo in bcObras)
                    {
                        if (bo.Codigo.ToUpper().Contains(strCodigo.ToUpper()) || bo.Descripcion.ToUpper().Contains(strCodigo.ToUpper()))
                        {
                            bcObrasAux.Add(bo);
                        }
                    }
                    objZalvovexUltraGridManager.SetSource(bcObrasAux);
                }
                else
                {
                    objZalvovexUltraGridManager.SetSource(bcObras);
                }
                // getCore has run on both branches above, so core is set by this point.
                objZalvovexUltraGridManager.CoreAccess = core;
                objZalvovexUltraGridManager.Start();
                // Expands every row so the rows dataOK walks are all shown.
                objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
            }
            else
            {
                ZalvovexMessageBox.Show("Debe seleccionar empresa y estado de obra", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Asterisco);
            }
        }

        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            // The search dialog is disposed by the using block; the code and description fields
            // change only when the dialog returns OK.
            using (EmpresasSearchBoundForm frmEmpresasSearch = new EmpresasSearchBoundForm())
            {

                if (frmEmpresasSearch.ShowDialog() == DialogResult.OK)
                {
                    EmpresaOrathor objEmp = (EmpresaOrathor)frmEmpresasSearch.getSelectedObject();
                    objZalvovexTextEditorEmpresa.Text = objEmp.CodEmpresa;
                    objZalvovexTextEditorDescEmp.Text = objEmp.Denominacion;
                }
            }
        }

        /// <summary>
        /// On leaving the company field, a code that does not exist clears both company fields and
        /// shows a message. A valid code fills the description, and a blank field is left alone.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
            {
                if (!getCore().existsEmpresaOrathor(objZalvovexTextEditorEmpresa.Text))
                {
                    ZalvovexMessageBox.Show(MSG_EXIST_EMPRESA, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Asterisco);
                    objZalvovexTextEditorEmpresa.Text = string.Empty;
                    objZalvovexTextEditorDescEmp.Text = string.Empty;
                    return;
                }

                EmpresaOrathor objEmpresa = getCore().readEmpresaOrathor(objZalvovexTextEditorEmpresa.Text);
                objZalvovexTextEditorDescEmp.Text = objEmpresa.Denominacion;
            }
        }
        /// <summary>
        /// Appends the screen id text to the title, so each call appends it again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200255");
            this.Text = this.Text + objScreenId.ToString();
        }

        /// <summary>
        /// Lazy creation means every caller shares one ICore for the life of the form.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Disposes only the designer components; the core is released separately in the FormClosed
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox6 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorFiltro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEstado = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_Aceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox5 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckSoloCap = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            this.zalvovexGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEstado)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.zalvovexGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaDesde)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(681, 354);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 8;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Parámetros del Proceso";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexGroupBox6);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexGroupBox4);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDescEmp);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEstado);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(8, 16);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(665, 332);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 35;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Obras";
            // 
            // zalvovexGroupBox6
            // 
            this.zalvovexGroupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox6.Clave = false;
            this.zalvovexGroupBox6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexWinGridObras);
            this.zalvovexGroupBox6.Location = new System.Drawing.Point(9, 86);
            this.zalvovexGroupBox6.ModificableDiseño = true;
            this.zalvovexGroupBox6.ModificableHabilitado = true;
            this.zalvovexGroupBox6.ModificableVisible = true;
            this.zalvovexGroupBox6.Name = "zalvovexGroupBox6";
            this.zalvovexGroupBox6.ZalvovexVisible = true;
            this.zalvovexGroupBox6.Size = new System.Drawing.Size(649, 240);
            this.zalvovexGroupBox6.SoloLectura = false;
            this.zalvovexGroupBox6.TabIndex = 36;
            this.zalvovexGroupBox6.TabStop = false;
            this.zalvovexGroupBox6.Text = "Selección";
            // 
            // objZalvovexWinGridObras
            // 
            this.objZalvovexWinGridObras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridObras.Clave = false;
            this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridObras.EventCounter = 0;
            this.objZalvovexWinGridObras.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridObras.ModificableDiseño = true;
            this.objZalvovexWinGridObras.ModificableHabilitado = true;
            this.objZalvovexWinGridObras.ModificableVisible = true;
            this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
            this.objZalvovexWinGridObras.ZalvovexVisible = true;
            this.objZalvovexWinGridObras.Size = new System.Drawing.Size(637, 215);
            this.objZalvovexWinGridObras.SoloLectura = false;
            this.objZalvovexWinGridObras.TabIndex = 10;
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditorFiltro);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButtonRefrescar);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(8, 39);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(649, 41);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 35;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Filtro";
            // 
            // objZalvovexTextEditorFiltro
            // 
            this.objZalvovexTextEditorFiltro.Clave = false;
            this.objZalvovexTextEditorFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFiltro.Location = new System.Drawing.Point(15, 13);
            this.objZalvovexTextEditorFiltro.ModificableDiseño = true;
            this.objZalvovexTextEditorFiltro.ModificableHabilitado = true;
            this.objZalvovexTextEditorFiltro.ModificableVisible = true;
            this.objZalvovexTextEditorFiltro.Name = "objZalvovexTextEditorFiltro";
            this.objZalvovexTextEditorFiltro.ZalvovexVisible = true;
            this.objZalvovexTextEditorFiltro.Size = new System.Drawing.Size(502, 21);
            this.objZalvovexTextEditorFiltro.SoloLectura = false;
            this.objZalvovexTextEditorFiltro.TabIndex = 3;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(523, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(113, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 4;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexTextEditorDescEmp
            // 
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexTextEditorDescEmp.Appearance = appearance1;
            this.objZalvovexTextEditorDescEmp.Clave = false;
            this.objZalvovexTextEditorDescEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescEmp.Location = new System.Drawing.Point(214, 14);
            this.objZalvovexTextEditorDescEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorDescEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescEmp.ModificableVisible = true;
            this.objZalvovexTextEditorDescEmp.Name = "objZalvovexTextEditorDescEmp";
            this.objZalvovexTextEditorDescEmp.ReadOnly = true;
            this.objZalvovexTextEditorDescEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescEmp.Size = new System.Drawing.Size(225, 21);
            this.objZalvovexTextEditorDescEmp.SoloLectura = true;
            this.objZalvovexTextEditorDescEmp.TabIndex = 1;
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(182, 13);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(26, 23);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 0;
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexTextEditorEmpresa
            // 
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexTextEditorEmpresa.Appearance = appearance2;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(91, 14);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = true;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(82, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // zalvovexLabel1
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.zalvovexLabel1.Appearance = appearance3;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(458, 14);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(46, 21);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 22;
            this.zalvovexLabel1.Text = "Estado";
            // 
            // objZalvovexComboEstado
            // 
            this.objZalvovexComboEstado.Clave = false;
            this.objZalvovexComboEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEstado.Location = new System.Drawing.Point(510, 14);
            this.objZalvovexComboEstado.ModificableDiseño = true;
            this.objZalvovexComboEstado.ModificableHabilitado = true;
            this.objZalvovexComboEstado.ModificableVisible = true;
            this.objZalvovexComboEstado.Name = "objZalvovexComboEstado";
            this.objZalvovexComboEstado.ZalvovexVisible = true;
            this.objZalvovexComboEstado.Size = new System.Drawing.Size(117, 21);
            this.objZalvovexComboEstado.SoloLectura = false;
            this.objZalvovexComboEstado.TabIndex = 2;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(34, 16);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(51, 17);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 4;
            this.zalvovexLabel5.Text = "Empresa";
            // 
            // objZalvovexButton_Aceptar
            // 
            this.objZalvovexButton_Aceptar.Clave = false;
            this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(435, 13);
            this.objZalvovexButton_Aceptar.ModificableDiseño = true;
            this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_Aceptar.ModificableVisible = true;
            this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
            this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexButton_Aceptar.SoloLectura = false;
            this.objZalvovexButton_Aceptar.TabIndex = 9;
            this.objZalvovexButton_Aceptar.Text = "Aceptar [F2]";
            this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(555, 13);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(97, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 10;
            this.objZalvovexButton_Cancelar.Text = "Cerrar [ESC]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Aceptar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 423);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(681, 43);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 9;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Acciones";
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // zalvovexGroupBox5
            // 
            this.zalvovexGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox5.Clave = false;
            this.zalvovexGroupBox5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexFechaDesde);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexCheckSoloCap);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexFechaHasta);
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox5.Location = new System.Drawing.Point(8, 368);
            this.zalvovexGroupBox5.ModificableDiseño = true;
            this.zalvovexGroupBox5.ModificableHabilitado = true;
            this.zalvovexGroupBox5.ModificableVisible = true;
            this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
            this.zalvovexGroupBox5.ZalvovexVisible = true;
            this.zalvovexGroupBox5.Size = new System.Drawing.Size(681, 54);
            this.zalvovexGroupBox5.SoloLectura = false;
            this.zalvovexGroupBox5.TabIndex = 10;
            this.zalvovexGroupBox5.TabStop = false;
            this.zalvovexGroupBox5.Text = "Opciones";
            // 
            // objZalvovexCheckSoloCap
            // 
            this.objZalvovexCheckSoloCap.Checked = true;
            this.objZalvovexCheckSoloCap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objZalvovexCheckSoloCap.Clave = false;
            this.objZalvovexCheckSoloCap.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckSoloCap.Location = new System.Drawing.Point(466, 11);
            this.objZalvovexCheckSoloCap.ModificableDiseño = true;
            this.objZalvovexCheckSoloCap.ModificableHabilitado = true;
            this.objZalvovexCheckSoloCap.ModificableVisible = true;
            this.objZalvovexCheckSoloCap.Name = "objZalvovexCheckSoloCap";
            this.objZalvovexCheckSoloCap.ZalvovexVisible = true;
            this.objZalvovexCheckSoloCap.Size = new System.Drawing.Size(157, 36);
            this.objZalvovexCheckSoloCap.SoloLectura = false;
            this.objZalvovexCheckSoloCap.TabIndex = 8;
            this.objZalvovexCheckSoloCap.Text = "Mostrar solo Capítulos con costos asignados";
            // 
            // objZalvovexFechaHasta
            // 
            this.objZalvovexFechaHasta.Clave = false;
            this.objZalvovexFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexFechaHasta.Location = new System.Drawing.Point(297, 19);
            this.objZalvovexFechaHasta.ModificableDiseño = true;
            this.objZalvovexFechaHasta.ModificableHabilitado = true;
            this.objZalvovexFechaHasta.ModificableVisible = true;
            this.objZalvovexFechaHasta.Name = "objZalvovexFechaHasta";
            this.objZalvovexFechaHasta.ZalvovexVisible = true;
            this.objZalvovexFechaHasta.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexFechaHasta.SoloLectura = false;
            this.objZalvovexFechaHasta.TabIndex = 6;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(222, 23);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(69, 13);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 6;
            this.zalvovexLabel3.Text = "Fecha Hasta";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(25, 22);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(71, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 5;
            this.zalvovexLabel2.Text = "Fecha Desde";
            // 
            // objZalvovexFechaDesde
            // 
            this.objZalvovexFechaDesde.Clave = false;
            this.objZalvovexFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexFechaDesde.Location = new System.Drawing.Point(113, 19);
            this.objZalvovexFechaDesde.ModificableDiseño = true;
            this.objZalvovexFechaDesde.ModificableHabilitado = true;
            this.objZalvovexFechaDesde.ModificableVisible = true;
            this.objZalvovexFechaDesde.Name = "objZalvovexFechaDesde";
            this.objZalvovexFechaDesde.ZalvovexVisible = true;
            this.objZalvovexFechaDesde.Size = new System.Drawing.Size(84, 21);
            this.objZalvovexFechaDesde.SoloLectura = false;
            this.objZalvovexFechaDesde.TabIndex = 5;
            this.objZalvovexFechaDesde.Value = null;
            // 
            // IngresoAnalisisCostosBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 470);
            this.Controls.Add(this.zalvovexGroupBox5);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IngresoAnalisisCostosBoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Análisis de Costos - Selección de Datos";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.IngresoAnalisisCostosBoundForm_FormClosed);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            this.zalvovexGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEstado)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.zalvovexGroupBox5.ResumeLayout(false);
            this.zalvovexGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFechaDesde)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

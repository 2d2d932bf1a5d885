/*
 * Edits the produced quantities of one production measurement of a work's budget in a grid, with
 * every other column read-only. Opening checks the typed header and has the core create the
 * measurement if it is missing. It then stores the work, budget and date as the open keys and
 * reads the lines into the grid. Grid edits to the produced column are collected by the
 * cell-update handler, and Confirmar writes only those lines. Adjusting and deleting act on the
 * whole open measurement through the core. The save, adjust and delete commands stay disabled
 * until a measurement is open, and every action except closing runs through Ejecutar, which shows
 * any exception in FormException.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Mediciones;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion
{
    /// <summary>
    /// Mediciones de producción (option 1200262), as the certification measurements screen (1200263) works for
    /// certifications: a work, its budget and a date open that date's measurement, or start it (from the budget's lines,
    /// or from the last measurement); the lines show their produced quantities, which are entered and saved, adjusted
    /// by a percentage (FormAjustePorcentaje) or deleted with the measurement.
    /// </summary>
    public class FormMedicionesProduccion : FormKey, IScreenId
    {
        /// <summary>
        /// Column keys for the bound band. COL_MEDIDAS_PRODUCIDAS is also matched in the
        /// cell-update handler to decide which lines count as changed.
        /// </summary>
        private const string COL_CAPITULO = "Capitulo";
        private const string COL_DESCOMPUESTO = "Descompuesto";
        private const string COL_DESCRIPCION = "Descripcion";
        private const string COL_UNIDAD_MEDIDA = "UnidadMedida";
        private const string COL_MEDIDAS_PROYECTADAS = "MedidasProyectadas";
        private const string COL_MEDIDAS_PRODUCIDAS = "MedidasProducidas";
        private const string COL_MEDIDAS_PORCENTAJE = "MedidasPorcentaje";

        private ICore core = null;
        private ZalvovexUltraGridManager objGridMgr;
        /// <summary>
        /// Lines of the open measurement. It stays null until the first open, is replaced on every
        /// Refrescar, and the grid is bound to it.
        /// </summary>
        private BusinessContainer<MedicionProduccion> objMediciones;
        /// <summary>
        /// Lines whose produced quantity the user changed since they were read.
        /// </summary>
        private System.Collections.Generic.List<MedicionProduccion> objModificadas = new System.Collections.Generic.List<MedicionProduccion>();
        /// <summary>
        /// Keys of the open measurement, set only after AbrirMedicion succeeds. Confirmar, Ajustar
        /// and Eliminar use these, not the editors, so changing the editors without reopening does
        /// not redirect them.
        /// </summary>
        private string sCodigoObra = string.Empty;
        private string sCodigoPresupuesto = string.Empty;
        private DateTime fecha = DateTime.MinValue;

        /// <summary>
        /// Owns the ErrorProvider so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresupuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexButton objZalvovexButtonAbrir;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonAjustar;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        private WelriTor.ZalvovexLabel objZalvovexLabelTitulo;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private ErrorProvider objErrorProvider;

        /// <summary>
        /// Creates the core once; FormClosed disposes it if it was created.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        public FormMedicionesProduccion()
        {
            // Controls must exist before their texts are set from the screen code and the user's
            // language and before the grid manager wraps the grid.
            InitializeComponent();
            setScreenId();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200262", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            objZalvovexDateTimeEditorFecha.Value = DateTime.Today;
            objGridMgr = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            // The grid manager gets the same core the form uses for its reads and writes.
            objGridMgr.CoreAccess = getCore();
            objZalvovexWinGrid.AfterCellUpdate += new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
            InicializarColumnasGrid();
            // Nothing is open yet, so only open and close are usable.
            HabilitarComandos(false);
        }

        /// <summary>
        /// One column description is reused, so each setting carries into later columns until
        /// changed. The three numeric columns inherit right alignment and two decimals, and the
        /// produced column inherits width 85 from the projected one.
        /// </summary>
        private void InicializarColumnasGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objColumnInfo.BandName = "MedicionProduccion";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;

            objColumnInfo.ColumnName = COL_CAPITULO;
            objColumnInfo.ColumnCaption = "Capítulo";
            objColumnInfo.Width = 70;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_DESCOMPUESTO;
            objColumnInfo.ColumnCaption = "Código";
            objColumnInfo.Width = 80;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_DESCRIPCION;
            objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.Width = 220;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_UNIDAD_MEDIDA;
            objColumnInfo.ColumnCaption = "U.M.";
            objColumnInfo.Width = 45;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.Decimal = true;
            objColumnInfo.Precision = 2;

            objColumnInfo.ColumnName = COL_MEDIDAS_PROYECTADAS;
            objColumnInfo.ColumnCaption = "Medición\nProyecto";
            objColumnInfo.Width = 85;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            // The produced quantity is the one the user enters.
            objColumnInfo.ColumnName = COL_MEDIDAS_PRODUCIDAS;
            objColumnInfo.ColumnCaption = "Medición\nProducción";
            objColumnInfo.ReadOnly = false;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PORCENTAJE;
            objColumnInfo.ColumnCaption = "%";
            // Reset to read-only, or the percentage column would inherit the produced column's
            // editable setting.
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 60;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            // Edits stay in the lines until Confirmar saves them.
            objGridMgr.Autosave = false;
            objGridMgr.AvoidEditingKeys = true;
            objGridMgr.UseFixedAddRowFeature = false;
        }

        /// <summary>
        /// Toggles only the commands that need an open measurement; open and close stay enabled.
        /// </summary>
        private void HabilitarComandos(bool bAbierta)
        {
            objZalvovexButtonConfirmar.Enabled = bAbierta;
            objZalvovexButtonAjustar.Enabled = bAbierta;
            objZalvovexButtonEliminar.Enabled = bAbierta;
        }

        /// <summary>
        /// Opens the measurement of the work, budget and date entered; when there is none, starts it after asking: from
        /// the last measurement when there is one, else from the budget's lines. A measurement the controller refuses
        /// (blank or too long keys, a date before the last measurement's) is not started.
        /// </summary>
        private void AbrirMedicion()
        {
            // Clears the mark left by an earlier failed attempt.
            objErrorProvider.SetError(objZalvovexButtonAbrir, string.Empty);
            MedicionProduccion objCabecera = new MedicionProduccion();
            objCabecera.Obra = objZalvovexTextEditorObra.Text.Trim();
            objCabecera.Presupuesto = objZalvovexTextEditorPresupuesto.Text.Trim();
            // An empty date editor gives MinValue, which the next check rejects; the time part is
            // dropped.
            objCabecera.Fecha = objZalvovexDateTimeEditorFecha.Value == null ? DateTime.MinValue : Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value).Date;
            if (!objCabecera.IsValid() || objCabecera.Fecha == DateTime.MinValue)
            {
                objErrorProvider.SetError(objZalvovexButtonAbrir, objCabecera.Error);
                ZalvovexMessageBox.Show("Debe indicar la obra, el presupuesto y la fecha de la medición.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            // An existing measurement is simply opened; the steps below run only for a missing
            // one.
            if (!getCore().existsMedicionProduccionCab(objCabecera.Obra, objCabecera.Presupuesto, objCabecera.Fecha))
            {
                // The date is checked against the last measurement before the user is asked to
                // create anything.
                if (!getCore().esValidaMedicionProduccion(objCabecera.Obra, objCabecera.Presupuesto, objCabecera.Fecha))
                {
                    ZalvovexMessageBox.Show("La fecha de la medición debe ser posterior a la de la última Medición de Producción.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return;
                }
                if (ZalvovexMessageBox.Show("No existe Medición de Producción en esa fecha. ¿Desea crearla?", "Información", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta) != DialogResult.Yes)
                {
                    return;
                }
                // A new measurement copies the last measurement's lines when there is one,
                // otherwise it is built from the budget.
                MedicionProduccion objUltima = getCore().getUltimaMedicionProduccion(objCabecera.Obra, objCabecera.Presupuesto);
                if (objUltima == null)
                {
                    getCore().writeNewMedicionesProduccion(objCabecera.Obra, objCabecera.Presupuesto, objCabecera.Fecha);
                }
                else
                {
                    getCore().writeMedicionesProduccion(objCabecera.Obra, objCabecera.Presupuesto, objCabecera.Fecha, objUltima.Fecha);
                }
                // If writing created no header, the budget had nothing to measure, and the
                // previous open keys and grid stay as they were.
                if (!getCore().existsMedicionProduccionCab(objCabecera.Obra, objCabecera.Presupuesto, objCabecera.Fecha))
                {
                    ZalvovexMessageBox.Show("El presupuesto de la obra no tiene partidas que medir.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return;
                }
            }
            sCodigoObra = objCabecera.Obra;
            sCodigoPresupuesto = objCabecera.Presupuesto;
            fecha = objCabecera.Fecha;
            objZalvovexLabelTitulo.Text = "Obra " + sCodigoObra + ", Presupuesto " + sCodigoPresupuesto + ", Medición de " + fecha.ToShortDateString();
            Refrescar();
            HabilitarComandos(true);
        }

        private void Refrescar()
        {
            // Rereads from the store, so any unsaved grid edits are dropped. The modified list is
            // cleared because it holds objects of the replaced container.
            objMediciones = getCore().readMedicionesProduccion(sCodigoObra, sCodigoPresupuesto, fecha);
            objModificadas.Clear();
            objGridMgr.SetSource(objMediciones);
            // Two header lines fit the captions that contain a line break.
            objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            objGridMgr.Start();
            objZalvovexWinGrid.Refresh();
        }

        /// <summary>
        /// Saves the produced quantity of each line changed (its measurement lines become that one quantity).
        /// </summary>
        private void Confirmar()
        {
            // Autosave is off, so pending grid edits must be pushed into the line objects before
            // they are read.
            objGridMgr.SaveToDataSource();
            string sErrores = string.Empty;
            foreach (MedicionProduccion objMedicion in objModificadas)
            {
                if (objMedicion.IsValid())
                {
                    // Each changed valid line is written with its produced quantity; invalid lines
                    // are skipped and listed by code.
                    getCore().actualizarMedicionesProduccion(objMedicion, objMedicion.MedidasProducidas);
                }
                else
                {
                    sErrores += objMedicion.Descompuesto + ": " + objMedicion.Error + "\n";
                }
            }
            // An empty string clears the grid's error mark when every line was valid.
            objErrorProvider.SetError(objZalvovexWinGrid, sErrores);
            // The reread shows the stored values, so a skipped line's edit is lost from the grid
            // and only its error text remains.
            Refrescar();
        }

        private void AjustarMedicionPorPorcentaje()
        {
            using (Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje objFormAjustePorcentaje = new Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje("Toda la Medición"))
            {
                // Applies only when a measurement has been loaded. The percentage is read from the
                // dialog's first selection entry and converted with the current culture.
                if (objFormAjustePorcentaje.ShowDialog() == DialogResult.OK && this.objMediciones != null)
                {
                    // Each line's produced quantity becomes that percentage of its projected quantity.
                    this.getCore().ajusteMedicionesProduccionByPorcentaje(this.sCodigoObra, this.sCodigoPresupuesto, this.fecha, Convert.ToDecimal(objFormAjustePorcentaje.getSelection()[0]));
                    // Rereads the adjusted lines, dropping any unsaved edits.
                    this.Refrescar();
                }
            }
        }

        private void Eliminar()
        {
            // The open date is compared by day against the budget's latest measurement.
            MedicionProduccion objUltima = this.getCore().getUltimaMedicionProduccion(this.sCodigoObra, this.sCodigoPresupuesto);
            // Only the most recent measurement of the budget may be deleted.
            if (objUltima != null && objUltima.Fecha.Date == this.fecha.Date)
            {
                if (ZalvovexMessageBox.Show("¿Confirma la eliminación de la Medición de Producción?", "Información", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta) == DialogResult.Yes)
                {
                    this.getCore().eliminarMedicionesProduccion(sCodigoObra, sCodigoPresupuesto, fecha);
                    objZalvovexLabelTitulo.Text = string.Empty;
                    // An empty container clears the grid, and the commands are disabled again
                    // until another open.
                    objMediciones = new BusinessContainer<MedicionProduccion>();
                    objGridMgr.SetSource(objMediciones);
                    objGridMgr.Start();
                    HabilitarComandos(false);
                }
            }
            else
            {
                ZalvovexMessageBox.Show("Esta Medición de Producción no es la última, por lo tanto no podrá ser eliminada", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }

        /// <summary>
        /// Shows any exception from the action instead of letting it escape the event handler.
        /// </summary>
        private void Ejecutar(Action accion)
        {
            try
            {
                accion();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        protected override bool F2()
        {
            // F2 saves only when a measurement is open, and returns true in every case.
            if (objZalvovexButtonConfirmar.Enabled) Ejecutar(Confirmar);
            return true;
        }

        protected override bool F3()
        {
            Ejecutar(AbrirMedicion);
            return true;
        }

        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        private void objZalvovexWinGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            MedicionProduccion objMedicion = e.Cell.Row.ListObject as MedicionProduccion;
            // Only edits to the produced column count, and each line object is added once however
            // often it is edited, matched by reference.
            if (e.Cell.Column.Key == COL_MEDIDAS_PRODUCIDAS && objMedicion != null && !objModificadas.Exists(m => ReferenceEquals(m, objMedicion)))
            {
                objModificadas.Add(objMedicion);
            }
        }

        private void objZalvovexButtonAbrir_Click(object sender, EventArgs e) { F3(); }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e) { F2(); }

        private void objZalvovexButtonAjustar_Click(object sender, EventArgs e) { Ejecutar(AjustarMedicionPorPorcentaje); }

        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e) { Ejecutar(Eliminar); }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e) { Escape(); }

        /// <summary>
        /// Disposes the core only if it was created.
        /// </summary>
        private void FormMedicionesProduccion_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (core != null)
            {
                core.Dispose();
            }
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId scId = new VelvoRia.WinForms.Util.ScreenId("12", "1200262");
            // Appends the screen id to the title set in InitializeComponent, so it must run after
            // that method.
            this.Text += scId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// The work and budget editors limit input to 5 and 10 characters, and the grid is anchored
        /// on all sides so it grows with the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonAbrir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAjustar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelTitulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 14);
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexTextEditorObra
            // 
            this.objZalvovexTextEditorObra.Location = new System.Drawing.Point(50, 10);
            this.objZalvovexTextEditorObra.MaxLength = 5;
            this.objZalvovexTextEditorObra.Name = "objZalvovexTextEditorObra";
            this.objZalvovexTextEditorObra.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorObra.TabIndex = 0;
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(130, 14);
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(70, 14);
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexTextEditorPresupuesto
            // 
            this.objZalvovexTextEditorPresupuesto.Location = new System.Drawing.Point(202, 10);
            this.objZalvovexTextEditorPresupuesto.MaxLength = 10;
            this.objZalvovexTextEditorPresupuesto.Name = "objZalvovexTextEditorPresupuesto";
            this.objZalvovexTextEditorPresupuesto.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorPresupuesto.TabIndex = 1;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(292, 14);
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(334, 10);
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeEditorFecha.TabIndex = 2;
            // 
            // objZalvovexButtonAbrir
            // 
            this.objZalvovexButtonAbrir.Location = new System.Drawing.Point(440, 9);
            this.objZalvovexButtonAbrir.Name = "objZalvovexButtonAbrir";
            this.objZalvovexButtonAbrir.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonAbrir.TabIndex = 3;
            this.objZalvovexButtonAbrir.Text = "Abrir/Nuevo [F3]";
            this.objZalvovexButtonAbrir.Click += new System.EventHandler(this.objZalvovexButtonAbrir_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonConfirmar.TabIndex = 4;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonAjustar
            // 
            this.objZalvovexButtonAjustar.Location = new System.Drawing.Point(124, 40);
            this.objZalvovexButtonAjustar.Name = "objZalvovexButtonAjustar";
            this.objZalvovexButtonAjustar.Size = new System.Drawing.Size(150, 23);
            this.objZalvovexButtonAjustar.TabIndex = 5;
            this.objZalvovexButtonAjustar.Text = "Ajustar por Porcentaje";
            this.objZalvovexButtonAjustar.Click += new System.EventHandler(this.objZalvovexButtonAjustar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(280, 40);
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(130, 23);
            this.objZalvovexButtonEliminar.TabIndex = 6;
            this.objZalvovexButtonEliminar.Text = "Eliminar Medición";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(416, 40);
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonCerrar.TabIndex = 7;
            this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
            this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // objZalvovexLabelTitulo
            // 
            this.objZalvovexLabelTitulo.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexLabelTitulo.Name = "objZalvovexLabelTitulo";
            this.objZalvovexLabelTitulo.Size = new System.Drawing.Size(600, 14);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 92);
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(704, 360);
            this.objZalvovexWinGrid.TabIndex = 8;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormMedicionesProduccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 460);
            this.Controls.Add(this.objZalvovexWinGrid);
            this.Controls.Add(this.objZalvovexLabelTitulo);
            this.Controls.Add(this.objZalvovexButtonCerrar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonAjustar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonAbrir);
            this.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.Controls.Add(this.objZalvovexLabelFecha);
            this.Controls.Add(this.objZalvovexTextEditorPresupuesto);
            this.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.Controls.Add(this.objZalvovexTextEditorObra);
            this.Controls.Add(this.objZalvovexLabelObra);
            this.Name = "FormMedicionesProduccion";
            this.Text = "Mediciones de Producción";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMedicionesProduccion_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

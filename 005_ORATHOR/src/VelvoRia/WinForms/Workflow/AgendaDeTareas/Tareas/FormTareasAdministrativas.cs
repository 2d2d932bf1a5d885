/*
 * Edits the administrative-task table through a grid bound to a business container. The
 * constructor builds the controls, adds the screen id to the title and declares the three columns.
 * It then gives the grid manager the single core that GetCore creates on first use and that
 * FormClosed disposes. Load runs F5, which reads the container and binds it. Insertar, Confirmar,
 * Refrescar and Eliminar all run inside Ejecutar, so an exception from any of them becomes a
 * FormException dialog and the form stays open. Confirmar copies grid edits into the container
 * first, then writes or updates each new or modified task that validates, and rereads only when
 * none failed.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.WinForms.Util;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// Tareas administrativas (option 1500019): the administrative tasks the workflows' activities use, kept in a grid
    /// as the program's other small tables are (TipoDeArchivoBoundForm): Insertar adds a line, Confirmar stores the
    /// lines added or changed (the ones the business object refuses stay on screen with their errors), Eliminar deletes
    /// the active one.
    /// </summary>
    public class FormTareasAdministrativas : FormKey, IScreenId
    {
        /// <summary>
        /// Column keys used when the columns are declared; COL_CODIGO is also used when a stored
        /// row's code cell is locked.
        /// </summary>
        private const string COL_CODIGO = "Codigo";
        private const string COL_TEXTO_CORTO = "TextoCorto";
        private const string COL_TEXTO_LARGO = "TextoLargo";

        /// <summary>
        /// One core for the form's whole life; the grid manager and every read, write and delete
        /// share it.
        /// </summary>
        private ICore objCore = null;
        private ZalvovexUltraGridManager objUltraGridManager = null;
        /// <summary>
        /// Rows on screen; null until the first Refrescar, which Load triggers.
        /// </summary>
        private BusinessContainer<TareasAdministrativas> objTareasContainer = null;

        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTareas;
        private ErrorProvider errorProviderTareas;

        public FormTareasAdministrativas()
        {
            InitializeComponent();
            setScreenId();
            // Runs after InitializeComponent so the controls it walks already exist.
            Regionalizar.recorrerControles(this);

            objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonEliminar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridTareas);
            // Hooked before any source is set, so the rows created by the first SetSource already
            // get their code cells locked.
            this.objZalvovexWinGridTareas.InitializeRow += new InitializeRowEventHandler(objZalvovexWinGridTareas_InitializeRow);
            InitializeGrid();
        }

        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        private void InitializeGrid()
        {
            // One struct serves all three columns: band, alignment and filtering are set once and
            // carry over, while name, caption, width and max length are reset before each
            // AddVisibleColumn.
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objColumnInfo.BandName = "TareasAdministrativas";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;

            objColumnInfo.ColumnName = COL_CODIGO;
            objColumnInfo.ColumnCaption = "Código";
            objColumnInfo.Width = 120;
            objColumnInfo.MaxLength = 50;
            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_TEXTO_CORTO;
            objColumnInfo.ColumnCaption = "Texto corto";
            objColumnInfo.Width = 250;
            objColumnInfo.MaxLength = 300;
            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_TEXTO_LARGO;
            objColumnInfo.ColumnCaption = "Texto largo";
            objColumnInfo.Width = 400;
            objColumnInfo.MaxLength = 4000;
            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // Edits stay in the lines until Confirmar stores them.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            // The manager gets the same core that Refrescar and Confirmar use.
            this.objUltraGridManager.CoreAccess = this.GetCore();
        }

        /// <summary>
        /// Reads the tasks again, which drops what was not stored.
        /// </summary>
        private void Refrescar()
        {
            this.objTareasContainer = this.GetCore().readTareasAdministrativas(string.Empty, 0);
            this.objUltraGridManager.SetSource(this.objTareasContainer);
            this.objUltraGridManager.Start();
        }

        private void Insertar()
        {
            // The new line exists only in the container until Confirmar writes it.
            this.objTareasContainer.Add(new TareasAdministrativas());
            this.objZalvovexWinGridTareas.Refresh();
        }

        /// <summary>
        /// Stores the tasks added (write) and changed (update); a task the business object refuses is not stored and its
        /// errors are shown on the grid.
        /// </summary>
        private void Confirmar()
        {
            // Edits still in grid cells are copied into the objects first; without this, the last
            // edit would be missing from the states checked below.
            this.objUltraGridManager.SaveToDataSource();
            string sErrores = string.Empty;
            foreach (TareasAdministrativas objTarea in this.objTareasContainer)
            {
                // With three lines (one New, one Modified, one unchanged), this gives one write,
                // one update and nothing for the third.
                if (objTarea.PersistenceState != PersistenceStateEnum.New && objTarea.PersistenceState != PersistenceStateEnum.Modified)
                {
                    continue;
                }
                if (!objTarea.IsValid())
                {
                    // One line per refused task as "code: error"; a new line with an empty code
                    // yields ": error".
                    sErrores += objTarea.Codigo + ": " + objTarea.Error + "\n";
                }
                else if (objTarea.PersistenceState == PersistenceStateEnum.New)
                {
                    this.GetCore().writeTareasAdministrativas(objTarea);
                }
                else
                {
                    this.GetCore().updateTareasAdministrativas(objTarea);
                }
            }
            // Setting an empty string clears an error icon left by an earlier Confirmar.
            this.errorProviderTareas.SetError(this.objZalvovexWinGridTareas, sErrores);
            // A failed pass skips the reread, so refused lines stay on screen with the user's
            // edits.
            if (sErrores.Length == 0)
            {
                Refrescar();
            }
        }

        private void Eliminar()
        {
            UltraGridRow objFila = this.objZalvovexWinGridTareas.ActiveRow;
            // The active row's bound object; no active row, or a row without a task, gives null.
            TareasAdministrativas objTarea = objFila == null ? null : objFila.ListObject as TareasAdministrativas;
            if (objTarea == null)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una tarea administrativa.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            if (ZalvovexMessageBox.Show("¿Desea eliminar la tarea administrativa " + objTarea.Codigo + "?", "Información", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta) == DialogResult.Yes)
            {
                // A task not stored yet only leaves the grid.
                if (objTarea.PersistenceState != PersistenceStateEnum.New)
                {
                    this.GetCore().deleteTareasAdministrativas(objTarea);
                }
                // The line leaves the container only after the delete returns; if
                // deleteTareasAdministrativas throws, the line stays and Ejecutar shows the error.
                this.objTareasContainer.Remove(objTarea);
                this.objZalvovexWinGridTareas.Refresh();
            }
        }

        /// <summary>
        /// The dialog is modal; anything the action stored before the exception stays stored.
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

        /// <summary>
        /// The code is the key: a stored task keeps it.
        /// </summary>
        private void objZalvovexWinGridTareas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            TareasAdministrativas objTarea = e.Row.ListObject as TareasAdministrativas;
            // New lines keep the code editable until they are stored.
            if (objTarea != null && objTarea.PersistenceState != PersistenceStateEnum.New)
            {
                e.Row.Cells[COL_CODIGO].Activation = Activation.NoEdit;
            }
        }

        protected override bool F2()
        {
            Ejecutar(Confirmar);
            return true;
        }

        protected override bool F4()
        {
            Ejecutar(Insertar);
            return true;
        }

        protected override bool F5()
        {
            Ejecutar(Refrescar);
            return true;
        }

        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// The first read also goes through Ejecutar, so a failing read shows the dialog instead of
        /// breaking Load.
        /// </summary>
        private void FormTareasAdministrativas_Load(object sender, EventArgs e) { F5(); }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e) { F4(); }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e) { F2(); }

        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e) { Ejecutar(Eliminar); }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e) { F5(); }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e) { Escape(); }

        /// <summary>
        /// Disposes the single core shared by the form and the grid manager.
        /// </summary>
        private void FormTareasAdministrativas_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }

        public void setScreenId()
        {
            // The id is appended after InitializeComponent has set the title, so the designer's
            // text is not overwritten.
            ScreenId Sid = new ScreenId("15", "1500019");
            this.Text += Sid;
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
        /// Layout: five buttons in a row at the top and the grid below them, anchored on all four
        /// sides; Load and FormClosed are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTareas = new WelriTor.ZalvovexWinGrid();
            this.errorProviderTareas = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTareas)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 12);
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonInsertar.TabIndex = 0;
            this.objZalvovexButtonInsertar.Text = "Insertar [F4]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(124, 12);
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonConfirmar.TabIndex = 1;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(240, 12);
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonEliminar.TabIndex = 2;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(356, 12);
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(472, 12);
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButtonCerrar.TabIndex = 4;
            this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
            this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // objZalvovexWinGridTareas
            // 
            this.objZalvovexWinGridTareas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTareas.Location = new System.Drawing.Point(2, 43);
            this.objZalvovexWinGridTareas.Name = "objZalvovexWinGridTareas";
            this.objZalvovexWinGridTareas.Size = new System.Drawing.Size(796, 384);
            this.objZalvovexWinGridTareas.TabIndex = 5;
            // 
            // errorProviderTareas
            // 
            this.errorProviderTareas.ContainerControl = this;
            // 
            // FormTareasAdministrativas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 431);
            this.Controls.Add(this.objZalvovexWinGridTareas);
            this.Controls.Add(this.objZalvovexButtonCerrar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Name = "FormTareasAdministrativas";
            this.Text = "Tareas Administrativas";
            this.Load += new System.EventHandler(this.FormTareasAdministrativas_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTareasAdministrativas_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTareas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

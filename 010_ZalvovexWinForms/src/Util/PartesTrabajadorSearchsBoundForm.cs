/*
 * Offers a modal picker over worker time-sheet records (ParteTrabajadorBCtl), listed by their
 * Fecha column. A lazily created core object serves every data read and is disposed when the form
 * closes. The constructor reads the records once so that InitializeGrid, run from Load, has a
 * source to bind; Load then reloads them through CargaInformacion, as F5 does. The Accept button,
 * F2 and both double-click handlers set DialogResult to OK after a row is selected. F2 copies the
 * active row's object into a field that callers read through getSelectedRow, and FormClosing
 * blocks an OK close when nothing is selected.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.WinForms;
using IxraRex;
using Imagenes = IxraRex;
using Zalvovex.Interfaces.Util;
using Controles = WelriTor;

namespace Zalvovex.WinForms.Util
{
    public class PartesTrabajadorSearchsBoundForm : FormKey
    {
        //	Se utiliza para todos los métodos que requieran de la conexión a Negocio para obtener datos.

        private ICore GetCore()
        {
            // The core is created on first use, so the constructor, the grid setup and every
            // reload share one instance until FormClosed disposes it.
            if (objCore == null)
                objCore = CoreFactory.createCore();

            return objCore;
        }

        private void DisposeCore()
        {
            if (objCore != null)
                objCore.Dispose();
        }

        private ICore objCore = null;
        private ZalvovexUltraGridManager objUltraGridManager;
        private BusinessContainer<ParteTrabajadorBCtl> objParteTrabajadorContainer = null;
        /// <summary>
        /// Only F2 sets this field. It stays null until a row has been confirmed, so getSelectedRow
        /// returns null in that case.
        /// </summary>
        private ParteTrabajadorBCtl objParteTrabajador = null;

        protected Controles.ZalvovexWinGrid objZalvovexWinGrid;
        private Controles.ZalvovexGroupBox objZalvovexGroupBoxResultados;
        private Controles.ZalvovexGroupBox objZalvovexGroupBoxBotones;
        private Controles.ZalvovexButton objZalvovexButtonAceptar;
        private Controles.ZalvovexButton objZalvovexButtonCancelar;

		private System.ComponentModel.IContainer components=null;

        public PartesTrabajadorSearchsBoundForm()
        {
            InitializeComponent();

            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid);

            Regionalizar.recorrerControles(this);
            // The result starts as Cancel, so closing the window by any other route reports no
            // choice to the caller.
            this.DialogResult = DialogResult.Cancel;
            this.Icon = Imagenes.Imagenes.GetIconoSearch();

            // Read here, before Load, because InitializeGrid binds this container and starts the
            // grid manager.
            objParteTrabajadorContainer = this.GetCore().readParteTrabajadorBCtl();
        }

        #region Eventos

        private void PartesTrabajadorSearchsBoundForm_Load(object sender, System.EventArgs e)
        {
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();

            InitializeGrid();
            SetTitulo("Búsqueda de Fecha de Partes de Trabajo");

            // This runs after InitializeGrid has added the columns. It reads the records again and
            // restarts the manager with the new container.
            this.CargaInformacion();
        }

        private void PartesTrabajadorSearchsBoundForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (objCore != null)
                objCore.Dispose();
        }

        private void PartesTrabajadorSearchsBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result is checked: an OK close with no selected row is cancelled, while a
            // Cancel close always goes ahead.
            if (this.DialogResult == DialogResult.OK && this.objZalvovexWinGrid.Selected.Rows.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Escape();
        }

        private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
        {
            // Without an active row, the selection and DialogResult are left unchanged, and F2
            // below decides what happens.
            if (this.objZalvovexWinGrid.ActiveRow != null)
            {
                this.objZalvovexWinGrid.Selected.Rows.Clear();
                this.objZalvovexWinGrid.Selected.Rows.Add(this.objZalvovexWinGrid.ActiveRow);
                this.DialogResult = DialogResult.OK;
            }

            this.F2();
        }

        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.objZalvovexWinGrid.Selected.Rows.Clear();
            // The double-clicked row becomes the only selected row, so the selection check in F2
            // passes.
            this.objZalvovexWinGrid.Selected.Rows.Add(e.Row);
            this.DialogResult = DialogResult.OK;
            this.F2();
        }

        private void objZalvovexWinGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (this.objZalvovexWinGrid.ActiveRow != null)
            {
                this.objZalvovexWinGrid.Selected.Rows.Clear();
                this.objZalvovexWinGrid.Selected.Rows.Add(this.objZalvovexWinGrid.ActiveRow);
                this.DialogResult = DialogResult.OK;
                this.F2();
                // Unlike the row double-click handler and the Accept button, this handler calls
                // Close itself after F2.
                Close();
            }
        }

        #endregion

        /// <summary>
        /// Carga la grid con los datos
        /// </summary>
        private void CargaInformacion()
        {
            // Each call fetches a new container and binds the manager to it again, so F5 shows
            // records changed since the form opened.
            objParteTrabajadorContainer = GetCore().readParteTrabajadorBCtl();
            this.objUltraGridManager.SetSource(objParteTrabajadorContainer);            
            this.objUltraGridManager.CoreAccess = this.GetCore();
            this.objUltraGridManager.Start();
        }

        /// <summary>
        /// Devuelve un objeto del tipo ParteTrabajador del registro seleccionado en la grilla
        /// </summary>
        /// <returns></returns>
        public ParteTrabajador getSelectedRow()
        {
            // Returns the record stored by F2, or null if F2 has not stored one. The
            // ParteTrabajadorBCtl value is returned as a ParteTrabajador.
            return this.objParteTrabajador;
        }

        #region Nuevo estilo

        private void SetTitulo(string sTitulo)
        {
            this.Text = sTitulo;
        }

        private void InitializeGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo ColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            ColumnInfo.BandName = "ParteTrabajadorBCtl";
            ColumnInfo.ColHAlignment = ColHAlignment.Default;
            ColumnInfo.AllowFiltering = true;
            ColumnInfo.AllowGrouping = false;
            //Para ocultar las columnas que aparecen al hacer un Sum
            ColumnInfo.AllowSummary = AllowRowSummaries.False; 
            ColumnInfo.ColumnName = "Fecha";
            ColumnInfo.ColumnCaption = "Fecha";
            ColumnInfo.ReadOnly = true;
            ColumnInfo.MinWidth = 30;
            ColumnInfo.Width = 180;
            ColumnInfo.MaxWidth = 200;
            // This overrides the Default alignment set above, so the Fecha column is left-aligned.
            ColumnInfo.ColHAlignment = ColHAlignment.Left;
            this.objUltraGridManager.AddVisibleColumn(ColumnInfo);

            // Autosave is off, editing keys are avoided and the fixed add-row feature is disabled,
            // in line with the read-only Fecha column.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.AvoidEditingKeys = true;
            this.objUltraGridManager.UseFixedAddRowFeature = false;

            this.objUltraGridManager.CoreAccess = this.GetCore();
            this.objUltraGridManager.SetSource(this.objParteTrabajadorContainer);
            this.objUltraGridManager.Start();
        }

        #endregion

        #region Otros

        protected override bool F5()
        {
            this.CargaInformacion();
            return true;
        }

        protected override bool F2()
        {
            // The stored record comes from ActiveRow, not from the selection. The handlers above
            // make the active or double-clicked row the only selected one before they call F2.
            if (this.objZalvovexWinGrid.Selected.Rows.Count > 0)
            {                
                this.objParteTrabajador = (ParteTrabajadorBCtl)this.objZalvovexWinGrid.ActiveRow.ListObject;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                ZalvovexMessageBox.Show("Debe Seleccionar un Item o presionar Cancelar");
                // Both branches return true. With nothing selected, only the message is shown and
                // DialogResult is left unchanged.
                return true;
            }
            return true;
        }

        #endregion

        #region Codigo Generado por diseñador

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexGroupBoxResultados = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxBotones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.objZalvovexGroupBoxBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxResultados
            // 
            this.objZalvovexGroupBoxResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxResultados.Clave = false;
            this.objZalvovexGroupBoxResultados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxResultados.Controls.Add(this.objZalvovexWinGrid);
            this.objZalvovexGroupBoxResultados.Location = new System.Drawing.Point(12, 3);
            this.objZalvovexGroupBoxResultados.ModificableDiseño = true;
            this.objZalvovexGroupBoxResultados.ModificableHabilitado = true;
            this.objZalvovexGroupBoxResultados.ModificableVisible = true;
            this.objZalvovexGroupBoxResultados.Name = "objZalvovexGroupBoxResultados";
            this.objZalvovexGroupBoxResultados.ZalvovexVisible = true;
            this.objZalvovexGroupBoxResultados.Size = new System.Drawing.Size(754, 331);
            this.objZalvovexGroupBoxResultados.SoloLectura = false;
            this.objZalvovexGroupBoxResultados.TabIndex = 1;
            this.objZalvovexGroupBoxResultados.TabStop = false;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(748, 312);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 1;
            this.objZalvovexWinGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGrid_DoubleClickCell);
            this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // objZalvovexGroupBoxBotones
            // 
            this.objZalvovexGroupBoxBotones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxBotones.Clave = false;
            this.objZalvovexGroupBoxBotones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxBotones.Location = new System.Drawing.Point(12, 340);
            this.objZalvovexGroupBoxBotones.ModificableDiseño = true;
            this.objZalvovexGroupBoxBotones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxBotones.ModificableVisible = true;
            this.objZalvovexGroupBoxBotones.Name = "objZalvovexGroupBoxBotones";
            this.objZalvovexGroupBoxBotones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxBotones.Size = new System.Drawing.Size(754, 48);
            this.objZalvovexGroupBoxBotones.SoloLectura = false;
            this.objZalvovexGroupBoxBotones.TabIndex = 2;
            this.objZalvovexGroupBoxBotones.TabStop = false;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(524, 15);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 0;
            this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(635, 15);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // PartesTrabajadorSearchsBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 400);
            this.Controls.Add(this.objZalvovexGroupBoxBotones);
            this.Controls.Add(this.objZalvovexGroupBoxResultados);
            this.MinimizeBox = false;
            this.Name = "PartesTrabajadorSearchsBoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busqueda";
            this.Load += new System.EventHandler(this.PartesTrabajadorSearchsBoundForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PartesTrabajadorSearchsBoundForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartesTrabajadorSearchsBoundForm_FormClosing);
            this.objZalvovexGroupBoxResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.objZalvovexGroupBoxBotones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

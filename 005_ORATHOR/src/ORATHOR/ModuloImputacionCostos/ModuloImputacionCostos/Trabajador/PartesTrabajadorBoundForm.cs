/*
 * Shows the worker time entries for one date in an editable grid and lets the user add entries,
 * pick workers and route cost-centre imputations. The constructor sets up the grid columns, then
 * loads the entries for FechaParte through the core into the grid manager. Refrescar copies the
 * date editor into FechaParte and reloads, while Insertar adds a new entry dated from the editor
 * to the loaded collection. Grid events fill in worker names as rows are initialised, open an
 * imputation dialog when the cost centre becomes "OB" or "GP", and flag unknown worker codes after
 * editing. One lazily created core object is shared by every call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.LogicaNegocio;
using VelvoRia.Utils.Enums;
using Zalvovex.Interfaces.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
	public class PartesTrabajadorBoundForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created on first use by getCore; CargarGrid calls getCore before passing this field to
		/// the grid manager, so it is set by then.
		/// </summary>
		private VelvoRia.Core.ICore core = null;
		private ZalvovexUltraGridManager objZalvovexUltraGridManager = null; 
		/// <summary>
		/// Shared by the edit and cell-change handlers: holds the active row's entry after editing,
		/// or the entry returned by an imputation dialog. The search and insert handlers declare
		/// locals with the same name, which hide this field.
		/// </summary>
		private ParteTrabajadorBCtl parteTrabajadorBCtl = null;
		/// <summary>
		/// The collection bound to the grid. It is replaced on each CargarGrid, and Insertar adds
		/// to it, so the grid must have been loaded first, which the constructor does.
		/// </summary>
		private BusinessContainer<ParteTrabajadorBCtl> bcParteTrabajadorBCtl = null; 
		
		/// <summary>
		/// Starts at the time the form is created, so the first load uses the current date. Only
		/// Refrescar changes it afterwards.
		/// </summary>
		private System.DateTime fechaParte = DateTime.Now;
        public System.DateTime FechaParte
        {
            get { return fechaParte; }
            set { fechaParte = value; }
        }

		private WelriTor.ZalvovexWinGrid objZalvovexWinGridEnlace;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorMedicionProduccion;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarPartesTrabajo;
		private WelriTor.ZalvovexLabel objZalvovexLabelMedProduccion;
		private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The order matters: controls must exist before localisation walks them and before button
		/// images are set, and the grid manager must exist before CargarGrid hands it the data.
		/// </summary>
		public PartesTrabajadorBoundForm()
		{

			InitializeComponent();
            Regionalizar.recorrerControles((Control)this);
            // Appends the screen id to the caption set in InitializeComponent, so it must run
            // after it.
            setScreenId();

            InicializarGrid();
			CargarDibujosBotones();
			CargarGrid();
		}

		void InicializarGrid()
		{
			// One column-info value is reused for every column, so a setting stays in effect for
			// later columns until it is changed. For example, EditButton is false from Nombre
			// onward, and ReadOnly is false again from C.C. onward, so T.U., T.H. and Unidad are
			// editable.
			ZalvovexUltraGridManager.StructColumnInfo structColumnInfo =
				new ZalvovexUltraGridManager.StructColumnInfo();

			objZalvovexUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridEnlace);
			objZalvovexUltraGridManager.ManagedClickCellButton +=new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
			objZalvovexUltraGridManager.ObjectAlreadyBlocked += new Zalvovex.WinForms.Util.ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
			objZalvovexUltraGridManager.AvoidEditingKeys = true;
			objZalvovexUltraGridManager.UseFixedAddRowFeature = false;

			structColumnInfo.BandName = "ParteTrabajadorBCtl";
			// This is overwritten with Center before the column is added. Every column here ends
			// up centred.
			structColumnInfo.ColHAlignment = ColHAlignment.Left;
			structColumnInfo.AllowFiltering = true;
			structColumnInfo.AllowGrouping = false;
			structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			structColumnInfo.ColumnName = "CodLinea";
			structColumnInfo.ColumnCaption = "Num";
			// Only the first column is marked as key; this is turned off for the next column and
			// every one after it.
			structColumnInfo.IsKeyColumn = true;
			structColumnInfo.MinWidth = 50;
			structColumnInfo.Width = 60;
			structColumnInfo.MaxWidth = 150;
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

			structColumnInfo.ColumnName = "CodTrabajador";
			structColumnInfo.ColumnCaption = "Trabajador";
			structColumnInfo.IsKeyColumn = false;
			structColumnInfo.MinWidth = 50;
			structColumnInfo.Width = 70;
			structColumnInfo.MaxWidth = 150;
            // An edit button that raises the managed event sends clicks to
            // objZalvovexUltraGridManager_ClickCellButton, which opens the worker search for this
            // column.
            structColumnInfo.EditButton = true;
            structColumnInfo.RaiseManagedClickCellButton = true;
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

			structColumnInfo.ColumnName = "NombreCompleto";
			structColumnInfo.ColumnCaption = "Nombre";
			structColumnInfo.MinWidth = 50;
			structColumnInfo.Width = 170;
			structColumnInfo.MaxWidth = 250;
            structColumnInfo.EditButton = false;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.RaiseManagedClickCellButton = false;
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

			structColumnInfo.ColumnName = "CentroCosto";
            structColumnInfo.ColumnCaption = "C.C.";
			structColumnInfo.ReadOnly = false;
			structColumnInfo.Width = 70;
			// This cost-centre list is the source of the "OB" and "GP" values that the cell-change
			// handler reacts to.
			structColumnInfo.ValueList = Combos.CargarComboCentroCosto();
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CentroCostoDes";
            structColumnInfo.ColumnCaption = "Descripcion C.C:";
            structColumnInfo.ReadOnly = true; //solo descrip 
            structColumnInfo.Width = 170;
            // Cleared so the description column does not inherit the cost-centre list.
            structColumnInfo.ValueList = null;
            structColumnInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Comentario";
            structColumnInfo.ColumnCaption = "Comentario";
            structColumnInfo.ReadOnly = false; 
            structColumnInfo.Width = 170;
            structColumnInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

			structColumnInfo.ColumnName = "TipoUnidad";
            structColumnInfo.ColumnCaption = "T.U.";
			structColumnInfo.Width = 70;
			structColumnInfo.ValueList = Combos.CargarComboTipoUnidad();
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

			structColumnInfo.ColumnName = "TipoHora";
            structColumnInfo.ColumnCaption = "T.H.";
			structColumnInfo.Width = 70;
			// Cleared so T.H. and Unidad do not inherit the unit-type list.
			structColumnInfo.ValueList = null;
			structColumnInfo.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);
						
			structColumnInfo.ColumnName = "Horas";
            structColumnInfo.ColumnCaption = "Unidad";
			structColumnInfo.Width = 70;
			structColumnInfo.ColHAlignment = ColHAlignment.Center;			
			objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);			
			

		}

		void CargarDibujosBotones()
		{
			objZalvovexButtonActualizar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonInsertar.Appearance.Image  = IxraRex.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonBuscarPartesTrabajo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

		}

		void CargarGrid()
		{
			// Each call fetches a fresh collection for the current FechaParte and restarts the
			// manager on it.
			bcParteTrabajadorBCtl = getCore().readParteTrabajadorBCtl(FechaParte);
			objZalvovexUltraGridManager.SetSource(bcParteTrabajadorBCtl);
			objZalvovexUltraGridManager.CoreAccess = core;
			objZalvovexUltraGridManager.Start();
            this.objZalvovexWinGridEnlace.Refresh();
		}

        public void setScreenId()
        {
            ScreenId oScreenId = new ScreenId("07", "0700180");
            this.Text = this.Text + oScreenId;
        }

		private ICore getCore()
		{
			// The core is created once and then reused by every later call.
			if (core == null)
			{
				core = CoreFactory.createCore();
			}
			return core;
		}

		/// <summary>
		/// Raised when a row's entry is already locked. It shows a warning with that entry's
		/// CodLinea.
		/// </summary>
		void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			ParteTrabajadorBCtl parte =
				(ParteTrabajadorBCtl)e.AlreadyBlockedObject;

			ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este parte de trabajo : " +
				parte.CodLinea.ToString(),
				"Información:",
				ZalvovexMessageBox.ZalvovexButtons.Ok,
				ZalvovexMessageBox.ZalvovexIcon.Warning);
		}

		private void objZalvovexUltraGridManager_ClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
		{
			String key;

			if(e.BaseEvent.Cell != null)
			{	
				// Only these two locking results let the click proceed. Any other result leaves
				// the cell unchanged.
				if(e.LockingResult == LockingResult.NoLockEdit || e.LockingResult == LockingResult.LockEdit)
				{
					switch(key = e.BaseEvent.Cell.Column.Key)
					{
						case "CodTrabajador": //Nuevo trabajador
							using(TrabajadorSearchBoundForm trabajadorSearchBoundForm = new TrabajadorSearchBoundForm())
							{
								if(trabajadorSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
								{
									VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador trabajador = (VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador)trabajadorSearchBoundForm.getSelectedObject();
									// The selected worker's Orden becomes the cell value. Only an
									// OK result writes anything; a cancelled search leaves the
									// code as it was.
									e.BaseEvent.Cell.Value = trabajador.Orden;
								}
							}
						break;
						
					}

				}	
			}	
		}

		/// <summary>
		/// Only sets the date editor to the chosen entry's date. The grid is not reloaded until
		/// Refrescar is pressed.
		/// </summary>
		private void objZalvovexButtonBuscarMedicionProduccion_Click(object sender, System.EventArgs e)
		{
			using(PartesTrabajadorSearchsBoundForm partesTrabajadorSearchsBoundForm = new PartesTrabajadorSearchsBoundForm())
			{
				if (partesTrabajadorSearchsBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && partesTrabajadorSearchsBoundForm.getSelectedRow() != null)
				{
					ParteTrabajadorBCtl parteTrabajadorBCtl = (ParteTrabajadorBCtl)partesTrabajadorSearchsBoundForm.getSelectedRow();
					this.objZalvovexDateTimeEditorMedicionProduccion.Value = parteTrabajadorBCtl.Fecha;
					
				}
			}
		}

		private void objZalvovexButtonActualizar_Click(object sender, System.EventArgs e)
		{
            // The cast requires the editor to hold a DateTime value.
            this.FechaParte = (System.DateTime)this.objZalvovexDateTimeEditorMedicionProduccion.Value;
			CargarGrid();
		}

		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			ParteTrabajadorBCtl parteTrabajadorBCtl;

			try
			{
				// The new entry takes the editor's date, not FechaParte. If the editor was changed
				// without refreshing, the new row's date differs from the loaded rows' date.
				parteTrabajadorBCtl = getCore().createParteTrabajadorBCtl();
				parteTrabajadorBCtl.Fecha = (System.DateTime)this.objZalvovexDateTimeEditorMedicionProduccion.Value;
				bcParteTrabajadorBCtl.Add(parteTrabajadorBCtl);
				this.objZalvovexWinGridEnlace.Refresh();
			}
			catch (Exception ex)
			{
				// Errors from creating or adding the entry are shown in a separate window rather
				// than thrown.
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		private void objZalvovexWinGridEnlace_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if(e.Cell != null)
			{
                if (e.Cell.Column.Key == "CentroCosto")
                {
                    // The switch keys on the cell's displayed text as it changes. "OB" opens the
                    // works imputation dialog and "GP" opens the worker imputation dialog, each
                    // given the row's bound entry; any other text does nothing.
                    switch (e.Cell.Text)
                    {
                        case "OB":
                            {
                                using (ImputacionObraBoundForm imputacionObraBoundForm = new ImputacionObraBoundForm((ParteTrabajadorBCtl)e.Cell.Row.ListObject))
                                {
                                    if (imputacionObraBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        this.parteTrabajadorBCtl = (ParteTrabajadorBCtl)imputacionObraBoundForm.getSelectedObject();
                                        // On OK the description cell shows the chosen line's
                                        // cost-centre description; the code cell keeps its value.
                                        e.Cell.Row.Cells["CentroCostoDes"].Value = parteTrabajadorBCtl.CentroCostoDes;
                                    }
                                }
                                break;
                            }
                        case "GP":
                            {
                                using (ImputacionTrabajadorBoundForm imputacionTrabajadorBoundForm = new ImputacionTrabajadorBoundForm((ParteTrabajadorBCtl)e.Cell.Row.ListObject))
                                {
                                    if (imputacionTrabajadorBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        // As with "OB", OK stores the returned entry in the shared
                                        // field and copies its cost-centre description into the
                                        // row.
                                        this.parteTrabajadorBCtl = (ParteTrabajadorBCtl)imputacionTrabajadorBoundForm.getSelectedObject();
                                        e.Cell.Row.Cells["CentroCostoDes"].Value = parteTrabajadorBCtl.CentroCostoDes;
                                    }
                                }
                                    break;
                            }
                    }
                }
			}
		}

		private void objZalvovexWinGridEnlace_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			try
			{
				// Runs as each row is set up and fills in the display name from the worker looked
				// up by code. If no worker is found, the existing name is kept.
				ParteTrabajadorBCtl parte = (ParteTrabajadorBCtl)e.Row.ListObject as ParteTrabajadorBCtl;
				VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador trabajador = getCore().readTrabajadorOrathor(parte.CodTrabajador);
                if (trabajador != null)
                {

                    parte.NombreCompleto = trabajador.NombreCompleto;
                }
			}
			catch (Exception ex)
			{
				// Lookup errors are reported per row in a separate window, and the grid carries on
				// loading.
				FormException formException = new FormException(ex);
				formException.Show();
			}

		}

		private void objZalvovexWinGridEnlace_AfterExitEditMode(object sender, EventArgs e)
		{
			try
			{
				// Stores the active row's entry in the shared field so the checks below and later
				// handlers can use it.
				parteTrabajadorBCtl = (ParteTrabajadorBCtl)this.objZalvovexWinGridEnlace.ActiveRow.ListObject as ParteTrabajadorBCtl;

				// The conditions short-circuit, so the worker lookup runs only when the active
				// cell is the CodTrabajador cell and has text. For example, an unknown code adds
				// an error on that column, while an empty cell is not checked.
				if(this.objZalvovexWinGridEnlace.ActiveRow != null &&
					this.objZalvovexWinGridEnlace.ActiveRow.Cells["CodTrabajador"] != null &&
					this.objZalvovexWinGridEnlace.ActiveRow.Cells["CodTrabajador"].IsActiveCell &&
					this.objZalvovexWinGridEnlace.ActiveCell.Text != String.Empty &&
					!getCore().existsTrabajadorOrathor(parteTrabajadorBCtl.CodTrabajador))
				{
                    parteTrabajadorBCtl.AddExternalError("CodTrabajador", "Codigo de trabajador invalido");
				}
			}
			catch(Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose. The base class then
			// releases the form itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorMedicionProduccion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonBuscarPartesTrabajo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelMedProduccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridEnlace = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicionProduccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorMedicionProduccion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarPartesTrabajo);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelMedProduccion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonActualizar);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(720, 62);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 13;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Parámetro de Proceso";
            // 
            // objZalvovexDateTimeEditorMedicionProduccion
            // 
            this.objZalvovexDateTimeEditorMedicionProduccion.Clave = false;
            this.objZalvovexDateTimeEditorMedicionProduccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorMedicionProduccion.Location = new System.Drawing.Point(139, 23);
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.Name = "objZalvovexDateTimeEditorMedicionProduccion";
            this.objZalvovexDateTimeEditorMedicionProduccion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorMedicionProduccion.SoloLectura = false;
            this.objZalvovexDateTimeEditorMedicionProduccion.TabIndex = 25;
            // 
            // objZalvovexButtonBuscarPartesTrabajo
            // 
            this.objZalvovexButtonBuscarPartesTrabajo.Clave = false;
            this.objZalvovexButtonBuscarPartesTrabajo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPartesTrabajo.Location = new System.Drawing.Point(228, 22);
            this.objZalvovexButtonBuscarPartesTrabajo.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPartesTrabajo.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPartesTrabajo.ModificableVisible = true;
            this.objZalvovexButtonBuscarPartesTrabajo.Name = "objZalvovexButtonBuscarPartesTrabajo";
            this.objZalvovexButtonBuscarPartesTrabajo.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPartesTrabajo.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPartesTrabajo.SoloLectura = false;
            this.objZalvovexButtonBuscarPartesTrabajo.TabIndex = 24;
            this.objZalvovexButtonBuscarPartesTrabajo.Text = "B";
            this.objZalvovexButtonBuscarPartesTrabajo.Click += new System.EventHandler(this.objZalvovexButtonBuscarMedicionProduccion_Click);
            // 
            // objZalvovexLabelMedProduccion
            // 
            this.objZalvovexLabelMedProduccion.AutoSize = true;
            this.objZalvovexLabelMedProduccion.Clave = false;
            this.objZalvovexLabelMedProduccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMedProduccion.Location = new System.Drawing.Point(19, 26);
            this.objZalvovexLabelMedProduccion.ModificableDiseño = true;
            this.objZalvovexLabelMedProduccion.ModificableHabilitado = true;
            this.objZalvovexLabelMedProduccion.ModificableVisible = true;
            this.objZalvovexLabelMedProduccion.Name = "objZalvovexLabelMedProduccion";
            this.objZalvovexLabelMedProduccion.ZalvovexVisible = true;
            this.objZalvovexLabelMedProduccion.Size = new System.Drawing.Size(123, 14);
            this.objZalvovexLabelMedProduccion.SoloLectura = false;
            this.objZalvovexLabelMedProduccion.TabIndex = 21;
            this.objZalvovexLabelMedProduccion.Text = "Fecha Parte de Trabajo";
            // 
            // objZalvovexButtonActualizar
            // 
            this.objZalvovexButtonActualizar.Clave = false;
            this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(267, 22);
            this.objZalvovexButtonActualizar.ModificableDiseño = true;
            this.objZalvovexButtonActualizar.ModificableHabilitado = true;
            this.objZalvovexButtonActualizar.ModificableVisible = true;
            this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
            this.objZalvovexButtonActualizar.ZalvovexVisible = true;
            this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexButtonActualizar.SoloLectura = false;
            this.objZalvovexButtonActualizar.TabIndex = 0;
            this.objZalvovexButtonActualizar.Text = "Refrescar";
            this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // objZalvovexWinGridEnlace
            // 
            this.objZalvovexWinGridEnlace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridEnlace.Clave = false;
            this.objZalvovexWinGridEnlace.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridEnlace.EventCounter = 0;
            this.objZalvovexWinGridEnlace.Location = new System.Drawing.Point(8, 117);
            this.objZalvovexWinGridEnlace.ModificableDiseño = true;
            this.objZalvovexWinGridEnlace.ModificableHabilitado = true;
            this.objZalvovexWinGridEnlace.ModificableVisible = true;
            this.objZalvovexWinGridEnlace.Name = "objZalvovexWinGridEnlace";
            this.objZalvovexWinGridEnlace.ZalvovexVisible = true;
            this.objZalvovexWinGridEnlace.Size = new System.Drawing.Size(718, 361);
            this.objZalvovexWinGridEnlace.SoloLectura = false;
            this.objZalvovexWinGridEnlace.TabIndex = 12;
            this.objZalvovexWinGridEnlace.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridEnlace_AfterExitEditMode);
            this.objZalvovexWinGridEnlace.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridEnlace_InitializeRow);
            this.objZalvovexWinGridEnlace.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridEnlace_CellChange);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 82);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 14;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // PartesTrabajadorBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 483);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.objZalvovexWinGridEnlace);
            this.Name = "PartesTrabajadorBoundForm";
            this.Text = "Partes de Trabajador";
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicionProduccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEnlace)).EndInit();
            this.ResumeLayout(false);

		}
		
		#endregion
	}
}

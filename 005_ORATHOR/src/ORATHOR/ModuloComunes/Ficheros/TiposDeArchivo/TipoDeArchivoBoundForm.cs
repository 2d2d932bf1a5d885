/*
 * A WinForms maintenance screen that lists file-type records in an editable grid and saves them
 * through the core layer. On load it reads the records into a business container and hands that
 * container to a grid manager, which binds the grid and raises events for blocked rows, user
 * deletions and pre-delete checks. The insert button validates every record before appending a new
 * one. The confirm button writes each changed record as an update or an insert and then reloads,
 * and the refresh button reloads without saving. One core instance is created lazily, shared by
 * all handlers, and disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using IxraRex;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.Interfaces.Util;


namespace ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo
{
	///<summary>
	///Mantenimiento de la tabla tipoArchivo.
	///</summary>
	public class TipoDeArchivoBoundForm : FormKey, IScreenId
	{
		/// <summary>
		/// Created on first use by GetCore and reused by every handler afterwards; DisposeCore
		/// releases it when the form closes.
		/// </summary>
		private ICore objCore = null;
		private ZalvovexUltraGridManager objUltraGridManager = null;
		/// <summary>
		/// Replaced on every load and refresh, and it is the grid manager's data source, so each
		/// reassignment must be followed by SetSource and Start, as Refrescar does.
		/// </summary>
		private BusinessContainer<TipoArchivo> objTipoArchivoContainer = null;


		private System.ComponentModel.IContainer components;
		private ZalvovexButton objZalvovexButton_refrescar;
		private ZalvovexButton objZalvovexButton_confirmar;
		private ZalvovexButton objZalvovexButton_insertar;
		private System.Windows.Forms.ErrorProvider errorProviderArchivos;
		private ZalvovexWinGrid objZalvovexWinGridArchivos;

		public TipoDeArchivoBoundForm()
		{
			InitializeComponent();

			// The same screen code is passed to the ScreenId built in setScreenId, so both should
			// change together.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200143", DatosUser.Idioma);
			this.setScreenId();

			objZalvovexButton_confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButton_refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButton_insertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

			//Manager para manejar los datos de la cuadrícula.
			this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridArchivos);
			// The handlers are attached here, before Load binds any data, so they are already in
			// place for any event raised once the grid is started.
			this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
			this.objUltraGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
			this.objUltraGridManager.BeforeDelete += new GridBeforeDeleteEventHandler(objUltraGridManager_BeforeDelete);
		}


		/// <summary>
		/// Mostramos los campos en la cuadrícula
		/// </summary>
		private void InitializeGrid()
		{
			errorProviderArchivos.SetIconAlignment(this.objZalvovexWinGridArchivos, ErrorIconAlignment.TopRight);
			errorProviderArchivos.SetIconPadding(this.objZalvovexWinGridArchivos, 2);

			// The same column info is reused for both columns; fields not reassigned before the
			// second AddVisibleColumn, such as band, alignment, filtering, grouping and MaxLength
			// 30, carry over to the Vencimiento column.
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

			objColumnInfo.BandName = "TipoArchivo";
			objColumnInfo.ColHAlignment = ColHAlignment.Left;
			objColumnInfo.AllowFiltering = true;
			objColumnInfo.AllowGrouping = true;
			objColumnInfo.AllowSummary = AllowRowSummaries.False;
			objColumnInfo.ColumnName = "Descripcion";
			objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.Width = 200;
            objColumnInfo.MaxWidth = 250;
            objColumnInfo.MinWidth = 150;
            objColumnInfo.MaxLength = 30;

			this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

			objColumnInfo.ColumnName = "TipoVencimiento";
			objColumnInfo.ColumnCaption = "Vencimiento";
			objColumnInfo.Width = 90;
			objColumnInfo.MaxWidth = 150;
			objColumnInfo.MinWidth = 50;

			this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

			//Pasamos el control de los datos al manager.
			this.objUltraGridManager.Autosave = false;
			// With Autosave off, grid edits stay in the container until the confirm button writes
			// them.
			this.objUltraGridManager.UseFixedAddRowFeature = false;

			// CoreAccess and SetSource are set before Start, the same order Refrescar uses when it
			// rebinds.
			this.objUltraGridManager.CoreAccess = this.GetCore();
			this.objUltraGridManager.SetSource(objTipoArchivoContainer);
			this.objUltraGridManager.Start();
		}


		// Método que realiza comprobaciones en el errorProvider.
		private bool ComprobacionesErrorProvider()
		{
			string strError = "";
			bool ok = true;
			TipoArchivo objrecord = null;
			foreach (UltraGridRow row in this.objZalvovexWinGridArchivos.Rows)
			{
				objrecord = (TipoArchivo)row.ListObject;
				// Only added or modified rows are checked; unchanged and deleted rows are skipped.
				if (objrecord.PersistenceState != PersistenceStateEnum.Unchanged && 
					objrecord.PersistenceState != PersistenceStateEnum.Deleted)
                {
					if (objrecord.Descripcion.Trim().Equals(""))
					{
						strError = strError + "  Columna \"Descripción \": debe ingresar una descripción. \n";
					}
                }
			}
			// All messages are joined into one text shown on the grid's error icon; an empty
			// result clears the icon.
			if (!strError.Equals(""))
			{
				this.errorProviderArchivos.SetError(this.objZalvovexWinGridArchivos, strError);
				ok = false;
			}
			else
			{
				this.errorProviderArchivos.SetError(this.objZalvovexWinGridArchivos, "");
			}
			return ok;
		}

        /// <summary>
        /// Vuelve a cargar los datos de la cuadrícula.
        /// </summary>
        private void Refrescar()
        {
            // A new container is read from the core and replaces the old one, so edits that were
            // not confirmed are no longer shown. The columns from InitializeGrid are not added
            // again here.
            objTipoArchivoContainer = this.GetCore().readTipoArchivo("", -1);

            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;

            this.objUltraGridManager.CoreAccess = this.GetCore();
            this.objUltraGridManager.SetSource(objTipoArchivoContainer);
            this.objUltraGridManager.Start();
        }

		/// <summary>
		/// Devuelve acceso al core a través del método estático CoreFactory.createCore
		/// </summary>
		private ICore GetCore()
		{
			if (this.objCore == null)
			{
				this.objCore = CoreFactory.createCore();
			}
			return this.objCore;
		}

		/// <summary>
		/// Libera el acceso al core.
		/// </summary>
		private void DisposeCore()
		{
			// The core is cast to IDisposable to release it.
			if (this.objCore != null)
			{
				((IDisposable)this.objCore).Dispose();
			}
		}

		/// <summary>
		///Método que recupera el id de la pantalla.
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200143");
			// The screen id's text is appended to the current title.
			this.Text = this.Text + objScreenId;
		}

		private void TipoDeArchivoBoundForm_Load(object sender, System.EventArgs e)
		{
			// Columns are added only here, once; later reloads go through Refrescar, which only
			// rebinds.
			this.objTipoArchivoContainer = this.GetCore().readTipoArchivo("", -1);
			this.InitializeGrid();
		}

		private void TipoDeArchivoBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			bool mustCancel = false;
			if (this.objUltraGridManager.HasModifiedData)
			{
				// Committing the active row first lets a pending cell edit be counted by
				// HasDataError.
				this.objUltraGridManager.Grid.PerformAction(UltraGridAction.CommitRow);
				DialogResult response;
				response = DialogResult.Yes;
				// Because response is always Yes, closing is cancelled whenever data was modified
				// and the manager reports a data error; modified data without errors is not saved,
				// and the form closes.
				if (response == DialogResult.Yes && this.objUltraGridManager.HasDataError)
				{
					e.Cancel = true;
					mustCancel = true;
				}
			}
			// The core is disposed only when the close goes ahead.
			if (!mustCancel)
				this.DisposeCore();

		}

		/// <summary>
		/// Se informa al usuario que otro usuario está editando la fila.
		/// </summary>
		/// <param name="e">Argumentos del evento.</param>
		private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			TipoArchivo objTipoArchivo = (TipoArchivo)e.AlreadyBlockedObject;
			ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este tipo de archivo: " + objTipoArchivo.Descripcion, 
				"Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
		}

		/// <summary>
		/// Ejecuta la acción de insertar una nueva fila en la cuadrícula
		/// </summary>
		private void objZalvovexButton_insertar_Click(object sender, System.EventArgs e)
		{

			try
			{
				string strMensajesDeError = string.Empty;
				bool blnformValido = true;
				this.objTipoArchivoContainer.UpdateObjectContainer();
				// Every record, changed or not, is checked with IsValid. Errors are joined with
				// three spaces; two invalid rows give "Error de datos: e1   e2   ".
				foreach (TipoArchivo objRecord in this.objTipoArchivoContainer)
				{
					if (objRecord.IsValid() == false)
					{
						blnformValido = false;
						strMensajesDeError = (strMensajesDeError + (objRecord.Error + "   "));
					}
				}
				// A new record is created through the core and added only when all records are
				// valid; otherwise no row is added and the errors go to the grid's icon.
				if (blnformValido)
				{
					TipoArchivo objrecord = this.GetCore().createTipoArchivo();
					objTipoArchivoContainer.Add(objrecord);
				}
				else
					this.errorProviderArchivos.SetError(this.objZalvovexWinGridArchivos, "Error de datos: " + strMensajesDeError);

				this.objZalvovexWinGridArchivos.Refresh();
			}
			catch (Exception ex)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message, "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}



		private void objZalvovexButton_confirmar_Click(object sender, System.EventArgs e)
		{
			// Any earlier error on the grid is cleared before saving.
			this.errorProviderArchivos.SetError(this.objZalvovexWinGridArchivos, "");


			try
			{
				foreach (TipoArchivo objRecord in objTipoArchivoContainer)
				{
					// Deleted and unchanged records are not written in this loop.
					if (objRecord.PersistenceState != PersistenceStateEnum.Deleted 
                    && objRecord.PersistenceState != PersistenceStateEnum.Unchanged)
					{

						// The existence check on each record's id chooses between update and
						// write; a row whose id is not stored yet is written as new.
						if (this.GetCore().existsTipoArchivo(objRecord.IdTipoArchivo) == true)
						{
							this.GetCore().updateTipoArchivo(objRecord);
						}
						else
						{
							this.GetCore().writeTipoArchivo(objRecord);
						}

					}
				}
				
				// If a write throws partway, records already written stay stored, and the reload
				// is skipped.
				Refrescar();
			}
			catch (Exception ex)
			{
				FormException objException = new FormException(ex);
				objException.Show();
			}




        }

		private void objZalvovexButton_refrescar_Click(object sender, System.EventArgs e)
		{
			Refrescar();
		}

		/// <summary>
		/// Se eliminan las filas visiblemente situandolas en estado Deleted conservando la funcionalidad DELETE FROM en BBDD
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="objects"></param>
		void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects
			)
		{
			//Mostramos las filas como "borradas"
			try
			{
				// Every row in the Deleted state is hidden, not only the ones just deleted.
				foreach (UltraGridRow row in this.objZalvovexWinGridArchivos.Rows)
				{
					if (((VelvoRia.Core.BusinessObject)row.ListObject).PersistenceState == PersistenceStateEnum.Deleted)
					{
						row.Hidden = true;
					}
				}
			}
			catch (Exception ex)
			{
				FormException objException = new FormException(ex);
				objException.Show();
			}
		}

		/// <summary>
		/// Ejecuta la eliminación en BBDD de las filas visiblemente borradas.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objUltraGridManager_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
		{
			try
			{
				// A single row with references sets Cancel for the whole batch, and the message is
				// shown once for each such row; Cancel is never set back to false.
				foreach (UltraGridRow row in e.RowsForDelete)
				{
					TipoArchivo objrecord = (TipoArchivo)row.ListObject;
					// A row that was never saved has no stored references to check, so its delete
					// goes ahead without reloading the grid.
					if (objrecord.PersistenceState != PersistenceStateEnum.New)
					{
						// The three reference checks stop at the first one that finds a related
						// record.
						if (GetCore().existsTipoArchivoTercero(objrecord.IdTipoArchivo) || 
                            GetCore().existsTipoArchivoFacturas(objrecord.IdTipoArchivo) ||
                            GetCore().existsTipoArchivoFacturasAlbaranes(objrecord.IdTipoArchivo))
                        {
                            ZalvovexMessageBox.Show("Existe registros asociados a esta tipo de archivo.\nNo se puede eliminar", "Información:",
                                ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                            e.Cancel=true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				FormException objException = new FormException(ex);
				objException.Show();
			}
		}

		#region 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are released here; the core is released in the closing
			// handler.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Metodo necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del metodo con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProviderArchivos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_insertar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridArchivos = new WelriTor.ZalvovexWinGrid();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderArchivos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivos)).BeginInit();
			this.SuspendLayout();

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();

			// 
			// errorProviderArchivos
			// 
			this.errorProviderArchivos.ContainerControl = this;
			// 
			// objZalvovexButton_refrescar
			// 
			this.objZalvovexButton_refrescar.Clave = false;
			this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(131, 12);
			this.objZalvovexButton_refrescar.ModificableDiseño = true;
			this.objZalvovexButton_refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_refrescar.ModificableVisible = true;
			this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
			this.objZalvovexButton_refrescar.ZalvovexVisible = true;
			this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(107, 23);
			this.objZalvovexButton_refrescar.SoloLectura = false;
			this.objZalvovexButton_refrescar.TabIndex = 5;
			this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
			this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
			// 
			// objZalvovexButton_confirmar
			// 
			this.objZalvovexButton_confirmar.Clave = false;
			this.objZalvovexButton_confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_confirmar.Location = new System.Drawing.Point(244, 12);
			this.objZalvovexButton_confirmar.ModificableDiseño = true;
			this.objZalvovexButton_confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_confirmar.ModificableVisible = true;
			this.objZalvovexButton_confirmar.Name = "objZalvovexButton_confirmar";
			this.objZalvovexButton_confirmar.ZalvovexVisible = true;
			this.objZalvovexButton_confirmar.Size = new System.Drawing.Size(107, 23);
			this.objZalvovexButton_confirmar.SoloLectura = false;
			this.objZalvovexButton_confirmar.TabIndex = 4;
			this.objZalvovexButton_confirmar.Text = "Confirmar [F2]";
			this.objZalvovexButton_confirmar.Click += new System.EventHandler(this.objZalvovexButton_confirmar_Click);
			// 
			// objZalvovexButton_insertar
			// 
			this.objZalvovexButton_insertar.Clave = false;
			this.objZalvovexButton_insertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_insertar.Location = new System.Drawing.Point(8, 12);
			this.objZalvovexButton_insertar.ModificableDiseño = true;
			this.objZalvovexButton_insertar.ModificableHabilitado = true;
			this.objZalvovexButton_insertar.ModificableVisible = true;
			this.objZalvovexButton_insertar.Name = "objZalvovexButton_insertar";
			this.objZalvovexButton_insertar.ZalvovexVisible = true;
			this.objZalvovexButton_insertar.Size = new System.Drawing.Size(116, 23);
			this.objZalvovexButton_insertar.SoloLectura = false;
			this.objZalvovexButton_insertar.TabIndex = 3;
			this.objZalvovexButton_insertar.Text = "Insertar [F4]";
			this.objZalvovexButton_insertar.Click += new System.EventHandler(this.objZalvovexButton_insertar_Click);
			// 
			// objZalvovexWinGridArchivos
			// 
			this.objZalvovexWinGridArchivos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridArchivos.Clave = false;
			this.objZalvovexWinGridArchivos.ColorDeFondo = System.Drawing.Color.Empty;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.objZalvovexWinGridArchivos.DisplayLayout.Appearance = appearance1;
			this.objZalvovexWinGridArchivos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexWinGridArchivos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridArchivos.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridArchivos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.objZalvovexWinGridArchivos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridArchivos.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.objZalvovexWinGridArchivos.DisplayLayout.MaxColScrollRegions = 1;
			this.objZalvovexWinGridArchivos.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.CellAppearance = appearance8;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.RowAppearance = appearance11;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.objZalvovexWinGridArchivos.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.objZalvovexWinGridArchivos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.objZalvovexWinGridArchivos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.objZalvovexWinGridArchivos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.objZalvovexWinGridArchivos.EventCounter = 0;
			this.objZalvovexWinGridArchivos.Location = new System.Drawing.Point(2, 43);
			this.objZalvovexWinGridArchivos.ModificableDiseño = true;
			this.objZalvovexWinGridArchivos.ModificableHabilitado = true;
			this.objZalvovexWinGridArchivos.ModificableVisible = true;
			this.objZalvovexWinGridArchivos.Name = "objZalvovexWinGridArchivos";
			this.objZalvovexWinGridArchivos.ZalvovexVisible = true;
			this.objZalvovexWinGridArchivos.Size = new System.Drawing.Size(501, 384);
			this.objZalvovexWinGridArchivos.SoloLectura = false;
			this.objZalvovexWinGridArchivos.TabIndex = 7;
			// 
			// TipoDeArchivoBoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 431);
			this.Controls.Add(this.objZalvovexWinGridArchivos);
			this.Controls.Add(this.objZalvovexButton_refrescar);
			this.Controls.Add(this.objZalvovexButton_confirmar);
			this.Controls.Add(this.objZalvovexButton_insertar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TipoDeArchivoBoundForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tipos de Archivo";
			this.Load += new System.EventHandler(this.TipoDeArchivoBoundForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TipoDeArchivoBoundForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderArchivos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivos)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}

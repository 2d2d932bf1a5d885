/*
 * Maintains the VAT-type table in an editable grid. Load reads all TipoIva records through a
 * lazily created core into a BusinessContainer, and a grid manager binds that container to the
 * grid and tracks edits and record locks. Insert adds new objects to the container. Confirm checks
 * for duplicate codes before saving. Refresh swaps in a newly read container. Closing saves
 * pending changes, and only when the save succeeds does it dispose the core and release the form
 * from the Loader.
 */
namespace ORATHOR.ModuloComunes.Ficheros.TiposDeIva
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinToolTip;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinGrid;
	
	#region PACKAGES_CONTROLES
	using WelriTor;
	using VelvoRia.Core;
	using Zalvovex.WinForms.Util;
	using VelvoRia.WinForms.Util;
	using VelvoRia.WinForms.MenuPrincipal.Loaders;
	using VelvoRia.Core.Comunes;
	using VelvoRia.Core.Facturacion;
	using VelvoRia.LogicaNegocio;
	#endregion
	
		public class TipoDeIvaBoundForm : System.Windows.Forms.Form,IScreenId
		{
			#region Variables Globales
			/// <summary>
			/// Created on first use by GetCore and shared by every read, create and save on this
			/// screen, including the grid manager's CoreAccess.
			/// </summary>
			VelvoRia.Core.ICore objCore;
			private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objUltraGridManager;
			/// <summary>
			/// Replaced by each Refresh, so any code holding the previous container keeps a list
			/// the grid no longer shows.
			/// </summary>
			private BusinessContainer<TipoIva> objTipoIvaContainer;
			#endregion

			#region Constructores
			public TipoDeIvaBoundForm()
			{
				InitializeComponent();
				// Uses the same screen code that setScreenId passes to ScreenId.
				Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0200125", DatosUser.Idioma );
				this.setScreenId();

				// The manager is built and the lock handler attached here, before Load binds any
				// data.
				objUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager( objZalvovexWinGrid_ivas );
				objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
			}
			#endregion

			#region Métodos
			/// <summary>
			/// Declares the columns shown for the TipoIva band, then binds the container and starts
			/// the manager.
			/// </summary>
			private void InitializeGrid()
			{
				//Error Provider
				errorProviderIvas.SetIconAlignment(this.objZalvovexWinGrid_ivas, System.Windows.Forms.ErrorIconAlignment.TopRight);
				errorProviderIvas.SetIconPadding(this.objZalvovexWinGrid_ivas, 2);
				// A single column description is reused for every column, so a property set for
				// one column carries over to the following ones unless it is reassigned.
				Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo structAuxCol = new ZalvovexUltraGridManager.StructColumnInfo();

				#region Propiedades Basicas de la columna
				structAuxCol.BandName = "TipoIva";
				structAuxCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
				structAuxCol.AllowFiltering = true;
				structAuxCol.AllowGrouping = false;
				structAuxCol.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
				#endregion

				structAuxCol.ColumnName = "Codigo";
				structAuxCol.Width = 50;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 2;
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				structAuxCol.ColumnName = "Descripcion";
				structAuxCol.Width = 200;
				structAuxCol.MaxWidth = 250;
				structAuxCol.MinWidth = 150;
				structAuxCol.MaxLength = 30;
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				structAuxCol.ColumnName = "Porcentaje";
				structAuxCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
				structAuxCol.Width = 90;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 5;
				structAuxCol.Decimal = true;
				structAuxCol.Precision = 2;
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				structAuxCol.ColumnName = "Recargo";
				structAuxCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
				structAuxCol.Width = 90;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 5;
				structAuxCol.Decimal = true;
				structAuxCol.Precision = 2;
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				structAuxCol.ColumnName = "IGIC";
				structAuxCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
				structAuxCol.Width = 65;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 5;
				structAuxCol.Decimal = true;
				structAuxCol.Precision = 2;
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				// Alignment, Decimal and Precision are not reassigned here, so this column keeps
				// Right, true and 2 from IGIC and adds the Si/No value list.
				structAuxCol.ColumnName = "IvaNoDeduc";
				structAuxCol.Width = 90;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 1;
				structAuxCol.ValueList = Combos.CargarComboSiNoGenexus();
				objUltraGridManager.AddVisibleColumn(structAuxCol);

				structAuxCol.ColumnName = "Retencion";
				// Clearing ValueList stops Retencion from inheriting the Si/No list set for
				// IvaNoDeduc.
				structAuxCol.ValueList = null;
				structAuxCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
				structAuxCol.Width = 90;
				structAuxCol.MaxWidth = 150;
				structAuxCol.MinWidth = 50;
				structAuxCol.MaxLength = 5;
				structAuxCol.Decimal = true;
				structAuxCol.Precision = 2;
				objUltraGridManager.AddVisibleColumn(structAuxCol);


				// The same three calls are repeated by Refresh on a new container.
				objUltraGridManager.CoreAccess = this.GetCore();
				objUltraGridManager.SetSource(objTipoIvaContainer);
				objUltraGridManager.Start();			
			}

			/// <summary>
			/// Compares each row that has a code with every row, which is quadratic in the row
			/// count. Any row that is not in Delete or Suppress state and shares the code is a
			/// duplicate. Duplicates go into one error-provider message, and the method returns
			/// false if any are found.
			/// </summary>
			private bool ComprobacionesErrorProvider()
			{
				string mensajeError = "";
				bool verdadero = true;

				int fila = 0;
				int coincidencias = 0;

				// Clave principal.
				foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objUltraGridRow in objZalvovexWinGrid_ivas.Rows)
				{
					// A row whose Codigo cell is DBNull is skipped as the outer row but is still
					// compared as an inner row.
					if(objUltraGridRow.Cells["Codigo"].Value != System.DBNull.Value )
					{
						TipoIva objTipoIva = (TipoIva)objUltraGridRow.ListObject;

						// After the first duplicate is found, no further outer rows are checked,
						// so the message lists only the first duplicated code.
						if (verdadero)
						{
							foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objUltraGridRow2 in objZalvovexWinGrid_ivas.Rows)
							{
								TipoIva objTipoIva2 = (TipoIva)objUltraGridRow2.ListObject;

								// fila is the 1-based position of the inner row and is reset for
								// each outer row.
								fila++;

								if( ( objTipoIva2.Codigo == objTipoIva.Codigo ) && ( objTipoIva2.PersistenceState != PersistenceStateEnum.Delete ) && ( objTipoIva2.PersistenceState != PersistenceStateEnum.Suppress ) )
								{
									coincidencias++;

									// The first match is usually the outer row itself, so only
									// later matches are reported. For example, with codes A, B, A
									// the first outer row matches rows 1 and 3, and the message
									// reports "Fila 3".
									if(coincidencias> 1)
									{
										mensajeError = mensajeError + "Fila " + Convert.ToString(fila)+ ":" + "\n";
										mensajeError = mensajeError + "  Columna \"Código \": Error Registro Duplicado " + "\n";
										verdadero = false;
									}
								}
							}
						}
						coincidencias = 0;
						fila = 0;
					}
				}

				// A non-empty message shows the error icon on the grid, and an empty message
				// clears it.
				if(!mensajeError.Equals(""))
				{
					errorProviderIvas.SetError(this.objZalvovexWinGrid_ivas, mensajeError);
					verdadero = false;
				}
				else
				{
					errorProviderIvas.SetError(this.objZalvovexWinGrid_ivas, "");
				}

				return verdadero;
			}

			#region Gestión del Core — MÉTODOS POR DEFECTO . IMPLEMENTADOS EN Ventana
			private VelvoRia.Core.ICore GetCore()
			{
				// Lazy creation means the first caller creates the core, and every later call
				// returns that same instance.
				if( objCore == null ) objCore = VelvoRia.Core.CoreFactory.createCore();
				return objCore;
			}
			

			/// <summary>
			/// Called only when the form is about to close.
			/// </summary>
			private void DisposeCore()
			{
				if (objCore != null ) objCore.Dispose();
			}
			#endregion

			#region Gestión de SCREEN_ID
			/// <summary>
			/// InitializeComponent has already set Text, so the string form of the ScreenId is
			/// appended to "A/B/C/M Tipos de Iva".
			/// </summary>
			public void setScreenId()
			{
				ScreenId screenId = new ScreenId("02","0200125");
				this.Text += screenId;
			}
			#endregion

			#endregion

			#region Eventos

			private void TipoDeIvaBoundForm_Load(object sender, System.EventArgs e)
			{
				// CheckDuplicatedKeys is set before InitializeGrid binds the container to the
				// manager.
				objTipoIvaContainer = GetCore().readTiposIva("",-1);
				objTipoIvaContainer.CheckDuplicatedKeys = true;
				InitializeGrid();

			}

			private void TipoDeIvaBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
				// Proceso de confirmación del cierre del formulario .
				bool controlErrorForm = false;

				// Leaving edit mode commits the cell being edited, so that value counts as
				// modified data before the save. If the save sets HasDataError, the close is
				// cancelled and the form stays open with its core.
				if( objUltraGridManager.HasModifiedData )
				{
					// Realiza la confirmación de los cambios pendientes en el grid .
					objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

					DialogResult dialogResult = DialogResult.Yes;

					switch( dialogResult )
					{
						case DialogResult.Yes:
							// Grabamos los cambios en la base de datos.
							objUltraGridManager.SaveToDataBase();

							// Cancelamos el cierre del formulario si se han producido errores en el grabado a a base de datos.
							if( objUltraGridManager.HasDataError )
							{
								e.Cancel = true;
								controlErrorForm = true;
							}
							break;
					}
				}

				// The core is disposed and the form released only when the close goes ahead. A
				// failed save keeps both alive so the user can correct and retry.
				if(!controlErrorForm)
				{
					DisposeCore();
					Loader.liberarForm( this );
				}
			}

			private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
			{
				// Evitamos los errores de bloqueo(no permitimos la modificación).
				TipoIva objTipoIva = (TipoIva)e.AlreadyBlockedObject;
				// Shows the Descripcion of the locked object so the user knows which VAT type is
				// in use.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este tipo de IVA: " + objTipoIva.Descripcion , "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
			}

			/// <summary>
			/// A new TipoIva comes from the core and gets IvaNoDeduc preset. The grid is refreshed
			/// so the added row appears immediately.
			/// </summary>
			private void objZalvovexButton_insertar_Click(object sender, System.EventArgs e)
			{
				TipoIva objTipoIva = GetCore().createTipoIva();
				// " " is the "No" of the Si/No list bound to this column (CargarComboSiNoGenexus).
				objTipoIva.IvaNoDeduc = " ";
				objTipoIvaContainer.Add(objTipoIva);
				objZalvovexWinGrid_ivas.Refresh();
			}

			private void objZalvovexButton_confirmar_Click(object sender, System.EventArgs e)
			{
				// When duplicates exist nothing is saved, and the error icon keeps the message
				// built by the check.
				if(ComprobacionesErrorProvider())
				{
				
					objUltraGridManager.SaveToDataBase();

					//OCULTAR ERRORES Y PREGUNTAS
					errorProviderIvas.SetError(this.objZalvovexWinGrid_ivas,"");
				}
			}

			private void objZalvovexButton_refrescar_Click(object sender, System.EventArgs e)
			{
				// Nothing here saves, so edits still pending in the old container are dropped when
				// the new one is bound.
				objTipoIvaContainer = GetCore().readTiposIva("", -1);
				objTipoIvaContainer.CheckDuplicatedKeys = true;
				objUltraGridManager.SetSource(objTipoIvaContainer);
				objUltraGridManager.CoreAccess = this.GetCore();
				objUltraGridManager.Start();	
				//OCULTAR ERRORES Y PREGUNTAS
				errorProviderIvas.SetError(this.objZalvovexWinGrid_ivas,"");
			}
			#endregion

			#region Código generado por el Diseñador de Windows Forms
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// Designer components such as the error provider are disposed only on explicit
				// disposal, not during finalization.
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			#region Código generado por el Diseñador de Windows Forms


            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
			{
			    this.components = new System.ComponentModel.Container();
			    Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			    Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			    this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
			    this.objZalvovexButton_confirmar = new WelriTor.ZalvovexButton();
			    this.objZalvovexButton_insertar = new WelriTor.ZalvovexButton();
			    this.objZalvovexWinGrid_ivas = new WelriTor.ZalvovexWinGrid();
			    this.errorProviderIvas = new System.Windows.Forms.ErrorProvider(this.components);
			    ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ivas)).BeginInit();
			    ((System.ComponentModel.ISupportInitialize)(this.errorProviderIvas)).BeginInit();
			    this.SuspendLayout();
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
			    this.objZalvovexButton_confirmar.Enabled = false;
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
			    this.objZalvovexButton_confirmar.Visible = false;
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
			    // objZalvovexWinGrid_ivas
			    // 
			    this.objZalvovexWinGrid_ivas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			    this.objZalvovexWinGrid_ivas.Clave = false;
			    this.objZalvovexWinGrid_ivas.ColorDeFondo = System.Drawing.Color.Empty;
			    appearance44.BackColor = System.Drawing.SystemColors.Window;
			    appearance44.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Appearance = appearance44;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			    appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
			    appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
			    appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			    appearance40.BorderColor = System.Drawing.SystemColors.Window;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.GroupByBox.Appearance = appearance40;
			    appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			    appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
			    appearance38.BackColor2 = System.Drawing.SystemColors.Control;
			    appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			    appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.MaxColScrollRegions = 1;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.MaxRowScrollRegions = 1;
			    appearance37.BackColor = System.Drawing.SystemColors.Window;
			    appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.ActiveCellAppearance = appearance37;
			    appearance34.BackColor = System.Drawing.SystemColors.Highlight;
			    appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.ActiveRowAppearance = appearance34;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			    appearance71.BackColor = System.Drawing.SystemColors.Window;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.CardAreaAppearance = appearance71;
			    appearance49.BorderColor = System.Drawing.Color.Silver;
			    appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.CellAppearance = appearance49;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.CellPadding = 0;
			    appearance52.BackColor = System.Drawing.SystemColors.Control;
			    appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
			    appearance52.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			    appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			    appearance52.BorderColor = System.Drawing.SystemColors.Window;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.GroupByRowAppearance = appearance52;
			    appearance33.TextHAlignAsString = "Left";
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.HeaderAppearance = appearance33;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			    appearance53.BackColor = System.Drawing.SystemColors.Window;
			    appearance53.BorderColor = System.Drawing.Color.Silver;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.RowAppearance = appearance53;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			    appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			    this.objZalvovexWinGrid_ivas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			    this.objZalvovexWinGrid_ivas.Location = new System.Drawing.Point(2, 41);
			    this.objZalvovexWinGrid_ivas.ModificableDiseño = true;
			    this.objZalvovexWinGrid_ivas.ModificableHabilitado = true;
			    this.objZalvovexWinGrid_ivas.ModificableVisible = true;
			    this.objZalvovexWinGrid_ivas.Name = "objZalvovexWinGrid_ivas";
			    this.objZalvovexWinGrid_ivas.ZalvovexVisible = true;
			    this.objZalvovexWinGrid_ivas.Size = new System.Drawing.Size(647, 465);
			    this.objZalvovexWinGrid_ivas.SoloLectura = false;
			    this.objZalvovexWinGrid_ivas.TabIndex = 7;
			    // 
			    // errorProviderIvas
			    // 
			    this.errorProviderIvas.ContainerControl = this;
			    // 
			    // TipoDeIvaBoundForm
			    // 
			    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			    this.ClientSize = new System.Drawing.Size(672, 509);
			    this.Controls.Add(this.objZalvovexWinGrid_ivas);
			    this.Controls.Add(this.objZalvovexButton_refrescar);
			    this.Controls.Add(this.objZalvovexButton_confirmar);
			    this.Controls.Add(this.objZalvovexButton_insertar);
			    this.Name = "TipoDeIvaBoundForm";
			    this.Text = "A/B/C/M Tipos de Iva";
			    this.Load += new System.EventHandler(this.TipoDeIvaBoundForm_Load);
			    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TipoDeIvaBoundForm_FormClosing);
			    ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ivas)).EndInit();
			    ((System.ComponentModel.ISupportInitialize)(this.errorProviderIvas)).EndInit();
			    this.ResumeLayout(false);

			}
			#endregion
			#endregion

			#region Atributos de la pestaña "Ficheros"

			private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
			private WelriTor.ZalvovexButton objZalvovexButton_confirmar;
			private WelriTor.ZalvovexButton objZalvovexButton_insertar;
			private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_ivas;

			/// <summary>
			/// Shows the duplicate-code messages as an icon at the grid's top right, with the
			/// alignment and padding set in InitializeGrid.
			/// </summary>
			private System.Windows.Forms.ErrorProvider errorProviderIvas;
			private IContainer components;

			#endregion
			
		}
}

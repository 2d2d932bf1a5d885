/*
 * Shows the templates of one type in a grid and returns the chosen template's code to the form
 * that opened the dialog. The typed constructor reads the PlantillaWord container through a lazily
 * created core, shows the type name in a label, then configures and starts the grid manager over
 * that container. The Accept button and a grid double-click both run DevolverResultado, which
 * stores the active row's Codigo, sends the form name and that code to the caller picked by its
 * name, and closes. On closing, pending grid edits are committed and saved; a save error keeps the
 * form open, otherwise the core is disposed and the form's reference released.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;
using static VelvoRia.LogicaNegocio.Enumerados;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;
using GarlaVan;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloComunes.Configuraciones
{
public class SeleccionPlantillaBoundForm : System.Windows.Forms.Form, IScreenId
	{
		/// <summary>
		/// Created on first use by GetCore and released by DisposeCore; the constructor, the grid
		/// manager and the closing handler all share this one instance.
		/// </summary>
		private ICore objCore = null;

		private ZalvovexUltraGridManager objUltraGridManager;
		private BusinessContainer<PlantillaWord> objPlantillaWordContainer;
		/// <summary>
		/// Compared against fixed form names in DevolverResultado to decide which form receives the
		/// selected code.
		/// </summary>
		private String sNombreFormLlamante;
		private TipoPlantilla eTipoPlantilla;
		/// <summary>
		/// Set only by DevolverResultado when a row is active, so callers should read it only after
		/// the dialog returns OK.
		/// </summary>
		private int codigoTipoPlantilla;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridSeleccionPlantilla;
		private System.Windows.Forms.ErrorProvider errorProviderSeleccionPlantilla;
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipoPlantilla;
		private WelriTor.ZalvovexLabel objZalvovexLabel1;


		public int CodigoTipoPlantilla {
			get {
				return (codigoTipoPlantilla);
			}
			set {
				codigoTipoPlantilla = value;
			}
		}

		

		/// <summary>
		/// This constructor neither reads templates nor calls InitializeGrid, so the grid manager
		/// is created without a source.
		/// </summary>
		public SeleccionPlantillaBoundForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it walks the controls that method
			// creates, using screen code "0200085" and the user's language.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200085", DatosUser.Idioma);
			setScreenId();
			
			// Gestor del grid
			objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridSeleccionPlantilla);
			// Lock conflicts raised while the grid manager works are shown to the user by
			// objUltraGridManager_ObjectAlreadyBlocked.
			objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);

		}
		
		/// <summary>
		/// Constructor general
		/// </summary>
		/// <param name="eTipoPlantilla">El tipo de plantilla</param>
		/// <param name="sNombreFormLlamante">El nombre del form que nos llama</param>
		public SeleccionPlantillaBoundForm(TipoPlantilla eTipoPlantilla, String sNombreFormLlamante):base()
		{
			this.eTipoPlantilla = eTipoPlantilla;
			this.sNombreFormLlamante = sNombreFormLlamante;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200085", DatosUser.Idioma);
			setScreenId();
			
			// Gestor del grid
			objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridSeleccionPlantilla);
			objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
			
			// Reads the templates by the enum's name before InitializeGrid runs, since
			// InitializeGrid hands this container to the grid manager.
			objPlantillaWordContainer = this.GetCore().readPlantillaWord(eTipoPlantilla.ToString(), "", -1);
			// The label shows the enum member's name, the same text used to filter the read above.
			objZalvovexLabelTipoPlantilla.Text = ((TipoPlantilla) eTipoPlantilla).ToString();
			InitializeGrid();
		}
		
		/// <summary>
		/// Inicializa el grid
		/// </summary>
		private void InitializeGrid()
		{
			// hacemos visible el icono de errores
			errorProviderSeleccionPlantilla.SetIconAlignment(objZalvovexWinGridSeleccionPlantilla, ErrorIconAlignment.TopRight);
			errorProviderSeleccionPlantilla.SetIconPadding(objZalvovexWinGridSeleccionPlantilla, 2);

			// One objColumnInfo variable is reused for every column; any property not set again
			// keeps its earlier value, so ReadOnly = true, given for Codigo, is also passed for
			// Descripcion and NombreDocumento.
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			objColumnInfo.BandName = "PlantillaWord";
			objColumnInfo.ColHAlignment = ColHAlignment.Left;
			objColumnInfo.AllowFiltering = true;
			objColumnInfo.AllowGrouping = false;
			objColumnInfo.AllowSummary = AllowRowSummaries.False;

			// columna Codigo
			objColumnInfo.ColumnName = "Codigo";
			objColumnInfo.ColumnCaption = "Código";
			// Codigo allows 3 characters, and its width may range from 30 to 150 pixels, starting
			// at 80.
			objColumnInfo.MaxLength = 3;
			objColumnInfo.MinWidth = 30;
			objColumnInfo.Width = 80;
			objColumnInfo.MaxWidth  = 150;
			objColumnInfo.ReadOnly = true;
			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			// columna Descripcion
			objColumnInfo.ColumnName = "Descripcion";
			objColumnInfo.ColumnCaption = "Descripción";
			objColumnInfo.MaxLength = 255;
			objColumnInfo.MinWidth = 100;
			objColumnInfo.Width = 170;
			objColumnInfo.MaxWidth = 200;
			objUltraGridManager.AddVisibleColumn(objColumnInfo);
			
			// columna NombreDocumento
			objColumnInfo.ColumnName = "NombreDocumento";
			objColumnInfo.ColumnCaption = "Nombre Documento";
			objColumnInfo.MaxLength = 255;
			objColumnInfo.MinWidth = 100;
			objColumnInfo.Width = 170;
			objColumnInfo.MaxWidth = 200;
			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			// These settings, the core and the source are all given before Start, which is called
			// last. With Autosave off, edits reach the database only through SaveToDataBase in the
			// closing handler.
			objUltraGridManager.Autosave = false;
			objUltraGridManager.AvoidEditingKeys = true;
			objUltraGridManager.UseFixedAddRowFeature = false;
			objUltraGridManager.CoreAccess = this.GetCore();
			objUltraGridManager.SetSource(objPlantillaWordContainer);
			objUltraGridManager.Start();
		}

		private ICore GetCore() 
		{
			// Lazy creation: the first call builds the core and every later call returns that same
			// object.
			if (objCore == null) 
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Destructor del core.
		/// </summary>
		private void DisposeCore() 
		{
			if (objCore != null) 
			{
				objCore.Dispose();
			}
		}

		public void setScreenId() 
		{
			// Builds the identifier from module "02" and screen "0200085" and appends its string
			// form to the caption set by InitializeComponent.
			VelvoRia.WinForms.Util.ScreenId scrId = new VelvoRia.WinForms.Util.ScreenId("02" , "0200085");
			this.Text = this.Text + scrId;				
		}

        
		private void SeleccionPlantillaBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{			
			bool bCancelMeNow = false;	
			// Saving is attempted only when the grid reports unsaved changes.
			if(objUltraGridManager.HasModifiedData)
			{
				// Commits the row being edited first, so its pending cell values are part of the
				// save.
				objUltraGridManager.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
				// eResult is fixed to Yes, so the switch always takes the save branch without
				// asking the user.
				DialogResult eResult = DialogResult.Yes;
				switch(eResult)
				{
					case DialogResult.Yes:
						objUltraGridManager.SaveToDataBase();
						if(objUltraGridManager.HasDataError )
						{
							// A failed save cancels the close, leaving the form open with the data
							// still in the grid.
							e.Cancel = true;
							bCancelMeNow = true;
						}
						break;
				}
			}					
			// Cleanup runs only when the form really closes, so the core survives a cancelled
			// close.
			if(!bCancelMeNow)
			{	
				DisposeCore();
				ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
			}
		}
		
		private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			// The blocked object is cast to PlantillaWord only to show its Descripcion in the
			// message.
			PlantillaWord objConceptoContrato = (PlantillaWord) e.AlreadyBlockedObject;
			ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta Plantilla : " 
			+  objConceptoContrato.Descripcion , "Información:" , ZalvovexMessageBox.ZalvovexButtons.OK , ZalvovexMessageBox.ZalvovexIcon.Information);
		}
		
		private void DevolverResultado()
		{
			// With no active row nothing is sent and DialogResult is left unchanged, but the form
			// still closes below.
			if(objZalvovexWinGridSeleccionPlantilla.ActiveRow != null)
			{
				PlantillaWord objPlantillaWord = (PlantillaWord) objZalvovexWinGridSeleccionPlantilla.ActiveRow.ListObject;
				// Holds exactly two items in order: this form's Name, then the selected template's
				// Codigo.
				ArrayList objParametros = new ArrayList(2);
				// Set before Close so that a caller waiting on ShowDialog receives OK.
				this.DialogResult = DialogResult.OK;
				CodigoTipoPlantilla = objPlantillaWord.Codigo;
			

			 
				/**MODULO IMPUTACION COSTOS . GENERACION Y MANTENIMIENTO CONTRATOS **/
				if (sNombreFormLlamante == "FormGeneracionContratos")
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormGeneracionContratos().Mensaje(objParametros);
				}
				if (sNombreFormLlamante == "FormMantenimientoContratos")
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMantenimientoContratos().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormNecesidadesSubcontratas"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormNecesidadesSubcontratas().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormRegenerarPeticionesSubcontratas"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormRegenerarPeticionesSubcontratas().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormNecesidadesCompra"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormNecesidadesCompra().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormRegenerarPeticionesArticulos"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormRegenerarPeticionesArticulos().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormEmisionPedidos"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormEmisionPedidos().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormRegenerarPedidosArticulos"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormRegenerarPedidosArticulos().Mensaje(objParametros);
				}
				else if(sNombreFormLlamante.Equals("FormComprobantesRetencionIva"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormComprobantesRetencionIva().Mensaje(objParametros);
				}
				else if(sNombreFormLlamante.Equals("FormImpresionComprobanteIva"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImpresionComprobanteIva().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormSeleccionPlantillaWord"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord().Mensaje(objParametros);
				}
				else if (sNombreFormLlamante.Equals("FormGeneracionSubcontratas"))
				{
					objParametros.Add(this.Name);
					objParametros.Add(objPlantillaWord.Codigo);
					ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormGeneracionSubcontratas().Mensaje(objParametros);
				}
				
					
			}
			// Close raises FormClosing, so the save check and core disposal run after every
			// selection attempt.
			this.Close();
		}
		
		// Devuelve el objeto seleccionado en el grid
		public BusinessObject getSelectedObject()
		{
			// Returns the active row's bound object, or null when no row is active.
			if(objZalvovexWinGridSeleccionPlantilla.ActiveRow != null)
			{
				return (BusinessObject) objZalvovexWinGridSeleccionPlantilla.ActiveRow.ListObject;
			}
			return null;
		}
		
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			DevolverResultado();
		}

		/// <summary>
		/// Closes without setting DialogResult; the closing handler still saves any pending edits.
		/// </summary>
		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
			return;
		}

		/// <summary>
		/// A double-click on the grid behaves exactly like the Accept button.
		/// </summary>
		private void objZalvovexWinGridSeleccionPlantilla_DoubleClick(object sender, System.EventArgs e)
		{
			DevolverResultado();
		}

		private void objZalvovexLabelTipoPlantilla_Click(object sender, System.EventArgs e)
		{

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the grid, buttons and labels and anchors the grid to all four sides so it
		/// resizes with the form. It also attaches the DoubleClick, Click and FormClosing handlers
		/// that the logic above relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			this.errorProviderSeleccionPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexWinGridSeleccionPlantilla = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelTipoPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderSeleccionPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeleccionPlantilla)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProviderSeleccionPlantilla
			// 
			this.errorProviderSeleccionPlantilla.ContainerControl = this;
			// 
			// objZalvovexWinGridSeleccionPlantilla
			// 
			this.objZalvovexWinGridSeleccionPlantilla.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridSeleccionPlantilla.Clave = false;
			this.objZalvovexWinGridSeleccionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Appearance = appearance1;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.MaxColScrollRegions = 1;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.CellAppearance = appearance8;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.RowAppearance = appearance11;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.objZalvovexWinGridSeleccionPlantilla.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.objZalvovexWinGridSeleccionPlantilla.Location = new System.Drawing.Point(2, 41);
			this.objZalvovexWinGridSeleccionPlantilla.ModificableDiseño = true;
			this.objZalvovexWinGridSeleccionPlantilla.ModificableHabilitado = true;
			this.objZalvovexWinGridSeleccionPlantilla.ModificableVisible = true;
			this.objZalvovexWinGridSeleccionPlantilla.Name = "objZalvovexWinGridSeleccionPlantilla";
			this.objZalvovexWinGridSeleccionPlantilla.ZalvovexVisible = true;
			this.objZalvovexWinGridSeleccionPlantilla.Size = new System.Drawing.Size(557, 250);
			this.objZalvovexWinGridSeleccionPlantilla.SoloLectura = false;
			this.objZalvovexWinGridSeleccionPlantilla.TabIndex = 0;
			this.objZalvovexWinGridSeleccionPlantilla.Text = "objZalvovexWinGridSeleccionPlantilla";
			this.objZalvovexWinGridSeleccionPlantilla.DoubleClick += new System.EventHandler(this.objZalvovexWinGridSeleccionPlantilla_DoubleClick);
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(458, 297);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(101, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 4;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(352, 297);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(101, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 3;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexLabelTipoPlantilla
			// 
			this.objZalvovexLabelTipoPlantilla.Clave = false;
			this.objZalvovexLabelTipoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipoPlantilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.objZalvovexLabelTipoPlantilla.Location = new System.Drawing.Point(94, 12);
			this.objZalvovexLabelTipoPlantilla.ModificableDiseño = true;
			this.objZalvovexLabelTipoPlantilla.ModificableHabilitado = true;
			this.objZalvovexLabelTipoPlantilla.ModificableVisible = true;
			this.objZalvovexLabelTipoPlantilla.Name = "objZalvovexLabelTipoPlantilla";
			this.objZalvovexLabelTipoPlantilla.ZalvovexVisible = true;
			this.objZalvovexLabelTipoPlantilla.Size = new System.Drawing.Size(384, 23);
			this.objZalvovexLabelTipoPlantilla.SoloLectura = false;
			this.objZalvovexLabelTipoPlantilla.TabIndex = 25;
			this.objZalvovexLabelTipoPlantilla.Click += new System.EventHandler(this.objZalvovexLabelTipoPlantilla_Click);
			// 
			// objZalvovexLabel1
			// 
			this.objZalvovexLabel1.Clave = false;
			this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel1.Location = new System.Drawing.Point(6, 12);
			this.objZalvovexLabel1.ModificableDiseño = true;
			this.objZalvovexLabel1.ModificableHabilitado = true;
			this.objZalvovexLabel1.ModificableVisible = true;
			this.objZalvovexLabel1.Name = "objZalvovexLabel1";
			this.objZalvovexLabel1.ZalvovexVisible = true;
			this.objZalvovexLabel1.Size = new System.Drawing.Size(88, 23);
			this.objZalvovexLabel1.SoloLectura = false;
			this.objZalvovexLabel1.TabIndex = 24;
			this.objZalvovexLabel1.Text = "Tipo de plantilla:";
			// 
			// SeleccionPlantillaBoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 332);
			this.Controls.Add(this.objZalvovexLabelTipoPlantilla);
			this.Controls.Add(this.objZalvovexLabel1);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexWinGridSeleccionPlantilla);
			this.Name = "SeleccionPlantillaBoundForm";
			this.Text = "SeleccionPlantilla";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SeleccionPlantillaBoundForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderSeleccionPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeleccionPlantilla)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

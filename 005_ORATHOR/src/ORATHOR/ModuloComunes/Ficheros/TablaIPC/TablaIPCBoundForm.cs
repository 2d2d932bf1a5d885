/*
 * A Windows Forms screen that shows TablaIPC records (year, month, percentage) in an editable
 * grid. The grid is fed from a business container through a grid manager. On Load the records are
 * read through a core created on first use, duplicate-key checking is switched on, and then the
 * grid columns are configured and the container is handed to the manager. Insertar adds a new
 * record to the container, and Refrescar rereads the data and restarts the manager. Closing saves
 * pending changes first. The core is disposed and the form released only if that save reports no
 * data error.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ORATHOR.Comunicacion;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms;
using VelvoRia.WinForms.MenuPrincipal;
using VelvoRia.WinForms.MenuPrincipal.Loaders;


namespace ORATHOR.ModuloComunes.Ficheros.TablaIPC
{
	public class TablaIPCBoundForm : System.Windows.Forms.Form, IScreenId
	{
		/// <summary>
		/// Created on the first GetCore call and then shared by Load, Insertar, Refrescar and the
		/// grid manager until the form closes.
		/// </summary>
		private ICore objCore;
		private ZalvovexUltraGridManager objUltraGridManager;
		/// <summary>
		/// Replaced with a new instance on every refresh, so the manager must be given the new
		/// instance through SetSource each time.
		/// </summary>
		private BusinessContainer<VelvoRia.Core.Comunes.TablaIPC> objTablaIPCContainer;
		
		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridTablaIPC;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private System.Windows.Forms.ErrorProvider errorProviderTablaIPC;

		public TablaIPCBoundForm()
		{
			// Requerido para admitir el Diseñador de Windows Forms
			InitializeComponent();
			// Uses the same screen code as setScreenId, and must run after InitializeComponent so
			// the controls already exist.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0200098",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			this.setScreenId();
			// Utiliza el manager para poder insertar, borrar y modificar en el propio grid VOs
			objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridTablaIPC);
			
			// The manager is built here rather than in Load, so FormClosing can always use it.
			objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
		}


		private void InitializeGrid()
		{
			// Called only from Load, after the container is read, because SetSource at the end of
			// this method needs it.
			BBDDOrathor.GetConexionPrincipal();
			
			errorProviderTablaIPC.SetIconAlignment(objZalvovexWinGridTablaIPC,ErrorIconAlignment.TopRight);
			errorProviderTablaIPC.SetIconPadding(objZalvovexWinGridTablaIPC,2);
			
			ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			colInfo.BandName			= "TablaIPC";
			colInfo.ColHAlignment		= ColHAlignment.Right;
			colInfo.AllowFiltering		= true;
			colInfo.AllowGrouping		= false;
			colInfo.AllowSummary		= Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			
			colInfo.ColumnName = "Anio";
			colInfo.ColumnCaption = "Año";
			colInfo.MaxLength = 10;
			colInfo.MinWidth = 30;
			colInfo.Width = 150;
			colInfo.MaxWidth= 150;
			colInfo.ColHAlignment = ColHAlignment.Center ;
			objUltraGridManager.AddVisibleColumn(colInfo);


            //Anyadimos la columna de mes para poner un desplegable con los meses:
            colInfo.ColumnName = "Mes";
            colInfo.ColumnCaption = "Mes";
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 30;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Center;
            //Anyadimos los elementos del arrayList de meses
            ArrayList meses = VelvoRia.LogicaNegocio.Enumerados.ObtenerArrayListMes();
            Infragistics.Win.ValueList valueListMeses = new Infragistics.Win.ValueList();
            // Item values run from 1 in list order, so the third month in the list gets value 3,
            // and a record with Mes = 1 shows the first entry.
            int i = 0;
            foreach (VelvoRia.LogicaNegocio.Enumerados.Mes m in meses)
            {
                i++;
                valueListMeses.ValueListItems.Add(i,VelvoRia.LogicaNegocio.Enumerados.ToString(m));
            }

            colInfo.ValueList = valueListMeses;
            objUltraGridManager.AddVisibleColumn(colInfo);

			

			colInfo.ColumnName = "Porcentaje";
			colInfo.ColumnCaption = "Porcentaje";
			colInfo.MaxLength = 10;
			colInfo.MinWidth = 30;
			colInfo.Width = 100;
			colInfo.MaxWidth= 150;
			colInfo.ColHAlignment = ColHAlignment.Right ;
            // colInfo is reused for every column, so the month list must be cleared here or
            // Porcentaje would get the month drop-down too.
            colInfo.ValueList = null;
			objUltraGridManager.AddVisibleColumn(colInfo);
			
			
			// The core and source are assigned before Start.
			objUltraGridManager.CoreAccess = GetCore();
			objUltraGridManager.SetSource(objTablaIPCContainer);
			objUltraGridManager.Start();
		}

		private ICore GetCore()
		{
			// Lazy creation, so every caller shares one core per form.
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			
			return objCore;
		}

		private void DisposeCore()
		{
			// Only disposes a core that was actually created, which happens when the close goes
			// ahead.
			if ( objCore != null)
			{
				objCore.Dispose();
			}
		}

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ){
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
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
			this.errorProviderTablaIPC = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridTablaIPC = new WelriTor.ZalvovexWinGrid();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderTablaIPC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTablaIPC)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProviderTablaIPC
			// 
			this.errorProviderTablaIPC.ContainerControl = this;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(108, 12);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(101, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 2;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(2, 12);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 1;
			this.objZalvovexButtonInsertar.Text = "Insertar";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexWinGridTablaIPC
			// 
			this.objZalvovexWinGridTablaIPC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridTablaIPC.Clave = false;
			this.objZalvovexWinGridTablaIPC.ColorDeFondo = System.Drawing.Color.Empty;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Appearance = appearance1;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.MaxColScrollRegions = 1;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.CellAppearance = appearance8;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.RowAppearance = appearance11;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.objZalvovexWinGridTablaIPC.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.objZalvovexWinGridTablaIPC.Location = new System.Drawing.Point(2, 41);
			this.objZalvovexWinGridTablaIPC.ModificableDiseño = true;
			this.objZalvovexWinGridTablaIPC.ModificableHabilitado = true;
			this.objZalvovexWinGridTablaIPC.ModificableVisible = true;
			this.objZalvovexWinGridTablaIPC.Name = "objZalvovexWinGridTablaIPC";
			this.objZalvovexWinGridTablaIPC.ZalvovexVisible = true;
			this.objZalvovexWinGridTablaIPC.Size = new System.Drawing.Size(414, 272);
			this.objZalvovexWinGridTablaIPC.SoloLectura = false;
			this.objZalvovexWinGridTablaIPC.TabIndex = 0;
			this.objZalvovexWinGridTablaIPC.Text = "objZalvovexWinGridTablaIPC";
			// 
			// TablaIPCBoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(433, 314);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexWinGridTablaIPC);
			this.Name = "TablaIPCBoundForm";
			this.Text = "TablaIPC";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TablaIPCBoundForm_FormClosing);
			this.Load += new System.EventHandler(this.TablaIPCBoundForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderTablaIPC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTablaIPC)).EndInit();
			this.ResumeLayout(false);

		}

		#region IScreenId Members

		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId screen=new VelvoRia.WinForms.Util.ScreenId("02", "0200098");
			// Appends the screen identifier to the designer caption "TablaIPC".
			this.Text=this.Text+screen;
		}
		#endregion

		private void TablaIPCBoundForm_Load(object sender, EventArgs e)
		{
			// Uses the same read arguments as Refrescar.
			objTablaIPCContainer = GetCore().readTablaIPC("",-1);
			// Enables duplicate-key checking on the container.
			objTablaIPCContainer.CheckDuplicatedKeys = true;
			InitializeGrid();
		}

		private void TablaIPCBoundForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Boolean bCancelar = false;
			if(objUltraGridManager.HasModifiedData)
			{
				// Leaves edit mode so a cell still being typed into is committed before saving.
				objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
				// Fixed to Yes, so modified data is always saved without asking the user.
				System.Windows.Forms.DialogResult dialogReturn=System.Windows.Forms.DialogResult.Yes;
				switch (dialogReturn)
				{
					case System.Windows.Forms.DialogResult.Yes :
						objUltraGridManager.SaveToDataBase();
						// A failed save cancels the close, and the core and form stay alive so the
						// user can correct the data.
						if (objUltraGridManager.HasDataError)
						{
							bCancelar = true;
							e.Cancel = true;
						}
						break;					
				}
			}

			if(!bCancelar)
			{
			    DisposeCore();
				Loader.liberarForm(this);
			}
		}

		private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			objUltraGridManager.SaveToDataBase();
			// Clears any error icon shown on the grid after saving.
			errorProviderTablaIPC.SetError(objZalvovexWinGridTablaIPC,"");
		}

		private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			const string CAP_ERROR = "Información:";
			const string MSG_ERROR = "Otro usuario está editando el registro correspondiente a  tablaIPC : ";

			// Assumes the locked object is a TablaIPC so its year and month can be shown in the
			// message.
			VelvoRia.Core.Comunes.TablaIPC objTablaIPC = (VelvoRia.Core.Comunes.TablaIPC)e.AlreadyBlockedObject;
			
			ZalvovexMessageBox.Show(MSG_ERROR + objTablaIPC.Anio + " " + objTablaIPC.Mes,
				CAP_ERROR,ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
		}

		private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
		{
			// Utilizamos un try-catch ya que para crear un objeto nuevo 
			// se hace una llamada  a la fuente de datos que puede dar lugar a una excepción
			try
			{
				// Crea el objeto TablaIPC y lo añade al Container
				VelvoRia.Core.Comunes.TablaIPC objTablaIPC = null; 
				objTablaIPC = this.GetCore().createTablaIPC();
                // Starts the new row on month value 1, the first entry of the month list.
                objTablaIPC.Mes = 1;
				// Al añadirlo al container pasará por el ObjectAdded donde se inicializan las colecciones y se actualiza su estado a PENDING_INSERT
				objTablaIPCContainer.Add(objTablaIPC);
				objZalvovexWinGridTablaIPC.Refresh();
			}
			catch(Exception ex)
			{
				// Any failure from creating or adding the record is shown as a message instead of
				// being thrown.
				ZalvovexMessageBox.Show(ex.Message,"Aviso",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
            // Repeats the Load read and then rebinds the manager, because the container is a new
            // instance.
            objTablaIPCContainer = GetCore().readTablaIPC("",-1);
			objTablaIPCContainer.CheckDuplicatedKeys = true;
			objUltraGridManager.SetSource(objTablaIPCContainer);
			objUltraGridManager.CoreAccess = GetCore();
			objUltraGridManager.Start();
			// Clears any error icon left from an earlier save.
			errorProviderTablaIPC.SetError(objZalvovexWinGridTablaIPC,"");
		}
	}
}

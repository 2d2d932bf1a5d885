/*
 * Shows the fields of one Word template type in a read-only grid, grouped and sorted by type. The
 * two data constructors first set sTipoPlantilla, then call InitializeForm, which gets the fields
 * for that type from the business core and binds them to the grid through a grid helper with three
 * columns. The core object is created lazily by getCore and reused by both the constructor and
 * InitializeForm. The title is translated and then gets the screen id appended, and closing the
 * form releases its reference by form name.
 */
namespace ORATHOR.ModuloComunes.Configuraciones
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using VelvoRia.Core.Comunes;
	using VelvoRia.LogicaNegocio;
	using VelvoRia.WinForms.Util;
	using Zalvovex.BasesDatos;
	using ORATHOR.Comunicacion;

	/// <summary>
	/// Descripción breve de FormVerCamposPlantillasWord.
	/// </summary>
	public class FormVerCamposPlantillasWord : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexLabel zalvovexLabel1;

		/// <summary>
		/// Created on first use by getCore and disposed by disposeCore only if it was ever created.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		/// <summary>
		/// Key passed to VerCamposDeLaPlantilla; it must be set before InitializeForm runs.
		/// </summary>
		private string sTipoPlantilla;
		private string sNombreTipo;
		VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla;

		private WelriTor.ZalvovexLabel zalvovexLabelTipoPlantilla;
		private WelriTor.ZalvovexWinGrid objZalvovexGridCamposPlantilla;
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;

		public FormVerCamposPlantillasWord(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eParamTipoPlantilla)
		{
			InitializeComponent();
			eTipoPlantilla=eParamTipoPlantilla;
			// The enum member name serves as the type key, so this form shows the fields of the
			// type with that name.
			sTipoPlantilla=eParamTipoPlantilla.ToString();
			InitializeForm();

			//Regionalización
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0200087",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			
			setScreenId();

		}


		/// <summary>
		/// Muestra los campos asociados a las plantillas word
		/// </summary>
		/// <param name="plantilla">Plantilla a mostrar</param>
		public FormVerCamposPlantillasWord(PlantillaWord plantilla, GrupoPlantilla grupo)
		{
			InitializeComponent();
			sTipoPlantilla=plantilla.Tipo;

			// Dictionary keys are unique, so at most one entry matches plantilla.Tipo; with no
			// match sNombreTipo stays null.
			Dictionary<string, string> htTiposPlantilla=getCore().getTiposPlantilla(grupo.Codigo);
			foreach (KeyValuePair<string, string> objDE in htTiposPlantilla)
			{
				string sTipo=objDE.Key;	
				if (sTipo==plantilla.Tipo)
				{
					sNombreTipo=objDE.Value;
				}
			}

			// Runs after sTipoPlantilla is set and after the core has already been created by the
			// lookup above.
			InitializeForm();				

			//Regionalización
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0200087",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();
			// Assigned after recorrerControles and setScreenId, so this is the last text the label
			// receives, for example "group description > translated type name".
			zalvovexLabelTipoPlantilla.Text = grupo.Descripcion+" > "+Zalvovex.WinForms.Util.Regionalizar.traducirTexto(sNombreTipo);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FormVerCamposPlantillasWord()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// The designer constructor never calls InitializeForm, so the grid stays unbound and
			// empty.
			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabelTipoPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexGridCamposPlantilla = new WelriTor.ZalvovexWinGrid();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexGridCamposPlantilla)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexLabel1
			// 
			appearance1.TextVAlignAsString = "Middle";
			this.zalvovexLabel1.Appearance = appearance1;
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.Size = new System.Drawing.Size(88, 23);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 31;
			this.zalvovexLabel1.Text = "Tipo de plantilla:";
			// 
			// zalvovexLabelTipoPlantilla
			// 
			appearance2.TextVAlignAsString = "Middle";
			this.zalvovexLabelTipoPlantilla.Appearance = appearance2;
			this.zalvovexLabelTipoPlantilla.Clave = false;
			this.zalvovexLabelTipoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabelTipoPlantilla.Location = new System.Drawing.Point(104, 8);
			this.zalvovexLabelTipoPlantilla.ModificableDiseño = true;
			this.zalvovexLabelTipoPlantilla.ModificableHabilitado = true;
			this.zalvovexLabelTipoPlantilla.ModificableVisible = true;
			this.zalvovexLabelTipoPlantilla.Name = "zalvovexLabelTipoPlantilla";
			this.zalvovexLabelTipoPlantilla.Size = new System.Drawing.Size(704, 23);
			this.zalvovexLabelTipoPlantilla.SoloLectura = false;
			this.zalvovexLabelTipoPlantilla.TabIndex = 32;
			// 
			// objZalvovexGridCamposPlantilla
			// 
			this.objZalvovexGridCamposPlantilla.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGridCamposPlantilla.Clave = false;
			this.objZalvovexGridCamposPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGridCamposPlantilla.Location = new System.Drawing.Point(8, 32);
			this.objZalvovexGridCamposPlantilla.ModificableDiseño = true;
			this.objZalvovexGridCamposPlantilla.ModificableHabilitado = true;
			this.objZalvovexGridCamposPlantilla.ModificableVisible = false;
			this.objZalvovexGridCamposPlantilla.Name = "objZalvovexGridCamposPlantilla";
			this.objZalvovexGridCamposPlantilla.Size = new System.Drawing.Size(816, 656);
			this.objZalvovexGridCamposPlantilla.SoloLectura = false;
			this.objZalvovexGridCamposPlantilla.TabIndex = 33;
			this.objZalvovexGridCamposPlantilla.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// FormVerCamposPlantillasWord
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(832, 693);
			this.Controls.Add(this.objZalvovexGridCamposPlantilla);
			this.Controls.Add(this.zalvovexLabelTipoPlantilla);
			this.Controls.Add(this.zalvovexLabel1);
			this.Name = "FormVerCamposPlantillasWord";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Campos de la plantilla";
			this.Closed += new System.EventHandler(this.FormVerCamposPlantillasWord_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexGridCamposPlantilla)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Metodo para inicializar el Form
		/// </summary>
		private void InitializeForm()
		{
			// The main connection is handed to the grid helper together with the fields DataSet.
			BBDD objBBDD=BBDDOrathor.GetConexionPrincipal();

			//Obtengo los campos de la plantilla
			DataSet dts=getCore().VerCamposDeLaPlantilla(sTipoPlantilla);

			//Asigno la conexion al grid
			objZalvovexGridSoloClass=new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexGridCamposPlantilla,"",ref dts,false,objBBDD,new string[]{""});
			this.objZalvovexGridSoloClass.inicializarEventos();

			//Indico los campos que quiero que aparezcan en el grid
			this.objZalvovexGridSoloClass.inicializarEventos();
			// Each column uses the same string as its key and title; the three columns are Tipo,
			// Campo and Descripcion.
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Tipo","Tipo",300,100,700,60,false ,true,true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Campo","Campo",250,150,400,40,false,true,true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion","Descripcion",400,100,700,200,false,true,true,"Izquierda",0);

			// The last argument sets the display position, putting the columns in the order Tipo,
			// Campo, Descripcion at indexes 0 to 2.
			this.objZalvovexGridSoloClass.setColumnaExterna("Tipo",true,0);
			this.objZalvovexGridSoloClass.setColumnaExterna("Campo",true,1);
			this.objZalvovexGridSoloClass.setColumnaExterna("Descripcion",true,2);

			// Refreshed only after the columns are defined, so the grid shows them.
			this.objZalvovexGridSoloClass.RefrescarGrid();


			//Indico que no quiero que el usuario pueda hacer nada con la grid
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn in  this.objZalvovexGridCamposPlantilla.DisplayLayout.Bands[0].Columns)
				objColumn.CellActivation= Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			//Visualización
			this.objZalvovexGridCamposPlantilla.DisplayLayout.ViewStyleBand= Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			// In the OutlookGroupBy view, a column added with the group-by flag groups the rows by
			// Tipo, sorted ascending.
			this.objZalvovexGridCamposPlantilla.DisplayLayout.Bands[0].SortedColumns.Add("Tipo",false, true);
			// Opens every group so all fields are visible without clicking.
			this.objZalvovexGridCamposPlantilla.DisplayLayout.Rows.ExpandAll(true);
		}

		/// <summary>
		/// Method called when closed form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormVerCamposPlantillasWord_Closed(object sender, System.EventArgs e)
		{
			// Releases the reference registered under this form's Name,
			// "FormVerCamposPlantillasWord".
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}
			
		/// <summary>
		/// Se utiliza para acceder al módulo de lógica de negocio.
		/// 
		/// Asigna en la variable objCore una referencia local al módulo de lógica de negocio
		/// </summary>
		private VelvoRia.Core.ICore getCore()
		{
			// The core is built once on first use; later calls return the same instance.
			if (objCore==null)
				objCore=VelvoRia.Core.CoreFactory.createCore();
			return objCore;
		}

		/// <summary>
		/// Permite liberar la referencia al módulo de negocio y destruirla en memoria en el caso de
		/// que sea la última conexión que usa.
		/// </summary>
		private void disposeCore()
		{
			if (objCore!=null)
				((IDisposable)objCore).Dispose();
		}

		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objScreenId=new VelvoRia.WinForms.Util.ScreenId("02","0200087");
			// Appends the screen id to the current title, which is already translated at this
			// point, so each call adds it again.
			this.Text=this.Text+objScreenId;
		}
	}
}

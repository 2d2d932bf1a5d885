/*
 * Shows a report grid built from a company code and a start and end date. When the form loads,
 * both date editors take the server's current date and time, and a grid helper with no data is
 * attached. Clicking Refrescar builds the report DataSet from the three inputs. InicializarGrid
 * then rebuilds the grid helper over that DataSet, defines seven read-only columns, applies the
 * user's role and refreshes. Typing a company code or picking one from the search fills the
 * disabled description box, and closing the form releases it from ModuloPlanificacion by name.
 */
#region Importaciones
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;
using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;
using VelvoRia.SQLOrathor.Tablas;
using IxraRex;
using BrariTor;
#endregion
namespace ORATHOR.ModuloPresupuestosObra
{
	public class FormInformeUnitariosNecesarios : Form, IScreenId
	{
		#region Atributos
		/// <summary>
		/// Created first in the Load handler without data, then replaced by a new instance on every
		/// refresh.
		/// </summary>
		private ZalvovexGridBaseClass	objZalvovexGridBaseClass;
		/// <summary>
		/// Assigned only by the Refrescar handler, before InicializarGrid passes it by reference to
		/// the grid helper.
		/// </summary>
		private DataSet				objDataSetInforme;

		private ZalvovexTextEditor				objZalvovexTextEditorEmpresa;
		private ZalvovexButton					objZalvovexButtonBuscarEmpresa;
		private ZalvovexLabel					objZalvovexLabelEmpresa;
		private ZalvovexLabel					objZalvovexLabelFin;
		private ZalvovexLabel					objZalvovexLabelInicio;
		private ZalvovexDateTimeEditor			objZalvovexDateTimeEditorFin;
		private ZalvovexDateTimeEditor			objZalvovexDateTimeEditorInicio;
		private ZalvovexTextEditor				objZalvovexTextEditorDescripcionEmpresa;
		private WelriTor.ZalvovexWinGrid	objZalvovexWinGrid;
		private ZalvovexButton					objZalvovexButtonRefrescar;

		/// <summary>
		/// Holds the roles read during the most recent InicializarGrid call.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		private VelvoRia.Core.ICore	objCore;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public FormInformeUnitariosNecesarios()
		{
			InitializeComponent();
			// The same screen code "1200165" is used for localization, the grid image id, the role
			// permission check and the ScreenId. Changing it in one place separates this form from
			// the others.
			Regionalizar.recorrerControles(this, "1200165", DatosUser.Idioma);
			this.setScreenId();
		}
		#endregion

		#region Finalización
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBuscarEmpresa = new ZalvovexButton();
			this.objZalvovexLabelEmpresa = new ZalvovexLabel();
			this.objZalvovexLabelFin = new ZalvovexLabel();
			this.objZalvovexLabelInicio = new ZalvovexLabel();
			this.objZalvovexDateTimeEditorFin = new ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorInicio = new ZalvovexDateTimeEditor();
			this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonRefrescar = new ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexTextEditorEmpresa
			// 
			appearance16.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.objZalvovexTextEditorEmpresa.Appearance = appearance16;
			this.objZalvovexTextEditorEmpresa.AutoSize = false;
			this.objZalvovexTextEditorEmpresa.Clave = false;
			this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(72, 16);
			this.objZalvovexTextEditorEmpresa.MaxLength = 2;
			this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
			this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
			this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(32, 20);
			this.objZalvovexTextEditorEmpresa.SoloLectura = false;
			this.objZalvovexTextEditorEmpresa.TabIndex = 13;
			this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
			// 
			// objZalvovexButtonBuscarEmpresa
			// 
			this.objZalvovexButtonBuscarEmpresa.Clave = false;
			this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(112, 14);
			this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
			this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
			this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
			this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
			this.objZalvovexButtonBuscarEmpresa.TabIndex = 14;
			this.objZalvovexButtonBuscarEmpresa.Text = "zalvovexButton3";
			this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
			// 
			// objZalvovexLabelEmpresa
			// 
			appearance11.TextHAlignAsString = "Left";
			this.objZalvovexLabelEmpresa.Appearance = appearance11;
			this.objZalvovexLabelEmpresa.Clave = false;
			this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(16, 18);
			this.objZalvovexLabelEmpresa.ModificableDiseño = true;
			this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
			this.objZalvovexLabelEmpresa.ModificableVisible = true;
			this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
			this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelEmpresa.SoloLectura = false;
			this.objZalvovexLabelEmpresa.TabIndex = 15;
			this.objZalvovexLabelEmpresa.Text = "Empresa:";
			// 
			// objZalvovexLabelFin
			// 
			appearance12.TextHAlignAsString = "Left";
			this.objZalvovexLabelFin.Appearance = appearance12;
			this.objZalvovexLabelFin.Clave = false;
			this.objZalvovexLabelFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFin.Location = new System.Drawing.Point(624, 18);
			this.objZalvovexLabelFin.ModificableDiseño = true;
			this.objZalvovexLabelFin.ModificableHabilitado = true;
			this.objZalvovexLabelFin.ModificableVisible = true;
			this.objZalvovexLabelFin.Name = "objZalvovexLabelFin";
			this.objZalvovexLabelFin.Size = new System.Drawing.Size(32, 16);
			this.objZalvovexLabelFin.SoloLectura = false;
			this.objZalvovexLabelFin.TabIndex = 19;
			this.objZalvovexLabelFin.Text = "Fin:";
			// 
			// objZalvovexLabelInicio
			// 
			appearance13.TextHAlignAsString = "Left";
			this.objZalvovexLabelInicio.Appearance = appearance13;
			this.objZalvovexLabelInicio.Clave = false;
			this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelInicio.Location = new System.Drawing.Point(472, 18);
			this.objZalvovexLabelInicio.ModificableDiseño = true;
			this.objZalvovexLabelInicio.ModificableHabilitado = true;
			this.objZalvovexLabelInicio.ModificableVisible = true;
			this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
			this.objZalvovexLabelInicio.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelInicio.SoloLectura = false;
			this.objZalvovexLabelInicio.TabIndex = 18;
			this.objZalvovexLabelInicio.Text = "Inicio:";
			// 
			// objZalvovexDateTimeEditorFin
			// 
			this.objZalvovexDateTimeEditorFin.Clave = false;
			this.objZalvovexDateTimeEditorFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFin.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFin.Location = new System.Drawing.Point(656, 16);
			this.objZalvovexDateTimeEditorFin.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFin.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFin.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFin.Name = "objZalvovexDateTimeEditorFin";
			this.objZalvovexDateTimeEditorFin.Size = new System.Drawing.Size(90, 21);
			this.objZalvovexDateTimeEditorFin.SoloLectura = false;
			this.objZalvovexDateTimeEditorFin.TabIndex = 17;
			this.objZalvovexDateTimeEditorFin.Value = null;
			// 
			// objZalvovexDateTimeEditorInicio
			// 
			this.objZalvovexDateTimeEditorInicio.Clave = false;
			this.objZalvovexDateTimeEditorInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorInicio.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorInicio.Location = new System.Drawing.Point(512, 15);
			this.objZalvovexDateTimeEditorInicio.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorInicio.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorInicio.ModificableVisible = true;
			this.objZalvovexDateTimeEditorInicio.Name = "objZalvovexDateTimeEditorInicio";
			this.objZalvovexDateTimeEditorInicio.Size = new System.Drawing.Size(90, 21);
			this.objZalvovexDateTimeEditorInicio.SoloLectura = false;
			this.objZalvovexDateTimeEditorInicio.TabIndex = 16;
			this.objZalvovexDateTimeEditorInicio.Value = null;
			// 
			// objZalvovexTextEditorDescripcionEmpresa
			// 
			appearance14.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.objZalvovexTextEditorDescripcionEmpresa.Appearance = appearance14;
			this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
			this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
			this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
			this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(144, 16);
			this.objZalvovexTextEditorDescripcionEmpresa.MaxLength = 2;
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
			this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(304, 20);
			this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 20;
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = false;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(968, 560);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 21;
			this.objZalvovexWinGrid.Text = "Informe";
			this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(808, 16);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(80, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 22;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// FormInformeUnitariosNecesarios
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(982, 616);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexWinGrid);
			this.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
			this.Controls.Add(this.objZalvovexLabelFin);
			this.Controls.Add(this.objZalvovexLabelInicio);
			this.Controls.Add(this.objZalvovexDateTimeEditorFin);
			this.Controls.Add(this.objZalvovexDateTimeEditorInicio);
			this.Controls.Add(this.objZalvovexTextEditorEmpresa);
			this.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
			this.Controls.Add(this.objZalvovexLabelEmpresa);
			this.Name = "FormInformeUnitariosNecesarios";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Informe para la Planificación de Necesidades";
			this.Closed += new System.EventHandler(this.FormInformeUnitariosNecesarios_Closed);
			this.Load += new System.EventHandler(this.FormInformeUnitariosNecesarios_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorInicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Eventos del Formulario
		//*************************************************************************************************************
		//EVENTOS DEL FORMULARIO	
		//*************************************************************************************************************

		private void objZalvovexButtonBuscarEmpresa_Click(object sender, System.EventArgs e)
		{
			System.Data.DataTable objBusqueda = Busquedas.Empresas();
			// If the search returns no rows, the code keeps its previous text. The description is
			// still looked up again below.
			if(objBusqueda.Rows.Count > 0)
			{
				objZalvovexTextEditorEmpresa.Text = Convert.ToString(objBusqueda.Rows[0][0]).Trim();
			}
			objZalvovexTextEditorDescripcionEmpresa.Text		= Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text,BBDDOrathor.GetConexionPrincipal());
		}

		private void objZalvovexTextEditorEmpresa_Leave(object sender, System.EventArgs e)
		{
			objZalvovexTextEditorDescripcionEmpresa.Text		= Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text,BBDDOrathor.GetConexionPrincipal());
		}

		private void FormInformeUnitariosNecesarios_Load(object sender, System.EventArgs e)
		{
			// Each editor makes its own server call, so by default the range starts and ends at
			// the server's current time.
			objZalvovexDateTimeEditorInicio.DateTime					= FuncionesGenericas.GetFechaHoraServer(BBDDOrathor.GetConexionPrincipal());
			objZalvovexDateTimeEditorFin.DateTime					= FuncionesGenericas.GetFechaHoraServer(BBDDOrathor.GetConexionPrincipal());
			// This grid helper has no DataSet yet. The grid shows data only after the first
			// Refrescar.
			objZalvovexGridBaseClass									= new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid,BBDDOrathor.GetConexionPrincipal());
			this.objZalvovexButtonRefrescar.Appearance.Image			= Imagenes.GetBotonRefrescar();
		}

		#region Inicializar Grid
		private void InicializarGrid()
		{
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid,ref this.objDataSetInforme,false,BBDDOrathor.GetConexionPrincipal(),new string[]{""});
			objZalvovexGridBaseClass.InsertarColumnaGrid("CodUnitario","Cod. Unitario",90,20,200,5,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("DesUnitario","Descripción Unitario",250,50,500,5,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("NumUnitario","Unidades Necesarias",100,50,200,5,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrecioUnitario","Precio",100,50,500,5,false,true,true,"Derecha",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Importe","Importe",80,50,200,5,false,true,true,"Derecha",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Cod. Obra",80,50,200,5,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Tipo","Tipo Recurso",100,50,200,5,false,true,true,"Derecha",0);
			objZalvovexGridBaseClass.setGridSoloLectura(true);
			objZalvovexGridBaseClass.setMoneda("PrecioCostoPrevisto");
			objZalvovexGridBaseClass.setMoneda("Importe");

			objZalvovexGridBaseClass.IdFormulario		= "1200165";										// Para colocar las imágenes
			// IdGrid is copied from this Tag, so the two values stay the same.
			this.objZalvovexWinGrid.Tag					= "1200165-1";										// Para grabar personalizaciones
			objZalvovexGridBaseClass.IdGrid				= this.objZalvovexWinGrid.Tag.ToString();

			// Recupera la combinación teniendo en cuenta los roles
			bool bencontrado		= false;
			VelvoRia.Core.Seguridad.RolOrathor rol = null;
			roles					= GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

			// The loop stops at the first role that has permission for screen 1200165. If no role
			// qualifies, IdRol is left unset. If the list is empty, rol stays null.
			for(int i=0;i<roles.getSize() && !bencontrado ;i++)
			{
				rol			= roles.getAt(i);	
				bencontrado =((Rol)rol).tienePermisos("1200165");
			}

			if(bencontrado)
			{
				objZalvovexGridBaseClass.IdRol			= ((Rol)rol).Codigo;
			}
			
			// Any exception from the refresh is shown as a no-records message, and the grid keeps
			// the columns defined above.
			try
			{
				objZalvovexGridBaseClass.RefrescarGrid();
			}
			catch
			{
				ZalvovexMessageBox.Show("No exiten registros que mostrar","Información:",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
				return;
			}
		}
		#endregion



		#endregion

		#region Eventos de Propiedades del formulario



		#endregion	

		#region Propiedades

		/// <summary>
		/// Propiedad que recupera una referencia a la clase core
		/// </summary>		
		private VelvoRia.Core.ICore GetCore()
		{
			// The core is created on first use and reused on every later call.
			if(objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		#endregion 

		#region Metodos Publicos
		private void FormInformeUnitariosNecesarios_Closed(object sender, System.EventArgs e)
		{
			// The key passed is this.Name, which InitializeComponent sets to the form's class
			// name.
			ModuloPlanificacion.LiberarReferencia(this.Name);
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// The DataSet must be assigned before InicializarGrid runs, because that method builds
			// the grid helper from this field.
			objDataSetInforme									= InformeUnitariosNecesarios.dsCrearDataSetInforme(objZalvovexTextEditorEmpresa.Text,objZalvovexDateTimeEditorInicio.DateTime,objZalvovexDateTimeEditorFin.DateTime);
			InicializarGrid();
		}
		#endregion

		#region IScreenId 
		/// <summary>
		/// Este método Realiza funciones de soporte ...
		/// </summary>
		public void setScreenId() 
		{
			ScreenId objScreenId = new ScreenId("12", "1200165");
			// Runs from the constructor after InitializeComponent, so the screen id is added to
			// the designer title.
			this.Text = this.Text + objScreenId.ToString();
		}
		#endregion      

	}
}

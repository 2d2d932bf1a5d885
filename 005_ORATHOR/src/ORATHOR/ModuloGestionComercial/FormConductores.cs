/*
 * A Windows Forms screen for editing the Net11Conductores table, which holds a driver code, a name
 * and two surnames, in an editable grid. The constructor builds the controls and then
 * InitializeForm binds the grid through ZalvovexGridSoloClass to a SQL query and defines its
 * columns. It also sets the grid's role from the user's first role that has permission for screen
 * 1100115, then loads the rows. Insertar adds an empty row, Confirmar saves only after every row
 * has a Nombre, and Refrescar reloads; exceptions from these calls are shown in a FormException
 * dialog. Closing the form releases its reference under the form's Name.
 */
using System;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using IxraRex;
using Infragistics.Win.UltraWinGrid;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloGestionComercial
{
	/// <summary>
	/// Summary description for FormConductores.
	/// </summary>
	public class FormConductores : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		ZalvovexWinGrid objZalvovexWinGridConductores;
		System.Windows.Forms.ErrorProvider objErrorProviderGridConductores;
		/// <summary>
		/// Holds the query, the dataset and the connection behind the grid; every button handler
		/// calls it, so it must be created in InitializeForm before any click.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		/// <summary>
		/// Filled in InitializeForm and read only there, during the permission search.
		/// </summary>
		BusinessContainer<RolOrathor> roles;

		//Core:
		private ICore objCore = null;

		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first, because InitializeForm uses the controls it creates.
		/// setScreenId runs last and appends to Text, so the screen id follows whatever title is
		/// set before it.
		/// </summary>
		public FormConductores()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//
			//Inicializar Datos
			InitializeForm();
			
			// Regionalizar
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1100115", DatosUser.Idioma);

			//Establece Id de ventana del formulario : Orathor 11
			this.setScreenId();
		}

		#endregion

		#region Metodos

		#region Metodos Privados

		//Retorna la instancia del CORE(producto orathor) del sistema comercial
		private ICore GetCore()
		{
			// The core is created on first use and then reused for the life of this form.
			if(objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridConductores = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGridConductores = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConductores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConductores)).BeginInit();
			this.SuspendLayout();
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(185, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 15;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 8);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 16;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 14;
			this.objZalvovexButtonInsertar.Text = "Insertar";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			this.objZalvovexWinGridConductores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridConductores.Clave = false;
			this.objZalvovexWinGridConductores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridConductores.Location = new System.Drawing.Point(8, 35);
			this.objZalvovexWinGridConductores.ModificableDiseño = true;
			this.objZalvovexWinGridConductores.ModificableHabilitado = true;
			this.objZalvovexWinGridConductores.ModificableVisible = false;
			this.objZalvovexWinGridConductores.Name = "objZalvovexWinGridConductores";
			this.objZalvovexWinGridConductores.Size = new System.Drawing.Size(765, 508);
			this.objZalvovexWinGridConductores.SoloLectura = false;
			this.objZalvovexWinGridConductores.TabIndex = 13;
			this.objZalvovexWinGridConductores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objErrorProviderGridConductores.ContainerControl = this;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 551);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexWinGridConductores);
			this.Name = "FormConductores";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Conductores";
			this.Closed += new System.EventHandler(this.FormConductores_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridConductores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridConductores)).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Inicializa datos del formulario.
		/// </summary>
		private void InitializeForm()
		{
			// ComprobarDatosGrid reports its errors through this provider, shown at the grid's top
			// right with 2 pixels of padding.
			objErrorProviderGridConductores.SetIconAlignment(objZalvovexWinGridConductores, System.Windows.Forms.ErrorIconAlignment.TopRight);
			objErrorProviderGridConductores.SetIconPadding(objZalvovexWinGridConductores, 2);

			//añadirle las imagenes estandares a los botones
			objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();

			//Creamos un dataset vacío que servirá para que la clase pueda copiar la estructura de las columnas que contendrá el grid:

			//Creamos el dataset para el grid:
			System.Data.DataSet objDsConductores = new System.Data.DataSet();

			//Inicializamos la instrucción SQL general que va a tener el grid:
			string sqlGrid = "SELECT CodigoConductor, Nombre, Apellido1, Apellido2 FROM Net11Conductores";

			//Creamos el datasource que llevará el grid y que nos nutrirá a la hora de actualizar:
			objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridConductores,
				sqlGrid,
				ref objDsConductores,
				false,
				ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),
				new string[] {"Net11Conductores"});

			//Inicializamos el gestor de eventos:
			objZalvovexGridSoloClass.inicializarEventos();

			//Añadimos las columnas que queremos mostrar en el grid:
			objZalvovexGridSoloClass.InsertarColumnaGrid("CodigoConductor", "Código", 50, 50, 100, 4, true, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Nombre", "Nombre", 242, 50, 242, 100, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Apellido1", "Apellido1", 242, 50, 242, 100, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Apellido2", "Apellido2", 242, 50, 242, 100, false, false, true, "Izquierda", 0);
			// The same id "1100115" is used for regionalization, the permission check and the
			// screen id, so a change must be made in all of these places.
			objZalvovexGridSoloClass.IdFormulario = "1100115";
			// IdGrid is read back from this Tag, so the grid's id is the form id with "-1"
			// appended.
			objZalvovexWinGridConductores.Tag = "1100115-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridConductores.Tag.ToString();

			//Obtener el rol activo de este formulario:
			bool tienePermisos = false;
			RolOrathor rol = null;
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			// The loop stops at the first role that has permission. For example, with roles A (no
			// permission), B (permission) and C, IdRol becomes B's code and C is never read. If no
			// role qualifies, or the list is empty, IdRol is left unset.
			for (int i = 0; i < roles.getSize() && !tienePermisos; i++)
			{
				rol = roles.getAt(i);
				tienePermisos = rol.tienePermisos("1100115");
			}
			if (tienePermisos)
			{
				objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}
			//Refrescamos el grid para visualizar la info:
			objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// Comprueba la integridad de los datos del grid de conductores
		/// </summary>
		private bool ComprobarDatosGrid()
		{
			bool devolver = false;

			string sError = "";
			int iFila = 0;

			// Rows are counted from 1. For example, a third row whose Nombre is DBNull adds the
			// line "Fila 3, Columna "Nombre": ..." to sError. Only DBNull is caught, so an empty
			// string passes.
			foreach (UltraGridRow row in objZalvovexWinGridConductores.Rows)
			{
				iFila++;

				//Nos aseguramos de que se ha rellenado el nombre del conductor:

				if (( row.Cells["Nombre"].Value == System.DBNull.Value ) )
				{
					sError = sError + "Fila " + System.Convert.ToString(iFila) + ", Columna \"Nombre\": Debe introducir el nombre del conductor obligatoriamente\n";
				}				
			}

			//Establecemos los errores encontrados:

			if (sError.Equals(""))
			{
				// Setting an empty message removes the error icon left by an earlier failed check.
				objErrorProviderGridConductores.SetError(objZalvovexWinGridConductores, "");
				devolver = true;
				
			}
			else
			{
				objErrorProviderGridConductores.SetError(objZalvovexWinGridConductores, sError);
			}

			return devolver;
		}

		#endregion

		#region Manejadores de eventos

		/// <summary>
		/// Crea una nueva linea vacía en el grid de conductores.
		/// </summary>
		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objZalvovexGridSoloClass.CrearFilaVacia();
			}
			catch (BrariTorException ex)
			{
				// Both catch blocks show the same dialog; the first one handles BrariTorException
				// before the general case.
				FormException exshm = new FormException(ex);
				exshm.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException axexception = new FormException(ex);
				axexception.ShowDialog();
			}
		}
		
		/// <summary>
		/// Guarda los cambios efectuados en el grid.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			// When validation fails nothing is saved, and the only feedback is the error icon on
			// the grid.
			if (ComprobarDatosGrid())
			{
				try
				{
					this.objZalvovexGridSoloClass.Confirmar();
				}
				catch (BrariTorException ex)
				{
					FormException exshm = new FormException(ex);
					exshm.ShowDialog();
				}
				catch (Exception ex)
				{
					FormException axexception = new FormException(ex);
					axexception.ShowDialog();
				}
			}
		}
		
		/// <summary>
		/// Vuelve a cargar la lista de conductores en el grid.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.objZalvovexGridSoloClass.RefrescarGrid();
			}
			catch (BrariTorException ex)
			{
				FormException exshm = new FormException(ex);
				exshm.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException axexception = new FormException(ex);
				axexception.ShowDialog();
			}
		}

		private void FormConductores_Closed(object sender, System.EventArgs e)
		{
			// The reference is released under this.Name, which InitializeComponent sets to
			// "FormConductores".
			ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.liberarReferencia(this.Name);
		}
		#endregion
		#region Implementación IScreenId
		public void setScreenId()
		{
			//Establece Id de ventana del formulario : Orathor 11
			VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("11","1100115");
			// The ScreenId object is appended through its string conversion, so its text is added
			// to the existing title "Conductores".
			this.Text = this.Text + objScreenId;
		}
		#endregion
		#endregion
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using WelriTor;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using IxraRex;
using BrariTor;
using VelvoRia.LogicaNegocio;
using System.Data;

namespace ORATHOR.ModuloTerceros.Terceros.TiposdeCualificacion
{
	/// <summary>
	/// Descripción breve de FormTiposdeCualificaciones.
	/// </summary>
	public class FormTiposdeCualificacion : System.Windows.Forms.Form, IScreenId
	{
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_TiposdeCualificacion;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BusinessContainer<RolOrathor> roles;

		private ICore objCore=null;
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;

		public FormTiposdeCualificacion()
		{
			InitializeComponent();
            //aqui hay que poner el id del form que se esta creando
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300002", DatosUser.Idioma);
            // setScreenId appends to Text, so it runs after Regionalizar has walked the controls.
            setScreenId();

			InitializeForm();			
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid_TiposdeCualificacion = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TiposdeCualificacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 8);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 17;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 8);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 18;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_InsertarLinea
			// 
			this.objZalvovexButton_InsertarLinea.Clave = false;
			this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
			this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
			this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
			this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
			this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButton_InsertarLinea.SoloLectura = false;
			this.objZalvovexButton_InsertarLinea.TabIndex = 16;
			this.objZalvovexButton_InsertarLinea.Text = "Insertar";
			this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
			// 
			// objZalvovexWinGrid_TiposdeCualificacion
			// 
			this.objZalvovexWinGrid_TiposdeCualificacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_TiposdeCualificacion.Clave = false;
			this.objZalvovexWinGrid_TiposdeCualificacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_TiposdeCualificacion.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexWinGrid_TiposdeCualificacion.ModificableDiseño = true;
			this.objZalvovexWinGrid_TiposdeCualificacion.ModificableHabilitado = true;
			this.objZalvovexWinGrid_TiposdeCualificacion.ModificableVisible = false;
			this.objZalvovexWinGrid_TiposdeCualificacion.Name = "objZalvovexWinGrid_TiposdeCualificacion";
			this.objZalvovexWinGrid_TiposdeCualificacion.Size = new System.Drawing.Size(264, 264);
			this.objZalvovexWinGrid_TiposdeCualificacion.SoloLectura = false;
			this.objZalvovexWinGrid_TiposdeCualificacion.TabIndex = 19;
			this.objZalvovexWinGrid_TiposdeCualificacion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormTiposdeCualificacion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 325);
			this.Controls.Add(this.objZalvovexWinGrid_TiposdeCualificacion);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_InsertarLinea);
			this.Name = "FormTiposdeCualificacion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tipos De Cualificacion";
			this.Closed += new System.EventHandler(this.FormTiposdeCualificacion_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTiposdeCualificacion_Closing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TiposdeCualificacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void InitializeForm()
		{
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_TiposdeCualificacion,ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_TiposdeCualificacion,2);


			DataSet objDataSet = new DataSet();
			// These column names must match the keys used in InsertarColumnaGrid and the PRRCUADES
			// check in ComprobacionesErrorProvider.
			string consulta = "select PRRCUACOD,PRRCUADES from TipCual";
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_TiposdeCualificacion, consulta, ref objDataSet,false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[]{"TipCual"});
    
			// inicializar eventos
			objZalvovexGridSoloClass.inicializarEventos();

          // insertar columnas
			objZalvovexGridSoloClass.InsertarColumnaGrid("PRRCUACOD","Código",80,50,140,5,true,false,false,"Derecha",0);		  
			objZalvovexGridSoloClass.InsertarColumnaGrid("PRRCUADES","Descripcion",200,50,190,30,false,false,true,"Izquierda",0);					

			//Para deshabilitar los botones en situaciones especiales del grid
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
             this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);


            
			// The same screen id is used for translation, the permission check and the title
			// suffix. Keep all four in step.
			objZalvovexGridSoloClass.IdFormulario = "0300002";			
			// The grid id is the screen id plus "-1".
			objZalvovexWinGrid_TiposdeCualificacion.Tag = "0300002-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_TiposdeCualificacion.Tag.ToString();

			// Comprobar los permisos del usuario con los que tenemos en el sistema
			bool encontrado = false;
			RolOrathor rolOrathorTemporal = null;
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that grants permission for screen "0300002". If no role
			// grants it, rolOrathorTemporal still holds the last role checked, or null when the
			// user has no roles.
			for (int i = 0; i < roles.getSize() && !encontrado; i++)
			{
				rolOrathorTemporal = roles.getAt(i);
				encontrado = rolOrathorTemporal.tienePermisos("0300002");
			}
			// This guard is needed because rolOrathorTemporal is set even when no role matched.
			// Without a match IdRol is left unset.
			if (encontrado)
			{
				objZalvovexGridSoloClass.IdRol = rolOrathorTemporal.Codigo;
			}

            

            

			// This runs last, after the columns, disabled buttons, ids and role are all set on the
			// helper.
			objZalvovexGridSoloClass.RefrescarGrid();
			
		}

		//obtener conexion con el core
		private ICore GetCore()
		{
			// The core is created on first use and then reused for the life of the form.
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		//#-# eventos de la clase Form

		//Evento click del boton insertar
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			objZalvovexGridSoloClass.CrearFilaVacia();
		}

		// comprueba que no haya errores y si hay hace un desplegable con los errores
		private bool ComprobacionesErrorProvider()
		{
			string mensaje = "";
			int numFila=0;

			//recorremos las filas del grid
			foreach(UltraGridRow objRow in objZalvovexWinGrid_TiposdeCualificacion.Rows)
			{
				// Rows are numbered from 1 in the message, so the second grid row is reported as
				// "Fila 2".
				numFila++;
				//si falta la descripcion anotamos el error de la fila
				if(objRow.Cells["PRRCUADES"].Value == DBNull.Value)
				{
					//creamos la cadena con los errores
					mensaje = mensaje + "Fila " + Convert.ToString(numFila) + ":\n";
					
					//Para cada tipo de error creamos un texto para luego concatenarlo al principal
					if(objRow.Cells["PRRCUADES"].Value == DBNull.Value)		
						mensaje = mensaje + "   Columna \"Descripcion\": Debe introducir Descripcion\n";
				}
			}

			//si no hay errores quitamos el signo de error a la imagen
			if(mensaje.Equals(""))
			{
				DataSet objDataSet = (DataSet)objZalvovexWinGrid_TiposdeCualificacion.DataSource;
				numFila=0;
				
				//Quitamos el simbolo de error del grid
				objErrorProviderGrid.SetError(objZalvovexWinGrid_TiposdeCualificacion,"");

				return true;
			}	
			else
			{
				//ponemos un aviso en el grid con los errores
				objErrorProviderGrid.SetError(objZalvovexWinGrid_TiposdeCualificacion,mensaje);				

				return false;
			}
		}
		//#-# eventos de la clase Form

		//Evento click del boton Confirmar
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			if(this.ComprobacionesErrorProvider())
			{
				objZalvovexGridSoloClass.Confirmar();
			}
		}
		//#-# eventos de la clase Form

		//Evento click del boton Refrescar
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			// A throwaway CancelEventArgs is passed because refreshing has nothing to cancel. A
			// Cancel answer matches neither branch, so the grid and its edits stay as they are.
			DialogResult respuesta = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			
			//si la respuesta es si hay que hacer las siguientes operaciones
			if (respuesta == DialogResult.Yes)
			{
				//comprobamos si hay algun error
				if(this.ComprobacionesErrorProvider())
				{
					//confirmamos
					objZalvovexGridSoloClass.Confirmar();
					
					//refrescamos los datos
					objZalvovexGridSoloClass.RefrescarGrid();

					// quitamos los errores que pudiera haber
					this.objErrorProviderGrid.SetError(objZalvovexWinGrid_TiposdeCualificacion,"");
				}
			}
			//si es no o no habia cambios pendientes
			else if (respuesta == DialogResult.No || respuesta == DialogResult.None)
			{
				//refrescamos los datos
				objZalvovexGridSoloClass.RefrescarGrid();

				// quitamos los errores que pudiera haber
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_TiposdeCualificacion,"");
			}	
		}

		private void FormTiposdeCualificacion_Closed(object sender, System.EventArgs e)
		{
			// The reference is released by the form's Name, so Name must stay
			// "FormTiposdeCualificacion".
			Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
		}

		//Evento closing del formulario
		private void FormTiposdeCualificacion_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			//comprobamos si hemos actualizado
			DialogResult respuesta = VerificarSiHayCambios(e);
			
			//si la respuesta es si hay que hacer las siguientes operaciones
			if (respuesta == DialogResult.Yes)
			{
				//comprobamos si hay algun error
				if(this.ComprobacionesErrorProvider())
					//confirmamos
					objZalvovexGridSoloClass.Confirmar();
				else {
					// When rows fail validation, closing is cancelled so the unsaved edits are not
					// lost.
					this.Activate();                    
					e.Cancel=true;
				}
			}
			//si es cancelar que haga Focus en el formulario antes de que se cierre
			else if (respuesta == DialogResult.Cancel)
			{
				this.Activate();
				e.Cancel=true;
			}
		}

		//Metodo para ver si nos han cerrado el formulario en el momento que habia cambios en el grid
		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			//comprobamos si hemos actualizado
			if(!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				//mostramos el mensaje de guardar cambios y recuperamos la respuesta en caso de que se pueda
				DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
				// The answer is stored in the form's DialogResult property and then returned. The
				// parameter e is never read, so cancelling has to be done by the caller.
				return DialogResult;
			}

			// None means there are no pending changes. Both callers treat it like No: refresh
			// reloads, close goes ahead.
			return DialogResult.None;
		}

		#region IScreenId Members

		public void setScreenId()
		{
			this.Text += new ScreenId("03", "0300002");
		}
		#endregion
}
}

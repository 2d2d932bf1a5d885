using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using BrariTor;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using WelriTor;
using IxraRex;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloPromotora;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    /// <summary>
    /// Edits the extra charges of one product. When the product is contracted, Confirmar is
    /// disabled, and both refresh and close skip the save prompt.
    /// </summary>
    public class FormProductosImportesLibres : Form,IScreenId
    {

		#region Atributos
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridImportesLibres;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertarLinea;
		private System.ComponentModel.IContainer components;

		private ZalvovexGridSoloClass objZalvovexGridSoloClassImportesLibres;
		private ErrorProvider objErrorProviderGrid;

		// Cargo los valores de este formulario cuando se abre de forma Modal
		private string sCodigoProducto;
		private bool bContratado;
		private BusinessContainer<RolOrathor> roles;

		private ICore objCore;

		#endregion

		#region Constructor

		public FormProductosImportesLibres(string sImpCodProducto, bool bContratado)
		{
			// Cargo mis atributos
			this.sCodigoProducto=sImpCodProducto;
			// This must be set before InitializeForm, which reads it.
			this.bContratado=bContratado;

			InitializeComponent();
			InitializeForm();

			// Regionalizar el formulario
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0800013",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// Runs after regionalization, so the screen id is appended to the translated title.
			setScreenId();
		}

		#endregion

		#region componentes

		/// <summary>
		/// Clean up any resources being used.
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexWinGridImportesLibres = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertarLinea = new WelriTor.ZalvovexButton();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridImportesLibres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridImportesLibres
			// 
			this.objZalvovexWinGridImportesLibres.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridImportesLibres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridImportesLibres.Clave = false;
			this.objZalvovexWinGridImportesLibres.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridImportesLibres.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexWinGridImportesLibres.ModificableDiseño = true;
			this.objZalvovexWinGridImportesLibres.ModificableHabilitado = true;
			this.objZalvovexWinGridImportesLibres.ModificableVisible = false;
			this.objZalvovexWinGridImportesLibres.Name = "objZalvovexWinGridImportesLibres";
			this.objZalvovexWinGridImportesLibres.Size = new System.Drawing.Size(646, 288);
			this.objZalvovexWinGridImportesLibres.SoloLectura = false;
			this.objZalvovexWinGridImportesLibres.TabIndex = 51;
			this.objZalvovexWinGridImportesLibres.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(objZalvovexWinGridImportesLibres_AfterRowInsert);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(183, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 53;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 8);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 54;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonInsertarLinea
			// 
			this.objZalvovexButtonInsertarLinea.Clave = false;
			this.objZalvovexButtonInsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertarLinea.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonInsertarLinea.ModificableDiseño = true;
			this.objZalvovexButtonInsertarLinea.ModificableHabilitado = true;
			this.objZalvovexButtonInsertarLinea.ModificableVisible = true;
			this.objZalvovexButtonInsertarLinea.Name = "objZalvovexButtonInsertarLinea";
			this.objZalvovexButtonInsertarLinea.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButtonInsertarLinea.SoloLectura = false;
			this.objZalvovexButtonInsertarLinea.TabIndex = 52;
			this.objZalvovexButtonInsertarLinea.Text = "Insertar";
			this.objZalvovexButtonInsertarLinea.Click += new System.EventHandler(this.objZalvovexButtonInsertarLinea_Click);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormProductosImportesLibres
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(672, 341);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertarLinea);
			this.Controls.Add(this.objZalvovexWinGridImportesLibres);
			this.Name = "FormProductosImportesLibres";
			this.Text = "Importes Libres";
			this.Closed += new System.EventHandler(this.FormProductosImportesLibres_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProductosImportesLibres_Closing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridImportesLibres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Inicializar

		private void InitializeForm()
		{

			// Only Confirmar is disabled here. Refresh and close read bContratado again so they
			// skip the save prompt.
			if(bContratado)
				// Si viene la ventana con el producto contratado, 
				// No se permiten cambios en los datos de la rejilla
				this.objZalvovexButtonConfirmar.Enabled=false;
			
			// Used only to build the WHERE clause for this product.
			BBDD objBBDD=BBDDOrathor.GetConexionPrincipal();
			this.objZalvovexButtonConfirmar.Appearance.Image=Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonRefrescar.Appearance.Image=Imagenes.GetBotonRefrescar();
			this.objZalvovexButtonInsertarLinea.Appearance.Image=Imagenes.GetBotonInsertarLinea();
			this.objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridImportesLibres,ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(objZalvovexWinGridImportesLibres,2);

			// Creo la grid con sus datos
			System.Data.DataSet objDataSetImportesLibres = new DataSet();

			// El SG no se muestra y USERNOM es para la columna externa
			string sQuery="SELECT PRODCOD, PRODUCTOIMPORTESLIBRESCODIGO, USERCOD, CONCEPTO, IMPORTE , DEVENGACOMISION " 
			+ " FROM Net08ProductoImportesLibres " 
			+ " WHERE" + objBBDD.SQL.TratarCadena("ProdCod",sCodigoProducto);

			// Recupero los datos
			this.objZalvovexGridSoloClassImportesLibres=new ZalvovexGridSoloClass(ref this.objZalvovexWinGridImportesLibres,
				sQuery, ref objDataSetImportesLibres,false,BBDDOrathor.GetConexionPrincipal(),
				new String[]{"Net08ProductoImportesLibres"});

			// Inicio y Defino la rejilla
			this.objZalvovexGridSoloClassImportesLibres.inicializarEventos();

			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("ProdCod","Cod. Producto",80,50,140,10,false,true,false,"Izquierda",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("ProductoImportesLibresCodigo","Código",80,50,140,5,true,true,false,"Derecha",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("UserCod","Cod. Usuario",80,50,140,10,false,true,false,"Izquierda",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("Usuario","Usuario",160,50,360,30,false,true,true,"Izquierda",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("Concepto","Concepto",250,50,726,250,false,false,true,"Izquierda",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("Importe","Importe",90,50,140,18,false,false,true,"Derecha",0);
			this.objZalvovexGridSoloClassImportesLibres.InsertarColumnaGrid("DevengaComision","D. Comisión",105,50,140,2,false,false,true,"Izquierda",0);

			// Establezco Parámetros de las columnas externas
			this.objZalvovexGridSoloClassImportesLibres.setColumnaExterna("Usuario",true,3);
			// The two lists pair up by position: the grid's UserCod is matched with UserCod in the
			// lookup that supplies USERNOM.
			System.Collections.ArrayList alInterna=new System.Collections.ArrayList();
			System.Collections.ArrayList alExterna=new System.Collections.ArrayList();
			alInterna.Add("UserCod");
			alExterna.Add("UserCod");
			this.objZalvovexGridSoloClassImportesLibres.setParametrosColExterna("Usuario","USERNOM","USERSG",alInterna,alExterna);

			this.objZalvovexGridSoloClassImportesLibres.setCombo("DevengaComision",Combos.CargarComboSiNo());
			// The mask allows up to 15 integer digits and 2 decimals.
			this.objZalvovexGridSoloClassImportesLibres.setMoneda("Importe","nnnnnnnnnnnnnnn.nn");

			// Refresco la rejilla
			this.objZalvovexGridSoloClassImportesLibres.RefrescarGrid();

			// Añado los botones a la lista de botones que se deshabilitan cuando la rejilla está vacia.
			this.objZalvovexGridSoloClassImportesLibres.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonConfirmar);
			this.objZalvovexGridSoloClassImportesLibres.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonInsertarLinea);
			this.objZalvovexGridSoloClassImportesLibres.ListaBotonesADeshabilitar.Add(this.objZalvovexButtonRefrescar);

			// Asigno el IdPantalla en el tag de la rejilla para permitir salvar el layout						
			this.objZalvovexGridSoloClassImportesLibres.IdFormulario="0800013";
			// The same id as the screen, with a grid suffix. It is also used as IdGrid to save the
			// layout.
			objZalvovexWinGridImportesLibres.Tag="0800013-1";
			this.objZalvovexGridSoloClassImportesLibres.IdGrid=objZalvovexWinGridImportesLibres.Tag.ToString();

			// Establezco los permisos de la rejilla
			bool bExisteRol=false;
			RolOrathor objRolOrathorAux=null;
			roles=this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first of the user's roles that has permission on screen "0800013", so
			// objRolOrathorAux is left holding that role.
			for(int i=0;i<roles.getSize() && !bExisteRol ;i++){
				objRolOrathorAux=roles.getAt(i);
				bExisteRol=objRolOrathorAux.tienePermisos("0800013");
			}

			// If the user has no roles, or none has the permission, IdRol is left unset.
			if (bExisteRol)
				this.objZalvovexGridSoloClassImportesLibres.IdRol=objRolOrathorAux.Codigo;

		}

		/// <summary>
		/// Devuelve el core, creándolo la primera vez
		/// </summary>
		private ICore GetCore()
		{
			// Created on first use and then reused for the life of the form.
			if (objCore==null)
				objCore=CoreFactory.createCore();
			return objCore;
		}
		#endregion 

		#region EventosBotones

		/// <summary>
		/// Evento de Inserción de Línea
		/// </summary>
		private void objZalvovexButtonInsertarLinea_Click(object sender, System.EventArgs e)
		{
			// Inserta una linea en la rejilla con los datos del producto que se está visitando
			this.objZalvovexGridSoloClassImportesLibres.CrearFilaVacia();
		}

		/// <summary>
		/// Evento de Confirmar
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved unless every row has Concepto and Importe.
			if (ComprobacionesErrorProvider())
				this.objZalvovexGridSoloClassImportesLibres.Confirmar();
		}

		/// <summary>
		/// Evento del Botón de Refrescar, que comprueba si se desean guardar los posibles cambios
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			if (!bContratado)
			{
				// A Cancel answer matches neither branch below, so the grid keeps its edits and is
				// not reloaded.
				DialogResult result=this.VerificarSiHayCambios(new CancelEventArgs());
			
				if (result==DialogResult.Yes)
				{
					// Si puedo almacenar que lo haga y si no el refresco que es el correcto
					if (ComprobacionesErrorProvider())
					{
						// Save first, then reload, so the grid shows what was stored, including
						// the generated codes.
						this.objZalvovexGridSoloClassImportesLibres.Confirmar();
						this.objZalvovexGridSoloClassImportesLibres.RefrescarGrid();
						// Validates again against the reloaded rows so that a stale error icon is
						// cleared.
						ComprobacionesErrorProvider();
					}
				}
				else if (result==DialogResult.No || result==DialogResult.None)
				{
					// Si no se salva se anulan los cambios realizados y se refresca
					this.objZalvovexGridSoloClassImportesLibres.RefrescarGrid();
					// Validating the reloaded rows clears any error left from the discarded edits.
					ComprobacionesErrorProvider();
				}
			}
			else
			{
				// A contracted product cannot be saved, so the grid is reloaded without asking.
				this.objZalvovexGridSoloClassImportesLibres.RefrescarGrid();
			}

		}
		#endregion

		#region EventosFormulario
		private void FormProductosImportesLibres_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Antes de cerrar el formulario tengo que comprobar si hay cambios
			if (!bContratado)
			{
				// Yes saves and lets the form close, unless some row fails validation. Cancel
				// keeps the form open. No or None closes it and the unsaved changes are lost.
				DialogResult result=this.VerificarSiHayCambios(e);
			
				if (result==DialogResult.Yes)
				{
					// Comprobar el objErrorProviderGrid
					if (ComprobacionesErrorProvider())
					{
						// Lo almaceno y cierro el formulario
						this.objZalvovexGridSoloClassImportesLibres.Confirmar();
					}
					else
					{
						// Pongo el foco al elemento que esta errónea
						this.Activate();
						e.Cancel=true;
					}
				}
				else if (result==DialogResult.Cancel)
				{
					//Pongo el foco al elemento que esta errónea
					this.Activate();
					e.Cancel=true;
				}
			}
		}

		/// <summary>
		/// Releases the reference registered under this form's Name, "FormProductosImportesLibres".
		/// </summary>
		private void FormProductosImportesLibres_Closed(object sender, System.EventArgs e)
		{
			// Liberar referencia en la clase de negocio producto
			ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
		}
		#endregion

		#region CrearFilaVacia y Datos Por Defecto

		/// <summary>
		/// Every new row takes this product's code. "adminsoporte" leaves UserCod null, and any
		/// other user is stamped as the row's user.
		/// </summary>
		private void objZalvovexWinGridImportesLibres_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// El codigo de producto no se repite
			this.objZalvovexWinGridImportesLibres.ActiveRow.Cells["ProdCod"].Value=this.sCodigoProducto;

			if (DatosUserGeneral.Nombre.Equals("adminsoporte"))
				this.objZalvovexWinGridImportesLibres.ActiveRow.Cells["UserCod"].Value=System.DBNull.Value;
			else
				this.objZalvovexWinGridImportesLibres.ActiveRow.Cells["UserCod"].Value=DatosUserGeneral.Nombre;

			// Refresco las columnas externas
			this.objZalvovexGridSoloClassImportesLibres.RefrescarColumnasExternas();

		}


		#endregion

		#region ComprobacionesErrorProvider

		/// <summary>
		/// Comprueba si se desean guardar los cambios
		/// </summary>
		/// <returns>Devuelve un DialogResult indicando el valor seleccionado</returns>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			// Compruebo si se han hecho modificaciones que aún no se han salvado.
			if (!this.objZalvovexGridSoloClassImportesLibres.IsDatosGuardadosEnBaseDatos())
			{																
				// Returns the answer. Yes, No or Cancel
				// are possible only when there are unsaved changes.
				DialogResult respuesta= ZalvovexMessageBox.Show(this,
					Regionalizar.traducirTexto("¿desea guardar los cambios?"),
					Regionalizar.traducirTexto(this.Text.ToLower()),
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel ,ZalvovexMessageBox.ZalvovexIcon.Question);

				return respuesta;
			}
			// None means nothing is pending, and callers handle it the same as No.
			return DialogResult.None;
		}

		/// <summary>
		/// Realizar comprobaciones mediante el errorProvider y devolver true si los datos son correctos
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool bEsCorrecto=true;
			String sMensaje="";
			int iNFila=0;

			// Comprobar que en todas las filas exista campo para la clave del grid
			foreach (UltraGridRow objUltraGridRow in ((UltraGridBase) objZalvovexWinGridImportesLibres).Rows)
			{
				iNFila++;
				// A row is invalid when Concepto or Importe is DBNull. Rows are counted from 1 in
				// grid order, so a row 2 missing both gives "Error en Fila 2" and then two error
				// lines.
				if(objUltraGridRow.Cells["Concepto"].Value== System.DBNull.Value  || objUltraGridRow.Cells["Importe"].Value== System.DBNull.Value )
				{
					// Error si no hay ningún codigo (dato obligatorio de la clave)
					sMensaje+="Error en Fila "+ Convert.ToString(iNFila)+"\n";
					if(objUltraGridRow.Cells["Concepto"].Value== System.DBNull.Value )
					{
						sMensaje+="   Error: Debe introducir Concepto "+"\n";
					}
					if(objUltraGridRow.Cells["Importe"].Value== System.DBNull.Value )
					{
						sMensaje+="   Error: Debe introducir Importe "+"\n";
					}

				}
			}

			// Mostrar el errorProvider y terminar
			if (!sMensaje.Equals(""))
			{
				// All row errors go into one message on the grid icon. An empty message clears the
				// icon.
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGridImportesLibres,sMensaje);
				bEsCorrecto=false;
			}
			else
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGridImportesLibres,"");
				

			return bEsCorrecto;
		}
		#endregion
		#region IScreenObject
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objScreenId=new VelvoRia.WinForms.Util.ScreenId("08","0800013");
			this.Text+=objScreenId.ToString();
		}
		#endregion

    }
}

/*
 * Shows the FASES table (code and denomination) in an editable grid that a ZalvovexGridSoloClass
 * helper loads from a query, tracks and saves on Confirmar. Before any save,
 * ComprobacionesErrorProvider checks every row for missing values and repeated codes and shows the
 * findings on the grid's error provider. Refreshing and closing both go through
 * VerificarSiHayCambios: a Yes answer saves only if validation passes, and closing is cancelled on
 * Cancel or failed validation. The grid helper is built in InitializeForm, which needs the
 * designer controls from InitializeComponent to exist first.
 */
using ORATHOR.Comunicacion;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Descripción breve de FormFases.
	/// </summary>
	public class FormFases : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region ""Controles""
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Fases;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Roles of the current user, read in InitializeForm to find one with permission on form
		/// "0800002".
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and then reused for the life of the form.
		/// </summary>
		private ICore objCore;
		#endregion

		//**************************************************
		// Métodos de construcción del Form 
		//**************************************************
		#region ""Constructores""

		public FormFases()
		{
			// InitializeComponent must run first because InitializeForm wraps and configures the
			// controls it creates.
			InitializeComponent();
			InitializeForm();
			// Runs after both setup steps, so the controls it walks already exist, with form id
			// "0800002", the same id given to the grid helper.
			Regionalizar.recorrerControles(this, "0800002", DatosUser.Idioma );
			// Called last so the screen id is appended to the title after the title has been
			// regionalized.
			this.setScreenId();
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid_Fases = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Fases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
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
			this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_InsertarLinea.SoloLectura = false;
			this.objZalvovexButton_InsertarLinea.TabIndex = 0;
			this.objZalvovexButton_InsertarLinea.Text = "Insertar";
			this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(100, 8);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 1;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(192, 8);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 2;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexWinGrid_Fases
			// 
			this.objZalvovexWinGrid_Fases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGrid_Fases.Clave = false;
			this.objZalvovexWinGrid_Fases.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_Fases.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexWinGrid_Fases.ModificableDiseño = true;
			this.objZalvovexWinGrid_Fases.ModificableHabilitado = true;
			this.objZalvovexWinGrid_Fases.ModificableVisible = false;
			this.objZalvovexWinGrid_Fases.Name = "objZalvovexWinGrid_Fases";
			this.objZalvovexWinGrid_Fases.Size = new System.Drawing.Size(456, 312);
			this.objZalvovexWinGrid_Fases.SoloLectura = false;
			this.objZalvovexWinGrid_Fases.TabIndex = 3;
			this.objZalvovexWinGrid_Fases.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_Fases.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_Fases_AfterEnterEditMode);
			this.objZalvovexWinGrid_Fases.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Fases_AfterRowsDeleted);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormFases
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 363);
			this.Controls.Add(this.objZalvovexWinGrid_Fases);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_InsertarLinea);
			this.Name = "FormFases";
			this.Text = "Trabajar con Fases";
			this.Closed += new System.EventHandler(this.FormFases_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormFases_Closing);
			this.Load += new System.EventHandler(this.FormFases_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Fases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Inicializa el formualrio
		/// </summary>
		private void InitializeForm()
		{
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_Fases, System.Windows.Forms.ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Fases, 2);
			DataSet objDataSet = new DataSet();
			string strQuery = "SELECT FASCOD, FASDEN FROM FASES order by FASCOD";
			// The helper gets the grid and dataset by reference; columns, ids and role must be set
			// on it before RefrescarGrid loads rows.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Fases, strQuery, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new String[] { "FASES" });
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("FASCOD", "Código", 90, 50, 80, 5, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FASDEN", "Denominación", 300, 50, 300, 30, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.IdFormulario = "0800002";
			// IdGrid is copied from the Tag, so the two always hold the same value.
			objZalvovexWinGrid_Fases.Tag = "0800002-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Fases.Tag.ToString();

			//Asignación de permisos
			bool esAdmin=false;
			RolOrathor rol = null;
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// The loop stops at the first role whose tienePermisos returns true, leaving rol on
			// that role; if none qualifies, esAdmin stays false and IdRol is never set.
			for(int r=0; (r<roles.getSize())&&(!esAdmin); r++)
			{
				rol = roles.getAt(r);
				esAdmin = rol.tienePermisos("0800002");
			}
			if(esAdmin)
			{
				objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}

			// Rows are loaded only after IdRol has been decided.
			objZalvovexGridSoloClass.RefrescarGrid();

			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);
			
		}
		/// <summary>
		/// Creates the core once on demand and returns the same instance on later calls.
		/// </summary>
		private ICore GetCore()
		{
			if(objCore==null)
				objCore = CoreFactory.createCore();
			return objCore;
		}
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			objZalvovexGridSoloClass.CrearFilaVacia();
			// Clears any earlier validation message once a new blank row is added.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved while validation fails; the messages remain on the error provider.
			if (ComprobacionesErrorProvider())
			{
				objZalvovexGridSoloClass.Confirmar();
			}
		}

		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			// None means the helper reports nothing unsaved, so the grid reloads directly; Cancel
			// leaves it untouched.
			DialogResult objDialog = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

			if (objDialog == System.Windows.Forms.DialogResult.Yes)
			{
				if (this.ComprobacionesErrorProvider())
				{
					// If validation fails here, neither save nor reload happens and the errors
					// stay visible.
					objZalvovexGridSoloClass.Confirmar();
					objZalvovexGridSoloClass.RefrescarGrid();
					objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");
				}
			}
			else if (objDialog == System.Windows.Forms.DialogResult.No || objDialog == System.Windows.Forms.DialogResult.None)
			{
				objZalvovexGridSoloClass.RefrescarGrid();
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");
			}
		}

		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			// The user's answer is stored in the form's DialogResult property and returned; None
			// is returned when there are no pending changes.
			if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				return DialogResult;
			}
			return DialogResult.None;
		}

		/// <summary>
		/// Rows are numbered from 1 in grid order, and each message names its row. A missing code
		/// or denomination adds one message per missing field and marks the result as failed.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			string strResult = "";
			string strCodigoComparador = string.Empty;
			bool blnCorrecto = true;
			long lngCont = 0;
			long contador = 0;

			//Recorremos el grid
			foreach (UltraGridRow row in this.objZalvovexWinGrid_Fases.Rows)
			{
				lngCont++;

				//Si falta algún dato...
				if (row.Cells["FASCOD"].Value == System.DBNull.Value || row.Cells["FASDEN"].Value == System.DBNull.Value)
				{
					if(row.Cells["FASCOD"].Value == System.DBNull.Value)
						strResult += "Fila " + System.Convert.ToString(lngCont) + "   Error : Debe introducir código\n";

					if (row.Cells["FASDEN"].Value == System.DBNull.Value)
						strResult += "Fila " + System.Convert.ToString(lngCont) + "   Error : Debe introducir denominación\n";

					blnCorrecto = false;
				}

				//Seleccionamos el dato que esta en la fila que se esta comprobando
				if(row.Cells["FASCOD"].Value != System.DBNull.Value)
				{
					strCodigoComparador = row.Cells["FASCOD"].Text;
					//Comprobamos la coincidencia con el resto de filas
					if(blnCorrecto)
						foreach(UltraGridRow rowresto in this.objZalvovexWinGrid_Fases.Rows)
						{
							if(rowresto.Cells["FASCOD"].Text.Trim().ToUpper() == strCodigoComparador.Trim().ToUpper())
							{
								contador++;
								if(contador > 1)
								{
									strResult += "Fila " + lngCont + "   Error : Registro Duplicado \n";
									blnCorrecto = false;
								}
							}

						}
					// Resets the match count so each row starts counting from zero.
					contador = 0;
				}
			}

			// An empty message list clears the error icon; otherwise the whole text is shown at
			// once.
			if (strResult.Equals(""))
			{
				lngCont = 0;							 
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");							
			}
			else 
			{
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, strResult);
			}

			return blnCorrecto;
		}																						
		
		#endregion

		#region ""Eventos del Formulario""		

		private void FormFases_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name to liberarReferencia when the form has closed.
			Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
		}

		private void FormFases_Load(object sender, System.EventArgs e)
		{
		}

		private void FormFases_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Yes with valid rows saves and closes; Yes with errors, or Cancel, keeps the form
			// open and brings it to the front; No or None closes without saving.
			DialogResult objDialog = this.VerificarSiHayCambios(e);

			if (objDialog == System.Windows.Forms.DialogResult.Yes)
			{
				if (this.ComprobacionesErrorProvider())
				{
					objZalvovexGridSoloClass.Confirmar();
				}
				else
				{
					Activate();
					e.Cancel = true;
				}
			}
			else if (objDialog == System.Windows.Forms.DialogResult.Cancel)
			{
				Activate();
				e.Cancel = true;
			}
		}
		#endregion

		//**************************************************
		// Métodos de manejo de eventos y funciones
		//**************************************************
		#region ""Eventos del Grid""
		private void objZalvovexWinGrid_Fases_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// Deleting rows clears earlier validation messages.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");
		}

		private void objZalvovexWinGrid_Fases_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Starting an edit clears the error icon so outdated messages disappear.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Fases, "");
		}
		#endregion

		#region IScreenId Members
		public void setScreenId()
		{
			// Builds a ScreenId from "08" and the form id and appends it to the title through
			// string concatenation.
			VelvoRia.WinForms.Util.ScreenId id=new VelvoRia.WinForms.Util.ScreenId("08","0800002");
			this.Text += id;
		}
		#endregion

	}

}

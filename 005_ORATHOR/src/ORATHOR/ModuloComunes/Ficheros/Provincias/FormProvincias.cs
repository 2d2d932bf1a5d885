/*
 * Shows the provinces read from the PROVINCI table in an editable grid, lets the user add rows,
 * save them and reload them, and checks the rows before any save. The constructor builds the
 * controls, then InitializeForm configures a ZalvovexGridSoloClass wrapper with the query,
 * columns, the user's permitted role, the country combo and the zone description column, and loads
 * the data. ComprobacionesErrorProvider writes every problem it finds into one ErrorProvider
 * message on the grid. Its result decides whether Confirmar runs from the Confirm button, the
 * Refresh button or the closing handler. VerificarSiHayCambios asks whether to save only when the
 * wrapper reports unsaved data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloComunes.Ficheros.Provincias
{
	/// <summary>
	/// Descripción breve de FormProvincias.
	/// </summary>
	public class FormProvincias : Zalvovex.Interfaces.ZalvovexFormPersonalizable, Zalvovex.WinForms.Util.IScreenId
	{
		#region constructor y codigo generado

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		/// 
		public FormProvincias()
		{
			// InitializeComponent must run before InitializeForm, because InitializeForm uses the
			// grid, buttons and error provider that it creates.
			InitializeComponent();
			this.InitializeForm();
            Regionalizar.recorrerControles(this, "0200096", DatosUser.Idioma);
            // The screen id is added after the translation pass, so it is appended to whatever
            // title that pass leaves.
            this.setScreenId();
		}

        private void CargarCombos()
        {
            VelvoRia.LogicaNegocio.Combos.CargarComboPaises(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

		/// <summary>
		/// Inicializa los datos del Form Provincias.
		/// </summary>
      private void InitializeForm()
		{
			CargarCombos();
		   // Kept for the country combo attached to PAISCOD further down.
		   Zalvovex.BasesDatos.BBDD myConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
         objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
         objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
         objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

         // Every validation message is attached to the grid as a whole, so one icon at its top
         // right carries all errors.
         objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_Provincias, ErrorIconAlignment.TopRight);
         objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Provincias, 2);
         System.Data.DataSet ds= new System.Data.DataSet();

         // DescripcionZona is not selected here. It is filled as an external column from ZTCOD,
         // and rows arrive sorted by denomination.
         string strSQL = "SELECT REGICOD, REGIACOD, REGIDEN, PAISCOD, ZTCOD FROM PROVINCI order by Regiden";
         objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Provincias, strSQL, ref ds, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "PROVINCI" });
         objZalvovexGridSoloClass.inicializarEventos();
         //inicializa las columnas del grid
         //(string nomColumn, string descCamillo, int ancho, int ancho_hueco, int left, int top, bool edicion, bool invisible, bool  soloLectura, string alineacion, int nivel)
         objZalvovexGridSoloClass.InsertarColumnaGrid("REGICOD", "Provincia", 80, 50, 140, 10, true, false, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("REGIACOD", "Código", 80, 50, 190, 10, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("REGIDEN", "Denominación", 150, 50, 190, 30, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PAISCOD", "País", 90, 50, 250, 10, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("ZTCOD", "Zona Tributaria", 120, 50, 160, 5, false, false, true, "Derecha", 0);
			// Per the parameter order noted above, this column is passed as hidden and read-only.
			objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionZona", "Descripción", 120, 50, 726, 300, false, true, true, "Izquierda", 0);
         objZalvovexGridSoloClass.IdFormulario = "0200096";
         objZalvovexWinGrid_Provincias.Tag = "0200096-1";
         // IdGrid is read back from the Tag, so the tag must be set first. "0200096" is the same
         // id used for translation and the permission check.
         objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Provincias.Tag.ToString();
			#region Barrido por Roles válidos
			// The loop stops at the first role whose tienePermisos("0200096") is true. If no role
			// matches, IdRol is never assigned.
			bool tieneRol = false;
            Rol rolConPermiso = null;
            
            //Leo todos los roles del usuario
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			//Mientras tenga roles y no a encontrado uno
				for ( int i = 0;((i < roles.getSize()) && (!tieneRol)); i++)
				{
                    rolConPermiso = roles.getAt(i);

                    tieneRol = rolConPermiso.tienePermisos("0200096");
				}
			    //Si tiene rol
			    if (tieneRol)
			    {
					objZalvovexGridSoloClass.IdRol = rolConPermiso.Codigo ; 
			    }
            #endregion
         // DescripcionZona is registered as an external column, then given ZTDes and ZonTri as its
         // source, with ZTCOD as both the field acted on and the field looked at.
         objZalvovexGridSoloClass.setColumnaExterna("DescripcionZona", true, 5);
         System.Collections.ArrayList campoActuar = new System.Collections.ArrayList();
         System.Collections.ArrayList campoMirar = new System.Collections.ArrayList();
         campoActuar.Add("ZTCOD");
         campoMirar.Add("ZTCOD");
         objZalvovexGridSoloClass.setParametrosColExterna("DescripcionZona", "ZTDes", "ZonTri", campoActuar, campoMirar);
         objZalvovexGridSoloClass.setCombo("PAISCOD",VelvoRia.LogicaNegocio.Combos.CargarComboPaises(myConexion));
         // Clicks on this button arrive in objZalvovexWinGrid_Provincias_ClickCellButton.
         objZalvovexGridSoloClass.setBotonEditar("ZTCOD", IxraRex.Imagenes.GetBotonBuscarConcreto());
			// The first load runs only after the columns, role, combo and button are all set.
			objZalvovexGridSoloClass.RefrescarGrid();
		}

        private VelvoRia.Core.ICore GetCore()
        {
            // The core is created on first use and reused for the life of the form.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }

            return objCore;
        }

		 private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		 {
			// When there are unsaved changes, returns the Yes, No or Cancel answer and also stores
			// it in the form's DialogResult. With nothing to save it returns None, which callers
			// treat like No.
			if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{

				base.DialogResult = ZalvovexMessageBox.Show(this,Regionalizar.traducirTexto("¿desea guardar los cambios?"),Zalvovex.WinForms.Util.Regionalizar.traducirTexto(Text.ToLower()),ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,ZalvovexMessageBox.ZalvovexIcon.Question);
				return base.DialogResult;
			}
			return DialogResult.None;
		 }

		 /// <summary>
		 /// Makes two passes over the rows: the first checks required cells and whether the zone
		 /// exists, and the second looks for repeated REGIACOD and PAISCOD pairs. Returns false
		 /// when any message was collected or a duplicate was found, and otherwise clears the icon.
		 /// </summary>
		 private bool ComprobacionesErrorProvider()
		 {
			 string desError = "";
			 bool claveCorrecta=true;
			 int contador=0;
			 int Numfilaerror=0;
			 int regitrosDuplicados=0;
 			 string valorZona="";
			 string codZona=string.Empty;
			 string pais=string.Empty;

			 foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in objZalvovexWinGrid_Provincias.Rows)
			 {
				 contador++;
				 // Reset for each row, so the "Error en Fila" header is written once. A zone error
				 // on a row that already failed the required-cell check reuses that header.
				 Numfilaerror=0;
				 if ((dr.Cells["REGIDEN"].Value== System.DBNull.Value) || (dr.Cells["ZTCOD"].Value== System.DBNull.Value)
					 || (dr.Cells["REGIACOD"].Value== System.DBNull.Value)|| (dr.Cells["PAISCOD"].Value== System.DBNull.Value)) 
				 {
					Numfilaerror++;
					desError = desError + " Error en Fila " + Convert.ToString(contador) + "\n";
					if (dr.Cells["REGIDEN"].Value == System.DBNull.Value)
						desError = desError + "   Error : Debe introducir denominación\n";
					if (dr.Cells["ZTCOD"].Value == System.DBNull.Value)
						desError = desError + "   Error : Debe introducir zona tributaria\n";
					 if (dr.Cells["REGIACOD"].Value== System.DBNull.Value)
						desError = desError + "   Error : Debe introducir un código de provincia\n";
					 if (dr.Cells["PAISCOD"].Value== System.DBNull.Value)
						desError = desError + "   Error : Debe introducir un país\n";
				 }
				 if (dr.Cells["ZTCOD"].Value != System.DBNull.Value)
				 {
						valorZona = dr.Cells["ZTCOD"].Text;
						// Each row with a zone runs its own lookup against the main connection.
						if (!ZonTri.ExisteZonaTributaria(Convert.ToString(valorZona),ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{

							if (Numfilaerror == 0)
								desError = desError + "Error en Fila "+ Convert.ToString(contador) + "\n";   
							desError = desError + "   Error : Código no existe \n";		
					}
				}
			 }

			 foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in objZalvovexWinGrid_Provincias.Rows)
			 {
				 contador = 0;
				 // For each row, the inner scan counts the rows whose code and country match after
				 // trimming and upper-casing, and the row matches itself once. For example, rows 1
				 // and 3 holding " a1 "/"x" and "A1"/"X": scanning from row 1, the count reaches 2
				 // at the third inner row, so "Fila Número 3" is written.
				 if (dr.Cells["REGIACOD"].Value != System.DBNull.Value || dr.Cells["PAISCOD"].Value != System.DBNull.Value)
				 {
						codZona = dr.Cells["REGIACOD"].Text;
					    pais = dr.Cells["PAISCOD"].Value.ToString();
						// Once a duplicate has been reported, claveCorrecta is false and no later
						// row is scanned, so only the first duplicate pair appears.
						if (claveCorrecta)
						{
							foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr2 in objZalvovexWinGrid_Provincias.Rows)
							{
								regitrosDuplicados++;
                                if (dr2.Cells["REGIACOD"].Text.Trim().ToUpper() == codZona.Trim().ToUpper() && dr2.Cells["PAISCOD"].Value.ToString().Trim().ToUpper() == pais.Trim().ToUpper())
								{
									contador++;
									if ( contador > 1)
									{
										desError= desError + "   Fila Número " + regitrosDuplicados + " \n";
										desError = desError + "   Error : Registro Duplicado \n";
										claveCorrecta=false;
									}
								}
							}
						}
						// Both counters restart for the next outer row, so regitrosDuplicados is
						// again a 1-based row position.
						contador=0;
						regitrosDuplicados=0;					
				 }
			 }	

			 // Any collected text, even from the first pass alone, makes the method return false.
			 if (!desError.Equals(""))
			 {
    			objErrorProviderGrid.SetError(objZalvovexWinGrid_Provincias,desError);
				claveCorrecta=false;
			 }
			 else
			 {
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Provincias,"");
			 }
			 return (claveCorrecta);
		 }		 
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGrid_Provincias = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Provincias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_Provincias
            // 
            this.objZalvovexWinGrid_Provincias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Provincias.Clave = false;
            this.objZalvovexWinGrid_Provincias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Provincias.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_Provincias.ModificableDiseño = true;
            this.objZalvovexWinGrid_Provincias.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Provincias.ModificableVisible = true;
            this.objZalvovexWinGrid_Provincias.Name = "objZalvovexWinGrid_Provincias";
            this.objZalvovexWinGrid_Provincias.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Provincias.Size = new System.Drawing.Size(600, 335);
            this.objZalvovexWinGrid_Provincias.SoloLectura = false;
            this.objZalvovexWinGrid_Provincias.TabIndex = 1;
            this.objZalvovexWinGrid_Provincias.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Provincias.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Provincias_ClickCellButton);
            this.objZalvovexWinGrid_Provincias.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_Provincias_BeforeCellDeactivate);
            this.objZalvovexWinGrid_Provincias.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Provincias_AfterRowsDeleted);
            // 
            // objZalvovexButton_Refrescar
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.objZalvovexButton_Refrescar.Appearance = appearance1;
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 14;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            this.objZalvovexButton_Confirmar.Appearance = appearance2;
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 15;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 13;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormProvincias
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(624, 389);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_Provincias);
            this.Name = "FormProvincias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M Provincias";
            this.Closed += new System.EventHandler(this.FormProvincias_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProvincias_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProvincias_FormClosing);
            this.Load += new System.EventHandler(this.FormProvincias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Provincias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Variables

        private ZalvovexWinGrid objZalvovexWinGrid_Provincias;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_InsertarLinea;
         private IContainer components;
        private ErrorProvider objErrorProviderGrid; 
        /// <summary>
        /// Wraps the grid's loading, row creation, saving and external columns for this form.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		#endregion
        /// <summary>
        /// Filled in InitializeForm when the user's roles are read.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ICore objCore;

		#region eventos

		/// <summary>
		/// Evento que se realiza despues de cargar el form
		/// </summary>
		private void FormProvincias_Load(object sender, System.EventArgs e)
		{
			
		}
		private void FormProvincias_Closed(object sender, System.EventArgs e)
		{
			// The form's Name is passed so the shared module can drop the reference it keeps for
			// this screen.
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}

		/// <summary>
		/// Evento que se realiza despues de hacer click en el boton Insertar
		/// </summary> 
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{ 
            objZalvovexGridSoloClass.CrearFilaVacia(); 
			// Old messages are cleared because they describe the rows as they were before the new
			// row.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Provincias,"");
		}

        /// <summary>
        /// Evento que se realiza despues de hacer click en el boton Confirmar.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            // When validation fails nothing is saved, and the messages stay on the grid icon.
            if (ComprobacionesErrorProvider())
            {
                objZalvovexGridSoloClass.Confirmar();
            }

        }
		/// <summary>
		/// Evento que se realiza despues de hacer click en el boton refrescar
		/// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			CancelEventArgs event2 = new CancelEventArgs();
            // Yes validates, saves and reloads. No or None discard the edits by reloading. Cancel
            // does nothing. A failed validation on Yes also skips the reload.
            DialogResult result = VerificarSiHayCambios(event2);
           if (result == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    objZalvovexGridSoloClass.RefrescarGrid();
                    // Checking again after the reload makes the icon reflect the rows just loaded.
                    ComprobacionesErrorProvider();
                }
            }
            else
                if ((result == DialogResult.No) || (result == DialogResult.None))
                {
                    objZalvovexGridSoloClass.RefrescarGrid();
                    ComprobacionesErrorProvider();
                }
            	
		}

		/// <summary>
		/// Evento que se produce al hacer click en la columna ZTCODE, para relacionarla con la columna extra
		/// </summary>
		private void objZalvovexWinGrid_Provincias_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key.ToUpper().Equals("ZTCOD"))
			{
				// The first cell of the first returned row is taken as the zone code. An empty
				// result leaves the cell as it was.
				System.Data.DataTable dt = Busquedas.ZonasTributarias();
				if (dt.Rows.Count > 0)
				{
					objZalvovexWinGrid_Provincias.Rows[e.Cell.Row.Index].Cells["ZTCOD"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
					// Updates DescripcionZona for the newly chosen code.
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
					
				}
			}
		}

		/// <summary>
		/// Realiza las comprobaciones necesarias al intentar salir del formulario
		/// </summary>
		private void FormProvincias_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// On Yes the form saves when the rows are valid; otherwise the close is cancelled and
			// the form is brought to the front. On Cancel the close is cancelled. On No or None
			// the form closes without saving.
			DialogResult result2  = VerificarSiHayCambios(e);
			if (result2 == DialogResult.Yes)
			{
				//Si hay algun error en el errorprovider no lo deja salir
				if (ComprobacionesErrorProvider())
				{
				    objZalvovexGridSoloClass.Confirmar();
				}
				else
				{
    					Activate();
						e.Cancel = true;
				};
			}
			else {
				if (result2  == DialogResult.Cancel)
				{
					Activate();
					e.Cancel = true;
				}
			}

		}
		private void objZalvovexWinGrid_Provincias_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// Checking again keeps the duplicate and missing-field messages in line with the
			// remaining rows.
			ComprobacionesErrorProvider();
		}

		private void objZalvovexWinGrid_Provincias_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Refreshing before the cell loses focus keeps the description in step with a ZTCOD
			// typed by hand.
			objZalvovexGridSoloClass.RefrescarColumnasExternas();
		}

		private void FormProvincias_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		#endregion

        /// <summary>
        /// Añade el identificador de pantalla al título del formulario
        /// </summary>
        public void setScreenId()
        {
            ScreenId idAux = new ScreenId("02", "0200096");
            // The ScreenId is joined to the title through string concatenation, so its string form
            // is appended.
            this.Text += idAux;
        }
	}
}

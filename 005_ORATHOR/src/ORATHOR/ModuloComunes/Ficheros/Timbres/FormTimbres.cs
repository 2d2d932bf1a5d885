/*
 * A WinForms screen for editing rows of the TIMBRES table: each row has a code, a from-quantity, a
 * to-quantity and an amount. The constructor builds the controls, then InitializeForm binds the
 * grid to a ZalvovexGridSoloClass helper, which loads, inserts, saves and reloads the rows. Before
 * any save, ComprobacionesErrorProvider checks that each row's from-quantity does not exceed its
 * to-quantity and shows the result on the grid's ErrorProvider. Refreshing and closing first ask
 * whether to save unsaved changes. A failed check blocks both the save and, when closing, the
 * close itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using WelriTor;
using IxraRex;

namespace ORATHOR.ModuloComunes.Ficheros.Timbres
{
	public class FormTimbres : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_TablaTimbres;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private System.ComponentModel.Container components;
		
		#region Variables y Constructor
		/// <summary>
		/// Holds the current user's roles as read in InitializeForm. One of them supplies the role
		/// code passed to the grid helper.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles = null;
		private VelvoRia.Core.ICore objCore = null;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		
		public FormTimbres() 
		{		
			InitializeComponent();
			
			// Must follow InitializeComponent, because it assigns images to the buttons and binds
			// the grid that the designer code creates.
			InitializeForm();

            // Translates the controls' texts into the logged-in user's language; this runs after
            // InitializeForm has finished setting up the grid.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200100", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
		}
		#endregion
		
		#region Dispose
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
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexWinGrid_TablaTimbres = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TablaTimbres)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_TablaTimbres
            // 
            this.objZalvovexWinGrid_TablaTimbres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_TablaTimbres.Clave = false;
            this.objZalvovexWinGrid_TablaTimbres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_TablaTimbres.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_TablaTimbres.ModificableDiseño = true;
            this.objZalvovexWinGrid_TablaTimbres.ModificableHabilitado = true;
            this.objZalvovexWinGrid_TablaTimbres.ModificableVisible = false;
            this.objZalvovexWinGrid_TablaTimbres.Name = "objZalvovexWinGrid_TablaTimbres";
            this.objZalvovexWinGrid_TablaTimbres.Size = new System.Drawing.Size(536, 328);
            this.objZalvovexWinGrid_TablaTimbres.SoloLectura = false;
            this.objZalvovexWinGrid_TablaTimbres.TabIndex = 20;
            this.objZalvovexWinGrid_TablaTimbres.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_TablaTimbres_AfterEnterEditMode);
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
            this.objZalvovexButton_Refrescar.TabIndex = 18;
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
            this.objZalvovexButton_Confirmar.TabIndex = 19;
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
            this.objZalvovexButton_InsertarLinea.TabIndex = 17;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormTimbres
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 389);
            this.Controls.Add(this.objZalvovexWinGrid_TablaTimbres);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Name = "FormTimbres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M Timbres";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTablaTimbres_Closing);
            this.Closed += new System.EventHandler(this.FormTablaTimbresClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TablaTimbres)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		#region Métodos
		private void InitializeForm()
		{
			this.objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			this.objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_TablaTimbres,ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_TablaTimbres,2);
			string sSelect = "SELECT TIMCOD,TIMDESCAN,TIMHASCAN,TIMIMPOR FROM TIMBRES";
            DataSet objDataSet = new DataSet();
            // From here on the helper owns the grid's data: row creation, saving and reloading all
            // go through it rather than through the grid directly.
            objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGrid_TablaTimbres, sSelect, ref objDataSet, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "TIMBRES" });
            objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("TIMCOD","Código",75,50,140,5,true,true,false,"Derecha",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("TIMDESCAN","Cantidad Desde",150,50,190,18,false,false,true,"Derecha",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("TIMHASCAN","Cantidad Hasta",150,50,190,18,false,false,true,"Derecha",0);
		    objZalvovexGridSoloClass.InsertarColumnaGrid("TIMIMPOR","Importe",150,50,190,18,false,false,true,"Derecha",0);
			objZalvovexGridSoloClass.setMoneda("TIMDESCAN","nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setMoneda("TIMHASCAN","nnnnnnnnnnnnnnn.nn");		
			objZalvovexGridSoloClass.setMoneda("TIMIMPOR","nnnnnnnnnnnnnnn.nn");		          		
            objZalvovexGridSoloClass.IdFormulario = this.Text;
            // The grid's Tag is set before IdGrid because IdGrid is read back from it; with the
            // designer title the Tag becomes "A/B/C/M Timbres-1".
            objZalvovexWinGrid_TablaTimbres.Tag = this.Text + "-1";
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_TablaTimbres.Tag.ToString();
            //Rol actual
            bool encontrado = false;
            VelvoRia.Core.Seguridad.RolOrathor rolAux = null;
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // Stops at the first role that has permissions for the form title. If no role matches,
            // IdRol is left unset; rolAux then holds the last role checked but is not used.
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {
                rolAux = roles.getAt(i);
                encontrado = rolAux.tienePermisos(this.Text);
            }
            if (encontrado)
            {
                objZalvovexGridSoloClass.IdRol = rolAux.Codigo;
            }

            // Loads the rows only after the columns, formats, ids and role are all set, so the
            // first load uses that configuration.
            objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// Creates the core on first use and then reuses it for the rest of the form's life.
		/// </summary>
		VelvoRia.Core.ICore GetCore()
		{
			if(objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}
		
		/// <summary>
		/// Returns false if any row has from &gt; to. Rows where either cell is DBNull are skipped,
		/// and an empty grid passes. Rows are numbered from 1 in grid order, so a third row with
		/// 100 and 50 adds "Fila 3 ..." to the message.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool retorno = true;
			string strError = "";
			int iNumFilas = 0;
            foreach (UltraGridRow objFila in objZalvovexWinGrid_TablaTimbres.Rows)
			{
				iNumFilas++;
                if ((objFila.Cells["TIMDESCAN"].Value != DBNull.Value) && (objFila.Cells["TIMHASCAN"].Value != DBNull.Value) && (Convert.ToDecimal(objFila.Cells["TIMDESCAN"].Value) > Convert.ToDecimal(objFila.Cells["TIMHASCAN"].Value)))
				{
					strError = strError + "Fila " + Convert.ToString(iNumFilas) + "  Columna \\Cantidad Desde\\: Cantidad Inicial debe ser menor a Cantidad Final\n";
				}
			}
			// All row messages are joined into one error on the grid; an empty string clears the
			// icon when every row passes.
			if(!strError.Equals(""))
			{
				objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaTimbres,strError);
				retorno = false;
			}
			else
			{
				objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaTimbres,"");
			}

			return retorno;
		}
		
        /// <summary>
        /// Returns None when everything is already saved. Otherwise it asks Yes/No/Cancel, stores
        /// the answer in the form's DialogResult and returns it.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return DialogResult.None;
        }
		#endregion
		
		#region Eventos
		void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
            objZalvovexGridSoloClass.CrearFilaVacia();
		}
		
		void objZalvovexButton_Confirmar_Click(object sender,System.EventArgs e)
		{
			if(ComprobacionesErrorProvider())
			{				
				objZalvovexGridSoloClass.Confirmar();	
			}
		}

		void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			// Yes saves and reloads only if validation passes; on failure nothing is saved and the
			// error icon stays. No or no changes reloads at once, dropping edits. Cancel does
			// nothing.
			DialogResult res = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (res == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    objZalvovexGridSoloClass.RefrescarGrid();
                }
            }
            else if (res == DialogResult.No || res == DialogResult.None)
            {
                objZalvovexGridSoloClass.RefrescarGrid();
            }
		}

		void objZalvovexWinGrid_TablaTimbres_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Clears the grid's error icon as soon as the user starts editing a cell, so an old
			// message does not linger while it is being corrected.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaTimbres,"");
		}
		
		void FormTablaTimbresClosed(object sender, System.EventArgs e)
		{
		    // Releases the form by its Name once it has closed.
		    ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}
		
		void FormTablaTimbres_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            DialogResult res = this.VerificarSiHayCambios(e);
            // Yes saves only if validation passes; otherwise the close is cancelled so the user
            // can correct the rows. No, or no pending changes, lets the form close without saving.
            if (res == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (res == DialogResult.Cancel)
            {
                // Cancel keeps the form open and brings it back to the front.
                e.Cancel = true;
                this.Activate();
            }
		}
		#endregion
		#region IScreenId Members

		public void setScreenId() {
		}
		#endregion
		
	}
}

/*
 * Shows the promotion "naturaleza" catalogue (code and description rows of NatPromocio) in an
 * editable grid, with Insert, Confirm and Refresh buttons. InitializeForm hands the grid, its
 * query and its columns to a ZalvovexGridSoloClass helper, which loads and saves the rows. The
 * helper also gets the screen id and the code of the first user role with permission on that
 * screen. Confirm, a Yes on Refresh and a Yes on close all check first that every row has a
 * description. Refresh and close ask through VerificarSiHayCambios whether to save pending edits,
 * and missing descriptions are reported on an ErrorProvider icon beside the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using BrariTor;
using Zalvovex.WinForms.Util;
using GarlaVan;
using WelriTor;
using VelvoRia.LogicaNegocio;
using ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros;
using IxraRex;
using Zalvovex.Interfaces;
using System.Windows.Forms;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Descripción breve de FormPromocionesNaturaleza.
	/// </summary>
	public class FormPromocionesNaturaleza : System.Windows.Forms.Form, IScreenId
	{
        #region Componentes visuales

        private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;
		private ZalvovexButton objZalvovexButton_InsertarLinea;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private ZalvovexWinGrid objZalvovexWinGrid_Naturaleza;
		/// <summary>
		/// Grid helper that loads, inserts and saves the rows. It is created in InitializeForm,
		/// which the constructor runs, so every handler relies on it being set.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read once in InitializeForm and used only there to choose the helper's IdRol.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore and reused for the life of the form.
        /// </summary>
        private ICore objCore;
        
        #endregion

		#region Constructores y destructores
		/// <summary>
		/// InitializeComponent must run first so the controls exist before InitializeForm
		/// configures them. setScreenId runs last, so its id is appended to whatever Text the form
		/// has at that point.
		/// </summary>
		public FormPromocionesNaturaleza()
		{
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();
			//Tratar el lenguaje
			InitializeForm();
			Regionalizar.recorrerControles(this, "0800008", DatosUser.Idioma);

			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
        /// 
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_Naturaleza = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Naturaleza)).BeginInit();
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
            this.objZalvovexButton_Refrescar.TabIndex = 22;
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
            this.objZalvovexButton_Confirmar.TabIndex = 23;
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
            this.objZalvovexButton_InsertarLinea.TabIndex = 21;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objZalvovexWinGrid_Naturaleza
            // 
            this.objZalvovexWinGrid_Naturaleza.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Naturaleza.Clave = false;
            this.objZalvovexWinGrid_Naturaleza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Naturaleza.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_Naturaleza.ModificableDiseño = true;
            this.objZalvovexWinGrid_Naturaleza.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Naturaleza.ModificableVisible = false;
            this.objZalvovexWinGrid_Naturaleza.Name = "objZalvovexWinGrid_Naturaleza";
            this.objZalvovexWinGrid_Naturaleza.Size = new System.Drawing.Size(304, 280);
            this.objZalvovexWinGrid_Naturaleza.SoloLectura = false;
            this.objZalvovexWinGrid_Naturaleza.TabIndex = 20;
            this.objZalvovexWinGrid_Naturaleza.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Naturaleza.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Naturaleza_AfterRowsDeleted);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormPromocionesNaturaleza
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(328, 333);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_Naturaleza);
            this.Name = "FormPromocionesNaturaleza";
            this.Text = "Naturalezas";
            this.Closed += new System.EventHandler(this.FormPromocionesNaturaleza_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPromocionesNaturaleza_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Naturaleza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#region Miembros de Windows Forms

		/// <summary>
		/// Order matters here: the SQL, columns, ids and role are all given to the helper before
		/// RefrescarGrid loads the first rows.
		/// </summary>
		private void InitializeForm()
		{
            ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			//estilo botones
			this.objZalvovexButton_Confirmar.Appearance.Image =  Imagenes.GetBotonConfirmar();
			this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			this.objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			//ErrorrProvider
			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_Naturaleza, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_Naturaleza, 2);
			//FIN ErrorrProvider
			//inicialización del grid
			DataSet oDataSetAux = new DataSet();
			// Rows are ordered by description, so both the first load and every refresh list them
			// alphabetically.
			string SqlGrid = "SELECT CarNatCod, CarNatDsc FROM NatPromocio order by CarNatDsc";
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Naturaleza, SqlGrid, ref oDataSetAux, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"NatPromocio"});
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("CarNatCod","Código",80,50,140,10,true,true,true,"Derecha",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CarNatDsc","Descripción",170,50,726,30,false,false,true,"Izquierda",0);
			
			// The form id, the grid Tag, the Regionalizar call and the permission check all use
			// the screen id "0800008". The grid id adds "-1" to it.
			objZalvovexGridSoloClass.IdFormulario = "0800008";
			this.objZalvovexWinGrid_Naturaleza.Tag = "0800008-1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_Naturaleza.Tag.ToString();
			// The loop stops at the first role that has permission on the screen. With roles A
			// (no), B (yes) and C (yes), IdRol becomes B's Codigo. If no role qualifies, this form
			// leaves IdRol unset.
			bool IdRolObtenido = false;
			RolOrathor roltemp = null;
			this.roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; i < this.roles.getSize() && !IdRolObtenido; i++)
			{
				roltemp = this.roles.getAt(i);
				if (roltemp.tienePermisos("0800008")){
					this.objZalvovexGridSoloClass.IdRol = roltemp.Codigo;
					IdRolObtenido=true;
				}
			}
           
            objZalvovexGridSoloClass.RefrescarGrid();

            //Para deshabilitar los botones de BarraBotones que entran en juego
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Confirmar);
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_InsertarLinea);
            this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Refrescar);
		}

        /// <summary>
        /// Every caller on this form gets the same core instance after the first call.
        /// </summary>
        ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Returns None when everything is already saved, otherwise the user's Yes, No or Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            // When the helper reports that everything is in the database, no question is asked and
            // None is returned.
            if (!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
               // The title is the translated, lowercased form Text, which already carries the
               // suffix added by setScreenId.
               DialogResult respuesta= ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()),
                    ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return respuesta;
            }
            return System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Checks every grid row, numbering them from 1. Each row whose CarNatDsc is DBNull adds a
        /// header and a message to one combined text. For example, if rows 2 and 5 are blank, the
        /// text holds "Error en Fila 2" and "Error en Fila 5", each followed by the description
        /// message. Returns false whenever any row fails.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string SError = "";
            bool correcto = true;

            int contador = 0;
            int errores = 0;
            foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid_Naturaleza.Rows)
            {
                contador++;
                errores = 0;
                if (objUltraGridRow.Cells["CarNatDsc"].Value == System.DBNull.Value)
                {
                    errores++;
                    SError = SError + "Error en Fila " + Convert.ToString(contador) + "\n";
                    if (objUltraGridRow.Cells["CarNatDsc"].Value == System.DBNull.Value)
                    {
                        SError += "   Error : Debe introducir una descripción\n";
                    }
                }             
            }

            // An empty text means no row failed, so the grid's error is cleared instead of set.
            if (!SError.Equals(""))
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Naturaleza, SError);
                correcto = false;
            }
            else
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Naturaleza, "");
            }

            return correcto;
        }


		#endregion

		/// <summary>
		/// Clears any old error text so it does not stay on screen while the new blank row is being
		/// filled in. The next validation sets it again.
		/// </summary>
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			objZalvovexGridSoloClass.CrearFilaVacia();
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Naturaleza, "");
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved unless every row has a description. When a save throws, the
			// exception is logged and shown, and the grid is not reloaded.
			if (this.ComprobacionesErrorProvider())
			{
				try
				{
					objZalvovexGridSoloClass.Confirmar();
				}
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se ha producido un error al guardar los cambios",
                        "puede que haya eliminado algún elemento del Grid que ya se esté utilizando en la aplicación o que haya introducido un valor no válido en alguno de los registros"),
                        Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK,
                        ZalvovexMessageBox.ZalvovexIcon.Error);
                }
			}
        }

		/// <summary>
		/// With Yes, the rows are validated, saved, reloaded and validated again; if validation
		/// fails, nothing is saved or reloaded. No discards the edits by reloading, and None simply
		/// reloads. Cancel does nothing.
		/// </summary>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            CancelEventArgs cEvento = new CancelEventArgs();
            DialogResult objDialogResult = this.VerificarSiHayCambios(cEvento);
            if (objDialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    try{
                        objZalvovexGridSoloClass.Confirmar();
                        objZalvovexGridSoloClass.RefrescarGrid();
                        // Validating again after the reload makes the error icon match the fresh
                        // rows.
                        this.ComprobacionesErrorProvider();
				    }
                    catch (Exception ex)
                    {
                        Log.LogException(ex);
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se ha producido un error al guardar los cambios",
                        "puede que haya eliminado algún elemento del Grid que ya se esté utilizando en la aplicación o que haya introducido un valor no válido en alguno de los registros"),
                        Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK,
                        ZalvovexMessageBox.ZalvovexIcon.Error);
                    }
                }
                
            }
            else if (objDialogResult == System.Windows.Forms.DialogResult.No || objDialogResult == System.Windows.Forms.DialogResult.None)
            {
                this.objZalvovexGridSoloClass.RefrescarGrid();
                this.ComprobacionesErrorProvider();
            }            
        }

        /// <summary>
        /// Closing is held back on Cancel, and on Yes while any row lacks a description or the save
        /// fails. No closes
        /// without saving.
        /// </summary>
        private void FormPromocionesNaturaleza_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // None means nothing is pending, so closing goes ahead without any question.
            DialogResult dr = VerificarSiHayCambios(e);
            if (dr == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    try
                    {
                        objZalvovexGridSoloClass.Confirmar();
                    }
                    catch (Exception ex)
                    {
                        Log.LogException(ex);
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se ha producido un error al guardar los cambios",
                            "puede que haya eliminado algún elemento del Grid que ya se esté utilizando en la aplicación o que haya introducido un valor no válido en alguno de los registros"),
                            Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK,
                            ZalvovexMessageBox.ZalvovexIcon.Error);
                        // The form is brought back to the front so the user can correct the rows
                        // after the cancelled close.
                        this.Activate();
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                    return;
                }
            }
            else if (dr == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void FormPromocionesNaturaleza_Closed(object sender, System.EventArgs e)
        {
            // Runs only when Closing was not cancelled. It passes the form's Name to
            // liberarReferencia.
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }

        private void objZalvovexWinGrid_Naturaleza_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            // Deleting rows changes the row numbering and can remove rows that were flagged, so
            // the error text is rebuilt.
            this.ComprobacionesErrorProvider();
        }
       
        #region IScreenId Members

        /// <summary>
        /// Each call appends the ScreenId to Text again. The constructor calls it once.
        /// </summary>
        public void setScreenId()
        {
            ScreenId id = new ScreenId("08", "0800008");
            this.Text += id;
        }

        #endregion
    }
}

/*
 * A Windows Forms screen that lists subcontracts for a selected work in a read-only grid with
 * three levels: subcontracts, then chapters, then decomposed items. Each subcontract row has a
 * check column. The constructor creates the controls, then sets button images and the error icon's
 * placement, then builds the grid, then appends a screen id to the title. The grid helper is given
 * the grid and the subcontract DataSet. It also gets the id of the first role of the current user
 * that grants permission for this screen. The core service is created lazily on first use and
 * reused after that.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using Zalvovex.Interfaces;
using BrariTor;
using WelriTor;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;


namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.ValidacionSubcontratas
{
	/// <summary>
	/// Pantalla de validación de subcontratas.
	/// </summary>
	public class ValidacionSubcontratas :  System.Windows.Forms.Form,IScreenId
	{
		#region Campos Privados
        private ZalvovexButton objZalvovexButtonSeleccionarTodos;
        private ZalvovexButton objZalvovexButtonValidar;
        private ZalvovexWinGrid objZalvovexWinGrid;
        private ZalvovexButton objZalvovexButtonSalir;
        private System.Windows.Forms.ErrorProvider objErrorProviderObra;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexLabel objZalvovexLabelCodObra;
        private ZalvovexButton objZalvovexButtonBusquedaObras;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private System.ComponentModel.IContainer components;
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first call to GetCore and kept for the form's lifetime.
        /// </summary>
        private ICore objCore;
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Passed by ref to the grid helper's constructor, so the helper can assign the reference
        /// held in this field.
        /// </summary>
        private DataSet objDataSetSubcontratas;
		#endregion

		#region Constructor

		public ValidacionSubcontratas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it reads the controls that method
			// creates; before that they are null.
			InicializarForm();
            // Runs last so the designer's title "Validación de Subcontratas" is already set when
            // the id is appended.
            setScreenId();
        }
        
        #endregion
        
        #region Métodos Privados
        private void InicializarForm()
        {
            objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButtonBusquedaObras.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            
            objZalvovexButtonValidar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();

            // Places the error icon at the top-left of the work code editor, 2 pixels away from
            // it.
            objErrorProviderObra.SetIconAlignment(objZalvovexTextEditorCodigoObra, ErrorIconAlignment.TopLeft);
            objErrorProviderObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);

            ConstruirGrid();
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the component container (which owns the error provider) is disposed here, and
			// only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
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
            this.objZalvovexButtonSeleccionarTodos = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonValidar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonSeleccionarTodos
            // 
            this.objZalvovexButtonSeleccionarTodos.Clave = false;
            this.objZalvovexButtonSeleccionarTodos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSeleccionarTodos.Location = new System.Drawing.Point(101, 67);
            this.objZalvovexButtonSeleccionarTodos.ModificableDiseño = true;
            this.objZalvovexButtonSeleccionarTodos.ModificableHabilitado = true;
            this.objZalvovexButtonSeleccionarTodos.ModificableVisible = true;
            this.objZalvovexButtonSeleccionarTodos.Name = "objZalvovexButtonSeleccionarTodos";
            this.objZalvovexButtonSeleccionarTodos.Size = new System.Drawing.Size(128, 24);
            this.objZalvovexButtonSeleccionarTodos.SoloLectura = false;
            this.objZalvovexButtonSeleccionarTodos.TabIndex = 14;
            this.objZalvovexButtonSeleccionarTodos.Text = "Seleccionar todas";
            // 
            // objZalvovexButtonValidar
            // 
            this.objZalvovexButtonValidar.Clave = false;
            this.objZalvovexButtonValidar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonValidar.Enabled = false;
            this.objZalvovexButtonValidar.Location = new System.Drawing.Point(237, 67);
            this.objZalvovexButtonValidar.ModificableDiseño = true;
            this.objZalvovexButtonValidar.ModificableHabilitado = true;
            this.objZalvovexButtonValidar.ModificableVisible = true;
            this.objZalvovexButtonValidar.Name = "objZalvovexButtonValidar";
            this.objZalvovexButtonValidar.Size = new System.Drawing.Size(224, 24);
            this.objZalvovexButtonValidar.SoloLectura = false;
            this.objZalvovexButtonValidar.TabIndex = 15;
            this.objZalvovexButtonValidar.Text = "Validar subcontratas seleccionadas";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 99);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(792, 376);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 16;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(697, 483);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(96, 24);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 17;
            this.objZalvovexButtonSalir.Text = "Salir";
            // 
            // objErrorProviderObra
            // 
            this.objErrorProviderObra.ContainerControl = this;
            this.objErrorProviderObra.DataMember = "";
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCodObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.zalvovexPanel1.Location = new System.Drawing.Point(8, 11);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.Size = new System.Drawing.Size(608, 48);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 12;
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(216, 16);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(384, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            // 
            // objZalvovexLabelCodObra
            // 
            this.objZalvovexLabelCodObra.Clave = false;
            this.objZalvovexLabelCodObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodObra.Location = new System.Drawing.Point(16, 16);
            this.objZalvovexLabelCodObra.ModificableDiseño = true;
            this.objZalvovexLabelCodObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodObra.ModificableVisible = true;
            this.objZalvovexLabelCodObra.Name = "objZalvovexLabelCodObra";
            this.objZalvovexLabelCodObra.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexLabelCodObra.SoloLectura = false;
            this.objZalvovexLabelCodObra.TabIndex = 0;
            this.objZalvovexLabelCodObra.Text = "Obra";
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(184, 16);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.TabStop = false;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(8, 67);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 24);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 13;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // ValidacionSubcontratas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(808, 518);
            this.Controls.Add(this.objZalvovexButtonValidar);
            this.Controls.Add(this.objZalvovexWinGrid);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.zalvovexPanel1);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonSeleccionarTodos);
            this.Name = "ValidacionSubcontratas";
            this.Text = "Validación de Subcontratas";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        private void ConstruirGrid()
        {
            // The grid helper gets three table names. Each InsertarColumnaGrid call below ends
            // with 0, 1 or 2, matching this list's order.
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid, ref objDataSetSubcontratas, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Subcontratas", "Capitulos", "Descompuestos" });
            objZalvovexGridBaseClass.setGridSoloLectura(true);
            objZalvovexGridBaseClass.InsertarColumnaGrid("SubcoCod", "Cód.Subcontrata", 80,10,600,10,false, true,true,"Izquierda",0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrREmpr", "Nombre proveedor", 200, 10, 800, 50, false, true, true,"Izquierda",0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc", "Tipo", 50, 10, 800, 3, false, true, true, "Centro",0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FeSubcon", "Fecha",100, 10, 600, 15,false, true,true,"Centro",0);
            // CheckValidada differs from the other columns in its eighth argument. SetCheck then
            // shows it as a checkbox, and sums are turned off for it.
            objZalvovexGridBaseClass.InsertarColumnaGrid("CheckValidada", "Validar", 100, 40, 600, 50,false, false,true,"Centro",0);
            objZalvovexGridBaseClass.SetCheck("CheckValidada");
            objZalvovexGridBaseClass.setPermitirSumarios("CheckValidada", false);

            
            
            objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod", "Cód.Capítulo", 100, 10, 600, 10,false, true,true,"Izquierda",1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CapDes", "Nombre Capítulo", 300, 10, 600, 10,false, true,true,"Izquierda",1);

            objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesCod", "Cód.Descompuesto", 100, 10, 600, 10,false, true, true,"Izquierda",2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 80, 10, 600, 10,false, true, true,"Derecha",2);
            
            // The form id "1200186" also appears in the grid tag (with suffix "-1"), in the
            // permission check below and in setScreenId. Keep all four in step.
            objZalvovexGridBaseClass.IdFormulario = "1200186";
            objZalvovexWinGrid.Tag = "1200186-1";
            objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid.Tag.ToString();

            Boolean trobat = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role that grants "1200186". For roles A (no), B (yes), C, the
            // loop ends at B and IdRol becomes B's Codigo. If no role matches, IdRol is left
            // unset.
            for (int i = 0; i < roles.getSize() && !trobat; i++)
            {
                rol = roles.getAt(i);
                trobat = rol.tienePermisos("1200186");
            }
            if (trobat)
            {
                objZalvovexGridBaseClass.IdRol = rol.Codigo;
            }



        }

        private ICore GetCore()
        {
            // Lazy creation: the factory is called at most once per form instance.
            if ((objCore == null))
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        private void RefrescarGrid()
        {
         
        }

        private void ValidarSubcontratasSeleccionadas()
        {
           
        }
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {

        }

        public void setScreenId()
        {
            ScreenId obScreenId = new ScreenId("12", "1200186");
            // String concatenation uses the ScreenId's string form. Calling this again would
            // append the id a second time.
            this.Text = this.Text + obScreenId;
        }
	}
}

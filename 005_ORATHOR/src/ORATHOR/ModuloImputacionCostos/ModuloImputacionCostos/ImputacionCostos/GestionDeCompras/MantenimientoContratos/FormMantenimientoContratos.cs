/*
 * Maintains the validated contracts of one obra in a grid. The user types or searches a work code,
 * Refrescar loads its contracts and paints annulled ones red, and grid edits are saved through
 * Confirmar. Ticked rows can be regenerated as documents from a chosen template, optionally
 * printed and e-mailed to each supplier. iCodPlantilla is the template code shared by the template
 * editor, the selection dialogs that reply through Mensaje, and generation. Grid row selection,
 * not the tick column, drives annulling a contract or viewing an annulled one. InicializarForm
 * creates objZalvovexGridSoloClass and coreFactory, so it must run before anything that uses them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Seguridad;
using AlnoTra;
using VelvoRia.WinForms.ImputacionCostos.GestionDeCompras.MantenimientoContratos;
using System.Drawing.Printing;
using System.Windows.Forms;
using ORATHOR.ModuloImputacionCostos;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
	/// <summary>
	/// Description of FormMantenimientoContratos.
	/// </summary>

	public class FormMantenimientoContratos : System.Windows.Forms.Form, IScreenId
    {

		#region Variables

		private ZalvovexWinGrid objZalvovexWinGridContratos;
		private System.Windows.Forms.ErrorProvider objErrorProviderObra;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonGenerar;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Work code used by the contract query and by the annulled checks. Only Refrescar sets it,
		/// from the code box, so it can lag behind what the box now shows.
		/// </summary>
		private string sCodObra;
		/// <summary>
		/// Template code used for generation. It is kept in step with the numeric editor by its
		/// Leave handler, by Mensaje and by the second constructor, because PlantillaCorrecta and
		/// GenerarContrato read this field rather than the editor.
		/// </summary>
		private long iCodPlantilla;
		/// <summary>
		/// Helper that binds the grid to objDataSetContratos, defines its columns and saves edits
		/// in Confirmar.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private System.Data.DataSet objDataSetContratos;
		private System.Windows.Forms.ErrorProvider objErrorProviderPlantilla;
		private ZalvovexButton objZalvovexButtonSalir;
		private System.Windows.Forms.Panel objPanelPlantilla;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
		private ZalvovexLabel objZalvovexLabelPlantilla;
		private ZalvovexButton objZalvovexButtonBusquedaPlantilla;
		private ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
		private ZalvovexButton objZalvovexButtonSeleccionarTodos;
		private ZalvovexButton objZalvovexButtonGenerarContratos;
		private ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
		private ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexPanel objZalvovexPanelFiltro;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private ZalvovexLabel objZalvovexLabelObra;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private ZalvovexButton objZalvovexButtonBusquedaObras;
        /// <summary>
        /// Roles of the current user, read in InicializarForm to find one that grants this screen.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created in InicializarForm and used later for the work lookup and for the
        /// annulled-contract checks.
        /// </summary>
        private ICore coreFactory;
        private string empresa;
        private string articulo;
        private string proveedor;
        private ZalvovexButton objZalvovexButtonAnularContrato;
        private ZalvovexButton objZalvovexButtonVerContrato;


        #endregion

        #region Constructor

        /// <summary>
        /// InicializarForm must run right after InitializeComponent because it creates the grid
        /// helper and coreFactory. setScreenId runs last so it appends to the title already set.
        /// </summary>
        public FormMantenimientoContratos()
		{
			InitializeComponent();
			InicializarForm();
			Regionalizar.recorrerControles(this,"0700138",DatosUser.Idioma);
            setScreenId();
		}

        /// <summary>
        /// Opens the screen preset on a work and a template. The base setup runs first because
        /// readObraOrathor needs the coreFactory that InicializarForm creates. The work code is
        /// only written into the box; the grid is reloaded for it by Refrescar, not here.
        /// </summary>
        public FormMantenimientoContratos(string empresa, string obra, string articulo, string proveedor, int plantilla)
		{
			InitializeComponent();
			InicializarForm();
			Regionalizar.recorrerControles(this,"0700138",DatosUser.Idioma);
            setScreenId();
            this.empresa = empresa;
            this.objZalvovexTextEditorCodigoObra.Text = obra;
            // If the work is not found, the description box is left as it was.
            ObraOrathor obraOrathor = (ObraOrathor)coreFactory.readObraOrathor(obra);
            if (obraOrathor != null)
            {
                this.objZalvovexTextEditorDescripcionObra.Text = obraOrathor.Descripcion;
            }
            this.articulo = articulo;
            this.proveedor = proveedor;
            // The int plantilla widens into the long field and also fills the editor, so
            // PlantillaCorrecta sees the same code in both places.
            this.iCodPlantilla = plantilla;
            this.objZalvovexNumericEditorCodigoPlantilla.Value = plantilla;
            this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Disposing the designer container also disposes the two error providers created on it.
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

		#endregion


		#region Inicializar

		private void InicializarForm()
		{
			// The query is built from sCodObra, which nothing has assigned at this point. Rows for
			// a chosen work are loaded later by Refrescar through G7Contra.dsContratosValidados.
			string sQuery = G7Contra.SelectContratosValidados(sCodObra, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			objDataSetContratos=new System.Data.DataSet();
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridContratos,sQuery,ref objDataSetContratos,false,Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{"Contratos"});
			objZalvovexGridSoloClass.InsertarColumnaGrid("ContrCod","Cód.Contrato",40,0,150,0,false,true,true,"Izquierda",0);//0
			objZalvovexGridSoloClass.InsertarColumnaGrid("PrREmpr","Nombre Proveedor",250,10,600,0,false,true,true,"Izquierda",0);//1
			objZalvovexGridSoloClass.InsertarColumnaGrid("FeContra","Fecha",100,10,600,0,false,true,true,"Centro",0);//2
			objZalvovexGridSoloClass.InsertarColumnaGrid("FPCod","Forma Pago",80,10,600,0,false,true,true,"Izquierda",0);//3
			objZalvovexGridSoloClass.InsertarColumnaGrid("Retencio","Retención",80,10,600,0,false,true,true,"Derecha",0);//4
			objZalvovexGridSoloClass.InsertarColumnaGrid("Precio","Precio total",80,10,600,0,false,true,true,"Derecha",0);//5
			objZalvovexGridSoloClass.InsertarColumnaGrid("PorcentajeAnticipo","Anticipo(%)",80,10,600,0,false,true,true,"Derecha",0);//6
            objZalvovexGridSoloClass.InsertarColumnaGrid("ImporteAnticipo", "Anticipo Importe", 80, 10, 600, 0, false, true, true, "Derecha", 0);//7
            objZalvovexGridSoloClass.InsertarColumnaGrid("ImporteAval", "Aval Importe", 80, 10, 600, 0, false, true, true, "Derecha", 0);//8
			objZalvovexGridSoloClass.InsertarColumnaGrid("CheckAval","Aval Doc",70,10,600,0,false,true,true,"Centro",0);//9
			objZalvovexGridSoloClass.InsertarColumnaGrid("BotonModificar","Modificar",80,10,600,0,false,false,true,"Centro",0);//10
			objZalvovexGridSoloClass.InsertarColumnaGrid("CheckRegenerar","Regenerar contrato",80,10,600,0,false,false,true,"Centro",0);//11
			objZalvovexGridSoloClass.InsertarColumnaGrid("Estado","Estado",70,10,600,0,false,true,true,"Izquierda",0);//12

			objZalvovexGridSoloClass.IdFormulario = "0700138";
			objZalvovexWinGridContratos.Tag="0700138-1";
			objZalvovexGridSoloClass.IdGrid=objZalvovexWinGridContratos.Tag.ToString();

			// Walks the user's roles and stops at the first that grants screen 0700138, leaving
			// objRolSeleccionado on that role. With no roles, or none granting it, IdRol is not
			// set.
			bool boolTienePermisos=false;
            RolOrathor objRolSeleccionado = null;
            coreFactory = CoreFactory.createCore();
            roles = coreFactory.readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !boolTienePermisos; i++)
            {
                objRolSeleccionado = roles.getAt(i);
                boolTienePermisos = objRolSeleccionado.tienePermisos("0700138");
			}
			if(boolTienePermisos)
			{
                objZalvovexGridSoloClass.IdRol = objRolSeleccionado.Codigo;
			}

			// ESTILOS //		
			objZalvovexGridSoloClass.setFecha("FeContra","d");						

			objZalvovexGridSoloClass.setMoneda("Precio");
			objZalvovexGridSoloClass.setMoneda("ImporteAnticipo");		
			objZalvovexGridSoloClass.setMoneda("ImporteAval");
			objZalvovexGridSoloClass.SetCheck("CheckAval");

			// Refrescar writes the translated caption into each row's BotonModificar cell. A click
			// on that button reaches ContratoSeleccionado through ClickCellButton.
			objZalvovexGridSoloClass.setColumnaExterna("BotonModificar",true,12);
			objZalvovexGridSoloClass.setBotonNormal("BotonModificar");
			
			// RegenerarContratosSeleccionados reads this tick column and treats a row as chosen
			// only when its value prints as "1".
			objZalvovexGridSoloClass.SetCheck("CheckRegenerar");

			objZalvovexGridSoloClass.anularEventoDoubleClick();
			objZalvovexGridSoloClass.anularEventoBeforeRowInsert();
			// Rows cannot be added here. The form's own DoubleClick handler, wired in
			// InitializeComponent, opens the active contract.
			objZalvovexGridSoloClass.setPermitirInsercionFilas(false);

		}

		#endregion

		#region Componentes Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMantenimientoContratos));
			this.objZalvovexWinGridContratos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
			this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
			this.objPanelPlantilla = new System.Windows.Forms.Panel();
			this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
			this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexButtonGenerarContratos = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonSeleccionarTodos = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAnularContrato = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonVerContrato = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContratos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
			this.objPanelPlantilla.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
			this.objZalvovexPanelFiltro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridContratos
			// 
			this.objZalvovexWinGridContratos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridContratos.Clave = false;
			this.objZalvovexWinGridContratos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridContratos.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridContratos.Location = new System.Drawing.Point(8, 128);
			this.objZalvovexWinGridContratos.ModificableDiseño = true;
			this.objZalvovexWinGridContratos.ModificableHabilitado = true;
			this.objZalvovexWinGridContratos.ModificableVisible = false;
			this.objZalvovexWinGridContratos.Name = "objZalvovexWinGridContratos";
			this.objZalvovexWinGridContratos.ZalvovexVisible = true;
			this.objZalvovexWinGridContratos.Size = new System.Drawing.Size(776, 400);
			this.objZalvovexWinGridContratos.SoloLectura = false;
			this.objZalvovexWinGridContratos.TabIndex = 4;
			this.objZalvovexWinGridContratos.Text = "Contratos generados";
			this.objZalvovexWinGridContratos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridContratos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridContratos_ClickCellButton);
			this.objZalvovexWinGridContratos.DoubleClick += new System.EventHandler(this.objZalvovexWinGridContratos_DoubleClick);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(14, 96);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(85, 24);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 3;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonGenerar
			// 
			this.objZalvovexButtonGenerar.Clave = false;
			this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerar.Enabled = false;
			this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(640, 608);
			this.objZalvovexButtonGenerar.ModificableDiseño = true;
			this.objZalvovexButtonGenerar.ModificableHabilitado = true;
			this.objZalvovexButtonGenerar.ModificableVisible = true;
			this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
			this.objZalvovexButtonGenerar.ZalvovexVisible = true;
			this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(224, 24);
			this.objZalvovexButtonGenerar.SoloLectura = false;
			this.objZalvovexButtonGenerar.TabIndex = 7;
			this.objZalvovexButtonGenerar.Text = "Volver a generar contratos seleccionados";
			this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
			// 
			// objErrorProviderObra
			// 
			this.objErrorProviderObra.ContainerControl = this;
			// 
			// objErrorProviderPlantilla
			// 
			this.objErrorProviderPlantilla.ContainerControl = this;
			// 
			// objZalvovexButtonSalir
			// 
			this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSalir.Clave = false;
			this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSalir.Location = new System.Drawing.Point(672, 537);
			this.objZalvovexButtonSalir.ModificableDiseño = true;
			this.objZalvovexButtonSalir.ModificableHabilitado = true;
			this.objZalvovexButtonSalir.ModificableVisible = true;
			this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
			this.objZalvovexButtonSalir.ZalvovexVisible = true;
			this.objZalvovexButtonSalir.Size = new System.Drawing.Size(96, 24);
			this.objZalvovexButtonSalir.SoloLectura = false;
			this.objZalvovexButtonSalir.TabIndex = 5;
			this.objZalvovexButtonSalir.Text = "Salir";
			this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
			// 
			// objPanelPlantilla
			// 
			this.objPanelPlantilla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objPanelPlantilla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objPanelPlantilla.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexLabelPlantilla);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexCheckEditorImprimir);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonGenerarContratos);
			this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonSeleccionarTodos);
			this.objPanelPlantilla.Location = new System.Drawing.Point(8, 48);
			this.objPanelPlantilla.Name = "objPanelPlantilla";
			this.objPanelPlantilla.Size = new System.Drawing.Size(772, 33);
			this.objPanelPlantilla.TabIndex = 2;
			// 
			// objZalvovexTextEditorDescripcionPlantilla
			// 
			this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
			this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
			this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(218, 21);
			this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
			// 
			// objZalvovexLabelPlantilla
			// 
			this.objZalvovexLabelPlantilla.Clave = false;
			this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
			this.objZalvovexLabelPlantilla.ModificableDiseño = true;
			this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
			this.objZalvovexLabelPlantilla.ModificableVisible = true;
			this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
			this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
			this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
			this.objZalvovexLabelPlantilla.SoloLectura = false;
			this.objZalvovexLabelPlantilla.TabIndex = 0;
			this.objZalvovexLabelPlantilla.Text = "Plantilla";
			// 
			// objZalvovexButtonBusquedaPlantilla
			// 
			this.objZalvovexButtonBusquedaPlantilla.Clave = false;
			this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 4);
			this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
			this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
			this.objZalvovexButtonBusquedaPlantilla.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
			this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
			this.objZalvovexButtonBusquedaPlantilla.Text = "B";
			this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
			// 
			// objZalvovexCheckEditorImprimir
			// 
			this.objZalvovexCheckEditorImprimir.Clave = false;
			this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(371, 9);
			this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
			this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
			this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
			this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
			this.objZalvovexCheckEditorImprimir.ZalvovexVisible = true;
			this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
			this.objZalvovexCheckEditorImprimir.SoloLectura = false;
			this.objZalvovexCheckEditorImprimir.TabIndex = 4;
			this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
			// 
			// objZalvovexCheckEditorEnviarEmail
			// 
			this.objZalvovexCheckEditorEnviarEmail.Clave = false;
			this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
			this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(434, 9);
			this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
			this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
			this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
			this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
			this.objZalvovexCheckEditorEnviarEmail.ZalvovexVisible = true;
			this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
			this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
			this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
			this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
			// 
			// objZalvovexNumericEditorCodigoPlantilla
			// 
			this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
			this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
			this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
			this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
			this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
			this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
			this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
			this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
			// 
			// objZalvovexButtonGenerarContratos
			// 
			this.objZalvovexButtonGenerarContratos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonGenerarContratos.Clave = false;
			this.objZalvovexButtonGenerarContratos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerarContratos.Location = new System.Drawing.Point(540, 4);
			this.objZalvovexButtonGenerarContratos.ModificableDiseño = true;
			this.objZalvovexButtonGenerarContratos.ModificableHabilitado = true;
			this.objZalvovexButtonGenerarContratos.ModificableVisible = true;
			this.objZalvovexButtonGenerarContratos.Name = "objZalvovexButtonGenerarContratos";
			this.objZalvovexButtonGenerarContratos.ZalvovexVisible = true;
			this.objZalvovexButtonGenerarContratos.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonGenerarContratos.SoloLectura = false;
			this.objZalvovexButtonGenerarContratos.TabIndex = 6;
			this.objZalvovexButtonGenerarContratos.Text = "Regenerar contratos";
			this.objZalvovexButtonGenerarContratos.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
			// 
			// objZalvovexButtonSeleccionarTodos
			// 
			this.objZalvovexButtonSeleccionarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSeleccionarTodos.Clave = false;
			this.objZalvovexButtonSeleccionarTodos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSeleccionarTodos.Location = new System.Drawing.Point(658, 4);
			this.objZalvovexButtonSeleccionarTodos.ModificableDiseño = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableHabilitado = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Name = "objZalvovexButtonSeleccionarTodos";
			this.objZalvovexButtonSeleccionarTodos.ZalvovexVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonSeleccionarTodos.SoloLectura = false;
			this.objZalvovexButtonSeleccionarTodos.TabIndex = 7;
			this.objZalvovexButtonSeleccionarTodos.Text = "Seleccionar todos";
			this.objZalvovexButtonSeleccionarTodos.Click += new System.EventHandler(this.objZalvovexButtonSeleccionarTodos_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(677, 5);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 1;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexPanelFiltro
			// 
			this.objZalvovexPanelFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelFiltro.Clave = false;
			this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonRefrescar);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelFiltro.ModificableDiseño = true;
			this.objZalvovexPanelFiltro.ModificableHabilitado = true;
			this.objZalvovexPanelFiltro.ModificableVisible = false;
			this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
			this.objZalvovexPanelFiltro.ZalvovexVisible = true;
			this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(772, 33);
			this.objZalvovexPanelFiltro.SoloLectura = false;
			this.objZalvovexPanelFiltro.TabIndex = 0;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(144, 6);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(283, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexLabelObra
			// 
			this.objZalvovexLabelObra.Clave = false;
			this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelObra.ModificableDiseño = true;
			this.objZalvovexLabelObra.ModificableHabilitado = true;
			this.objZalvovexLabelObra.ModificableVisible = true;
			this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
			this.objZalvovexLabelObra.ZalvovexVisible = true;
			this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
			this.objZalvovexLabelObra.SoloLectura = false;
			this.objZalvovexLabelObra.TabIndex = 0;
			this.objZalvovexLabelObra.Text = "Obra";
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 6);
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(111, 4);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 2;
			this.objZalvovexButtonBusquedaObras.Text = "B";
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// objZalvovexButtonAnularContrato
			// 
			this.objZalvovexButtonAnularContrato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonAnularContrato.Clave = false;
			this.objZalvovexButtonAnularContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAnularContrato.Location = new System.Drawing.Point(549, 97);
			this.objZalvovexButtonAnularContrato.ModificableDiseño = true;
			this.objZalvovexButtonAnularContrato.ModificableHabilitado = true;
			this.objZalvovexButtonAnularContrato.ModificableVisible = true;
			this.objZalvovexButtonAnularContrato.Name = "objZalvovexButtonAnularContrato";
			this.objZalvovexButtonAnularContrato.ZalvovexVisible = true;
			this.objZalvovexButtonAnularContrato.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonAnularContrato.SoloLectura = false;
			this.objZalvovexButtonAnularContrato.TabIndex = 8;
			this.objZalvovexButtonAnularContrato.Text = "Anular contrato";
			this.objZalvovexButtonAnularContrato.Click += new System.EventHandler(this.objZalvovexButtonAnularContrato_Click);
			// 
			// objZalvovexButtonVerContrato
			// 
			this.objZalvovexButtonVerContrato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonVerContrato.Clave = false;
			this.objZalvovexButtonVerContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonVerContrato.Location = new System.Drawing.Point(667, 97);
			this.objZalvovexButtonVerContrato.ModificableDiseño = true;
			this.objZalvovexButtonVerContrato.ModificableHabilitado = true;
			this.objZalvovexButtonVerContrato.ModificableVisible = true;
			this.objZalvovexButtonVerContrato.Name = "objZalvovexButtonVerContrato";
			this.objZalvovexButtonVerContrato.ZalvovexVisible = true;
			this.objZalvovexButtonVerContrato.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonVerContrato.SoloLectura = false;
			this.objZalvovexButtonVerContrato.TabIndex = 9;
			this.objZalvovexButtonVerContrato.Text = "Ver cont. anulado";
			this.objZalvovexButtonVerContrato.Click += new System.EventHandler(this.objZalvovexButtonVerContrato_Click);
			// 
			// FormMantenimientoContratos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexButtonAnularContrato);
			this.Controls.Add(this.objZalvovexButtonVerContrato);
			this.Controls.Add(this.objPanelPlantilla);
			this.Controls.Add(this.objZalvovexPanelFiltro);
			this.Controls.Add(this.objZalvovexButtonSalir);
			this.Controls.Add(this.objZalvovexWinGridContratos);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonGenerar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMantenimientoContratos";
			this.Text = "Mantenimiento Contratos Generados";
			this.Closed += new System.EventHandler(this.FormMantenimientoContratos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContratos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
			this.objPanelPlantilla.ResumeLayout(false);
			this.objPanelPlantilla.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
			this.objZalvovexPanelFiltro.ResumeLayout(false);
			this.objZalvovexPanelFiltro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Eventos

		// Refrescar //

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads the grid for the code currently typed in the work box.
			Refrescar();
		}


		// Seleccionar 1 Contrato //

		private void objZalvovexWinGridContratos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// The Modificar cell button and a double-click on the grid both open the active row's
			// contract.
			ContratoSeleccionado();
		}

		private void objZalvovexWinGridContratos_DoubleClick(object sender, System.EventArgs e)
		{
			ContratoSeleccionado();
		}


		// Confirmar Cambios //

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure while saving is logged and reported with a single translated
				// message.
				objZalvovexGridSoloClass.Confirmar();
			}
			catch(Exception excep)
			{
				BrariTor.Log.LogException(excep);
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al confirmar los cambios"),
					Regionalizar.traducirTexto("error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Exclamation);
			}
		}


		// Generar Contratos //

		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
		{
			// An empty editor leaves iCodPlantilla and the description unchanged. Otherwise the
			// typed code becomes the template for the next regeneration.
			if (this.objZalvovexNumericEditorCodigoPlantilla.Value != null)
			{
				iCodPlantilla=System.Convert.ToInt32(this.objZalvovexNumericEditorCodigoPlantilla.Value);
				this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}


		// Regenerar Contratos //

		private void objZalvovexButtonGenerar_Click(object sender, System.EventArgs e)
		{
			// Both objZalvovexButtonGenerar and objZalvovexButtonGenerarContratos are wired here,
			// but Refrescar enables or disables only the first.
			RegenerarContratosSeleccionados();
		}


		// Salir //

		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void FormMantenimientoContratos_Closed(object sender, System.EventArgs e)
		{
			// Asks the module to release its reference to this form, keyed by Name, once the form
			// has closed.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		#endregion

		#region Metodos privados

		// Refrescar //

		private void Refrescar()
		{
			try
			{
				// sCodObra takes the raw, untrimmed box text before validation, so it changes even
				// when the work is then rejected.
				sCodObra=this.objZalvovexTextEditorCodigoObra.Text;
				if(ObraCorrecta())
				{
					// Replaces the dataset with a fresh one for the work and rebinds the grid to
					// it.
					objDataSetContratos=G7Contra.dsContratosValidados(sCodObra, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					objZalvovexGridSoloClass.RefrescarGrid(objDataSetContratos);

					// The regenerate button under the grid is enabled only when the work has at
					// least one contract.
					if(objDataSetContratos.Tables[0].Rows.Count==0)
						this.objZalvovexButtonGenerar.Enabled = false;
					else
						this.objZalvovexButtonGenerar.Enabled = true;

                    foreach (UltraGridRow r in objZalvovexWinGridContratos.Rows)
					{
						// The button caption lives in the row cell, so it has to be rewritten
						// after every reload.
						r.Cells["BotonModificar"].Value = Regionalizar.traducirTexto("modificar");

						long lContrCod = System.Convert.ToInt64(r.Cells["ContrCod"].Value);

						// One core lookup per row. An annulled contract keeps its row but gets a
						// vertical gradient ending in red, which is how the user tells it apart.
						if (coreFactory.existsContratoAnulado(lContrCod, sCodObra))
						{
							//CONTRATO ANULADO, COLOREAMOS //
							r.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
							r.Appearance.BackColor2 = Color.Red;

						}
					}					
				}
			}
			catch(Exception excep)
			{
				// Any failure, including the per-row lookups, ends the refresh and is shown in an
				// exception dialog. Rows already processed keep their caption and colour.
				Zalvovex.WinForms.Util.FormException fc = new Zalvovex.WinForms.Util.FormException(excep);
				fc.ShowDialog();
			}
		}

		private bool ObraCorrecta()
		{
			// The empty check is exact, so a code of only spaces passes it and is then looked up
			// by Obra.Existe. Each branch sets or clears the error icon beside the box.
			if (this.objZalvovexTextEditorCodigoObra.Text=="")
			{
				objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("debe seleccionar una obra"));
				return false;
			}
			else if(!VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("la obra seleccionada no existe"));
				return false;
			}
			else
			{
				objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
				return true;
			}
		}

		private bool PlantillaCorrecta()
		{
			// The editor is checked for a value, but existence is checked with iCodPlantilla, so
			// both must agree. The Leave handler, Mensaje and the second constructor keep them
			// together.
			if(this.objZalvovexNumericEditorCodigoPlantilla.Value == null)
			{
				objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("debe seleccionar una plantilla"));
				return false;
			}
			else if (!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(iCodPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("la plantilla no es correcta"));
				return false;
			}
			else 
			{
				objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
				return true;
			}
		}

		private void ContratoSeleccionado()
		{
			// Needs a non-empty grid and an active row; otherwise nothing happens.
			if (this.objZalvovexWinGridContratos.Rows.Count > 0 && this.objZalvovexWinGridContratos.ActiveRow != null)
			{
				long iContrCod = System.Convert.ToInt64(objZalvovexWinGridContratos.ActiveRow.Cells["ContrCod"].Value);
                FormMantenimientoDetalladoContrato form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMantenimientoDetalladoContrato(iContrCod);
				// The detail form is modal, so the aval check below runs only after it closes and
				// sees any aval document added or removed there.
				form.ShowDialog();

				// A null from FichAval sets CheckAval to 0; any other result sets it to 1.
				if(G7Contra.FichAval(iContrCod,Comunicacion.BBDDOrathor.GetConexionPrincipal())==null)
					objZalvovexWinGridContratos.ActiveRow.Cells["CheckAval"].Value=0;
				else
					objZalvovexWinGridContratos.ActiveRow.Cells["CheckAval"].Value=1;
			}
		}

		private void RegenerarContratosSeleccionados()
		{
			// An invalid template stops the whole run before any row is read.
			if(PlantillaCorrecta())
			{
				bool bDocGenOk=true;
				Int32 iContadorContratos=0;
                // Example: with rows 1, 2 and 3 ticked and row 2 failing, GenerarContrato runs for
                // all three with counters 0, 1 and 2. bDocGenOk ends false, and one warning is
                // shown at the end.
                foreach (UltraGridRow r in objZalvovexWinGridContratos.Rows)
				{
					// Contrato seleccionado //
					if (((System.Object)r.Cells["CheckRegenerar"].Value).ToString().Equals("1"))
					{
						long iCodContrato=System.Convert.ToInt64(r.Cells["ContrCod"].Value);
						// The non-short-circuit &= always calls GenerarContrato, so one failure
						// does not skip later contracts. The counter rises only for ticked rows.
						bDocGenOk &= GenerarContrato(iCodContrato,iContadorContratos++);
					}
				}
				if (bDocGenOk==false)
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("algunos documentos no se generaron correctamente"), 
						Regionalizar.traducirTexto("atención"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Exclamation);
				}
			}
		}

		private bool GenerarContrato(long iCodContrato, int iContadorContratos)
		{
			try
			{
				// Any exception, whether from reading the supplier, building the document or
				// sending it, is logged with the contract code and turned into false, so the
				// caller's loop continues.
				Zalvovex.BasesDatos.BBDD conn=ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

				long iCodigoProveedor=G7Contra.Proveedor(iCodContrato, conn);

				// The counter suffix gives each contract of one run a different name, e.g.
				// ContratoArticulos0 then ContratoArticulos1.
				GeneradorDeDocumentos objGen = new GeneradorDeDocumentos(iCodPlantilla, conn, "ContratoArticulos" + iContadorContratos);
				PlantillaRTF objPlantilla = new PlantillaRTF(objGen);
				// Builds this contract's document with template iCodPlantilla and passes the
				// Imprimir box state along with it.
				objPlantilla.ContratoSuministroArticulos(iCodContrato,objZalvovexCheckEditorImprimir.Checked);
				if(objZalvovexCheckEditorEnviarEmail.Checked)
				{
					// The e-mail is sent only after the document exists, attaching its full
					// generated path.
					EnviarDocumento(iCodigoProveedor, objGen.RutaCompletaYNombreArchivoRTFGenerado());
				}
				return true;
			}
			catch(Exception excep)
			{
				BrariTor.Log.LogException(excep
					,"Contrato no generado o no enviado. Código contrato: " + iCodContrato);
				return false;
			}
		}

		private void EnviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto)
		{
			Zalvovex.BasesDatos.BBDD conn=ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			try
			{
				// The single attachment goes from the user's configured mail account and SMTP
				// server to the supplier's stored address. The body ends with the company
				// description.
				System.Collections.ArrayList objArrayListAttachments = new System.Collections.ArrayList();
				objArrayListAttachments.Add(sPathFicheroAdjunto);

				String sMensajeCorreo="Apreciados Srs.:\n\n" + 
										"Rogamos revisen y firmen, en caso de conformidad, el contrato que se adjunta.\n\n" +
										"Reciban un afectuoso saludo.\n\n" + VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(conn);

				BrariTor.Email.EnviarCorreo(VelvoRia.SQLOrathor.Tablas.UserSG.MailDireccion(conn)
					,VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, conn)
					,"Firma de contrato"
					,sMensajeCorreo
					,VelvoRia.SQLOrathor.Tablas.UserSG.MailServidorSMTP(conn)
					,VelvoRia.SQLOrathor.Tablas.UserSG.MailLogin(conn)
					,VelvoRia.SQLOrathor.Tablas.UserSG.MailPassword(conn)
					,objArrayListAttachments);
			}
			catch (BrariTorException excep)
			{
				// A BrariTorException with code 24 is reported with the supplier's name and
				// swallowed, so GenerarContrato still returns true. Any other code is rethrown and
				// counts that contract as failed; exceptions of other types propagate as well.
				if(excep.GetCodigo()==24)
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, conn)), 
						Regionalizar.traducirTexto("atención"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Exclamation);
				}
				else	//lanzamos la excepcion de envio de correo
				{
					throw excep;
				}
			}
		}
		#endregion

		#region Copiar codigo de un articulo, de una obra a una plantilla

        private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
        {
            // DevelopmentMode picks which selection form is shown. Both receive the template type
            // and this form's Name, and both are modal with this form as owner.
            if (VelvoRia.Config.Configuration.DevelopmentMode)
            {
                ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm boundForm = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(Enumerados.TipoPlantilla.SuministroArticulos, this.Name);
                boundForm.ShowDialog(this);
            }
            else
            {
                ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla form = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(Enumerados.TipoPlantilla.SuministroArticulos, this.Name);
                form.ShowDialog(this);
            }
            // After the dialog closes, the editor and description are reloaded from iCodPlantilla,
            // which Mensaje may have changed meanwhile. If it did not change, the previous code is
            // shown again.
            this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodPlantilla;
            this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, Enumerados.TipoPlantilla.SuministroArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }
		

		/// <summary>
		/// Reply channel for the template selection forms: element 0 names the caller and element 1
		/// must be a boxed int, since the (int) unboxing cast throws InvalidCastException for any
		/// other type. Both known callers get the same handling, and other caller names are
		/// ignored.
		/// </summary>
		public void Mensaje(System.Collections.ArrayList objArrayListParams)
		{
			string objetoQueLlama = (string)objArrayListParams[0];
			if(objetoQueLlama == "SeleccionPlantillaBoundForm")
			{
				iCodPlantilla=(int)objArrayListParams[1];
				this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodPlantilla;
				this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(objetoQueLlama == "FormSeleccionPlantilla")
			{
				iCodPlantilla=(int)objArrayListParams[1];
				this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodPlantilla;
				this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}
		#endregion

		/// <summary>
		/// Ticks CheckRegenerar only on visible rows. Hidden rows keep their current value, so they
		/// are regenerated only if already ticked.
		/// </summary>
		private void objZalvovexButtonSeleccionarTodos_Click(object sender, System.EventArgs e)
		{
            foreach (UltraGridRow r in this.objZalvovexWinGridContratos.Rows)
			{
				if (r.Hidden == false)
				{
					r.Cells["CheckRegenerar"].Value = 1;
				}
			}
		}

		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
            try
            {
                //Creamos un datatable con los resultados de la seleccion.
                DataTable tablaSeleccion = Busquedas.ObrasEnEjecucion(DatosUserGeneral.Empresa);

                if (tablaSeleccion.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoObra.Text = Convert.ToString(tablaSeleccion.Rows[0][0]);
                    objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(tablaSeleccion.Rows[0][1]);
                }
            }
            catch (BrariTorException excep)
            {
                FormException fe = new FormException(excep);
                fe.ShowDialog();
            }
            catch (Exception excep)
            {
                FormException fe = new FormException(excep);
                fe.ShowDialog();
            }
		}

		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
            try
            {
				// Only a non-blank code is looked up, after trimming; a blank box keeps the old
				// description.
				if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					this.objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
            }
            catch (BrariTorException excep)
            {
                FormException fe = new FormException(excep);
                fe.ShowDialog();
            }
            catch (Exception excep)
            {
                FormException fe = new FormException(excep);
                fe.ShowDialog();
            }
		}


        public void setScreenId()
        {
            // Appends the screen identifier's string form to the current title, so each call adds
            // it again.
            VelvoRia.WinForms.Util.ScreenId si = new VelvoRia.WinForms.Util.ScreenId("07", "0700138");
            this.Text = this.Text + si;
        }


        /// <summary>
        /// Counts rows selected in the grid, which is separate from the CheckRegenerar ticks.
        /// </summary>
        private int getCantContatrosSeleccionados()
        {
            int cantidad = 0;
            foreach (UltraGridRow r in this.objZalvovexWinGridContratos.Rows)
            {
                if (r.Selected)
                {
                    cantidad++;
                }
            }
            return cantidad;
        }

        /// <summary>
        /// Returns the code of the last selected row in grid order, or 0 when no row is selected.
        /// </summary>
        private long getContatroSeleccionado()
        {
            long contrCod = 0;
            foreach (UltraGridRow r in this.objZalvovexWinGridContratos.Rows)
            {
                if (r.Selected)
                {
                    contrCod = Convert.ToInt64(r.Cells["ContrCod"].Value);
                }
            }
            return contrCod;
        }

        /// <summary>
        /// True when any selected row is annulled for sCodObra, which holds the work of the last
        /// Refrescar.
        /// </summary>
        private bool isContatroAnulado()
        {
            bool result = false;
            foreach (UltraGridRow r in this.objZalvovexWinGridContratos.Rows)
            {
                if (r.Selected)
                {
                    long contrCod = Convert.ToInt64(r.Cells["ContrCod"].Value);
                    if (coreFactory.existsContratoAnulado(contrCod, sCodObra))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        private void objZalvovexButtonAnularContrato_Click(object sender, EventArgs e)
        {
            // The count is recomputed for each test. With exactly one selected contract that is
            // not annulled, the annul dialog opens; an already annulled one gets no message.
            if (getCantContatrosSeleccionados() == 0)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se ha seleccionado ningun contrato, debe escojer uno"),
                  Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            else if (getCantContatrosSeleccionados() > 1)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Ha seleccionado mas de un contrato, debe escojer solo uno"),
                  Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            } 
            else if(getCantContatrosSeleccionados() == 1 && !isContatroAnulado())
            {
                // The using block disposes the dialog. Only an OK result reloads the grid, which
                // then paints the newly annulled row.
                using (FormAnularContratos formAnularContratos = new FormAnularContratos(getContatroSeleccionado()))
                {
                    //si se ha aceptado la eliminación, actualizamos los contratos actuales//
                    if (formAnularContratos.ShowDialog() == DialogResult.OK)
                    {
                        Refrescar();
                    }
                }
            }
        }

        private void objZalvovexButtonVerContrato_Click(object sender, EventArgs e)
        {
            // Mirrors the annul handler: with one selected row that is annulled, the annulled
            // contract is shown. A single selection that is not annulled does nothing.
            if (getCantContatrosSeleccionados() == 0)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se ha seleccionado ningun contrato, debe escojer uno"),
                  Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            else if (getCantContatrosSeleccionados() > 1)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Ha seleccionado mas de un contrato, debe escojer solo uno"),
                  Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            else if (getCantContatrosSeleccionados() == 1 && isContatroAnulado())
            {
                FormVerContratosAnulados form = new FormVerContratosAnulados(getContatroSeleccionado());
                form.ShowDialog();
            }
        }
    }
}

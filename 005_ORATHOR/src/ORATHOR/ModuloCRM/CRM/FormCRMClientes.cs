/*
 * Shows potential clients from the Net14Clientes table in an editable grid, where the user can add
 * rows, validate them, and save the changes. It can also bulk-import rows from net14ClientesCab
 * inside one transaction, and add selected clients to a campaign. Each of the two constructors
 * sets which buttons are enabled or visible before InitializeForm builds the grid. The F-key
 * overrides only act when their button is visible and enabled, so the constructor's mode also
 * decides which keys do anything. Saving always runs ComprobacionesErrorProvider first, which
 * reports problems on the grid's error icon. Closing the form releases its reference through
 * Comunicacion.ModuloCRM.CRM.LiberarReferencia.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using System.Data;                 //DataSet
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloCRM.CRM
{
	/// <summary>
	/// Implements IScreenId through setScreenId. Keyboard shortcuts come from FormKey overrides (F2
	/// to F8 and Escape), each of which returns true whether or not its button acted.
	/// </summary>
	public class FormCRMClientes : FormKey, IScreenId
	{
		//***************************************************************************************
		// ATRIBUTOS
		//***************************************************************************************
		// Definicion de objetos del formulario
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonCaptacionDatos;
		private ZalvovexButton objZalvovexButtonGenerarCampanya;
		private ZalvovexButton objZalvovexButtonInsertar;
		/// <summary>
		/// Passed by ref into ZalvovexGridSoloClass in InitializeForm, so the wrapper and this form
		/// work on the same grid instance.
		/// </summary>
		public ZalvovexWinGrid objZalvovexWinGridClientesPotenciales;
        /// <summary>
        /// Owns the grid's data load, columns, combos and Confirmar. It stays null until
        /// InitializeForm runs, so every click handler that uses it depends on a constructor having
        /// finished.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ZalvovexButton objZalvovexButtonAgregarContactos;
		private ZalvovexButton objZalvovexButtonConfirmar;
		// Cosas propias de .Net (NO TOCAR)
		private System.ComponentModel.IContainer components;
		private ZalvovexLabel objZalvovexLabelCampanya;
		/// <summary>
		/// Set only by the campaign constructor and read only by
		/// objZalvovexButtonGenerarCampanya_Click. With the default constructor it stays 0.
		/// </summary>
		private long iCodCampanya;
		private ZalvovexLabel objZalvovexLabelProceso;
		private ZalvovexButton objZalvovexButtonActividades;
		private ErrorProvider objErrorProviderCliPot;
		private ZalvovexButton objZalvovexButtonCancel;
        private string sNombreCampanya;
        

        /// <summary>
        /// Filled once in InitializeForm and searched for the first role with permission on screen
        /// 140007.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and kept for the life of the form.
        /// </summary>
        private ICore objCore;
        
		//***************************************************************************************
		// CONSTRUCTORES
		//***************************************************************************************
		public FormCRMClientes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Default mode: the editing buttons are enabled, the import button is shown, and the
            // campaign button and label are hidden.
            objZalvovexButtonInsertar.Enabled = true;
            objZalvovexButtonConfirmar.Enabled = true;
            objZalvovexButtonAgregarContactos.Enabled = true;
            objZalvovexButtonActividades.Enabled = true;
            objZalvovexButtonCaptacionDatos.Visible = true;
            objZalvovexButtonGenerarCampanya.Visible = false;
            objZalvovexLabelCampanya.Visible = false;
			
			InitializeForm();
			Regionalizar.recorrerControles(this,"140007",DatosUser.Idioma);

			setScreenId();

        }

		// Para abrir el formulario en edicion.
		public FormCRMClientes(long iParCodCampanya , string sParNombreCampanya)
		{
			InitializeComponent();
            iCodCampanya = iParCodCampanya;
            sNombreCampanya = sParNombreCampanya;

            // Campaign mode: editing is disabled and import is hidden, so F2, F3, F4, F6 and F7 do
            // nothing. Only F5, F8 and Escape remain active.
            objZalvovexButtonInsertar.Enabled = false;
            objZalvovexButtonConfirmar.Enabled = false;
            objZalvovexButtonAgregarContactos.Enabled = false;
            objZalvovexButtonActividades.Enabled = false;
            objZalvovexButtonCaptacionDatos.Visible = false;
            objZalvovexButtonGenerarCampanya.Visible = true;
            // Example: code 12 with name "Verano" appends " [12 - Verano]" to the designer text of
            // the label. Calling ToString on the name means it must not be null.
            objZalvovexLabelCampanya.Text += " [" + iParCodCampanya.ToString() + " - " + sParNombreCampanya.ToString() + "]";
            objZalvovexLabelCampanya.Visible = true;

			// Runs after the button states are set. It builds the grid and loads the data.
			InitializeForm();
            Regionalizar.recorrerControles(this, "140007", DatosUser.Idioma);
			setScreenId();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing ) {
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//***************************************************************************************
		// INICIALIZACIONES PROPIAS DE .NET (NO TOCAR)
		//***************************************************************************************
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMClientes
                ));
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexButtonCaptacionDatos = new ZalvovexButton();
            this.objZalvovexButtonGenerarCampanya = new ZalvovexButton();
            this.objZalvovexButtonInsertar = new ZalvovexButton();
            this.objZalvovexWinGridClientesPotenciales = new ZalvovexWinGrid();
            this.objZalvovexButtonAgregarContactos = new ZalvovexButton();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();
            this.objZalvovexLabelCampanya = new ZalvovexLabel();
            this.objZalvovexLabelProceso = new ZalvovexLabel();
            this.objZalvovexButtonActividades = new ZalvovexButton();
            this.objErrorProviderCliPot = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonCancel = new ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridClientesPotenciales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCliPot)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(9, 36);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonCaptacionDatos
            // 
            this.objZalvovexButtonCaptacionDatos.Clave = false;
            this.objZalvovexButtonCaptacionDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCaptacionDatos.Location = new System.Drawing.Point(399, 37);
            this.objZalvovexButtonCaptacionDatos.ModificableDiseño = true;
            this.objZalvovexButtonCaptacionDatos.ModificableHabilitado = true;
            this.objZalvovexButtonCaptacionDatos.ModificableVisible = true;
            this.objZalvovexButtonCaptacionDatos.Name = "objZalvovexButtonCaptacionDatos";
            this.objZalvovexButtonCaptacionDatos.ZalvovexVisible = true;
            this.objZalvovexButtonCaptacionDatos.Size = new System.Drawing.Size(201, 23);
            this.objZalvovexButtonCaptacionDatos.SoloLectura = false;
            this.objZalvovexButtonCaptacionDatos.TabIndex = 5;
            this.objZalvovexButtonCaptacionDatos.Text = "Captación Automática de Datos [F7]";
            this.objZalvovexButtonCaptacionDatos.Click += new System.EventHandler(this.objZalvovexButtonCaptacionDatos_Click);
            // 
            // objZalvovexButtonGenerarCampanya
            // 
            this.objZalvovexButtonGenerarCampanya.Clave = false;
            this.objZalvovexButtonGenerarCampanya.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarCampanya.Location = new System.Drawing.Point(399, 8);
            this.objZalvovexButtonGenerarCampanya.ModificableDiseño = true;
            this.objZalvovexButtonGenerarCampanya.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarCampanya.ModificableVisible = true;
            this.objZalvovexButtonGenerarCampanya.Name = "objZalvovexButtonGenerarCampanya";
            this.objZalvovexButtonGenerarCampanya.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarCampanya.Size = new System.Drawing.Size(201, 23);
            this.objZalvovexButtonGenerarCampanya.SoloLectura = false;
            this.objZalvovexButtonGenerarCampanya.TabIndex = 6;
            this.objZalvovexButtonGenerarCampanya.Text = "Agregar Clientes Seleccionados  [F8]";
            this.objZalvovexButtonGenerarCampanya.Click += new System.EventHandler(this.objZalvovexButtonGenerarCampanya_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(9, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 0;
            this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridClientesPotenciales
            // 
            this.objZalvovexWinGridClientesPotenciales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridClientesPotenciales.Clave = false;
            this.objZalvovexWinGridClientesPotenciales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridClientesPotenciales.Location = new System.Drawing.Point(8, 65);
            this.objZalvovexWinGridClientesPotenciales.ModificableDiseño = true;
            this.objZalvovexWinGridClientesPotenciales.ModificableHabilitado = true;
            this.objZalvovexWinGridClientesPotenciales.ModificableVisible = true;
            this.objZalvovexWinGridClientesPotenciales.Name = "objZalvovexWinGridClientesPotenciales";
            this.objZalvovexWinGridClientesPotenciales.ZalvovexVisible = true;
            this.objZalvovexWinGridClientesPotenciales.Size = new System.Drawing.Size(1000, 592);
            this.objZalvovexWinGridClientesPotenciales.SoloLectura = false;
            this.objZalvovexWinGridClientesPotenciales.TabIndex = 8;
            this.objZalvovexWinGridClientesPotenciales.Text = "Clientes Potenciales";
            this.objZalvovexWinGridClientesPotenciales.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonAgregarContactos
            // 
            this.objZalvovexButtonAgregarContactos.Clave = false;
            this.objZalvovexButtonAgregarContactos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAgregarContactos.Location = new System.Drawing.Point(253, 9);
            this.objZalvovexButtonAgregarContactos.ModificableDiseño = true;
            this.objZalvovexButtonAgregarContactos.ModificableHabilitado = true;
            this.objZalvovexButtonAgregarContactos.ModificableVisible = true;
            this.objZalvovexButtonAgregarContactos.Name = "objZalvovexButtonAgregarContactos";
            this.objZalvovexButtonAgregarContactos.ZalvovexVisible = true;
            this.objZalvovexButtonAgregarContactos.Size = new System.Drawing.Size(140, 23);
            this.objZalvovexButtonAgregarContactos.SoloLectura = false;
            this.objZalvovexButtonAgregarContactos.TabIndex = 3;
            this.objZalvovexButtonAgregarContactos.Text = "Agregar C&ontactos [F4]";
            this.objZalvovexButtonAgregarContactos.Click += new System.EventHandler(this.objZalvovexButtonAgregarContactos_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(118, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 1;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexLabelCampanya
            // 
            this.objZalvovexLabelCampanya.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelCampanya.Clave = false;
            this.objZalvovexLabelCampanya.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCampanya.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabelCampanya.Location = new System.Drawing.Point(8, 680);
            this.objZalvovexLabelCampanya.ModificableDiseño = true;
            this.objZalvovexLabelCampanya.ModificableHabilitado = true;
            this.objZalvovexLabelCampanya.ModificableVisible = true;
            this.objZalvovexLabelCampanya.Name = "objZalvovexLabelCampanya";
            this.objZalvovexLabelCampanya.ZalvovexVisible = true;
            this.objZalvovexLabelCampanya.Size = new System.Drawing.Size(592, 16);
            this.objZalvovexLabelCampanya.SoloLectura = false;
            this.objZalvovexLabelCampanya.TabIndex = 15;
            this.objZalvovexLabelCampanya.Text = "Está seleccionando Clientes para la Campaña ";
            // 
            // objZalvovexLabelProceso
            // 
            this.objZalvovexLabelProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelProceso.Clave = false;
            this.objZalvovexLabelProceso.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabelProceso.Location = new System.Drawing.Point(800, 680);
            this.objZalvovexLabelProceso.ModificableDiseño = true;
            this.objZalvovexLabelProceso.ModificableHabilitado = true;
            this.objZalvovexLabelProceso.ModificableVisible = true;
            this.objZalvovexLabelProceso.Name = "objZalvovexLabelProceso";
            this.objZalvovexLabelProceso.ZalvovexVisible = true;
            this.objZalvovexLabelProceso.Size = new System.Drawing.Size(208, 16);
            this.objZalvovexLabelProceso.SoloLectura = false;
            this.objZalvovexLabelProceso.TabIndex = 16;
            this.objZalvovexLabelProceso.Visible = false;
            // 
            // objZalvovexButtonActividades
            // 
            this.objZalvovexButtonActividades.Clave = false;
            this.objZalvovexButtonActividades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActividades.Location = new System.Drawing.Point(253, 37);
            this.objZalvovexButtonActividades.ModificableDiseño = true;
            this.objZalvovexButtonActividades.ModificableHabilitado = true;
            this.objZalvovexButtonActividades.ModificableVisible = true;
            this.objZalvovexButtonActividades.Name = "objZalvovexButtonActividades";
            this.objZalvovexButtonActividades.ZalvovexVisible = true;
            this.objZalvovexButtonActividades.Size = new System.Drawing.Size(140, 23);
            this.objZalvovexButtonActividades.SoloLectura = false;
            this.objZalvovexButtonActividades.TabIndex = 4;
            this.objZalvovexButtonActividades.Text = "Actividades [F6]";
            this.objZalvovexButtonActividades.Click += new System.EventHandler(this.objZalvovexButtonActividades_Click);
            // 
            // objErrorProviderCliPot
            // 
            this.objErrorProviderCliPot.ContainerControl = this;
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(905, 8);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 7;
            this.objZalvovexButtonCancel.Text = "Escape [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // FormCRMClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.objZalvovexButtonActividades);
            this.Controls.Add(this.objZalvovexLabelProceso);
            this.Controls.Add(this.objZalvovexLabelCampanya);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonAgregarContactos);
            this.Controls.Add(this.objZalvovexWinGridClientesPotenciales);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexButtonGenerarCampanya);
            this.Controls.Add(this.objZalvovexButtonCaptacionDatos);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Clientes Potenciales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormCRMClientes_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridClientesPotenciales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCliPot)).EndInit();
            this.ResumeLayout(false);

        }
		
		//***************************************************************************************
		// INICIALIZACIONES
		//***************************************************************************************
		// Inicializo el ErrorProvider y el grid
		private void InitializeForm() {
            // Configuro el ErrorProvider
            objErrorProviderCliPot.SetIconAlignment(objZalvovexWinGridClientesPotenciales, ErrorIconAlignment.TopRight);
            // The error icon sits at the grid's top-right corner. ComprobacionesErrorProvider puts
            // all validation messages on this single icon.
            objErrorProviderCliPot.SetIconPadding(objZalvovexWinGridClientesPotenciales, 2);

            // Starts empty and is passed by ref so the grid wrapper can fill and keep it.
            DataSet objds = new DataSet();
            Zalvovex.BasesDatos.BBDD objconn = BBDDOrathor.GetConexionPrincipal();
            string sSQLGridClientesPotenciales = VelvoRia.SQLOrathor.Tablas.Net14Clientes.GetSQLGridClientes();
            // The wrapper gets the grid SQL, the dataset, the main connection and the table name
            // Net14Clientes. The false argument is passed as is.
            objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridClientesPotenciales, sSQLGridClientesPotenciales, ref objds, false, objconn, new string[] { "Net14Clientes" });
            objZalvovexGridSoloClass.inicializarEventos();
			
			//Inserto las Columnas del Grid.
            objZalvovexGridSoloClass.InsertarColumnaGrid("CodCliente",		"Código",  80,  80, 100,	10,		false,	false, true, "Derecha", 0);
            // The first argument of each column must match a column returned by
            // GetSQLGridClientes. Handlers later read cells by these keys: CodCliente, RazonSocial
            // and Estado.
            objZalvovexGridSoloClass.InsertarColumnaGrid("CIF", 				"CIF", 100, 100, 150,	20,		false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("RazonSocial", 		"Razón Social", 200, 200, 400,	50,		false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Direccion", 		"Dirección", 200, 200, 400,	100,	false,	false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CP", 				"CP", 100, 100, 200, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Tfno", 			"Teléfono", 150, 100, 200, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Email", 			"E-Mail", 150, 100, 200, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Fax", 				"Fax", 150, 100, 200, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("PersonaContacto", 	"Persona Contacto", 150, 100, 200, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CargoPersonaContacto",	"Cargo", 150, 100, 200,50,		false,	false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Estado",			"Estado", 150, 100, 200,50,		false,	false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Web", 				"Web", 150, 100, 200, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CodActividad", 	"Actividad", 100, 100, 100, 4, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("MontoDeVentas", 	"Ventas", 150, 100, 200, 20, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("NumEmpleados", 	"Empleados", 100, 100, 200,	6, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("ERP", 				"ERP", 100, 100, 200, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CLVal",			"CLVal", 100, 100, 200,50,		false,	false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("NumUsuarios", 		"Usuarios", 100, 100, 200,	5, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Observaciones", 	"Observaciones", 250, 50, 400, 255, false, false,	true, "Izquierda", 0);

            // "140007" is the same id used for localization, the permission check and ScreenId.
            objZalvovexGridSoloClass.IdFormulario = "140007";
			this.objZalvovexWinGridClientesPotenciales.Tag = "140007-1";
            // IdGrid is copied from the grid's Tag, so the Tag must be assigned first.
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridClientesPotenciales.Tag.ToString();

            bool bEncontrado = false;
            RolOrathor objRolOrathor = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role where tienePermisos("140007") is true.
            for (int i = 0; i < roles.getSize() && !bEncontrado; i++)
            {
                objRolOrathor = roles.getAt(i);
                bEncontrado = objRolOrathor.tienePermisos("140007");
            }
            // When no role has the permission, IdRol is left unset on the wrapper.
            if (bEncontrado)
            {
                objZalvovexGridSoloClass.IdRol = ((VelvoRia.Core.Seguridad.Rol)objRolOrathor).Codigo;
            }
            
            // Monedas
            objZalvovexGridSoloClass.setMoneda("MontoDeVentas");

            // Combo de Actividades
            objZalvovexGridSoloClass.setCombo("CodActividad", VelvoRia.LogicaNegocio.Combos.ValueListActividades(BBDDOrathor.GetConexionPrincipal()));

            //Refresco el grid
            objZalvovexGridSoloClass.RefrescarGrid();

        }

        /// <summary>
        /// Lazily creates the core, so CoreFactory.createCore runs at most once per form instance.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
		//*************************************************
		// METODOS DE CONTROL DE EVENTOS
		//*************************************************

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
            // Re-reads the clients through Net14Clientes.GridClientes rather than the SQL used at
            // startup.
            DataSet objds = VelvoRia.SQLOrathor.Tablas.Net14Clientes.GridClientes(BBDDOrathor.GetConexionPrincipal());

			// Recargo el combo de actividades, por si han añadido alguna
            objZalvovexGridSoloClass.setCombo("CodActividad", VelvoRia.LogicaNegocio.Combos.ValueListActividades(BBDDOrathor.GetConexionPrincipal()));
            // The combo is reset before rebinding, so activities added since the form opened
            // appear in the refreshed rows.
            objZalvovexGridSoloClass.RefrescarGrid(objds);
		}

		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			// Adds a blank row through the wrapper.
			objZalvovexGridSoloClass.CrearFilaVacia();
			// The Estado cell of the active row gets the enum name of Potencial. This is the same
			// value that CapturaAutomaticaDatos writes for imported rows.
			objZalvovexWinGridClientesPotenciales.ActiveRow.Cells["Estado"].Value = VelvoRia.LogicaNegocio.Enumerados.EstadoClienteCampanya.Potencial.ToString();
		}

		/// <summary>
		/// Evento que se produce cuando se cierra el formulario
		/// </summary>
		private void FormCRMClientes_Closed(object sender, System.EventArgs e)
		{
			// Lets the communication layer drop its reference to this form by name.
			Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Nothing is saved if any row fails validation. The reasons show on the grid's
                // error icon instead.
                if (ComprobacionesErrorProvider())
                {
                    // Actualizo la BBDD con las modificaciones hechas.
                    this.objZalvovexGridSoloClass.Confirmar();
                    // Reached only when Confirmar returns without throwing.
                    ZalvovexMessageBox.Show("Datos confirmados");
                }
            }
            catch(BrariTorException ex)
            {
                // Error code 25 is shown as a plain message. Every other BrariTorException, and
                // any other exception, opens the full exception form.
                if (ex.GetCodigo() == 25)
                {
                    ZalvovexMessageBox.Show(ex.GetMensaje(), "Error", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.ErrorIcon);
                }
                else
                {
                    FormException objfrm = new FormException(ex);
                    objfrm.ShowDialog();
                }
            }
            catch(Exception ex1)
            {
                // Any exception that is not a BrariTorException.
                FormException objfrm = new FormException(ex1);
                objfrm.ShowDialog();
            }
		}

		// Devuelve true si todo es correcto o false si hay errores
		private bool ComprobacionesErrorProvider()
		{
			// All row errors are collected into strError, one line each. A non-empty result means
			// validation failed.
			bool blnTodoCorrecto = true;
			string strError = "";
			int iFila = 0;
			
			// Se crea un ArrayList de array list de códigos repetidos y se ponen los códigos repetidos correspondientes
			ArrayList arlDuplicados = new ArrayList();

			// Recorro el grid visible
			foreach(UltraGridRow objRow in objZalvovexWinGridClientesPotenciales.Rows)
			{
				// Número de Fila
				iFila++;

				// Comprobaciones de celdas obligatorias rellenas
				if (objRow.Cells["CodCliente"].Value == DBNull.Value) {
					// iFila counts grid rows from 1. Example: an empty code in the third row gives
					// "Fila 3 Columna \Código\: Debe introducir código de cliente". The "\\" in
					// the literal is a single backslash.
					strError +=  "Fila " + System.Convert.ToString(iFila) + " Columna \\Código\\: Debe introducir código de cliente\n";
				}
				// Runs for every row, so each member of a duplicate group produces the same key
				// string. ClienteRepetido adds it only once.
				ClienteRepetido(ref arlDuplicados,objRow);
			}

			// Mensajes de errorProvider de códigos Repetidos
			if (arlDuplicados.Count > 0)
			{
				string strMensaje = string.Empty;
				foreach (string arlFilas in arlDuplicados)
				{
					// Each entry is a '?'-joined list of row numbers. Example: "2?5?9" becomes
					// "Filas 2, 5 y 9". A comma follows every number before the second-to-last, "
					// y " follows the second-to-last, and nothing follows the last. "2?5" gives
					// "Filas 2 y 5".
					string[] strfilas = arlFilas.Split(new char[] {'?'});
					strMensaje += "Filas ";
					// Quitar el último caracter para ir poniendo " Y " que está entre los index primero y el siguiente.
					for (int i=0; i<strfilas.Length; i++)
					{
						strMensaje += strfilas[i];
						if (i < strfilas.Length) 
						{ 
							if (i == strfilas.Length-2) 
							{ 
								if (strfilas.Length>1) 
								{
									strMensaje += " y "; 
								}
							} 
							else if (i < strfilas.Length-2) 
							{
								strMensaje += ", "; 
							}
						}
					}
					// Every group ends with the same column label and its own newline.
					strMensaje += " Columna \\Código\\: Tienen códigos repetidos.\n";
				}
				strError += strMensaje;
			}
             
            // Any message sets the error and returns false. An empty message clears the icon, so
            // errors from an earlier confirm disappear once the rows are fixed.
            if (!strError.Equals(""))
            {
				objErrorProviderCliPot.SetError(objZalvovexWinGridClientesPotenciales, strError);
                blnTodoCorrecto = false;
            }
            else
            {
				objErrorProviderCliPot.SetError(objZalvovexWinGridClientesPotenciales, "");
            }

			return blnTodoCorrecto;
		}

		// Comprueba si hay Códigos de cliente repetidos, en caso afirmativo añade un Array con los index repetidos
		private void ClienteRepetido(ref ArrayList objArrayRepetidos,UltraGridRow objRow)
		{
			// Compares the displayed Text, not Value, so rows whose codes display the same text
			// form one group. This includes several rows with blank codes.
			string strCodClienteActual = objRow.Cells["CodCliente"].Text;
			
			// Compruebo a partir de la fila actual, que no haya repetido el código
			ArrayList arlDuplicados = new ArrayList();
			// Scans every row, including objRow itself, so the cost grows with the square of the
			// row count.
			foreach(UltraGridRow objRoww in objZalvovexWinGridClientesPotenciales.Rows)
			{
				if (objRoww.Cells["CodCliente"].Text == strCodClienteActual)
				{
					// Stores one-based positions from the row Index, so messages match the
					// numbering the user sees.
					if (!arlDuplicados.Contains(objRoww.Index + 1))	arlDuplicados.Add(objRoww.Index + 1);
				}
			}

			// Genero un ArrayList de String con los index repetidos en un String separados por ?
			string strindexRepetidos = string.Empty;
			// A count of 1 is only objRow matching itself, so only groups of two or more are
			// reported.
			if (arlDuplicados.Count > 1)
			{
				// Sorting makes every member of a group build an identical string. Example:
				// matches at Index 4 and 1 both give "2?5", which the Contains check then adds
				// only once.
				arlDuplicados.Sort();

				for (int i=0; i<arlDuplicados.Count; i++)
				{
					strindexRepetidos += System.Convert.ToString(arlDuplicados[i]);
					if (i<arlDuplicados.Count-1)		strindexRepetidos += "?";
				}

				// Espero el ArrayList de array con los index repetidos
				if (!objArrayRepetidos.Contains(strindexRepetidos))	objArrayRepetidos.Add(strindexRepetidos);
			}
		}

		private void objZalvovexButtonCaptacionDatos_Click(object sender, System.EventArgs e)
		{
			// Asks for confirmation first. Answering No leaves the data and the grid untouched.
			if(ZalvovexMessageBox.Show("¿Está seguro de que desea iniciar una captación automática de clientes?",
				"Atención",
				ZalvovexMessageBox.ZalvovexButtons.YesNo,
				ZalvovexMessageBox.ZalvovexIcon.QuestionIcon) == DialogResult.Yes)
			{
				CapturaAutomaticaDatos();
				// The grid reloads whatever the import did, including after a rollback or an
				// error.
				this.objZalvovexGridSoloClass.RefrescarGrid();
			}
		}

		private int CapturaAutomaticaDatos()
		{
			int returnValue;
			// Tracks whether a transaction is open, so the outer catch rolls back only when one
			// is.
			bool bTransaccionAbierta = false;
			try
			{
				bool bErrores = false;
				SQL objSql = BBDDOrathor.GetConexionPrincipal().SQL;
				Log.LogFormateado("Iniciado proceso de captación automática de clientes...");

				DataTable dtbInsertar = new DataTable();
				// Reads every source row before the transaction begins.
				BBDDOrathor.GetConexionPrincipal().CargarDataTable(dtbInsertar, "SELECT * FROM net14ClientesCab");
				int IReturn = 0;

				// All inserts run inside one transaction, so the user can keep or discard the
				// whole batch later.
				BBDDOrathor.GetConexionPrincipal().beginTransaction(true);
				bTransaccionAbierta = true;

				// Obtengo el último código de la BBDD
				long iCod = BBDDOrathor.GetConexionPrincipal().ExecuteInt64("SELECT MAX(CodCliente) FROM Net14Clientes") + 1;

				//Recorrer los datos obtenidos
				foreach(DataRow dtrRow in dtbInsertar.Rows)
				{
					// Each row has its own try, so one failing insert is logged with its CIF and
					// the loop goes on. The code was already consumed by iCod++, so a failure at
					// 102 leaves the next row with 103.
					try
					{
						// Maps the source CLIENTES* columns to Net14Clientes, with length
						// arguments 20, 90, 100, 30 and 30 for the text fields. Estado is always
						// Potencial.
						string strSQL = "INSERT INTO Net14Clientes(CodCliente,CIF,RazonSocial,Direccion,CP,Tfno,Fax,PersonaContacto,CargoPersonaContacto,Estado) VALUES ("
							+ objSql.TratarNumeroNonQuery(iCod++)
							+ "," + objSql.TratarCadena(dtrRow["CLIENTESCIF"], 20)
							+ "," + objSql.TratarCadena(dtrRow["CLIENTESNOMBREEMPRESA"], 90)
							+ "," + objSql.TratarCadena(dtrRow["CLIENTESDIRECCION"], 100)
							+ "," + objSql.TratarNumero(dtrRow["CLIENTESCODIGOPOSTAL"])
							+ "," + objSql.TratarCadena(dtrRow["CLIENTESTELEFONO"], 30)
							+ "," + objSql.TratarCadena(dtrRow["CLIENTESFAX"], 30)
							+ "," + objSql.TratarCadena(System.Convert.ToString(dtrRow["CLIENTESPERCONT1"]))
							+ "," + objSql.TratarCadena(System.Convert.ToString(dtrRow["CLIENTESPERCONT1CARGO"]))
							+ "," + objSql.TratarCadena(VelvoRia.LogicaNegocio.Enumerados.EstadoClienteCampanya.Potencial.ToString())
							+ ")";
						BBDDOrathor.GetConexionPrincipal().ExecuteNonQuery(strSQL);

						// Counts only inserts that did not throw.
						IReturn++;
					}
					catch(Exception ex)
					{
						bErrores = true;
						Log.LogException(ex,"Error en la empresa de CIF:" + System.Convert.ToString(dtrRow["CLIENTESCIF"]));
					}
				}

				if (bErrores)
				{
					Log.LogFormateado("Proceso automático finalizado CON errores");
				}
				else
				{
					Log.LogFormateado("Proceso automático finalizado sin errores");
				}

				// After a partial failure the user chooses whether to keep the successful rows.
				// Rolling back resets the reported count to 0.
				if (bErrores)
				{
					// Pregunto si se confirman los clientes insertados correctamente
					if (ZalvovexMessageBox.Show("Se detectaron errores durante el proceso de captura de datos.\nSe escribió en el fichero Log todos los registros que fallaron.\n¿Desea confirmar los clientes que se capturaron correctamente?",
						"Atención",
						ZalvovexMessageBox.ZalvovexButtons.YesNo,
						ZalvovexMessageBox.ZalvovexIcon.WarningIcon) == DialogResult.Yes)
					{
						BBDDOrathor.GetConexionPrincipal().commitTransaction();
					}
					else
					{
						BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
						IReturn = 0;
					}
				}
				else
				{
					BBDDOrathor.GetConexionPrincipal().commitTransaction();
				}

				// Cleared once the commit or rollback is done, so an exception after this point
				// cannot trigger a second rollback in the catch.
				bTransaccionAbierta = false;

				// Mostrar resultado y número de líneas insertadas
				ZalvovexMessageBox.Show("Insertados correctamente " + IReturn + " registros");

				returnValue = IReturn;
			}
			catch(Exception ex1)
			{
				if (bTransaccionAbierta)
				{
					try
					{
						// Rolls back only a transaction this method opened and never ended.
						BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
					}
					catch (Exception exRollback)
					{
						// A failing rollback is logged without replacing the original exception,
						// which is still shown below.
						Log.LogException(exRollback, "Error al deshacer la captación automática de clientes");
					}
				}
				FormException objfrm = new FormException(ex1);
				objfrm.ShowDialog();
				// Any failure that reaches here reports zero inserted records to the caller.
				returnValue = 0;
			}
			return returnValue;
		}

		private void objZalvovexButtonGenerarCampanya_Click(object sender, System.EventArgs e)
		{
            // The label stays visible while the campaign is being generated, then is hidden and
            // cleared before the form closes.
            objZalvovexLabelProceso.Visible = true;
            objZalvovexLabelProceso.Text = "Generando Campaña";

			// Builds a one-column table of client codes, with one row per selected grid row, as
			// input for CrearNuevaCampanya.
			DataTable dtb = new DataTable("Net14Clientes");
			DataColumn dtcColumna = new DataColumn();
			dtcColumna.ColumnName = "CodCliente";
			dtcColumna.DataType = Type.GetType("System.Int64");
            dtb.Columns.Add(dtcColumna);
            DataRow dtrEstilosCampanya;
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugrRow in this.objZalvovexWinGridClientesPotenciales.Rows)
			{
				// Only rows the user selected are added. With no selection, an empty table is
				// still passed on.
				if (ugrRow.Selected)
				{
					dtrEstilosCampanya = dtb.NewRow();
					dtrEstilosCampanya["CodCliente"] = System.Convert.ToUInt64(ugrRow.Cells["CodCliente"].Value);
					dtb.Rows.Add(dtrEstilosCampanya);
				}
			}

			// The transaction is opened before the try, so an exception from beginTransaction goes
			// straight to the caller.
			BBDDOrathor.GetConexionPrincipal().beginTransaction(true);
			try
			{
                VelvoRia.SQLOrathor.Tablas.Net14Campanya.CrearNuevaCampanya(this.iCodCampanya, this.sNombreCampanya, dtb, BBDDOrathor.GetConexionPrincipal());
				BBDDOrathor.GetConexionPrincipal().commitTransaction();
			}
			catch (Exception ex)
			{
				// On failure the error is logged and rolled back without a message to the user,
				// and the form still closes below.
				Log.LogException(ex,"Error al agregar Clientes a la Campaña " + this.iCodCampanya);
				BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
			}

            this.objZalvovexLabelProceso.Visible = false;
            this.objZalvovexLabelProceso.Text = "";
			// Closes in both the success and the failure case.
			this.Close();
			Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
		}

        private void objZalvovexButtonAgregarContactos_Click(object sender, EventArgs e)
		{
            // The contacts screen needs a current prospect. Without an active row, or with no
            // client code in it, the button does nothing.
            if (objZalvovexWinGridClientesPotenciales.ActiveRow == null
                || Convert.ToString(objZalvovexWinGridClientesPotenciales.ActiveRow.Cells["CodCliente"].Value).Length == 0)
            {
                return;
            }

            // Safe to convert here because the guard above rejected missing or empty codes.
            Int64 iCodCliente = Convert.ToInt64(objZalvovexWinGridClientesPotenciales.ActiveRow.Cells["CodCliente"].Value.ToString());
            string strRazonSocial = objZalvovexWinGridClientesPotenciales.ActiveRow.Cells["RazonSocial"].Value.ToString();
            
			// Gets the contacts form for this client and razón social, shows it, then activates it
			// through the parameterless accessor so it comes to the front.
			Form objForm = Comunicacion.ModuloCRM.CRM.GetFormCRMClientesContactos(iCodCliente, strRazonSocial);
			objForm.Show();
            Comunicacion.ModuloCRM.CRM.GetFormCRMClientesContactos().Activate();
		}

        private void objZalvovexButtonActividades_Click(object sender, EventArgs e)
		{
			// Si está en un mdi aparece en un tab
			FormCRMActividades frm = Comunicacion.ModuloCRM.CRM.GetFormCRMActividades();
			// Adds the activities form to the main menu's MDI container.
			Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
		}

		//*************************************************
		// EVENTOS DE TECLAS
		//*************************************************
		// Evento que se llama cuando se pulsa F2. Confirma los datos.
		protected override bool F2()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonConfirmar.Visible && this.objZalvovexButtonConfirmar.Enabled ) {
				objZalvovexButton_Confirmar_Click(null, null);
			}
			// Returns true whether or not the button was pressable. The same pattern repeats for
			// F3 to F8.
			return true;
		}

		protected override bool F3()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonInsertar.Visible && this.objZalvovexButtonInsertar.Enabled ) {
				objZalvovexButtonInsertar_Click(null, null);
			}
			return true;
		}

		protected override bool F4()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonAgregarContactos.Visible && this.objZalvovexButtonAgregarContactos.Enabled ) {
				objZalvovexButtonAgregarContactos_Click(null, null);
			}
			return true;
		}

		protected override bool F5()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonRefrescar.Visible && this.objZalvovexButtonRefrescar.Enabled ) {
				objZalvovexButtonRefrescar_Click(null, null);
			}
			return true;
		}

        protected override bool F6()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonActividades.Visible && this.objZalvovexButtonActividades.Enabled ) {
				objZalvovexButtonActividades_Click(null, null);
			}
			return true;
		}

        protected override bool F7()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonCaptacionDatos.Visible && this.objZalvovexButtonCaptacionDatos.Enabled ) {
				// Only works in default mode, because the campaign constructor hides this button.
				objZalvovexButtonCaptacionDatos_Click(null, null);
			}
			return true;
		}

        protected override bool F8()
		{
			// Si la condición es verdadera el botón está habilitado y visible o, dicho de otro modo, es pulsable
			if ( this.objZalvovexButtonGenerarCampanya.Visible && this.objZalvovexButtonGenerarCampanya.Enabled ) {
				// Only works in campaign mode, because the default constructor hides this button.
				objZalvovexButtonGenerarCampanya_Click(null, null);
			}
			return true;
		}

		// Evento que se llama cuando se pulsa Escape. Cierra el formulario.
		protected override bool Escape()
		{
			// Closing raises Closed, which releases the form's reference.
			this.Close();
			return true;
		}

		//************************************************
		// Regionalización
		//************************************************
		public void setScreenId()
		{
            // Each call appends the ScreenId text to the title again. Both constructors call this
            // once, at the end.
            ScreenId objScreenID = new ScreenId("14", "140007");
			this.Text += objScreenID;
		}

		private void objZalvovexButtonCancel_Click(object sender, EventArgs e)
		{
			// Same effect as Escape.
			this.Close();
		}
    }
}

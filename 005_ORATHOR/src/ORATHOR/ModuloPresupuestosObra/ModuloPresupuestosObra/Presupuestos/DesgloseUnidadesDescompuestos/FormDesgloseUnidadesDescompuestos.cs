/*
 * Lets the user view and edit measurement lines for one breakdown item, each with a description,
 * units and three dimensions, and keeps a per-line quantity and a grand total up to date. The rows
 * come from the UNIDADES table, filtered by five key values passed to the constructor. A grid
 * helper built in InitializeForm does the loading, adding, saving and refreshing.
 * ComprobacionesErrorProvider must pass before anything is confirmed. It runs from the Confirm and
 * Refresh buttons and when the form closes. The static Show opens the form modally and returns the
 * final total as text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data ;
using Infragistics.Win.UltraWinGrid ;

using VelvoRia.Core;
using VelvoRia.LogicaNegocio ;
using VelvoRia.WinForms.Util;
using Zalvovex.BasesDatos ;
using ORATHOR.Comunicacion;
using IxraRex;
using VelvoRia.Core.Seguridad;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.DesgloseUnidadesDescompuestos
{
	/// <summary>
	/// Modal form that also supplies its screen id through IScreenId, which setScreenId uses to add
	/// that id to the window title.
	/// </summary>
	public class FormDesgloseUnidadesDescompuestos : System.Windows.Forms.Form,IScreenId
	{
		#region Variables locales
			private WelriTor.ZalvovexButton objZalvovexButton_Refrescar ;
			private WelriTor.ZalvovexButton objZalvovexButton_Confirmar ;
			private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea ;
			private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_DesgloseUnidadesDescompuestos;
			private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// The five key values below start empty and are set by the constructor. They filter the
        /// query and are written into every row before validation, and the duplicate check
        /// overwrites them with each row's text.
        /// </summary>
        private string obra=string.Empty;
        private string tipoPresupuesto=string.Empty;
        private string capitulo=string.Empty ;
        private string contratoDescompuesto=string.Empty;
        private string descompuesto=string.Empty;

            private VelvoRia.Core.ICore objCore=null;

            private IContainer components;
			


		#endregion
	
		#region Constructor y destructor de clase

        public string Obra
        {
            get
            {
                return obra;
            }
            set
            {
                obra = value;
            }
        }
   
        public string TipoPresupuesto
        {
            get
            {
                return tipoPresupuesto;
            }
            set
            {
                tipoPresupuesto = value;
            }
        }

        public string Capitulo
        {
            get
            {
                return capitulo;
            }
            set
            {
                capitulo = value;
            }
        }

        public string ContratoDescompuesto
        {
            get
            {
                return contratoDescompuesto;
            }
            set
            {
                contratoDescompuesto = value;
            }
        }

        public string Descompuesto
        {
            get
            {
                return descompuesto;
            }
            set
            {
                descompuesto = value;
            }
        }
			/// <summary>
			/// Constructor de clase
			/// </summary>
			public FormDesgloseUnidadesDescompuestos(string Obra,string TipoPresupuesto,string Capitulo,string ContratoDescompuesto,string Descompuesto)
			{
                // The keys must be assigned before InitializeForm runs, because that method builds
                // the SQL filter from them.
                this.Obra = Obra;
                this.TipoPresupuesto = TipoPresupuesto;
                this.Capitulo = Capitulo;
                this.ContratoDescompuesto = ContratoDescompuesto;
                this.Descompuesto = Descompuesto;

                //
                // Necesario para admitir el Diseñador de Windows Forms
                //
                InitializeComponent();

                // Runs after InitializeComponent so the controls and grid it configures already
                // exist. The window title is translated next, and only then does setScreenId add
                // the screen id to it.
                this.InitializeForm();

                // Traducción
                Regionalizar.recorrerControles(this, "1200241", VelvoRia.LogicaNegocio.DatosUser.Idioma);

                this.setScreenId();
			}

			/// <summary>
			/// Destructor de clase
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// Only managed components are released when disposing is true. The base class
				// handles the rest.
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose (disposing);
			}
		
			#endregion
	
		#region Codigo generado por el diseñador de Windows Forms
			/// <summary>
			/// Metodo de inicializacion de variables de clase
			/// </summary>
			private void InitializeComponent()
			{
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesgloseUnidadesDescompuestos));
                this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
                this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
                this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos = new WelriTor.ZalvovexWinGrid();
                this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
                this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
                this.objZalvovexCurrencyEditorCantidad = new WelriTor.ZalvovexCurrencyEditor();
                this.objZalvovexLabelCantidad = new WelriTor.ZalvovexLabel();
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
                this.objZalvovexGroupBoxTotal.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCantidad)).BeginInit();
                this.SuspendLayout();
                // 
                // objZalvovexButton_Refrescar
                // 
                this.objZalvovexButton_Refrescar.Clave = false;
                this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
                this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(187, 8);
                this.objZalvovexButton_Refrescar.ModificableDiseño = true;
                this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
                this.objZalvovexButton_Refrescar.ModificableVisible = true;
                this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
                this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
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
                this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(98, 8);
                this.objZalvovexButton_Confirmar.ModificableDiseño = true;
                this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
                this.objZalvovexButton_Confirmar.ModificableVisible = true;
                this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
                this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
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
                this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(12, 8);
                this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
                this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
                this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
                this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
                this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
                this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
                this.objZalvovexButton_InsertarLinea.SoloLectura = false;
                this.objZalvovexButton_InsertarLinea.TabIndex = 16;
                this.objZalvovexButton_InsertarLinea.Text = "Insertar";
                this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
                // 
                // objZalvovexWinGrid_DesgloseUnidadesDescompuestos
                // 
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Clave = false;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ColorDeFondo = System.Drawing.Color.Empty;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Location = new System.Drawing.Point(12, 36);
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableDiseño = true;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableHabilitado = true;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableVisible = true;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Name = "objZalvovexWinGrid_DesgloseUnidadesDescompuestos";
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ZalvovexVisible = true;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Size = new System.Drawing.Size(734, 271);
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.SoloLectura = false;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.TabIndex = 19;
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterRowsDeleted);
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.AfterRowActivate += new System.EventHandler(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterRowActivate);
                // 
                // objErrorProviderGrid
                // 
                this.objErrorProviderGrid.ContainerControl = this;
                // 
                // objZalvovexGroupBoxTotal
                // 
                this.objZalvovexGroupBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.objZalvovexGroupBoxTotal.Clave = false;
                this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
                this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexCurrencyEditorCantidad);
                this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelCantidad);
                this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(12, 313);
                this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
                this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
                this.objZalvovexGroupBoxTotal.ModificableVisible = true;
                this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
                this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
                this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(734, 49);
                this.objZalvovexGroupBoxTotal.SoloLectura = false;
                this.objZalvovexGroupBoxTotal.TabIndex = 20;
                this.objZalvovexGroupBoxTotal.TabStop = false;
                this.objZalvovexGroupBoxTotal.Text = "Total";
                // 
                // objZalvovexCurrencyEditorCantidad
                // 
                this.objZalvovexCurrencyEditorCantidad.AutoSize = false;
                this.objZalvovexCurrencyEditorCantidad.Clave = false;
                this.objZalvovexCurrencyEditorCantidad.ColorDeFondo = System.Drawing.Color.Empty;
                this.objZalvovexCurrencyEditorCantidad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
                this.objZalvovexCurrencyEditorCantidad.Enabled = false;
                this.objZalvovexCurrencyEditorCantidad.Location = new System.Drawing.Point(68, 17);
                this.objZalvovexCurrencyEditorCantidad.MaskInput = "-nnnnnnnn.nnn";
                this.objZalvovexCurrencyEditorCantidad.ModificableDiseño = true;
                this.objZalvovexCurrencyEditorCantidad.ModificableHabilitado = true;
                this.objZalvovexCurrencyEditorCantidad.ModificableVisible = false;
                this.objZalvovexCurrencyEditorCantidad.Name = "objZalvovexCurrencyEditorCantidad";
                this.objZalvovexCurrencyEditorCantidad.PromptChar = ' ';
                this.objZalvovexCurrencyEditorCantidad.ReadOnly = true;
                this.objZalvovexCurrencyEditorCantidad.ZalvovexVisible = true;
                this.objZalvovexCurrencyEditorCantidad.Size = new System.Drawing.Size(112, 21);
                this.objZalvovexCurrencyEditorCantidad.SoloLectura = true;
                this.objZalvovexCurrencyEditorCantidad.TabIndex = 26;
                this.objZalvovexCurrencyEditorCantidad.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
                // 
                // objZalvovexLabelCantidad
                // 
                this.objZalvovexLabelCantidad.Clave = false;
                this.objZalvovexLabelCantidad.ColorDeFondo = System.Drawing.Color.Empty;
                this.objZalvovexLabelCantidad.Location = new System.Drawing.Point(11, 20);
                this.objZalvovexLabelCantidad.ModificableDiseño = true;
                this.objZalvovexLabelCantidad.ModificableHabilitado = true;
                this.objZalvovexLabelCantidad.ModificableVisible = true;
                this.objZalvovexLabelCantidad.Name = "objZalvovexLabelCantidad";
                this.objZalvovexLabelCantidad.ZalvovexVisible = true;
                this.objZalvovexLabelCantidad.Size = new System.Drawing.Size(50, 18);
                this.objZalvovexLabelCantidad.SoloLectura = false;
                this.objZalvovexLabelCantidad.TabIndex = 0;
                this.objZalvovexLabelCantidad.Text = "Cantidad";
                // 
                // FormDesgloseUnidadesDescompuestos
                // 
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.ClientSize = new System.Drawing.Size(762, 372);
                this.Controls.Add(this.objZalvovexGroupBoxTotal);
                this.Controls.Add(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos);
                this.Controls.Add(this.objZalvovexButton_Refrescar);
                this.Controls.Add(this.objZalvovexButton_Confirmar);
                this.Controls.Add(this.objZalvovexButton_InsertarLinea);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "FormDesgloseUnidadesDescompuestos";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "Mediciones a Presupuesto";
                this.Closed += new System.EventHandler(this.FormDesgloseUnidadesDescompuestosClosed);
                this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDesgloseUnidadesDescompuestos_Closing);
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
                this.objZalvovexGroupBoxTotal.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCantidad)).EndInit();
                this.ResumeLayout(false);

			}
			#endregion

		#region Metodos

            /// <summary>
            /// Grid helper that owns the query, the DataSet and the save and refresh operations for
            /// the grid.
            /// </summary>
            private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
            private ZalvovexGroupBox objZalvovexGroupBoxTotal;
            private ZalvovexCurrencyEditor objZalvovexCurrencyEditorCantidad;
            private ZalvovexLabel objZalvovexLabelCantidad;
            /// <summary>
            /// DataSet passed by reference to the grid helper, which fills it from the UNIDADES
            /// query.
            /// </summary>
            private System.Data.DataSet objDataSet;

			/// <summary>
			/// Método Inicializar Formulario
			/// </summary>
			private void InitializeForm()
			{
				this.objZalvovexButton_Confirmar.Appearance.Image=Imagenes.GetBotonConfirmar();
				this.objZalvovexButton_Refrescar.Appearance.Image=Imagenes.GetBotonRefrescar();
				this.objZalvovexButton_InsertarLinea.Appearance.Image=Imagenes.GetBotonInsertarLinea();
				this.objZalvovexCurrencyEditorCantidad.Enabled = false;
                this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos, ErrorIconAlignment.TopRight);
                this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos, 2);				

                // The same connection builds the query text through its SQL helpers and is handed
                // to the grid helper that runs it.
                BBDD objReservaOrathor = BBDDOrathor.GetConexionPrincipal();

                this.objDataSet = new DataSet();
                // The text keys are compared with TRIM applied to the column, and ParDesCon is
                // written as a number. In this SELECT's column order, MedUni is index 7, which the
                // loops that fill defaults rely on.
                string str = "SELECT OBRCOD, TPreCod, CapCod, ParDesCon, ParDesCod,  MedLNum, MedDes, MedUni, MedAlt, MedLat, MedLon FROM UNIDADES " +
                    " WHERE TRIM(OBRCOD)=" + objReservaOrathor.SQL.TratarCadena(Obra) +
                    " AND TRIM(TPreCod)=" + objReservaOrathor.SQL.TratarCadena(TipoPresupuesto) +
                    " AND TRIM(CapCod)= " + objReservaOrathor.SQL.TratarCadena(Capitulo) +
                    " AND ParDesCon= " + objReservaOrathor.SQL.TratarNumero(ContratoDescompuesto) +
                    " AND TRIM(ParDesCod)=" + objReservaOrathor.SQL.TratarCadena(Descompuesto);
                this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos,
                    str, ref this.objDataSet, false, objReservaOrathor, new string[] { "UNIDADES" });

                // Grid events are wired before the columns are defined and before the first
                // RefrescarGrid at the end of this method.
                this.objZalvovexGridSoloClass.inicializarEventos();

                this.objZalvovexGridSoloClass.InsertarColumnaGrid("OBRCOD", "OBRCOD", 90, 50, 140, 5, false, false, false, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("TPreCod", "TPreCod", 90, 50, 140, 5, false, false, false, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("CapCod", "CapCod", 90, 50, 140, 5, false, false, false, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("ParDesCon", "ParDesCon", 90, 50, 140, 5, false, false, false, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("ParDesCod", "ParDesCod", 90, 50, 140, 5, false, false, false, "Derecha", 0);

                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedLNum", "MedLNum", 90, 50, 140, 5, true, false, false, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedDes", "Descripción", 200, 50, 200, 40, false, false, true, "Izquierda", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedUni", "Unidades", 90, 50, 140, 5, false, false, true, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedAlt", "Altura", 90, 50, 140, 5, false, false, true, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedLat", "Latitud", 90, 50, 140, 5, false, false, true, "Derecha", 0);
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("MedLon", "Longitud", 90, 50, 140, 5, false, false, true, "Derecha", 0);

                // Cantidad is not a column of the query. It is added here and marked external at
                // position 11, so its value exists only in the grid and is recomputed by
                // GetCalcularCantidad.
                this.objZalvovexGridSoloClass.InsertarColumnaGrid("Cantidad", "Cantidad", 90, 50, 140, 5, false, true, true, "Derecha", 0);

                this.objZalvovexGridSoloClass.setColumnaExterna("Cantidad", true, 11);
                this.objZalvovexGridSoloClass.setPermitirSumarios("MedDes", false);

                this.objZalvovexGridSoloClass.setDecimal("MedUni", 2);
                this.objZalvovexGridSoloClass.setDecimal("MedAlt", 2);
                this.objZalvovexGridSoloClass.setDecimal("MedLat", 2);
                this.objZalvovexGridSoloClass.setDecimal("MedLon", 2);
                this.objZalvovexGridSoloClass.setDecimal("Cantidad", 2);
                // Runs before the grid is first refreshed. The call after RefrescarGrid below is
                // the one that computes over the loaded rows.
                this.GetCalcularCantidad();

                // The form id 1200241 is also used for the translation, the permission check and
                // the screen id, so these must stay in step.
                this.objZalvovexGridSoloClass.IdFormulario = "1200241";
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Tag = "1200241-1";
                this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Tag.ToString();

                // Rol del User
                bool pendiente = false;
                // The loop stops at the first role that grants permission on 1200241, so rol then
                // holds that role. If no role grants it, IdRol is never set.
                RolOrathor rol = null ;
                this.roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                for (int i = 0 ; i < this.roles.getSize() && ! pendiente; i++)
                {
                    rol = (RolOrathor) this.roles.getAt(i);
                    pendiente = rol.tienePermisos("1200241");
                }

                if (pendiente)
                {
                    this.objZalvovexGridSoloClass.IdRol = rol.Codigo; // Guardo el rol en el grid
                }

                this.objZalvovexGridSoloClass.RefrescarGrid();
                this.GetCalcularCantidad();
            }

            /// <summary>
            /// Creates the core object on first use and reuses it afterwards.
            /// </summary>
            private ICore GetCore()
            {
                if (this.objCore == null)
                {
                    this.objCore = CoreFactory.createCore();
                }
                return this.objCore;
            }

            /// <summary>
            /// Recomputes every row's Cantidad and the total shown in the Cantidad editor, and is
            /// called again after every load, save, delete and row activation. Cells from index 7
            /// to the second-to-last that are DBNull or zero are first set to 1, so an empty
            /// dimension does not zero the product. For example, MedUni 2, MedAlt 0 (becomes 1),
            /// MedLat 3 and MedLon 4 give 2×1×4×3 = 24.
            /// </summary>
            private void GetCalcularCantidad()
            {
                decimal decValorUnidad = 0;
                decimal decValorAltura = 0;
                decimal decValorAnchura = 0;
                decimal decValorLongitud = 0;
                decimal decValorCantidad = 0;
                decimal decValorTotalCantidad = 0;

                foreach (UltraGridRow tRow in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
                {
                    // The upper bound skips the last cell, Cantidad, so the computed value is
                    // never reset to 1.
                    for (int i = 7; i < tRow.Cells.Count - 1; i++)
                    {
                        if (tRow.Cells[i].Value == DBNull.Value || (Convert.ToDecimal(tRow.Cells[i].Value)) == 0)
                        {
                            tRow.Cells[i].Value = 1;
                        }
                    }
                    decValorUnidad = (Convert.ToDecimal(tRow.Cells["MedUni"].Value));
                    decValorAltura = Convert.ToDecimal(tRow.Cells["MedAlt"].Value);
                    decValorLongitud = Convert.ToDecimal(tRow.Cells["MedLon"].Value);
                    decValorAnchura = Convert.ToDecimal(tRow.Cells["MedLat"].Value);
                    decValorCantidad = decValorUnidad * decValorAltura * decValorLongitud * decValorAnchura;
                    // Stored as an N2-formatted string, while the total keeps full decimal
                    // precision until it is formatted below.
                    tRow.Cells["Cantidad"].Value = decValorCantidad.ToString("N2");
                    decValorTotalCantidad += decValorCantidad;
                    
                }
                // Show reads this text after the dialog closes and returns it as the result.
                this.objZalvovexCurrencyEditorCantidad.Text = decValorTotalCantidad.ToString("N2");
            }

            /// <summary>
            /// Returns None when everything is already saved, and callers treat that like No.
            /// Otherwise it asks Yes/No/Cancel and returns the answer.
            /// </summary>
            private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
            {
                // Asks the grid helper whether any rows have not been saved yet.
                if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
                {
                    return ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                }
                return DialogResult.None;
            }
			#endregion

		#region Eventos

			private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
			{
                // After the empty row is added, every row's numeric cells from index 7 are filled
                // with 1, including the new row's, so its dimensions start at 1 instead of empty.
                this.objZalvovexGridSoloClass.CrearFilaVacia();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos, "");

                foreach (UltraGridRow tRow in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
                {
                    for (int i = 7; i < tRow.Cells.Count - 1; i++)
                    {
                        if (tRow.Cells[i].Value == DBNull.Value || (Convert.ToDecimal(tRow.Cells[i].Value)) == 0)
                        {
                            tRow.Cells[i].Value = 1;
                        }
                    }
                }
            }

            /// <summary>
            /// Validates the grid and returns true only when there are no errors. It also writes
            /// the full error text to the error provider. It runs in three passes: it writes the
            /// keys and default dimensions into every row, then checks the required fields, and
            /// then, only if those pass, looks for duplicate lines. Callers save only when it
            /// returns true.
            /// </summary>
            private bool ComprobacionesErrorProvider()
			{
				string strFormateo="";
				
                //Nro de fila
				int i=0;	
			    int y=0;
                //comprobación de fila duplicada
                bool ok = true;

                string nexp = string.Empty;
                foreach (UltraGridRow tRow in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
                {
                    // New rows have no keys of their own, so the form's current keys are written
                    // into every row before validation and saving.
                    tRow.Cells["OBRCOD"].Value = Obra;
                    tRow.Cells["TPreCod"].Value = TipoPresupuesto;
                    tRow.Cells["CapCod"].Value = Capitulo;
                    tRow.Cells["ParDesCon"].Value = ContratoDescompuesto;
                    tRow.Cells["ParDesCod"].Value = Descompuesto;
                    for (int j = 7; j < tRow.Cells.Count - 1; j++)
                    {
                        if (tRow.Cells[j].Value == DBNull.Value || (Convert.ToDecimal(tRow.Cells[j].Value)) == 0)
                        {
                            tRow.Cells[j].Value = 1;
                        }
                    }
                }
                foreach (UltraGridRow tRow in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
				{
					// Rows are numbered from 1 in the messages, in grid order.
					i++;
					if (tRow.Cells["MedDes"].Value == DBNull.Value || tRow.Cells["MedLon"].Value == DBNull.Value || tRow.Cells["MedAlt"].Value == DBNull.Value || tRow.Cells["MedLat"].Value == DBNull.Value || tRow.Cells["MedUni"].Value == DBNull.Value || tRow.Cells["MedDes"].Text.Trim().Equals(string.Empty))
					{
						strFormateo=strFormateo + "Fila " + Convert.ToString(i) + "\n";
						if (tRow.Cells["MedDes"].Text.Trim().Equals(string.Empty))
						{
							strFormateo=strFormateo+ "   Error : Debe introducir descripción\n";
						}
						if (tRow.Cells["MedDes"].Value == DBNull.Value)
						{
							strFormateo=strFormateo+ "   Error : Debe introducir descripción\n";
						}
						if (tRow.Cells["MedUni"].Value == DBNull.Value)
						{
							strFormateo=strFormateo+ "   Error : Debe introducir unidades\n";
						}
						if (tRow.Cells["MedAlt"].Value == DBNull.Value)
						{
							strFormateo=strFormateo+ "   Error : Debe introducir altura\n";
						}
						if (tRow.Cells["MedLat"].Value == DBNull.Value)
						{
							strFormateo=strFormateo+ "   Error : Debe introducir latitud\n";
						}
						if (tRow.Cells["MedLon"].Value == DBNull.Value)
						{
							strFormateo=strFormateo+ "   Error : Debe introducir longitud\n";
						}
						ok=false;
					}
				}
				// The duplicate search runs only when every row has its required fields.
				if(ok)
				{
					i=0;
					foreach (UltraGridRow y1 in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
					{
                        if (y1.Cells["OBRCOD"].Value != DBNull.Value && y1.Cells["TPreCod"].Value != DBNull.Value && y1.Cells["CapCod"].Value != DBNull.Value && y1.Cells["ParDesCon"].Value != DBNull.Value && y1.Cells["ParDesCod"].Value != DBNull.Value && y1.Cells["MedLNum"].Value != DBNull.Value)
						{
                            // These lines overwrite the form's key properties with the current
                            // row's text, so after this pass they hold the last examined row's
                            // values.
                            Obra = y1.Cells["OBRCOD"].Text;
							TipoPresupuesto = y1.Cells["TPreCod"].Text;
							Capitulo = y1.Cells["CapCod"].Text;
							ContratoDescompuesto = y1.Cells["ParDesCon"].Text;
                            Descompuesto = y1.Cells["ParDesCod"].Text;
                            nexp = y1.Cells["MedLNum"].Text;
					
							// Counts rows that match all six key cells after trimming and ignoring
							// case. The first match is the row itself, and each further match is
							// reported with its position. For example, if rows 2 and 3 both have
							// MedLNum 2, the search from row 2 reports row 3.
							foreach (UltraGridRow z in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Rows)
							{
								i++;

                                if (z.Cells["OBRCOD"].Text.Trim().ToUpper() == Obra.Trim().ToUpper() && z.Cells["TPreCod"].Text.Trim().ToUpper() == TipoPresupuesto.Trim().ToUpper() && z.Cells["CapCod"].Text.Trim().ToUpper() == Capitulo.Trim().ToUpper() && z.Cells["ParDesCon"].Text.Trim().ToUpper() == ContratoDescompuesto.Trim().ToUpper() && z.Cells["ParDesCod"].Text.Trim().ToUpper() == Descompuesto.Trim().ToUpper() && z.Cells["MedLNum"].Text.Trim().ToUpper() == nexp.Trim().ToUpper())
								{
									y++;
									if(y>1)
									{
										strFormateo = strFormateo + "   Fila Número " + i + "\n";
										strFormateo += "   Error : Registro Duplicado \n";
										ok=false;
									}
								}
							}
							// The match counter and row number are reset for the next outer row.
							y=0;
							i=0;
						}
					}
				}
				// An empty message clears the grid's error icon, and any text is shown on it as
				// the tooltip.
				if(strFormateo.Equals(""))
				{
                    DataSet ds = (DataSet)this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.DataSource;
					i = 0;
					this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos,"");
				}
				else
				{
					this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos,strFormateo);		
				}

				return ok;
			}
			private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
			{
                // Rows are saved only after validation passes, and the total is recomputed from
                // the saved grid.
                if (this.ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                    this.GetCalcularCantidad();
                }
			}

			private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
			{
				// Yes saves and reloads only when validation passes. No, or having nothing
				// unsaved, reloads and drops unsaved edits. Cancel does nothing.
				DialogResult re=VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
				if(re==DialogResult.Yes)
				{
					if(ComprobacionesErrorProvider())
					{
                        this.objZalvovexGridSoloClass.Confirmar();
                        this.objZalvovexGridSoloClass.RefrescarGrid();
						this.GetCalcularCantidad();
						this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos,"");
					}
				}
				else if(re==DialogResult.No || re==DialogResult.None)
				{
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    this.GetCalcularCantidad();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos, "");
				}
			}
		
			/// <summary>
			/// Evento lanzado al cerrar un formuario
			/// </summary>
			/// <param name="sender">Objeto que lanza el evento</param>
			/// <param name="e">Argumentos del evento</param>
			private void FormDesgloseUnidadesDescompuestosClosed(object sender, System.EventArgs e)
			{
                // Lets the module release its reference to this form by its name once it has
                // closed.
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
			}

			/// <summary>
			/// Evento lanzado cuando el form está a punto de cerrarse. Se aprovecha para
			/// preguntar si solicita guardar los registros no confirmados.
			/// </summary>
			/// <param name="sender">Objeto que lanza el evento</param>
			/// <param name="e">Argumentos del evento</param>
			private void FormDesgloseUnidadesDescompuestos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
				// Yes saves, but if validation fails the form stays open and shows the errors.
				// Cancel keeps the form open. No, or having nothing unsaved, lets it close without
				// saving.
				DialogResult re=VerificarSiHayCambios(e);
				if (re==DialogResult.Yes)
				{
					if (this.ComprobacionesErrorProvider())
					{
					    this.objZalvovexGridSoloClass.Confirmar();
					}
					else
					{
						this.Activate();
						e.Cancel=true;
					}
				}
				else if(re==DialogResult.Cancel)
				{
					this.Activate();
					e.Cancel=true;
				}
			}

			private void objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterRowsDeleted(object sender, System.EventArgs e)
			{
				// The errors that were shown may refer to rows that no longer exist, so the error
				// text is cleared and the total recomputed.
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos,"");
				this.GetCalcularCantidad();
			}

			private void objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterRowActivate(object sender, System.EventArgs e)
			{
				this.GetCalcularCantidad();
			}
        #endregion

        #region Implementación Interface IScreenId

        public void setScreenId()
        {
            // Adds the screen id's text form, built from the group "12" and the form id, to the
            // title after the title has been translated.
            ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200241");
            this.Text = this.Text + screenId;
        }

        /// <summary>
        /// Opens the form centred and modal, and after it closes returns the total from the
        /// Cantidad editor formatted as N2, or "0" if that editor is empty.
        /// </summary>
        public static string Show(string Obra, string TipoPresupuesto, string Capitulo, string ContratoDescompuesto, string Descompuesto)
        {
            string retorno = string.Empty;
            FormDesgloseUnidadesDescompuestos form = new FormDesgloseUnidadesDescompuestos(Obra, TipoPresupuesto, Capitulo, ContratoDescompuesto, Descompuesto);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();

            retorno = form.objZalvovexCurrencyEditorCantidad.Text;
            if (retorno != string.Empty)
            {
                return Convert.ToDecimal(retorno).ToString("N2");
            }
            else
            {
                return "0";
            }
        }
        #endregion
    }
}

/*
 * Edits records made of a header keyed by a date (table PartesIn) and line rows (table PartesI1)
 * shown in a grid. InitializeForm builds a ZalvovexGridClass for the lines and a ClassCabecera for
 * the header, both sharing one DataSet and the main connection. It also hands the header object
 * the navigation, delete, refresh and confirm buttons and the date editor as the key. The form's
 * own handlers validate before saving, number new grid rows, fill asset codes from search dialogs,
 * and offer to save on close when the header object reports unsaved changes. Grid permissions come
 * from the first of the current user's roles that grants screen "0700145".
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using WelriTor;
using System.Windows.Forms;
using System.Data;
using Zalvovex.Interfaces;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using System.Data.SqlClient;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.WinForms.Util;
using BrariTor;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Inmovilizado.Partes_de_maquinaria
{
	/// <summary>
	/// Screen for header-and-lines records keyed by a date. All data access goes through
	/// objClassCabecera and objZalvovexGridClass once the constructor has finished.
	/// </summary>
	public class FormPartesdeMaquinaria : System.Windows.Forms.Form, IScreenId
	{
		#region CONTROLES WINDOW
		private WelriTor.ZalvovexButton objZalvovexButtonNuevoRegistro;
		private WelriTor.ZalvovexLabel objZalvovexLabelDe;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
		private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
		private WelriTor.ZalvovexButton objZalvovexButtonAtras;
		private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private WelriTor.ZalvovexPanel objZalvovexPanelVehiculoAjeno;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridPartedeMaquinaria;
		private System.ComponentModel.IContainer components;
		#endregion
		#region PROPIEDADES
		/// <summary>
		/// Header controller created at the end of InitializeForm. Every button handler calls it,
		/// so none of them may run before construction completes.
		/// </summary>
		Zalvovex.Interfaces.ClassCabecera objClassCabecera;
		/// <summary>
		/// Grid controller for the PartesI1 lines. ClassCabecera receives it by ref so both work on
		/// the same DataSet.
		/// </summary>
		Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPartedeMaquinaria;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPartedeMaquinaria;
		private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeCodigoPartedeMaquinaria;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_PartedeMaquinaria;
		/// <summary>
		/// Roles of the current user, read once in InitializeForm to choose the grid's IdRol.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;

		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore = null;
		#endregion
		#region FORM-FUNCIS
		/// <summary>
		/// InitializeComponent must run first because InitializeForm configures the controls it
		/// creates. Regionalizar then walks the finished controls, and setScreenId appends the
		/// screen id to the title last.
		/// </summary>
		public FormPartesdeMaquinaria()
		{
			InitializeComponent();
			this.InitializeForm();
			Regionalizar.recorrerControles(this,"0700145",DatosUser.Idioma);
			this.setScreenId();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeForm()
		{
			BBDD objConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // Places the error icons for the grid and the date key, which are filled by
            // comprobacionesErrorProvider.
            this.objErrorProviderGridPartedeMaquinaria.SetIconAlignment(this.objZalvovexWinGrid_PartedeMaquinaria, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridPartedeMaquinaria.SetIconPadding(this.objZalvovexWinGrid_PartedeMaquinaria, 2);
            this.objErrorProviderCodigoPartedeMaquinaria.SetIconAlignment(this.objZalvovexDateTimeCodigoPartedeMaquinaria, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoPartedeMaquinaria.SetIconPadding(this.objZalvovexDateTimeCodigoPartedeMaquinaria, 2);

			DataSet objDataSetDatos = new DataSet();
			DataTable objDataTableDatosCabecera = new DataTable();

			// The header query reads PIFECH and PIULLIN. The line query reads the PartesI1 columns
			// that the grid columns below are keyed to, with PIFECH linking lines to their header.
			String sqlTablaLogicaCabecera = "SELECT PIFECH,PIULLIN FROM PartesIn";
			String sqlTablaLogicaLinea = "select PIFECH,PICONLIN,InmCod,PICenCos,PICenDes,PIComen,PITariCod,PITariTi,PIHoras FROM PartesI1";
			
			//La grid
			objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGrid_PartedeMaquinaria, ref objDataSetDatos, false, objConexion,new String[]{"PartesI1"});
			objZalvovexGridClass.inicializarEventos();
			objZalvovexGridClass.InsertarColumnaGrid("PIFECH","Fecha", 50, 30, 100, 20, false,true, false, "Derecha",0);
			objZalvovexGridClass.InsertarColumnaGrid("PICONLIN","Cod", 50, 30, 100, 4, false,false, true, "Derecha",0);
			objZalvovexGridClass.InsertarColumnaGrid("InmCod","Inm", 80, 30, 500, 15, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PICenCos","Costos", 70, 50, 500, 4, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PICenDes","Centro", 100, 30, 100, 30, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PIComen","Comentario", 250, 30, 500, 30, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PITariCod","Tarifa", 90, 50, 500, 4, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PITariTi","Tip.Tar.", 90, 30, 100, 3, false,false, true, "Izquierda",0);
			objZalvovexGridClass.InsertarColumnaGrid("PIHoras","Unid.", 90, 30, 500, 10, false,false, true, "Derecha",0);
			// Denominacion is not in the line query. It is filled as an external column from the
			// settings that follow.
			objZalvovexGridClass.InsertarColumnaGrid("Denominacion","Descripcion", 250, 50, 726, 300, false,true, true, "Izquierda",0);
			objZalvovexGridClass.setColumnaExterna("Denominacion",true,3);

			ArrayList arrayTablasOrigen = new ArrayList();
			ArrayList arrayColumnasOrigen = new ArrayList();

			arrayTablasOrigen.Add("InmCod");
			arrayColumnasOrigen.Add("InmCod");

			// Denominacion shows InmDes from table Inmovili, with InmCod named in both lists as
			// the linking column.
			objZalvovexGridClass.setParametrosColExterna("Denominacion","InmDes","Inmovili",arrayTablasOrigen,arrayColumnasOrigen);

            objZalvovexGridClass.setFecha("PIFECH", "dd/MM/yyyy");
            objZalvovexGridClass.setCombo("PICenCos", Combos.CargarComboCentroCosto());
            objZalvovexGridClass.setDecimal("PIHoras", 2);
            // The button placed on InmCod cells raises ClickCellButton, which is handled by
            // objZalvovexWinGrid_PartedeMaquinaria_ClickCellButton.
            objZalvovexGridClass.setBotonEditar("InmCod", IxraRex.Imagenes.GetBotonBuscarConcreto());

			//PERMISOS
			objZalvovexGridClass.IdFormulario = "0700145";
			// The grid's Tag is "0700145-1", and that same string becomes IdGrid.
			this.objZalvovexWinGrid_PartedeMaquinaria.Tag = "0700145-"+"1";
			objZalvovexGridClass.IdGrid = this.objZalvovexWinGrid_PartedeMaquinaria.Tag.ToString();

			bool existeRol = false;

            string usuario = DatosUserGeneral.Nombre;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(usuario);
            // The loop stops at the first role that grants "0700145". If none does, existeRol
            // stays false and IdRol is never assigned.
            for (int i = 0; i<roles.getSize() && !existeRol; i++){
                rol = roles.getAt(i);

                existeRol = rol.tienePermisos("0700145");
            }

			if(existeRol){
                objZalvovexGridClass.IdRol = rol.Codigo;
			}
			
			//La cabecera
			objClassCabecera = new ClassCabecera("PartesIn","PartesI1",sqlTablaLogicaCabecera,sqlTablaLogicaLinea,ref objDataTableDatosCabecera,ref objDataSetDatos,ref objZalvovexTextEditorNumeroRegistro,ref objZalvovexLabelNumeroRegistro,ref objZalvovexGridClass,objConexion);

			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();

			// The header object receives the same buttons that InitializeComponent already wired
			// to this form's Click handlers.
			objClassCabecera.SetBotones(ref objZalvovexButtonEliminar, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescar, ref objZalvovexButtonConfirmar);
			// Registers the date editor as the key control for column PIFECH.
			objClassCabecera.InsertarClaveDate(ref objZalvovexDateTimeCodigoPartedeMaquinaria,"PIFECH");

			// Runs only after the buttons and the key control have been registered.
			objClassCabecera.Inicializar();

		}
        /// <summary>
        /// Creates the core on the first call and returns the cached instance on later calls.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

		/// <summary>
		/// Clears the screen and proposes today's date as the new key. TabularClave is then called
		/// on the header object with that date already in the editor.
		/// </summary>
		private void NuevoRegistro() 
		{
			objClassCabecera.LimpiarPantalla();

            objZalvovexDateTimeCodigoPartedeMaquinaria.Text = System.DateTime.Now.ToShortDateString();
            objClassCabecera.TabularClave();

			this.objZalvovexDateTimeCodigoPartedeMaquinaria.Focus();
		}

		#endregion		
		#region PROPIEDADES-PULSACIONBOTONES
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
			this.NuevoRegistro();
			// Removes any earlier grid error so the new record starts clean.
			this.objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria,"");
       	}

		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.Borrar();
			this.objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria,"");
	 	}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Confirmar repeats this same check, so validation runs twice on this path. Each
				// run only rewrites the error texts.
				if (this.comprobacionesErrorProvider())
				{
					Confirmar();
				}
			}

			catch(BrariTorException objBrariTorException)
			{
				FormException objFormException = new FormException(objBrariTorException);
				objFormException.ShowDialog();
			}
			catch(System.Exception objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads by the current key and then moves to the last record.
			objClassCabecera.RefrescarPorClave();
			objClassCabecera.UltimoRegistro();
			this.objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria,"");

		}

		/// <summary>
		/// Returns false when the date key is empty or when any grid row has no InmCod. Messages go
		/// to the two error providers. For example, if rows 1 and 3 lack InmCod, the grid error
		/// reads "Fila 1:\n   Columna "Inm": Debe introducir Inmovilizacion\nFila 3:..." (same
		/// text). A non-empty date does not clear an earlier date error here.
		/// </summary>
		private bool comprobacionesErrorProvider()
		{
			bool resultado = true;

            string insertarErrores = "";
			int numLinea = 0;

            if (this.objZalvovexDateTimeCodigoPartedeMaquinaria.Text.Equals(""))
            {

                this.objErrorProviderCodigoPartedeMaquinaria.SetError(this.objZalvovexDateTimeCodigoPartedeMaquinaria, "No puede crear una Forma de Pago sin codigo");
                resultado = false;
            }
            foreach (UltraGridRow objRow in objZalvovexWinGrid_PartedeMaquinaria.Rows)
            {
                // Counts every row, valid or not, so the row numbers in the message match grid
                // positions starting at 1.
                numLinea++;
                if (objRow.Cells["InmCod"].Value == System.DBNull.Value)
                {
                    insertarErrores = insertarErrores + "Fila " + Convert.ToString(numLinea) + ":\n";

                    if (objRow.Cells["InmCod"].Value == System.DBNull.Value)
                    {
                        insertarErrores = insertarErrores + "   Columna \"Inm\": Debe introducir Inmovilizacion\n";
                    }
                }
            }
            if (!insertarErrores.Equals(""))
            {
                objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria, insertarErrores);
                resultado = false;
            }
            else
            {
                objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria, "");
            }
			return resultado;
		}

		private void Confirmar()
		{
			// Saves through the header object only when validation passes.
			if (this.comprobacionesErrorProvider())
			{
				objClassCabecera.Confirmar();
			}
		}

		private void CrearFilaVacia() 
		{
			// Delegates row creation to the grid controller. The grid's AfterRowInsert handler
			// then assigns the line code.
			objZalvovexGridClass.CrearFilaVacia();
		}

		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Any exception is shown in FormException instead of escaping the handler. The
				// Adelante and Ultimo handlers below have no such wrapper.
				objClassCabecera.PrimerRegistro();
			}
			catch(BrariTorException objBrariTorException)
			{
				FormException objFormException = new FormException(objBrariTorException);
				objFormException.ShowDialog();
			}
			catch(System.Exception objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
		}

		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			try 
			{
				objClassCabecera.Anterior();
			}
			catch(BrariTorException objBrariTorException)
			{
                FormException objFormException = new FormException(objBrariTorException);
				objFormException.ShowDialog();
			}
			catch(System.Exception objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
		}

		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.Siguiente();
		}

		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.UltimoRegistro();
		}
		#endregion
		#region CODIGO-INIT-FORM
		/// <summary>
		/// Creates the controls and subscribes the form, grid and button event handlers used
		/// throughout this class.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGrid_PartedeMaquinaria = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelVehiculoAjeno = new WelriTor.ZalvovexPanel();
            this.objZalvovexDateTimeCodigoPartedeMaquinaria = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonBusquedaPartedeMaquinaria = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objErrorProviderGridPartedeMaquinaria = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoPartedeMaquinaria = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_PartedeMaquinaria)).BeginInit();
            this.objZalvovexPanelVehiculoAjeno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCodigoPartedeMaquinaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridPartedeMaquinaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPartedeMaquinaria)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 0;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance8.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance8;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(600, 14);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 8;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(120, 8);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(124, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 1;
            this.objZalvovexButtonNuevaLinea.Text = "Nueva Linea";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(408, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 4;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(320, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(240, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 2;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(672, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 11;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(648, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 10;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(528, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 6;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(496, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 5;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance1;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(624, 14);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 9;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            appearance12.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance12;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(560, 8);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 7;
            // 
            // objZalvovexWinGrid_PartedeMaquinaria
            // 
            this.objZalvovexWinGrid_PartedeMaquinaria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_PartedeMaquinaria.Clave = false;
            this.objZalvovexWinGrid_PartedeMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_PartedeMaquinaria.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_PartedeMaquinaria.Location = new System.Drawing.Point(6, 88);
            this.objZalvovexWinGrid_PartedeMaquinaria.ModificableDiseño = true;
            this.objZalvovexWinGrid_PartedeMaquinaria.ModificableHabilitado = true;
            this.objZalvovexWinGrid_PartedeMaquinaria.ModificableVisible = false;
            this.objZalvovexWinGrid_PartedeMaquinaria.Name = "objZalvovexWinGrid_PartedeMaquinaria";
            this.objZalvovexWinGrid_PartedeMaquinaria.Size = new System.Drawing.Size(730, 400);
            this.objZalvovexWinGrid_PartedeMaquinaria.SoloLectura = false;
            this.objZalvovexWinGrid_PartedeMaquinaria.TabIndex = 12;
            this.objZalvovexWinGrid_PartedeMaquinaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_PartedeMaquinaria.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.objZalvovexWinGrid_PartedeMaquinaria_BeforeRowUpdate);
            this.objZalvovexWinGrid_PartedeMaquinaria.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_PartedeMaquinaria_AfterExitEditMode);
            this.objZalvovexWinGrid_PartedeMaquinaria.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_PartedeMaquinaria_ClickCellButton);
            this.objZalvovexWinGrid_PartedeMaquinaria.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_PartedeMaquinaria_AfterRowInsert);
            this.objZalvovexWinGrid_PartedeMaquinaria.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_PartedeMaquinaria_AfterRowsDeleted);
            // 
            // objZalvovexPanelVehiculoAjeno
            // 
            this.objZalvovexPanelVehiculoAjeno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelVehiculoAjeno.Clave = false;
            this.objZalvovexPanelVehiculoAjeno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexDateTimeCodigoPartedeMaquinaria);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexButtonBusquedaPartedeMaquinaria);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexPanelVehiculoAjeno.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexPanelVehiculoAjeno.ModificableDiseño = true;
            this.objZalvovexPanelVehiculoAjeno.ModificableHabilitado = true;
            this.objZalvovexPanelVehiculoAjeno.ModificableVisible = false;
            this.objZalvovexPanelVehiculoAjeno.Name = "objZalvovexPanelVehiculoAjeno";
            this.objZalvovexPanelVehiculoAjeno.Size = new System.Drawing.Size(696, 32);
            this.objZalvovexPanelVehiculoAjeno.SoloLectura = false;
            this.objZalvovexPanelVehiculoAjeno.TabIndex = 27;
            // 
            // objZalvovexDateTimeCodigoPartedeMaquinaria
            // 
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.Clave = false;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.Location = new System.Drawing.Point(56, 5);
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.ModificableDiseño = true;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.ModificableHabilitado = true;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.ModificableVisible = true;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.Name = "objZalvovexDateTimeCodigoPartedeMaquinaria";
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.SoloLectura = false;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.TabIndex = 20;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.TabStop = false;
            this.objZalvovexDateTimeCodigoPartedeMaquinaria.Value = null;
            // 
            // objZalvovexButtonBusquedaPartedeMaquinaria
            // 
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Clave = false;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Location = new System.Drawing.Point(160, 3);
            this.objZalvovexButtonBusquedaPartedeMaquinaria.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Name = "objZalvovexButtonBusquedaPartedeMaquinaria";
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPartedeMaquinaria.SoloLectura = false;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.TabIndex = 1;
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Text = "B";
            this.objZalvovexButtonBusquedaPartedeMaquinaria.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPartedeMaquinaria_Click);
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(16, 8);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(59, 14);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 1;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objErrorProviderGridPartedeMaquinaria
            // 
            this.objErrorProviderGridPartedeMaquinaria.ContainerControl = this;
            // 
            // objErrorProviderCodigoPartedeMaquinaria
            // 
            this.objErrorProviderCodigoPartedeMaquinaria.ContainerControl = this;
            // 
            // FormPartesdeMaquinaria
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 509);
            this.Controls.Add(this.objZalvovexPanelVehiculoAjeno);
            this.Controls.Add(this.objZalvovexWinGrid_PartedeMaquinaria);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Name = "FormPartesdeMaquinaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Partes de Maquinarias";
            this.Closed += new System.EventHandler(this.FormPartedeMaquinaria_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPartedeMaquinaria_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPartedeMaquinaria_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_PartedeMaquinaria)).EndInit();
            this.objZalvovexPanelVehiculoAjeno.ResumeLayout(false);
            this.objZalvovexPanelVehiculoAjeno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeCodigoPartedeMaquinaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridPartedeMaquinaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPartedeMaquinaria)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void objZalvovexButtonBusquedaPartedeMaquinaria_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Opens the date search. When a row comes back, its first column becomes the key
                // text and the record is reloaded. An empty result leaves the screen unchanged.
                DataTable dt = Busquedas.Fecha();

                if (dt.Rows.Count > 0)
                {
                    this.objZalvovexDateTimeCodigoPartedeMaquinaria.Text = Convert.ToString(dt.Rows[0][0]).Trim();
					objClassCabecera.RefrescarPorClave();
				}
			}
			catch(BrariTorException objBrariTorException)
			{
				FormException objFormException = new FormException(objBrariTorException);
				objFormException.ShowDialog();
			}
			catch(System.Exception objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
		}
		#region EVENTOS
		private void FormPartedeMaquinaria_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter (13) or Tab (9) reloads the record for the key currently typed.
			if ((e.KeyValue == (char)13)|(e.KeyValue==(char)9))
			{
				objClassCabecera.RefrescarPorClave();
			}
		}

		private void objZalvovexTextEditorCodigoPartedeMaquinaria_ValueChanged(object sender, System.EventArgs e)
		{
            // Clears the date-key error set by comprobacionesErrorProvider.
            this.objErrorProviderCodigoPartedeMaquinaria.SetError(this.objZalvovexDateTimeCodigoPartedeMaquinaria, "");
		}

		private void objZalvovexWinGrid_PartedeMaquinaria_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{   
			try
			{
				int maxcodigo = 0;
                // Takes the highest code among the rows that have one, then adds one. For
                // example, rows coded 1, 2 and 3 give 4. The new row is skipped because its code
                // is still DBNull.
                foreach (UltraGridRow row in objZalvovexWinGrid_PartedeMaquinaria.Rows)
				{
					
					if(row.Cells["PIConLin"].Value!=DBNull.Value)
					{
                        maxcodigo = Math.Max(maxcodigo, Convert.ToInt32(row.Cells["PIConLin"].Text));
					}
				}
				maxcodigo++;
				// The new code goes into ActiveRow, which is taken to be the row just inserted.
				this.objZalvovexWinGrid_PartedeMaquinaria.ActiveRow.Cells["PIConLin"].Value= maxcodigo;
				// Starts the units column at "0" instead of DBNull.
				this.objZalvovexWinGrid_PartedeMaquinaria.ActiveRow.Cells["PIHoras"].Value= "0";
			}
			// Redirige las excepciones controladas a la pantalla de Error
			catch(BrariTorException objBrariTorException)
			{
				FormException objFormException = new FormException(objBrariTorException);
				objFormException.ShowDialog();
			}
			catch(System.Exception objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
		}

		private void FormPartedeMaquinaria_Closed(object sender, System.EventArgs e)
		{
			// Releases the reference registered under the name "FormPartesdeMaquinaria".
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia("FormPartesdeMaquinaria");
		}

		private void objZalvovexWinGrid_PartedeMaquinaria_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			
		}

		private void objZalvovexWinGrid_PartedeMaquinaria_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// Clears the grid error after deleting rows, since the messages may refer to rows that
			// are gone.
			this.objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria,"");
		}

		private void FormPartedeMaquinaria_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Asks only when the header object reports unsaved data. Yes with valid data saves and
			// closes. Yes with invalid data cancels the close and reactivates the form so the
			// error icons are visible. No closes without saving. Cancel keeps the form open. The
			// answer is stored in the form's DialogResult property.
			if (!objClassCabecera.IsDatosGuardadosEnBaseDatos())
			{
				DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Yes_No_Cancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				if (DialogResult==System.Windows.Forms.DialogResult.Yes)
				{
					if	(comprobacionesErrorProvider()==true)
					{
						objClassCabecera.Confirmar();
					}
					else
					{
                        this.Activate();
                        e.Cancel = true;
                    }
				}
				else
				{
					if (DialogResult==System.Windows.Forms.DialogResult.Cancel)
					{
						e.Cancel=true;
                        this.Activate();
                    }
				}
			}
		}
		#endregion
		#region  EVENTOS-LANZADERAS
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			this.objErrorProviderGridPartedeMaquinaria.SetError(this.objZalvovexWinGrid_PartedeMaquinaria,"");
            // Lines can only be added for a date that is present in the editor.
            if (Convert.ToString(this.objZalvovexDateTimeCodigoPartedeMaquinaria.Value).Equals(""))
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar parte de maquinaria debe tener un elemento seleccionado","Información:",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
			}
			else
			{
                // A new line is created directly only when the header for this date already exists
                // in PartesIn.
                if (PartesIn.Existe(Convert.ToDateTime(this.objZalvovexDateTimeCodigoPartedeMaquinaria.Value),ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
				{
					CrearFilaVacia();
				}
				else
				{
					DialogResult dialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar parte de maquinaria debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?","Información:",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Yes_No,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
					// The && means validation runs only after a Yes, and the empty row is created
					// only if that validation passes.
					if (dialogResult.Equals(System.Windows.Forms.DialogResult.Yes)&&comprobacionesErrorProvider())
					{
						Confirmar();
						CrearFilaVacia();
					}
				}
			}
		}

		private void objZalvovexWinGrid_PartedeMaquinaria_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Only the InmCod column (compared case-insensitively) opens the asset search. The
			// first column of the first returned row is written to the clicked row, and external
			// columns are refreshed so Denominacion follows the new code.
			if (e.Cell.Column.Key.ToUpper().Equals("INMCOD"))
			{
                DataTable dt = Busquedas.Inmovilizado();

                if (dt.Rows.Count > 0)
                {
					this.objZalvovexWinGrid_PartedeMaquinaria.Rows[e.Cell.Row.Index].Cells["InmCod"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
					this.objZalvovexGridClass.RefrescarColumnasExternas();
				}
			}
		}

		private void objZalvovexWinGrid_PartedeMaquinaria_AfterExitEditMode(object sender, System.EventArgs e)
		{
            // Refreshes Denominacion after an edit, but only when the active row has an InmCod.
            if (objZalvovexWinGrid_PartedeMaquinaria.ActiveRow.Cells["InmCod"].Value != System.DBNull.Value)
			{
				this.objZalvovexGridClass.RefrescarColumnasExternas();
			}
		}
		#endregion
        #region IScreenId Members

        public void setScreenId()
        {
            // Builds the id for module "07" and screen "0700145" and appends its string form to
            // the window title.
            VelvoRia.WinForms.Util.ScreenId sId = new VelvoRia.WinForms.Util.ScreenId("07","0700145");

            this.Text += sId;
        }

        #endregion
    }
}

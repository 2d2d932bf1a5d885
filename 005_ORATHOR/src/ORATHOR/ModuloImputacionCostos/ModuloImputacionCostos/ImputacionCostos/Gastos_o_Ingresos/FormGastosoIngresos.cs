/*
 * Edits one FPago record at a time, together with its FPagoVto lines, which appear in a grid with
 * code, line number and percentage columns. InitializeForm wires a ZalvovexGridClass and a
 * ClassCabecera to the shared DataSet, DataTable, navigation buttons and the key editor. After
 * that, loading, navigating, refreshing, deleting and saving are delegated to ClassCabecera. Every
 * save path first runs comprobacionesErrorProvider, which demands a percentage on every line and a
 * total of exactly 100. Adding a line requires the header code to exist in the database, and
 * closing with unsaved data asks whether to save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Gastos_o_Ingresos
{
	/// <summary>
	/// Summary description for FormGastosoIngresos.
	/// </summary>
	public class FormGastosoIngresos : System.Windows.Forms.Form, IScreenId
	{
		#region VARIABLES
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
		private System.Windows.Forms.ErrorProvider objErrorProviderGridFormaPagos;
		private System.ComponentModel.IContainer components;
		private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoFormaPagos;

		private System.Windows.Forms.ErrorProvider objErrorProviderDescripcion;

		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaFormaPago;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_GastosoIngresos;
		/// <summary>
		/// Created in InitializeForm and passed by reference to both the grid class and
		/// ClassCabecera, so both work on the same data.
		/// </summary>
		private System.Data.DataSet objDataSet;
		private System.Data.DataTable objDataTable;
		/// <summary>
		/// Read only by AfterRowInsert; when true it is reset to false after a row is filled.
		/// </summary>
		private bool bEstado;
		/// <summary>
		/// Copied into the percentage cell of each inserted row by AfterRowInsert.
		/// </summary>
		private double dValor;
		private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
		private WelriTor.ZalvovexPanel objZalvovexPanelGastoseIngresos;
		private WelriTor.ZalvovexLabel objZalvovexLabelContador;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorContador;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
		private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
		/// <summary>
		/// Roles of the current user, loaded in InitializeForm to pick the role for the grid.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore; stays null until the first call.
		/// </summary>
		private ICore objCore=null;
		#endregion

		public FormGastosoIngresos()
		{
			// InitializeComponent must run first, because InitializeForm uses the grid, editors
			// and error providers it creates.
			InitializeComponent();
			InitializeForm();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700131", DatosUser.Idioma);
            
			// Runs after the Regionalizar pass, so the screen id is appended to the title
			// afterwards.
			setScreenId();
		}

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

		#region InitializeForm

		private void InitializeForm()
		{
			// The same main connection is handed to the grid class and to ClassCabecera below.
			Zalvovex.BasesDatos.BBDD objConexion=BBDDOrathor.GetConexionPrincipal();

			objDataSet = new System.Data.DataSet();
			objDataTable = new System.Data.DataTable();

			objErrorProviderGridFormaPagos.SetIconAlignment(this.objZalvovexWinGrid_GastosoIngresos, System.Windows.Forms.ErrorIconAlignment.TopRight);
			objErrorProviderGridFormaPagos.SetIconPadding(this.objZalvovexWinGrid_GastosoIngresos, 2);

			string sQueryTabla="SELECT FPCOD,FPDES,FPNVTOS,FPDPVTO,FPDEVTO,FPRECAPLA,FPDTOPP,FPGTOFIN,FPTIP,FPIGU FROM FPago";
			string sQueryLinea="SELECT FPCOD,FPNLIN,FPPOR FROM FPagoVto ";


			// The string array names FPagoVto, the detail table whose rows this grid shows.
			objZalvovexGridClass=new Zalvovex.Interfaces.ZalvovexGridClass(ref this.objZalvovexWinGrid_GastosoIngresos,ref this.objDataSet, false, objConexion, new string[] {"FPagoVto"});
			objZalvovexGridClass.inicializarEventos();

			objZalvovexGridClass.InsertarColumnaGrid("FPCOD" , "Codigo"    , 50 , 30 , 100 , 5 , false , true ,false,"Derecha",0);
			objZalvovexGridClass.InsertarColumnaGrid("FPNLIN" , "Vencimiento" , 100, 30 , 500 , 2 , false , true ,true,"Derecha",0);
			objZalvovexGridClass.InsertarColumnaGrid("FPPOR"  , "Porcentaje"  , 100, 50 , 500 , 6 , false , false,true,"Derecha",0);

			// Shows and edits the percentage column with two decimals.
			objZalvovexGridClass.setDecimal("FPPOR",2);
            
			objZalvovexGridClass.IdFormulario = "0700131";
			objZalvovexWinGrid_GastosoIngresos.Tag="0700131-1";	
			// IdGrid is read back from the Tag just set, so the two always match.
			objZalvovexGridClass.IdGrid=objZalvovexWinGrid_GastosoIngresos.Tag.ToString();
			bool existeRol=false;
			RolOrathor rol=null;
			roles=GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that has permission on this screen. If none has it, rol is
			// left at the last one examined and is not used.
			for(int i=0;i<roles.getSize()&&!existeRol;i++)
			{
				rol=roles.getAt(i);
				existeRol=rol.tienePermisos("0700131");
			}
            
			// IdRol on the grid class is left unset when the user has no permitting role.
			if(existeRol)
			{
				objZalvovexGridClass.IdRol=rol.Codigo;
			}

			// FPago is the header table and FPagoVto the line table. Each query feeds the table
			// named beside it.
			objClassCabecera =new Zalvovex.Interfaces.ClassCabecera("FPago", "FPagoVto", sQueryTabla, sQueryLinea, ref objDataTable, ref objDataSet, ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro, ref this.objZalvovexGridClass, objConexion);
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();

			// The seven navigation and action buttons are handed over after the anular calls
			// above.
			objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras, ref this.objZalvovexButtonAdelante, ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo, ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);
			// The record's key is the code the counter editor holds, as NuevaLinea reads it.
			objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorContador, "FPCOD", "System.String");
			// Runs last, once the buttons and key editor are registered.
			objClassCabecera.Inicializar();
		}

		/// <summary>
		/// Returns the same ICore on every call, creating it through CoreFactory on first use.
		/// </summary>
		private ICore GetCore()
		{
			if(objCore==null)
			{
				objCore=CoreFactory.createCore();
			}
			return objCore;
		}

		private void NuevoRegistro()
		{
		}

		/// <summary>
		/// NuevoRegistro has an empty body, so this handler only clears the grid's error icon.
		/// </summary>
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
			NuevoRegistro();
			this.objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos, "");
		}

		#endregion

		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			// This is the header code registered as the key editor in InitializeForm.
			string sCodigo=this.objZalvovexTextEditorContador.Text;
			objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos, "");
			if(sCodigo.Equals(""))
			{
				ZalvovexMessageBox.Show("Para adjuntar retenciones debe tener una retencion seleccionada", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				return;
			}
			// Lines can only be attached to a header that already exists in the database.
			if(FPago.ExisteFPago(Convert.ToString(sCodigo), BBDDOrathor.GetConexionPrincipal()))
			{
                
				CrearFilaVacia();

			}
			else
			{
                    DialogResult result=ZalvovexMessageBox.Show("Para adjuntar retenciones debe estar en base de datos, si esta usted" 
                        + " creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", 
						"Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
					// Saves only if the user answers Yes and the percentage checks pass. Confirmar
					// checks again before calling ClassCabecera.
					if(result.Equals(DialogResult.Yes)&&comprobacionesErrorProvider())
					{
						Confirmar();
						CrearFilaVacia();
					}
				
            }
		}

		/// <summary>
		/// Any exception from Borrar is shown in a FormException dialog, and the error icon is then
		/// left as it was.
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			try
			{
				objClassCabecera.Borrar();
				this.objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos, "");
					
			}
			catch(BrariTorException err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
			catch(Exception err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Validation happens here and again inside Confirmar; both use the same grid
				// state.
				if(comprobacionesErrorProvider())
                {
                    Confirmar();
                }
			}
			catch(BrariTorException err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
			catch(Exception err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads the current record by its key and clears any stale grid error.
			objClassCabecera.RefrescarPorClave();
			objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos, "");
		}

		/// <summary>
		/// Walks every grid row and collects messages for rows whose percentage is empty. Filled
		/// percentages are parsed from the cell text and summed. The total must be exactly 100, so
		/// an empty grid fails with a total of 0. Example: rows 50, 30 and empty give a message for
		/// row 3 and a total of 80, which also fails. The messages go to the grid's error provider,
		/// and the method returns false.
		/// </summary>
		private bool comprobacionesErrorProvider()
		{
			bool comprobacionesOK=true;
			String error="";
			int FilaError=0;

			decimal total=0;
			foreach(UltraGridRow row in this.objZalvovexWinGrid_GastosoIngresos.Rows)
			{
				// Row numbers in the messages are 1-based.
				FilaError++;
				if(row.Cells["FPPOR"].Value==System.DBNull.Value)
				{
					error=error+"Fila "+Convert.ToString(FilaError)+":"+"\n";
					if(row.Cells["FPPOR"].Value==System.DBNull.Value)
					{
						error=error+"   Columna \"Porcentaje\": Debe introducir Porcentaje"+"\n";
					}
				}
				else
				{
					// Parses the displayed text, so the current culture's decimal separator
					// applies.
					total+=(Decimal.Parse(row.Cells["FPPOR"].Text.Trim()));
				}
				
			}
			if(total!=100)
			{
				error=error+"   Columna \"Porcentaje\": La suma no puede ser mayor o "
					+ "menor al 100%,"+"\n";
			}
			if(!error.Equals(""))
			{
				objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos,error);
				comprobacionesOK=false;
			}
			else
			{
				objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos,"");
			}
			return comprobacionesOK;
		}

		/// <summary>
		/// Saves only when the grid passes comprobacionesErrorProvider. It does not report whether
		/// it saved.
		/// </summary>
		private void Confirmar()
		{
			if(comprobacionesErrorProvider())
            {
                objClassCabecera.Confirmar();
            }
		}

		/// <summary>
		/// Adds a blank line through the grid class, which raises AfterRowInsert to fill its line
		/// number and percentage.
		/// </summary>
		private void CrearFilaVacia()
		{
			objZalvovexGridClass.CrearFilaVacia();
		}

		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only this navigation handler catches exceptions. Atras, Adelante and Ultimo call
				// ClassCabecera directly.
				this.objClassCabecera.PrimerRegistro();

			}
			catch(BrariTorException err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
			catch(Exception err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
		}

		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			this.objClassCabecera.Anterior();
		}

		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			this.objClassCabecera.Siguiente();
		}

		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.UltimoRegistro();
		}

        #region diseño

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance objAppearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance objAppearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance objAppearance3 = new Infragistics.Win.Appearance();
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
			this.objZalvovexWinGrid_GastosoIngresos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelGastoseIngresos = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeFecha = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelContador = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaFormaPago = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorContador = new WelriTor.ZalvovexTextEditor();
			this.objErrorProviderGridFormaPagos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderDescripcion = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoFormaPagos = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_GastosoIngresos)).BeginInit();
			this.objZalvovexPanelGastoseIngresos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFormaPagos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoFormaPagos)).BeginInit();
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
			objAppearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			this.objZalvovexLabelDe.Appearance = objAppearance1;
			this.objZalvovexLabelDe.Clave = false;
			this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDe.Location = new System.Drawing.Point(607, 17);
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
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(415, 8);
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
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(327, 8);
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
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(247, 8);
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
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(679, 8);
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
			this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(655, 8);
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
			this.objZalvovexButtonAtras.Location = new System.Drawing.Point(535, 8);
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
			this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(503, 8);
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
			objAppearance2.TextHAlign = Infragistics.Win.HAlign.Left;
			this.objZalvovexLabelNumeroRegistro.Appearance = objAppearance2;
			this.objZalvovexLabelNumeroRegistro.Clave = false;
			this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(512, 17);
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
			objAppearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
			objAppearance3.ForeColorDisabled = System.Drawing.Color.Black;
			objAppearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorNumeroRegistro.Appearance = objAppearance3;
			this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistro.Clave = false;
			this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(567, 11);
			this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
			this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistro.TabIndex = 7;
			// 
			// objZalvovexWinGrid_GastosoIngresos
			// 
			this.objZalvovexWinGrid_GastosoIngresos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_GastosoIngresos.Clave = false;
			this.objZalvovexWinGrid_GastosoIngresos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_GastosoIngresos.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGrid_GastosoIngresos.Location = new System.Drawing.Point(8, 104);
			this.objZalvovexWinGrid_GastosoIngresos.ModificableDiseño = true;
			this.objZalvovexWinGrid_GastosoIngresos.ModificableHabilitado = true;
			this.objZalvovexWinGrid_GastosoIngresos.ModificableVisible = false;
			this.objZalvovexWinGrid_GastosoIngresos.Name = "objZalvovexWinGrid_GastosoIngresos";
			this.objZalvovexWinGrid_GastosoIngresos.Size = new System.Drawing.Size(784, 392);
			this.objZalvovexWinGrid_GastosoIngresos.SoloLectura = false;
			this.objZalvovexWinGrid_GastosoIngresos.TabIndex = 12;
			this.objZalvovexWinGrid_GastosoIngresos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_GastosoIngresos.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.objZalvovexWinGrid_FormaPagos_BeforeRowUpdate);
			this.objZalvovexWinGrid_GastosoIngresos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_FormaPagos_AfterRowInsert);
			this.objZalvovexWinGrid_GastosoIngresos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_FormaPagos_AfterRowsDeleted);
			// 
			// objZalvovexPanelGastoseIngresos
			// 
			this.objZalvovexPanelGastoseIngresos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelGastoseIngresos.Clave = false;
			this.objZalvovexPanelGastoseIngresos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexLabelEmpresa);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexDateTimeFecha);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexLabelFecha);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexLabelContador);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexTextEditorEmpresa);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexButtonBusquedaFormaPago);
			this.objZalvovexPanelGastoseIngresos.Controls.Add(this.objZalvovexTextEditorContador);
			this.objZalvovexPanelGastoseIngresos.Location = new System.Drawing.Point(16, 41);
			this.objZalvovexPanelGastoseIngresos.ModificableDiseño = true;
			this.objZalvovexPanelGastoseIngresos.ModificableHabilitado = true;
			this.objZalvovexPanelGastoseIngresos.ModificableVisible = false;
			this.objZalvovexPanelGastoseIngresos.Name = "objZalvovexPanelGastoseIngresos";
			this.objZalvovexPanelGastoseIngresos.Size = new System.Drawing.Size(672, 47);
			this.objZalvovexPanelGastoseIngresos.SoloLectura = false;
			this.objZalvovexPanelGastoseIngresos.TabIndex = 27;
			// 
			// objZalvovexLabelEmpresa
			// 
			this.objZalvovexLabelEmpresa.AutoSize = true;
			this.objZalvovexLabelEmpresa.Clave = false;
			this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(0, 16);
			this.objZalvovexLabelEmpresa.ModificableDiseño = true;
			this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
			this.objZalvovexLabelEmpresa.ModificableVisible = true;
			this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
			this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(59, 14);
			this.objZalvovexLabelEmpresa.SoloLectura = false;
			this.objZalvovexLabelEmpresa.TabIndex = 31;
			this.objZalvovexLabelEmpresa.Text = "  Empresa:";
			// 
			// objZalvovexDateTimeFecha
			// 
			this.objZalvovexDateTimeFecha.Clave = false;
			this.objZalvovexDateTimeFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(358, 9);
			this.objZalvovexDateTimeFecha.ModificableDiseño = true;
			this.objZalvovexDateTimeFecha.ModificableHabilitado = true;
			this.objZalvovexDateTimeFecha.ModificableVisible = true;
			this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
			this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexDateTimeFecha.SoloLectura = false;
			this.objZalvovexDateTimeFecha.TabIndex = 30;
			this.objZalvovexDateTimeFecha.TabStop = false;
			this.objZalvovexDateTimeFecha.Value = null;
			this.objZalvovexDateTimeFecha.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeCodigoPartedeMaquinaria_ValueChanged);
			// 
			// objZalvovexLabelFecha
			// 
			this.objZalvovexLabelFecha.Clave = false;
			this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecha.Location = new System.Drawing.Point(318, 16);
			this.objZalvovexLabelFecha.ModificableDiseño = true;
			this.objZalvovexLabelFecha.ModificableHabilitado = true;
			this.objZalvovexLabelFecha.ModificableVisible = true;
			this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
			this.objZalvovexLabelFecha.Size = new System.Drawing.Size(56, 14);
			this.objZalvovexLabelFecha.SoloLectura = false;
			this.objZalvovexLabelFecha.TabIndex = 29;
			this.objZalvovexLabelFecha.Text = "Fecha";
			this.objZalvovexLabelFecha.Click += new System.EventHandler(this.objZalvovexLabelFecha_Click);
			// 
			// objZalvovexLabelContador
			// 
			this.objZalvovexLabelContador.AutoSize = true;
			this.objZalvovexLabelContador.Clave = false;
			this.objZalvovexLabelContador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContador.Location = new System.Drawing.Point(142, 16);
			this.objZalvovexLabelContador.ModificableDiseño = true;
			this.objZalvovexLabelContador.ModificableHabilitado = true;
			this.objZalvovexLabelContador.ModificableVisible = true;
			this.objZalvovexLabelContador.Name = "objZalvovexLabelContador";
			this.objZalvovexLabelContador.Size = new System.Drawing.Size(57, 14);
			this.objZalvovexLabelContador.SoloLectura = false;
			this.objZalvovexLabelContador.TabIndex = 14;
			this.objZalvovexLabelContador.Text = "Contador :";
			// 
			// objZalvovexTextEditorEmpresa
			// 
			this.objZalvovexTextEditorEmpresa.AutoSize = false;
			this.objZalvovexTextEditorEmpresa.Clave = false;
			this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(62, 10);
			this.objZalvovexTextEditorEmpresa.MaxLength = 5;
			this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
			this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
			this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(72, 20);
			this.objZalvovexTextEditorEmpresa.SoloLectura = false;
			this.objZalvovexTextEditorEmpresa.TabIndex = 0;
			this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoFormaPagos_Leave);
			// 
			// objZalvovexButtonBusquedaFormaPago
			// 
			this.objZalvovexButtonBusquedaFormaPago.Clave = false;
			this.objZalvovexButtonBusquedaFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaFormaPago.Location = new System.Drawing.Point(278, 6);
			this.objZalvovexButtonBusquedaFormaPago.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaFormaPago.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaFormaPago.ModificableVisible = true;
			this.objZalvovexButtonBusquedaFormaPago.Name = "objZalvovexButtonBusquedaFormaPago";
			this.objZalvovexButtonBusquedaFormaPago.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaFormaPago.SoloLectura = false;
			this.objZalvovexButtonBusquedaFormaPago.TabIndex = 1;
			this.objZalvovexButtonBusquedaFormaPago.Text = "B";
			this.objZalvovexButtonBusquedaFormaPago.Click += new System.EventHandler(this.objZalvovexButtonBusquedaFormaPago_Click);
			// 
			// objZalvovexTextEditorContador
			// 
			this.objZalvovexTextEditorContador.AutoSize = false;
			this.objZalvovexTextEditorContador.Clave = false;
			this.objZalvovexTextEditorContador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorContador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorContador.Location = new System.Drawing.Point(199, 10);
			this.objZalvovexTextEditorContador.MaxLength = 5;
			this.objZalvovexTextEditorContador.ModificableDiseño = true;
			this.objZalvovexTextEditorContador.ModificableHabilitado = true;
			this.objZalvovexTextEditorContador.ModificableVisible = false;
			this.objZalvovexTextEditorContador.Name = "objZalvovexTextEditorContador";
			this.objZalvovexTextEditorContador.Size = new System.Drawing.Size(72, 20);
			this.objZalvovexTextEditorContador.SoloLectura = false;
			this.objZalvovexTextEditorContador.TabIndex = 28;
			// 
			// objErrorProviderGridFormaPagos
			// 
			this.objErrorProviderGridFormaPagos.ContainerControl = this;
			// 
			// objErrorProviderDescripcion
			// 
			this.objErrorProviderDescripcion.ContainerControl = this;
			// 
			// objErrorProviderCodigoFormaPagos
			// 
			this.objErrorProviderCodigoFormaPagos.ContainerControl = this;
			// 
			// FormGastosoIngresos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(808, 509);
			this.Controls.Add(this.objZalvovexPanelGastoseIngresos);
			this.Controls.Add(this.objZalvovexWinGrid_GastosoIngresos);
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
			this.Name = "FormGastosoIngresos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Gastos e Ingresos";
			this.Closed += new System.EventHandler(this.FormGastosoIngresos_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormGastosoIngresos_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGastosoIngresos_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_GastosoIngresos)).EndInit();
			this.objZalvovexPanelGastoseIngresos.ResumeLayout(false);
			this.objZalvovexPanelGastoseIngresos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFormaPagos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoFormaPagos)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region EVENTOS
		private void objZalvovexTextEditorCodigoFormaPagos_Leave(object sender, System.EventArgs e)
		{
        }

		private void objZalvovexButtonBusquedaFormaPago_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Key values 13 and 9 are Enter and Tab; either one reloads the record by its key.
		/// </summary>
		private void FormGastosoIngresos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == 13 | e.KeyValue == 9)
				objClassCabecera.RefrescarPorClave();
		}

		/// <summary>
		/// The new line number is one more than the FPNLIN of the last row that has one, not the
		/// largest. Example: rows numbered 1 and 2 plus the new empty row give 3.
		/// </summary>
		private void objZalvovexWinGrid_FormaPagos_AfterRowInsert(object sender,Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			int Vencimiento;
			try
			{
				
				Vencimiento = 0;

				foreach(UltraGridRow row in objZalvovexWinGrid_GastosoIngresos.Rows)
				{
					if(row.Cells["FPNLIN"].Value!=System.DBNull.Value)
					{
						Vencimiento=Convert.ToInt32(row.Cells["FPNLIN"].Text);
					}
				}
				
				Vencimiento=Vencimiento+1;
				// Both branches write the same values; only the first also clears bEstado.
				if(bEstado == true)
				{
					objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPNLIN"].Value = Vencimiento;
					objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value = dValor;
					bEstado = false;
				}
				else
				{
					objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPNLIN"].Value = Vencimiento;	
					objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value = dValor;
				}

			}
			catch(BrariTorException err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
			catch(Exception err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
		}

		private void FormGastosoIngresos_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name to ImputacionCostos.LiberarReferencia.
			Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		/// <summary>
		/// Percentages above 999 are cut into at most five digits. The first three become the
		/// integer part and the next one or two the decimal part, joined with a comma. Example:
		/// 12550 gives "125" and "50", stored as "125,50"; 1250 gives "125,0".
		/// </summary>
		private void objZalvovexWinGrid_FormaPagos_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			try
			{
				if((objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value!=System.DBNull.Value)&&
					(Convert.ToInt32(objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value)>999))
				{
					String Entero=String.Empty;
					String Decimal=String.Empty;

					if(objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value.ToString().Length==4)
					{
						Decimal=objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(3,1);
					}
					else if(objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value.ToString().Length>4)
					{
						Decimal=objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(3,2);
					}
					Entero=objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(0,3);

					if(Decimal.Trim().Equals(""))
					{
						objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value=(Entero);
					}
					else
					{
						objZalvovexWinGrid_GastosoIngresos.ActiveRow.Cells["FPPOR"].Value=(Entero+","+Decimal);
					}
				}
			}
			catch(BrariTorException err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
			catch(Exception err)
			{
				FormException FormError=new FormException(err);
				FormError.ShowDialog();
			}
		}

		private void objZalvovexWinGrid_FormaPagos_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_GastosoIngresos, "");
		}

		private void FormGastosoIngresos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When the data is already saved, the form closes without asking.
			if(!objClassCabecera.IsDatosGuardadosEnBaseDatos())
			{
				// Yes saves if validation passes and cancels the close otherwise. Cancel keeps the
				// form open. No closes and discards the changes.
				DialogResult=ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
				if(DialogResult== DialogResult.Yes)
				{
					if(comprobacionesErrorProvider())
                    {
                        objClassCabecera.Confirmar();
                    }
                    else
                    {
                        this.Activate();
                        e.Cancel=true;
                    }
				}
				else if(DialogResult== DialogResult.Cancel)
				{
					e.Cancel=true;
					this.Activate();
				}
			}
		}

		private void objZalvovexDateTimeCodigoPartedeMaquinaria_ValueChanged(object sender, System.EventArgs e)
		{

		}
		#endregion

		private void objZalvovexLabelFecha_Click(object sender, System.EventArgs e)
		{
		
		}

		#region IScreenId Members

		/// <summary>
		/// Appends the screen id text to the title; each call appends it again.
		/// </summary>
		public void setScreenId()
		{
			ScreenId ID = new ScreenId("07","0700131");

			this.Text += ID.ToString();
		}

		#endregion
	}
}

/*
 * Edits payment methods: one FPago header row shown in the editors and its FPagoVto lines (line
 * number FPNLIN, percentage FPPOR) shown in the grid. InitializeForm binds the editors and grid to
 * two helpers, a ClassCabecera for the header and a ZalvovexGridClass for the lines, and the form
 * hands them loading, navigation, confirm and delete. Each navigation or close first calls
 * VerificarSiHayCambios, then comprobacionesErrorProvider if the user chooses to save, and only
 * then moves. The "Vtos. Mismo Importe" check switches between lines rebuilt automatically from
 * the number of due dates and lines added by hand with Nueva Linea. The fields dValor, dTotal and
 * bEstado pass each generated percentage from GenerarLineas to the AfterRowInsert handler that
 * fills the new row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Zalvovex.BasesDatos;

namespace ORATHOR.ModuloComunes.Ficheros.Forma_de_Pago
{
	/// <summary>
	/// Summary description for FormFormaDePago.
	/// </summary>
	public class FormFormaDePago : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{		
		#region Declaraciones de variables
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
		private ErrorProvider objErrorProviderGridFormaPagos;
        private System.ComponentModel.IContainer components;        
		private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
		private WelriTor.ZalvovexLabel objZalvovexLabelDesciprcion;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
		private ErrorProvider objErrorProviderCodigoFormaPagos;
		private ErrorProvider objErrorProviderDescripcion;		
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckVtosMismoImporte;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipodeRecibo;
		private WelriTor.ZalvovexLabel objZalvovexLabelGastosFinancieros;
		private WelriTor.ZalvovexLabel objZalvovexLabelDiasEntreVtos;
		private WelriTor.ZalvovexLabel objZalvovexLabelDtoProntoPago;
		private WelriTor.ZalvovexLabel objZalvovexLabelDiasPrimerVto;
		private WelriTor.ZalvovexLabel objZalvovexLabelRecAplazamiento;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumerodeVtos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoFormaPagos;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFormaPagos;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipodeRecibo;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaFormaPago;
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosNumerodeVtos;
		private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosRecAplazamiento;
		private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosDtoProntoPago;
		private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosGastosFinancieros;
		private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosDiasPrimerVto;
		private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorFormaPagosDiasEntreVtos;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_FormaPagos;
		private DataSet objDataSet;
		private System.Data.DataTable objDataTable;
		/// <summary>
		/// Set by GenerarLineas before each generated row is created, and cleared by the
		/// AfterRowInsert handler once that row is filled.
		/// </summary>
		private bool bEstado = false;
        /// <summary>
        /// Percentage the AfterRowInsert handler writes into each new row; GenerarLineas resets it
        /// to 0 afterwards, so rows added by hand start at 0.
        /// </summary>
        private double dValor = 0;
        /// <summary>
        /// Running sum of the percentages already given to generated rows, so that the last row can
        /// receive the remainder up to 100.
        /// </summary>
        private double dTotal = 0;
        /// <summary>
        /// While true, the CheckedChanged handler of the check editor does nothing, so code can set
        /// the check without the lines being rebuilt.
        /// </summary>
        private bool bBloqueoCheckedChangedVtosMismoImporte = false;
        /// <summary>
        /// Roles of the current user, loaded in InitializeForm to pick the role passed to the grid
        /// helper.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles = null;
        /// <summary>
        /// Created on first use by GetCore and reused after that.
        /// </summary>
        private VelvoRia.Core.ICore objCore = null;
#endregion

		#region Constructor

		public FormFormaDePago()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it configures and binds controls that
			// InitializeComponent creates.
			InitializeForm();

            //Regionalizar Textos
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200094", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            //Regionalizar Titulo
            this.setScreenId();
        }
		#endregion

		#region Codigo de Destructor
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
		#endregion

		#region InitializeForm
		/// <summary>
		/// Builds the data helpers and binds the controls. Order matters: the combo is filled
		/// before it is bound, the grid helper exists before the header helper that receives it,
		/// and Inicializar runs only after every editor is mapped.
		/// </summary>
		private void InitializeForm()
		{            
            // Fills the Tipo de Recibo combo before InsertarComboBox binds it to FPTIP further
            // down.
            CargarComponentes();
            BBDD bbddPrincipal = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

			objDataSet     = new DataSet();
			objDataTable   = new System.Data.DataTable();
			
			objErrorProviderGridFormaPagos.SetIconAlignment(objZalvovexWinGrid_FormaPagos, ErrorIconAlignment.TopRight);
			objErrorProviderGridFormaPagos.SetIconPadding(objZalvovexWinGrid_FormaPagos, 2);

			objErrorProviderCodigoFormaPagos.SetIconAlignment(objZalvovexTextEditorCodigoFormaPagos, ErrorIconAlignment.MiddleLeft);
			objErrorProviderCodigoFormaPagos.SetIconPadding(objZalvovexTextEditorCodigoFormaPagos, 2);

			// The description editor is set up on the same provider as the code editor;
			// comprobacionesErrorProvider and both ValueChanged handlers set and clear its errors
			// through objErrorProviderCodigoFormaPagos as well.
			objErrorProviderCodigoFormaPagos.SetIconAlignment(objZalvovexTextEditorDescripcionFormaPagos, ErrorIconAlignment.MiddleLeft);
			objErrorProviderCodigoFormaPagos.SetIconPadding(objZalvovexTextEditorDescripcionFormaPagos, 2);

			
			// Header query for FPago and lines query for FPagoVto. Both are passed to
			// ClassCabecera below along with the FPago and FPagoVto table names.
			string sSql =   "SELECT FPCOD,FPDES,FPNVTOS,FPDPVTO,FPDEVTO,FPRECAPLA,FPDTOPP,FPGTOFIN,FPTIP FROM FPago";
			string sSqlLineas = "SELECT FPCOD,FPNLIN,FPPOR FROM FPagoVto ";
			
			// The grid helper shares objDataSet with the header helper and is given FPagoVto as
			// its table.
			objZalvovexGridClass =  new Zalvovex.Interfaces.ZalvovexGridClass (ref this.objZalvovexWinGrid_FormaPagos, ref objDataSet, false, bbddPrincipal, new string[] { "FPagoVto" });
            objZalvovexGridClass.inicializarEventos();
			// Three grid columns: the FPCOD header key, the FPNLIN line number and the FPPOR
			// percentage, which is then shown with two decimals.
			objZalvovexGridClass.InsertarColumnaGrid ("FPCOD","Codigo",50,30,100,5,false,true,false,"Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("FPNLIN", "Vencimiento", 120, 30, 500, 2, false, true, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("FPPOR", "Porcentaje", 120, 50, 500, 6, false, false, true, "Derecha", 0);
			objZalvovexGridClass.setDecimal("FPPOR", 2);
            // The same id "0200094" is used for text regionalization in the constructor and for
            // the screen id in setScreenId; the grid's own id is that value plus "-1".
            objZalvovexGridClass.IdFormulario = "0200094";
            objZalvovexWinGrid_FormaPagos.Tag = "0200094-1";
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_FormaPagos.Tag.ToString();
            bool encontrado = false;
            VelvoRia.Core.Seguridad.RolOrathor rol = null;
            // Takes the first role of the current user that has permissions on this form id and
            // hands its code to the grid helper. If no role qualifies, IdRol is not set.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && (!encontrado); i++)
            {
                rol = roles.getAt(i);
                encontrado = rol.tienePermisos(objZalvovexGridClass.IdFormulario);
            }
            if (encontrado)
            {
                objZalvovexGridClass.IdRol = rol.Codigo;
            }

            objClassCabecera = new Zalvovex.Interfaces.ClassCabecera("FPago","FPagoVto",sSql,sSqlLineas,
																ref objDataTable,
																ref objDataSet,
																ref objZalvovexTextEditorNumeroRegistro,
																ref objZalvovexLabelNumeroRegistro,
																ref objZalvovexGridClass,
																bbddPrincipal);

            // These calls come before SetBotones. The clicks of these buttons are handled by this
            // form's own _Click methods, wired in InitializeComponent.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();

            objClassCabecera.SetBotones(ref objZalvovexButtonEliminar
                                        ,ref objZalvovexButtonAtras
                                        ,ref objZalvovexButtonAdelante
                                        ,ref objZalvovexButtonPrimero
                                        ,ref objZalvovexButtonUltimo
                                        ,ref objZalvovexButtonRefrescar
                                        ,ref objZalvovexButtonConfirmar);
            // FPCOD is the key editor; the editors after it map each control to one column of the
            // header query.
            objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoFormaPagos,"FPCOD"
                                                ,"System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDescripcionFormaPagos,"FPDES","System.String");
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosNumerodeVtos,"FPNVTOS");
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosRecAplazamiento,"FPRECAPLA");    
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosDiasPrimerVto,"FPDPVTO");
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosDtoProntoPago,"FPDTOPP");
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosDiasEntreVtos,"FPDEVTO");
            objClassCabecera.InsertarNumericEditor(ref this.objZalvovexTextEditorFormaPagosGastosFinancieros,"FPGTOFIN");
            objClassCabecera.InsertarComboBox(ref this.objZalvovexComboEditorTipodeRecibo,"FPTIP");
            
			// Runs after every editor, the combo and the grid are registered with the helper.
			objClassCabecera.Inicializar();

		}
        #endregion

        #region Métodos Core
        /// <summary>
        /// Creates the core object on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        #endregion
			
		#region CargarComponentes
		private void CargarComponentes()
		{			
			// Fills the combo items that LimpiarCamposExternos later searches for the value "E".
			VelvoRia.LogicaNegocio.Combos.cargarComboTiposRecibo(ref objZalvovexComboEditorTipodeRecibo);								

            this.objZalvovexCheckVtosMismoImporte.Tag = "N";

			
		}

		#endregion

		#region objBotones
		/// <summary>
		/// Clears the screen for a new payment method. Puts "0" in the code editor and moves focus
		/// to it, then LimpiarCamposExternos sets the default values of the other fields.
		/// </summary>
		private void NuevoRegistro()
		{
            objClassCabecera.LimpiarPantalla();
            objZalvovexTextEditorCodigoFormaPagos.Text = "0";
			objClassCabecera.TabularClave();
			objZalvovexTextEditorCodigoFormaPagos.Focus();
			LimpiarCamposExternos();
			
		}
		#endregion

		#region VerificarSiHayCambios
		/// <summary>
		/// Asks Yes/No/Cancel only when the grid helper or the header helper reports data that is
		/// not saved; otherwise returns None. Callers treat None like No, so with nothing pending
		/// the action simply goes ahead.
		/// </summary>
		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			if ((objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() == false)||
				(objClassCabecera.IsDatosGuardadosEnBaseDatos() == false))
			{
				// The answer is stored in the form's own DialogResult property and returned from
				// there.
				DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, 
					Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"), 
					Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), 
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, 
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				return DialogResult;
			}
			return DialogResult.None;
		}
		#endregion

		#region LimpiarCamposExternos
		private void LimpiarCamposExternos()
		{
			// Selects the receipt type whose value is "E". If there is no such item the selection
			// is left unchanged; if there are several, the last one wins.
			foreach (Infragistics.Win.ValueListItem val in this.objZalvovexComboEditorTipodeRecibo.Items)
			{
				if (val.DataValue.Equals("E"))
				{
					this.objZalvovexComboEditorTipodeRecibo.SelectedItem = val;
				}
			}

            // If this raises CheckedChanged, the handler rebuilds the lines from the vencimiento
            // count as it stands, before the next line sets it to 0.
            this.objZalvovexCheckVtosMismoImporte.Checked = true;
			this.objZalvovexTextEditorFormaPagosNumerodeVtos.Text = "0";
			this.objZalvovexTextEditorFormaPagosRecAplazamiento.Text = "0";
			this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Text = "0";
			this.objZalvovexTextEditorFormaPagosDtoProntoPago.Text = "0";
			this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Text = "0";
			this.objZalvovexTextEditorFormaPagosGastosFinancieros.Text = "0";

		}
		#endregion

		#region Generar lineas
		/// <summary>
		/// Creates one grid row per due date, splitting 100% between them. Each row is filled by
		/// the AfterRowInsert handler, which reads dValor and bEstado. For 3 due dates the rows get
		/// 33, 33 and 34.
		/// </summary>
		private void GenerarLineas()
		{
            // An empty count is taken as 0. The editor's mask and MaxValue keep it between 0 and
            // 99.
            int iVtos = this.objZalvovexTextEditorFormaPagosNumerodeVtos.Text.Trim().Equals("") ? 0 : Convert.ToInt32(this.objZalvovexTextEditorFormaPagosNumerodeVtos.Text.Trim());
			
				if (iVtos > 0)
				{
					// Integer division done before the result is stored in the double. For 7 due
					// dates this gives 14, the first six rows total 84, and the seventh row gets
					// 16.
					dValor = 100 /iVtos;
					for (int i = 1; i <= iVtos; i++)
					{
						// The last row takes whatever is missing to reach 100, so the generated
						// rows always add up to exactly 100.
						if (i == iVtos)
						{
							dValor = 100.0-dTotal;
						}
						else
							dTotal += dValor;

						bEstado = true;
						CrearFilaVacia();
					}			
				}
			    // The shared values are reset after the loop, so rows added later by hand start
			    // with a percentage of 0.
			    objZalvovexGridClass.RefrescarGrid();
                dValor = 0;
                dTotal = 0;
		}
		#endregion

		#region BorrarLineas
		private void BorrarLineas()
		{
			objZalvovexGridClass.VaciarGrid();
		}
		#endregion
		
		#region Comprobaciones Error de Provider
		/// <summary>
		/// Returns true only if every check passes; the variable named error holds true for valid
		/// data. Code and description errors are set here but only cleared by the ValueChanged
		/// handlers, while the grid error is set or cleared here from the collected message.
		/// </summary>
		private bool comprobacionesErrorProvider()
		{
			bool error = true;
			string sMensaje = "";
			int contadorLineas = 0;
			double Total = 0;

			if (this.objZalvovexTextEditorDescripcionFormaPagos.Text.Equals(""))
			{
				this.objErrorProviderCodigoFormaPagos.SetError(this.objZalvovexTextEditorDescripcionFormaPagos, "No puede crear un Forma de Pago sin nombre");
				error = false;
			}
			if (this.objZalvovexTextEditorCodigoFormaPagos.Text.Equals(""))
			{
				this.objErrorProviderCodigoFormaPagos.SetError(this.objZalvovexTextEditorCodigoFormaPagos, "No puede crear una Forma de Pago sin codigo");
				error = false;
			}
            
            long lFilas = Convert.ToInt64(this.objZalvovexWinGrid_FormaPagos.Rows.Count);
            // Convert.ToInt64 turns a null Value into 0. A mismatch between the count and the
            // number of grid rows starts the message but does not stop the other checks.
            if (Convert.ToInt64(this.objZalvovexTextEditorFormaPagosNumerodeVtos.Value) != lFilas)
            {
                sMensaje = "El Numero de pagos es diferente al numero de Vencimientos ingresados";
            }
			
			// Each row with an empty percentage adds a "Fila n" entry to the message. Filled rows
			// are added to the total through the cell text, parsed with the current culture.
			foreach (UltraGridRow oRow in this.objZalvovexWinGrid_FormaPagos.Rows)
			{
				contadorLineas++;
				if ((oRow.Cells["FPPOR"].Value == System.DBNull.Value))
				{
					sMensaje += "Fila " + Convert.ToString(contadorLineas) + ":\n";
					if ((oRow.Cells["FPPOR"].Value == System.DBNull.Value)) sMensaje += "   Columna \"Porcentaje\": Debe introducir Porcentaje\n";
				}
				else
				{
					Total = Total + double.Parse(oRow.Cells["FPPOR"].Text.Trim());
				}
			}
			// The check is exact. Rows of 50 and 50 pass; rows of 40 and an empty cell fail twice,
			// once for row 2 and once for the sum of 40. A record with no lines always fails,
			// because the sum stays 0.
			if (Total != 100)
			{
				sMensaje += "   Columna \"Porcentaje\": La suma debe ser igual 100%,\n";
			}
			Total = 0;
			if (!sMensaje.Equals(""))
			{					
				objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, sMensaje);
				error= false;
			}
			else
			{
				objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
			}
			return error;
		}
		#endregion

		#region Confirmar
		/// <summary>
		/// Validates on its own before saving, so it can be called without checking first. The
		/// Confirmar button handler also validates before calling it, so the checks run twice on
		/// that path.
		/// </summary>
		void Confirmar()
		{
			if (comprobacionesErrorProvider())
			{
				this.objClassCabecera.Confirmar();
			}
		}
		#endregion

		#region CrearFilaVacia
		/// <summary>
		/// Asks the grid helper for a new row. The line number and percentage are written into it
		/// by the AfterRowInsert handler.
		/// </summary>
		private void CrearFilaVacia()
		{
			this.objZalvovexGridClass.CrearFilaVacia();
		}
		#endregion

        #region Bloqueo CheckedChanged Vtos MismoImporte
        /// <summary>
        /// Wrapped around code that changes the check editor, so that the change does not trigger a
        /// rebuild of the lines.
        /// </summary>
        private void BloquearCheckedChangedVtosMismoImporte()
        {
            bBloqueoCheckedChangedVtosMismoImporte = true;
        }

        private void DesbloquearCheckedChangedVtosMismoImporte()
        {
            bBloqueoCheckedChangedVtosMismoImporte = false;
        }
        #endregion

        #region CheckedVtoMismoImporte
        /// <summary>
        /// Automatic mode: discards all lines and regenerates them from the count of due dates. The
        /// count can then be edited, and Nueva Linea is disabled.
        /// </summary>
        private void CheckedVtoMismoImporte()
        {
            BorrarLineas();
            GenerarLineas();

            //Habilitamos el text editor Forma de Pagos Nº de Vtos
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ReadOnly = false;
            //Deshabilitamos el botón Nueva Línea
            this.objZalvovexButtonNuevaLinea.Enabled = false;
        }
        #endregion

        #region NoCheckedVtoMismoImporte
        /// <summary>
        /// Manual mode: lines are added with Nueva Linea, and the count becomes read-only and
        /// follows the grid. For example, with 3 rows and a count of 5, the count is set to 3.
        /// </summary>
        private void NoCheckedVtoMismoImporte()
        {
            this.objZalvovexButtonNuevaLinea.Enabled = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ReadOnly = true;
           
            //Cogemos el nº de filas de la grid
            long lFilas = Convert.ToInt64(this.objZalvovexWinGrid_FormaPagos.Rows.Count);
            //Si el nº de vtos es diferente al nº de filas
            if (Convert.ToInt64(this.objZalvovexTextEditorFormaPagosNumerodeVtos.Value) != lFilas)
            {
                // Keeps the count equal to the number of rows, which comprobacionesErrorProvider
                // requires.
                this.objZalvovexTextEditorFormaPagosNumerodeVtos.Value = lFilas;
            }
        }
        #endregion

        #region VerificarCheckActiva
        /// <summary>
        /// Runs on every activation of the form. In both branches the guard is set, so re-applying
        /// the state does not regenerate the lines and overwrite percentages that are already
        /// there.
        /// </summary>
        private void VerificarCheckActiva()
        {
            //Si el check está activado
            if (this.objZalvovexCheckVtosMismoImporte.Checked)
            {
                this.BloquearCheckedChangedVtosMismoImporte();
                // Sets the value again while the guard is on; the CheckedChanged handler returns
                // without calling CheckedVtoMismoImporte.
                this.objZalvovexCheckVtosMismoImporte.CheckedValue = true;
                this.DesbloquearCheckedChangedVtosMismoImporte();
            }
            //Si el check está desactivado
            else
            {
                this.BloquearCheckedChangedVtosMismoImporte();
                this.NoCheckedVtoMismoImporte();
                this.DesbloquearCheckedChangedVtosMismoImporte();
            }
        }
        #endregion

		#region Controles
		#region objZalvovexButtonNuevoRegistro_Click
		/// <summary>
		/// On Yes it saves and starts a new record only if validation passes; when validation fails
		/// nothing else happens and the error icons stay. No or None discards the changes and
		/// starts a new record; Cancel does nothing. The other navigation buttons and Refrescar
		/// follow the same pattern.
		/// </summary>
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    NuevoRegistro();
                    objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                NuevoRegistro();
                objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
            }
		}
		#endregion
	
		#region objZalvovexButtonNuevaLinea_Click
		/// <summary>
		/// Lines can only be attached to a header that is already in the database. Without a code a
		/// message is shown; if the code is not stored yet, the user is offered to confirm first
		/// and a row is created after a successful validation.
		/// </summary>
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			string sCodigo = this.objZalvovexTextEditorCodigoFormaPagos.Text;
            objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
			if (sCodigo.Equals(""))
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar numeros de pago debe tener una forma de pago seleccionada",
					"Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				return; 
			}
			// Checks the database directly with the code typed in the editor, not the helper's
			// in-memory data.
			if (VelvoRia.SQLOrathor.Tablas.FPago.ExisteFPago(Convert.ToString(sCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{							
				this.CrearFilaVacia();
			}
			else
			{
				// No row is created when the user answers No or when validation fails.
				DialogResult result = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar formas de pago debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?",
					"Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				if (result.Equals(DialogResult.Yes))
				{
					if (comprobacionesErrorProvider())
					{
						this.Confirmar();
						this.CrearFilaVacia();
					}
				}
			}
		}
		#endregion

		#region objZalvovexButtonEliminar_Click
		/// <summary>
		/// Deletion goes through the header helper. Any exception is shown in a FormException
		/// dialog; BrariTorException is caught first so it reaches that dialog through its own
		/// constructor.
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			try
			{                
                this.objClassCabecera.Borrar();
                objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
			}
            catch (GarlaVan.BrariTorException eBrariTorException)
			{
				Zalvovex.WinForms.Util.FormException Frm = new Zalvovex.WinForms.Util.FormException(eBrariTorException);
				Frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException Form = new Zalvovex.WinForms.Util.FormException(ex);
                Form.ShowDialog();
            }
		}
		#endregion

		#region objZalvovexButtonConfirmar_Click
		/// <summary>
		/// Validation runs here and again inside Confirmar. Exceptions are shown in a FormException
		/// dialog, as in the delete handler.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (comprobacionesErrorProvider())
				{
					this.Confirmar();
				}
			}
            catch (GarlaVan.BrariTorException eBrariTorException)
            {
                Zalvovex.WinForms.Util.FormException Frm = new Zalvovex.WinForms.Util.FormException(eBrariTorException);
                Frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException Form = new Zalvovex.WinForms.Util.FormException(ex);
                Form.ShowDialog();
            }
		}
		#endregion

		#region objZalvovexButtonRefrescar_Click
		/// <summary>
		/// Same Yes/No/Cancel pattern as Nuevo Registro, but it reloads the current key with
		/// RefrescarPorClave.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.RefrescarPorClave();
                    objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                objClassCabecera.RefrescarPorClave();
                objErrorProviderGridFormaPagos.SetError(objZalvovexWinGrid_FormaPagos, "");
            }
		}
		#endregion

		#region objZalvovexButtonPrimero_Click
		/// <summary>
		/// Same pattern, moving to the first record. Unlike Nuevo Registro and Refrescar, this
		/// handler and the three after it leave the grid error icon as it is.
		/// </summary>
		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.PrimerRegistro();
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                objClassCabecera.PrimerRegistro();
            }
		}
		#endregion
		
		#region objZalvovexButtonAtras_Click
		/// <summary>
		/// Same pattern, moving to the previous record.
		/// </summary>
		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Anterior();
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                objClassCabecera.Anterior();
            }
		}
		#endregion

		#region objZalvovexButtonAdelante_Click
		/// <summary>
		/// Same pattern, moving to the next record.
		/// </summary>
		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                objClassCabecera.Siguiente();
            }
		}
		#endregion

		#region objZalvovexButtonUltimo_Click
		/// <summary>
		/// Same pattern, moving to the last record.
		/// </summary>
		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
            DialogResult DialogoResultado;
            DialogoResultado = VerificarSiHayCambios(new CancelEventArgs());
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.UltimoRegistro();
                }
            }
            else if (DialogoResultado == DialogResult.No || DialogoResultado == DialogResult.None)
            {
                objClassCabecera.UltimoRegistro();
            }
		}
        #endregion
        #endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance objAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance objAppearance2 = new Infragistics.Win.Appearance();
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
            this.objZalvovexWinGrid_FormaPagos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelVehiculoAjeno = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorFormaPagosDtoProntoPago = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorFormaPagosNumerodeVtos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorTipodeRecibo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexCheckVtosMismoImporte = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexLabelTipodeRecibo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDiasEntreVtos = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDtoProntoPago = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNumerodeVtos = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesciprcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoFormaPagos = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionFormaPagos = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaFormaPago = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelDiasPrimerVto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorFormaPagosRecAplazamiento = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelRecAplazamiento = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorFormaPagosGastosFinancieros = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelGastosFinancieros = new WelriTor.ZalvovexLabel();
            this.objErrorProviderGridFormaPagos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescripcion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoFormaPagos = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_FormaPagos)).BeginInit();
            this.objZalvovexPanelVehiculoAjeno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDiasEntreVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDtoProntoPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosNumerodeVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipodeRecibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFormaPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFormaPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDiasPrimerVto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosRecAplazamiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosGastosFinancieros)).BeginInit();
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
            this.objZalvovexButtonNuevoRegistro.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 3;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            objAppearance.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = objAppearance;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(482, 12);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 10;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(8, 152);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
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
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(288, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 6;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(201, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 5;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(120, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 4;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(558, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 13;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(531, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 12;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(412, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 8;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(376, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 7;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            objAppearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = objAppearance1;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(504, 12);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 11;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            objAppearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            objAppearance2.ForeColorDisabled = System.Drawing.Color.Black;
            objAppearance2.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = objAppearance2;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(439, 9);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 9;
            // 
            // objZalvovexWinGrid_FormaPagos
            // 
            this.objZalvovexWinGrid_FormaPagos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGrid_FormaPagos.Clave = false;
            this.objZalvovexWinGrid_FormaPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_FormaPagos.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_FormaPagos.Location = new System.Drawing.Point(6, 184);
            this.objZalvovexWinGrid_FormaPagos.ModificableDiseño = true;
            this.objZalvovexWinGrid_FormaPagos.ModificableHabilitado = true;
            this.objZalvovexWinGrid_FormaPagos.ModificableVisible = true;
            this.objZalvovexWinGrid_FormaPagos.Name = "objZalvovexWinGrid_FormaPagos";
            this.objZalvovexWinGrid_FormaPagos.ZalvovexVisible = true;
            this.objZalvovexWinGrid_FormaPagos.Size = new System.Drawing.Size(680, 312);
            this.objZalvovexWinGrid_FormaPagos.SoloLectura = false;
            this.objZalvovexWinGrid_FormaPagos.TabIndex = 2;
            this.objZalvovexWinGrid_FormaPagos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_FormaPagos.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.objZalvovexWinGrid_FormaPagos_BeforeRowUpdate);
            this.objZalvovexWinGrid_FormaPagos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_FormaPagos_AfterRowInsert);
            this.objZalvovexWinGrid_FormaPagos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_FormaPagos_AfterRowsDeleted);
            // 
            // objZalvovexPanelVehiculoAjeno
            // 
            this.objZalvovexPanelVehiculoAjeno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelVehiculoAjeno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelVehiculoAjeno.Clave = false;
            this.objZalvovexPanelVehiculoAjeno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosDiasEntreVtos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosDtoProntoPago);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosNumerodeVtos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexComboEditorTipodeRecibo);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexCheckVtosMismoImporte);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelTipodeRecibo);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelDiasEntreVtos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelDtoProntoPago);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelNumerodeVtos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelDesciprcion);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorCodigoFormaPagos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorDescripcionFormaPagos);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexButtonBusquedaFormaPago);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosDiasPrimerVto);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelDiasPrimerVto);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosRecAplazamiento);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelRecAplazamiento);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexTextEditorFormaPagosGastosFinancieros);
            this.objZalvovexPanelVehiculoAjeno.Controls.Add(this.objZalvovexLabelGastosFinancieros);
            this.objZalvovexPanelVehiculoAjeno.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexPanelVehiculoAjeno.ModificableDiseño = true;
            this.objZalvovexPanelVehiculoAjeno.ModificableHabilitado = true;
            this.objZalvovexPanelVehiculoAjeno.ModificableVisible = true;
            this.objZalvovexPanelVehiculoAjeno.Name = "objZalvovexPanelVehiculoAjeno";
            this.objZalvovexPanelVehiculoAjeno.ZalvovexVisible = true;
            this.objZalvovexPanelVehiculoAjeno.Size = new System.Drawing.Size(680, 105);
            this.objZalvovexPanelVehiculoAjeno.SoloLectura = false;
            this.objZalvovexPanelVehiculoAjeno.TabIndex = 0;
            // 
            // objZalvovexTextEditorFormaPagosDiasEntreVtos
            // 
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Clave = false;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Location = new System.Drawing.Point(463, 41);
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.MaskInput = "nnn";
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.MaxValue = ((object)(999));
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Name = "objZalvovexTextEditorFormaPagosDiasEntreVtos";
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Nullable = true;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.TabIndex = 10;
            this.objZalvovexTextEditorFormaPagosDiasEntreVtos.Value = null;
            // 
            // objZalvovexTextEditorFormaPagosDtoProntoPago
            // 
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.Clave = false;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.Location = new System.Drawing.Point(111, 73);
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.MaskInput = "{double:2.2}";
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.MaxValue = ((object)(99999.99));
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.Name = "objZalvovexTextEditorFormaPagosDtoProntoPago";
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.Nullable = true;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosDtoProntoPago.TabIndex = 15;
            // 
            // objZalvovexTextEditorFormaPagosNumerodeVtos
            // 
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Clave = false;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Location = new System.Drawing.Point(111, 41);
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.MaskInput = "nn";
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.MaxValue = ((object)(99));
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Name = "objZalvovexTextEditorFormaPagosNumerodeVtos";
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Nullable = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.TabIndex = 6;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Value = null;
            this.objZalvovexTextEditorFormaPagosNumerodeVtos.Leave += new System.EventHandler(this.objZalvovexTextEditorFormaPagosNumerodeVtos_Leave);
            // 
            // objZalvovexComboEditorTipodeRecibo
            // 
            this.objZalvovexComboEditorTipodeRecibo.Clave = false;
            this.objZalvovexComboEditorTipodeRecibo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipodeRecibo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipodeRecibo.Location = new System.Drawing.Point(535, 41);
            this.objZalvovexComboEditorTipodeRecibo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipodeRecibo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipodeRecibo.ModificableVisible = true;
            this.objZalvovexComboEditorTipodeRecibo.Name = "objZalvovexComboEditorTipodeRecibo";
            this.objZalvovexComboEditorTipodeRecibo.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipodeRecibo.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexComboEditorTipodeRecibo.SoloLectura = false;
            this.objZalvovexComboEditorTipodeRecibo.TabIndex = 12;
            // 
            // objZalvovexCheckVtosMismoImporte
            // 
            this.objZalvovexCheckVtosMismoImporte.Clave = false;
            this.objZalvovexCheckVtosMismoImporte.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckVtosMismoImporte.Location = new System.Drawing.Point(535, 65);
            this.objZalvovexCheckVtosMismoImporte.ModificableDiseño = true;
            this.objZalvovexCheckVtosMismoImporte.ModificableHabilitado = true;
            this.objZalvovexCheckVtosMismoImporte.ModificableVisible = true;
            this.objZalvovexCheckVtosMismoImporte.Name = "objZalvovexCheckVtosMismoImporte";
            this.objZalvovexCheckVtosMismoImporte.ZalvovexVisible = true;
            this.objZalvovexCheckVtosMismoImporte.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexCheckVtosMismoImporte.SoloLectura = false;
            this.objZalvovexCheckVtosMismoImporte.TabIndex = 13;
            this.objZalvovexCheckVtosMismoImporte.Text = "Vtos. Mismo Importe";
            this.objZalvovexCheckVtosMismoImporte.CheckedChanged += new System.EventHandler(this.objZalvovexCheckVtosMismoImporte_CheckedChanged);
            // 
            // objZalvovexLabelTipodeRecibo
            // 
            this.objZalvovexLabelTipodeRecibo.Clave = false;
            this.objZalvovexLabelTipodeRecibo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipodeRecibo.Location = new System.Drawing.Point(535, 17);
            this.objZalvovexLabelTipodeRecibo.ModificableDiseño = true;
            this.objZalvovexLabelTipodeRecibo.ModificableHabilitado = true;
            this.objZalvovexLabelTipodeRecibo.ModificableVisible = true;
            this.objZalvovexLabelTipodeRecibo.Name = "objZalvovexLabelTipodeRecibo";
            this.objZalvovexLabelTipodeRecibo.ZalvovexVisible = true;
            this.objZalvovexLabelTipodeRecibo.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelTipodeRecibo.SoloLectura = false;
            this.objZalvovexLabelTipodeRecibo.TabIndex = 11;
            this.objZalvovexLabelTipodeRecibo.Text = "Tipo de Recibo";
            // 
            // objZalvovexLabelDiasEntreVtos
            // 
            this.objZalvovexLabelDiasEntreVtos.Clave = false;
            this.objZalvovexLabelDiasEntreVtos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDiasEntreVtos.Location = new System.Drawing.Point(351, 43);
            this.objZalvovexLabelDiasEntreVtos.ModificableDiseño = true;
            this.objZalvovexLabelDiasEntreVtos.ModificableHabilitado = true;
            this.objZalvovexLabelDiasEntreVtos.ModificableVisible = true;
            this.objZalvovexLabelDiasEntreVtos.Name = "objZalvovexLabelDiasEntreVtos";
            this.objZalvovexLabelDiasEntreVtos.ZalvovexVisible = true;
            this.objZalvovexLabelDiasEntreVtos.Size = new System.Drawing.Size(86, 16);
            this.objZalvovexLabelDiasEntreVtos.SoloLectura = false;
            this.objZalvovexLabelDiasEntreVtos.TabIndex = 9;
            this.objZalvovexLabelDiasEntreVtos.Text = "Días Entre Vtos.";
            // 
            // objZalvovexLabelDtoProntoPago
            // 
            this.objZalvovexLabelDtoProntoPago.Clave = false;
            this.objZalvovexLabelDtoProntoPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDtoProntoPago.Location = new System.Drawing.Point(7, 75);
            this.objZalvovexLabelDtoProntoPago.ModificableDiseño = true;
            this.objZalvovexLabelDtoProntoPago.ModificableHabilitado = true;
            this.objZalvovexLabelDtoProntoPago.ModificableVisible = true;
            this.objZalvovexLabelDtoProntoPago.Name = "objZalvovexLabelDtoProntoPago";
            this.objZalvovexLabelDtoProntoPago.ZalvovexVisible = true;
            this.objZalvovexLabelDtoProntoPago.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelDtoProntoPago.SoloLectura = false;
            this.objZalvovexLabelDtoProntoPago.TabIndex = 14;
            this.objZalvovexLabelDtoProntoPago.Text = "% Dto. Pronto Pago";
            // 
            // objZalvovexLabelNumerodeVtos
            // 
            this.objZalvovexLabelNumerodeVtos.Clave = false;
            this.objZalvovexLabelNumerodeVtos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumerodeVtos.Location = new System.Drawing.Point(7, 43);
            this.objZalvovexLabelNumerodeVtos.ModificableDiseño = true;
            this.objZalvovexLabelNumerodeVtos.ModificableHabilitado = true;
            this.objZalvovexLabelNumerodeVtos.ModificableVisible = true;
            this.objZalvovexLabelNumerodeVtos.Name = "objZalvovexLabelNumerodeVtos";
            this.objZalvovexLabelNumerodeVtos.ZalvovexVisible = true;
            this.objZalvovexLabelNumerodeVtos.Size = new System.Drawing.Size(89, 16);
            this.objZalvovexLabelNumerodeVtos.SoloLectura = false;
            this.objZalvovexLabelNumerodeVtos.TabIndex = 5;
            this.objZalvovexLabelNumerodeVtos.Text = "Número de Vtos.";
            // 
            // objZalvovexLabelDesciprcion
            // 
            this.objZalvovexLabelDesciprcion.Clave = false;
            this.objZalvovexLabelDesciprcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesciprcion.Location = new System.Drawing.Point(199, 9);
            this.objZalvovexLabelDesciprcion.ModificableDiseño = true;
            this.objZalvovexLabelDesciprcion.ModificableHabilitado = true;
            this.objZalvovexLabelDesciprcion.ModificableVisible = true;
            this.objZalvovexLabelDesciprcion.Name = "objZalvovexLabelDesciprcion";
            this.objZalvovexLabelDesciprcion.ZalvovexVisible = true;
            this.objZalvovexLabelDesciprcion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelDesciprcion.SoloLectura = false;
            this.objZalvovexLabelDesciprcion.TabIndex = 3;
            this.objZalvovexLabelDesciprcion.Text = "Descripción";
            // 
            // objZalvovexTextEditorCodigoFormaPagos
            // 
            this.objZalvovexTextEditorCodigoFormaPagos.AutoSize = false;
            this.objZalvovexTextEditorCodigoFormaPagos.Clave = false;
            this.objZalvovexTextEditorCodigoFormaPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoFormaPagos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorCodigoFormaPagos.Location = new System.Drawing.Point(63, 7);
            this.objZalvovexTextEditorCodigoFormaPagos.MaxLength = 5;
            this.objZalvovexTextEditorCodigoFormaPagos.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoFormaPagos.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoFormaPagos.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoFormaPagos.Name = "objZalvovexTextEditorCodigoFormaPagos";
            this.objZalvovexTextEditorCodigoFormaPagos.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoFormaPagos.Size = new System.Drawing.Size(72, 20);
            this.objZalvovexTextEditorCodigoFormaPagos.SoloLectura = false;
            this.objZalvovexTextEditorCodigoFormaPagos.TabIndex = 1;
            this.objZalvovexTextEditorCodigoFormaPagos.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoFormaPagos_ValueChanged);
            this.objZalvovexTextEditorCodigoFormaPagos.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoFormaPagos_Leave);
            // 
            // objZalvovexTextEditorDescripcionFormaPagos
            // 
            this.objZalvovexTextEditorDescripcionFormaPagos.AutoSize = false;
            this.objZalvovexTextEditorDescripcionFormaPagos.Clave = false;
            this.objZalvovexTextEditorDescripcionFormaPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionFormaPagos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorDescripcionFormaPagos.Location = new System.Drawing.Point(279, 7);
            this.objZalvovexTextEditorDescripcionFormaPagos.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionFormaPagos.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionFormaPagos.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionFormaPagos.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcionFormaPagos.Name = "objZalvovexTextEditorDescripcionFormaPagos";
            this.objZalvovexTextEditorDescripcionFormaPagos.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionFormaPagos.Size = new System.Drawing.Size(235, 20);
            this.objZalvovexTextEditorDescripcionFormaPagos.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionFormaPagos.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionFormaPagos.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcionFormaPagos_ValueChanged);
            // 
            // objZalvovexButtonBusquedaFormaPago
            // 
            this.objZalvovexButtonBusquedaFormaPago.Clave = false;
            this.objZalvovexButtonBusquedaFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaFormaPago.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexButtonBusquedaFormaPago.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaFormaPago.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaFormaPago.ModificableVisible = true;
            this.objZalvovexButtonBusquedaFormaPago.Name = "objZalvovexButtonBusquedaFormaPago";
            this.objZalvovexButtonBusquedaFormaPago.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaFormaPago.Size = new System.Drawing.Size(25, 22);
            this.objZalvovexButtonBusquedaFormaPago.SoloLectura = false;
            this.objZalvovexButtonBusquedaFormaPago.TabIndex = 2;
            this.objZalvovexButtonBusquedaFormaPago.Click += new System.EventHandler(this.objZalvovexButtonBusquedaFormaPago_Click);
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(7, 9);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código";
            // 
            // objZalvovexTextEditorFormaPagosDiasPrimerVto
            // 
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Clave = false;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Location = new System.Drawing.Point(287, 41);
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.MaskInput = "nnn";
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.MaxValue = ((object)(999));
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Name = "objZalvovexTextEditorFormaPagosDiasPrimerVto";
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Nullable = true;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.TabIndex = 8;
            this.objZalvovexTextEditorFormaPagosDiasPrimerVto.Value = null;
            // 
            // objZalvovexLabelDiasPrimerVto
            // 
            this.objZalvovexLabelDiasPrimerVto.Clave = false;
            this.objZalvovexLabelDiasPrimerVto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDiasPrimerVto.Location = new System.Drawing.Point(175, 43);
            this.objZalvovexLabelDiasPrimerVto.ModificableDiseño = true;
            this.objZalvovexLabelDiasPrimerVto.ModificableHabilitado = true;
            this.objZalvovexLabelDiasPrimerVto.ModificableVisible = true;
            this.objZalvovexLabelDiasPrimerVto.Name = "objZalvovexLabelDiasPrimerVto";
            this.objZalvovexLabelDiasPrimerVto.ZalvovexVisible = true;
            this.objZalvovexLabelDiasPrimerVto.Size = new System.Drawing.Size(86, 16);
            this.objZalvovexLabelDiasPrimerVto.SoloLectura = false;
            this.objZalvovexLabelDiasPrimerVto.TabIndex = 7;
            this.objZalvovexLabelDiasPrimerVto.Text = "Dias Primer Vto.";
            // 
            // objZalvovexTextEditorFormaPagosRecAplazamiento
            // 
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.Clave = false;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.Location = new System.Drawing.Point(287, 73);
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.MaskInput = "{double:2.2}";
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.MaxValue = ((object)(99999.99));
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.Name = "objZalvovexTextEditorFormaPagosRecAplazamiento";
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.Nullable = true;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosRecAplazamiento.TabIndex = 17;
            // 
            // objZalvovexLabelRecAplazamiento
            // 
            this.objZalvovexLabelRecAplazamiento.Clave = false;
            this.objZalvovexLabelRecAplazamiento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecAplazamiento.Location = new System.Drawing.Point(175, 75);
            this.objZalvovexLabelRecAplazamiento.ModificableDiseño = true;
            this.objZalvovexLabelRecAplazamiento.ModificableHabilitado = true;
            this.objZalvovexLabelRecAplazamiento.ModificableVisible = true;
            this.objZalvovexLabelRecAplazamiento.Name = "objZalvovexLabelRecAplazamiento";
            this.objZalvovexLabelRecAplazamiento.ZalvovexVisible = true;
            this.objZalvovexLabelRecAplazamiento.Size = new System.Drawing.Size(112, 16);
            this.objZalvovexLabelRecAplazamiento.SoloLectura = false;
            this.objZalvovexLabelRecAplazamiento.TabIndex = 16;
            this.objZalvovexLabelRecAplazamiento.Text = "% Rec. Aplazamiento";
            // 
            // objZalvovexTextEditorFormaPagosGastosFinancieros
            // 
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.AutoSize = false;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.Clave = false;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FixedDropDown;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.Location = new System.Drawing.Point(463, 73);
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.MaskInput = "{double:2.2}";
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.MaxValue = ((object)(99999.99));
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.MinValue = ((object)(0));
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.ModificableDiseño = true;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.ModificableHabilitado = true;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.ModificableVisible = true;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.Name = "objZalvovexTextEditorFormaPagosGastosFinancieros";
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.Nullable = true;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.PromptChar = ' ';
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.ZalvovexVisible = true;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.SoloLectura = false;
            this.objZalvovexTextEditorFormaPagosGastosFinancieros.TabIndex = 19;
            // 
            // objZalvovexLabelGastosFinancieros
            // 
            this.objZalvovexLabelGastosFinancieros.Clave = false;
            this.objZalvovexLabelGastosFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGastosFinancieros.Location = new System.Drawing.Point(351, 75);
            this.objZalvovexLabelGastosFinancieros.ModificableDiseño = true;
            this.objZalvovexLabelGastosFinancieros.ModificableHabilitado = true;
            this.objZalvovexLabelGastosFinancieros.ModificableVisible = true;
            this.objZalvovexLabelGastosFinancieros.Name = "objZalvovexLabelGastosFinancieros";
            this.objZalvovexLabelGastosFinancieros.ZalvovexVisible = true;
            this.objZalvovexLabelGastosFinancieros.Size = new System.Drawing.Size(120, 16);
            this.objZalvovexLabelGastosFinancieros.SoloLectura = false;
            this.objZalvovexLabelGastosFinancieros.TabIndex = 18;
            this.objZalvovexLabelGastosFinancieros.Text = "% Gastos Financieros";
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
            // FormFormaDePago
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(704, 509);
            this.Controls.Add(this.objZalvovexPanelVehiculoAjeno);
            this.Controls.Add(this.objZalvovexWinGrid_FormaPagos);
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
            this.Name = "FormFormaDePago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M FormasPagos";
            this.Closed += new System.EventHandler(this.FormFormaDePago_Closed);
            this.Activated += new System.EventHandler(this.FormFormaDePago_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormFormaDePago_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFormaDePago_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_FormaPagos)).EndInit();
            this.objZalvovexPanelVehiculoAjeno.ResumeLayout(false);
            this.objZalvovexPanelVehiculoAjeno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDiasEntreVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDtoProntoPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosNumerodeVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipodeRecibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFormaPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFormaPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosDiasPrimerVto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosRecAplazamiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFormaPagosGastosFinancieros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFormaPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoFormaPagos)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
      
        #region objZalvovexTextEditorCodigoFormaPagos_Leave
         /// <summary>
         /// If the typed code exists in FPago, TabularClave is called. Otherwise a new record is
         /// started with the typed code and focus moves to the description.
         /// </summary>
         private void objZalvovexTextEditorCodigoFormaPagos_Leave(object sender, System.EventArgs e)
        {
            string sFPCOD = this.objZalvovexTextEditorCodigoFormaPagos.Text.Trim() ;

            if (VelvoRia.SQLOrathor.Tablas.FPago.ExisteFPago(Convert.ToString(sFPCOD), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objClassCabecera.TabularClave();
            }
            else
            {
                NuevoRegistro();
                // Needed because NuevoRegistro has just overwritten the code with "0".
                this.objZalvovexTextEditorCodigoFormaPagos.Text = sFPCOD;
                this.objZalvovexTextEditorDescripcionFormaPagos.Focus();
            }
        }
		#endregion

		#region objZalvovexButtonBusquedaFormaPago_Click
		/// <summary>
		/// Opens the payment-method search and takes the first returned row: column 0 as the code
		/// and column 1 as the description, then reloads by that key. If the search returns no
		/// rows, nothing changes.
		/// </summary>
		private void objZalvovexButtonBusquedaFormaPago_Click(object sender, System.EventArgs e)
		{
			try
			{
                DataTable dt = Busquedas.FormaDePagos();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoFormaPagos.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionFormaPagos.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    objClassCabecera.RefrescarPorClave();
                }
			}
            catch (GarlaVan.BrariTorException eBrariTorException)
            {
                Zalvovex.WinForms.Util.FormException Frm = new Zalvovex.WinForms.Util.FormException(eBrariTorException);
                Frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException Form = new Zalvovex.WinForms.Util.FormException(ex);
                Form.ShowDialog();
            }
        }

		#endregion

		#region objZalvovexTextEditorDescripcionFormaPagos_ValueChanged
		/// <summary>
		/// Clears the description error as soon as the text changes, so the icon does not stay
		/// after the user corrects the field.
		/// </summary>
		private void objZalvovexTextEditorDescripcionFormaPagos_ValueChanged(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoFormaPagos.SetError(this.objZalvovexTextEditorDescripcionFormaPagos, "");
		}
		#endregion

		#region objZalvovexTextEditorCodigoFormaPagos_ValueChanged
		/// <summary>
		/// Clears the code error on any change, the same way as for the description.
		/// </summary>
		private void objZalvovexTextEditorCodigoFormaPagos_ValueChanged(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoFormaPagos.SetError(this.objZalvovexTextEditorCodigoFormaPagos, "");
		}
		#endregion

		#region objZalvovexWinGrid_FormaPagos_AfterRowInsert
		/// <summary>
		/// Numbers the new row and sets its percentage. The line number is one more than the FPNLIN
		/// of the last row, in grid order, that has one, and rows with an empty FPNLIN are skipped.
		/// With rows numbered 1, 2 and 3 the new row gets 4.
		/// </summary>
		private void objZalvovexWinGrid_FormaPagos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
            try
            {

                int iContador = 0;
                foreach (UltraGridRow oRow in objZalvovexWinGrid_FormaPagos.Rows)
                {
                    if ((oRow.Cells["FPNLIN"].Value != System.DBNull.Value))
                        iContador = Convert.ToInt32(oRow.Cells["FPNLIN"].Text);
                }
                iContador++;

                // Either way the active row gets iContador and the current dValor. The flag set by
                // GenerarLineas is only cleared here once the generated row is filled.
                if (bEstado)
                {
                    objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPNLIN"].Value = iContador;
                    objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value = this.dValor;
                    bEstado = false;
                }
                else
                {
                    objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPNLIN"].Value = iContador;
                    objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value = dValor;
                }
            }
            catch (GarlaVan.BrariTorException eBrariTorException)
            {
                Zalvovex.WinForms.Util.FormException Frm = new Zalvovex.WinForms.Util.FormException(eBrariTorException);
                Frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException Form = new Zalvovex.WinForms.Util.FormException(ex);
                Form.ShowDialog();
            }
		}
		#endregion

		#region objZalvovexWinGrid_FormaPagos_BeforeRowUpdate
		/// <summary>
		/// Rewrites a percentage whose integer value exceeds 999 as its first three characters, a
		/// comma and the next one or two characters. Text "1234" becomes "123,4" and "12345"
		/// becomes "123,45". Exceptions are shown in a FormException dialog.
		/// </summary>
		private void objZalvovexWinGrid_FormaPagos_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			try
			{
				if((this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value != System.DBNull.Value) )
				{
					// Convert.ToInt32 rounds a fractional value before it is compared with 999.
					if(Convert.ToInt32(this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value)>999)
					{
						string valorEntero = string.Empty;
						string valorCifrasDecimales = string.Empty;
						
						if (this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value.ToString().Length == 4)
                        {
							valorCifrasDecimales = this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(3,1);
                        }
						else if (this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value.ToString().Length > 4)
                        {
							valorCifrasDecimales = this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(3,2);
                        }

						valorEntero = this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value.ToString().Substring(0,3);
						
						if(valorCifrasDecimales.Trim().Equals(""))
						{
							this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value = valorEntero;
						}
						else
						{
							this.objZalvovexWinGrid_FormaPagos.ActiveRow.Cells["FPPOR"].Value = valorEntero + "," + valorCifrasDecimales;
						}
						
					}
				}
			}
            catch (GarlaVan.BrariTorException eBrariTorException)
            {
                Zalvovex.WinForms.Util.FormException Frm = new Zalvovex.WinForms.Util.FormException(eBrariTorException);
                Frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException Form = new Zalvovex.WinForms.Util.FormException(ex);
                Form.ShowDialog();
            }
		}
		#endregion

		#region objZalvovexWinGrid_FormaPagos_AfterRowsDeleted
		/// <summary>
		/// Clears the grid error after rows are deleted; the next validation sets it again if the
		/// lines are still wrong.
		/// </summary>
		private void objZalvovexWinGrid_FormaPagos_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			this.objErrorProviderGridFormaPagos.SetError(this.objZalvovexWinGrid_FormaPagos, "");
		}
		#endregion
		 
		#region objZalvovexTextEditorFormaPagosNumerodeVtos_Leave
		/// <summary>
		/// In automatic mode the count is editable, and leaving it rebuilds every line from the new
		/// count, replacing any edited percentages. In manual mode the editor is read-only and
		/// nothing happens.
		/// </summary>
		private void objZalvovexTextEditorFormaPagosNumerodeVtos_Leave(object sender, System.EventArgs e)
		{
            if (!this.objZalvovexTextEditorFormaPagosNumerodeVtos.ReadOnly)
            {
                CheckedVtoMismoImporte();
            }
		}
		#endregion

        #region objZalvovexCheckVtosMismoImporte_CheckedChanged
        /// <summary>
        /// Switches between automatic and manual mode when the user changes the check. It does
        /// nothing while VerificarCheckActiva holds the guard.
        /// </summary>
        private void objZalvovexCheckVtosMismoImporte_CheckedChanged(object sender, System.EventArgs e)
        {
            //Si no está bloqueado
            if (!bBloqueoCheckedChangedVtosMismoImporte)
            {
                //Si el check está activado
                if (this.objZalvovexCheckVtosMismoImporte.Checked)
                {
                    CheckedVtoMismoImporte();
                }
                //Si el check está desactivado
                else
                {
                    NoCheckedVtoMismoImporte();
                }
            }
        }
		#endregion

		#region FormVehiculoAjeno_Closed
		/// <summary>
		/// Prompts the same way as navigation. On Yes with valid data it saves, moves to the next
		/// record and lets the form close; on Yes with invalid data, or on Cancel, it cancels the
		/// close and brings the form back to the front. No or None closes without saving.
		/// </summary>
		private void FormFormaDePago_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            DialogResult DialogoResultado = VerificarSiHayCambios(e);
            if (DialogoResultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                }
                else
                {
                    Activate();
                    e.Cancel = true;
                }
            }
            else if (DialogoResultado == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true;
            }
		}

        /// <summary>
        /// Passes the form's Name to liberarReferencia once the form has closed.
        /// </summary>
        private void FormFormaDePago_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(Name);
        }
        #endregion

        #region KeyDown
        private void FormFormaDePago_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter (13) or Tab (9) reloads the record for the key currently in the code editor.
            if ((e.KeyValue == 13) | (e.KeyValue == 9))
            {
                objClassCabecera.RefrescarPorClave();
            }
        }
        #endregion

        #region Activated
        private void FormFormaDePago_Activated(object sender, System.EventArgs e)
        {
            // Re-applies the check-dependent state each time the form is activated, with the guard
            // preventing the lines from being rebuilt.
            VerificarCheckActiva();
        }
        #endregion

        #region setScreenId
        /// <summary>
        /// Appends the text of a ScreenId for module "02" and screen "0200094" to the title. Each
        /// call appends again; the constructor calls it once, after the texts are regionalized.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId oScreenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200094");
            this.Text += oScreenId;
        }
        #endregion
	}
}

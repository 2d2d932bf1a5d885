/*
 * Shows one supplier record in a form, either a new one or an existing one being edited, with its
 * detail tabs backed by six grid managers. The constructor stores the supplier passed in, sets the
 * title and wires the error providers. On Load, an existing supplier is re-read through the lazily
 * created core and copied into the header and detail editors, then the grids are set up and
 * started. On closing, any grid with unsaved changes leads to a Yes/No/Cancel prompt. Yes
 * validates and then saves all six grids, Cancel keeps the form open, and otherwise the form is
 * released through Loader.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using VelvoRia.Core.Terceros;
using VelvoRia.LogicaNegocio;
using VelvoRia.Utils;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

namespace VelvoRia.WinForms.Terceros
{
	/// <summary>
	/// Descripción breve de ProveedoresBoundForm.
	/// </summary>
	public partial class ProveedoresBoundForm : FormKey, IScreenId
	{
		#region Variables

		/// <summary>
		/// indica si se esta ejecutando el evento textChanged CheckEditor 
		/// </summary>
		private bool activarEvento;

		/// <summary>
		/// indica si se esta ejecutando el evento textChanged CheckEditor 
		/// </summary>
		private bool activarEventoApoderado;

		/// <summary>
		/// indica si se está ejecutando el evento cuenta
		/// </summary>
		private bool activarEventoInicioCta;

		/// <summary>
		/// Set to true only in FormClosing, once closing is going ahead and the form is about to be
		/// released.
		/// </summary>
		private bool closed;

		/// <summary>
		/// Created on first use by getCore and disposed by releaseCore; it stays null until
		/// something asks for it.
		/// </summary>
		private ICore core;

		/// <summary>
		/// Filled in Load from DatosUserGeneral.Empresa, so it is empty until the form has loaded.
		/// </summary>
		private string sEmpresa = String.Empty;
		/// <summary>
		/// A null value passed to the constructor means "new supplier". Load then replaces the
		/// field with either a freshly read record or a new empty ProveedorOrathor, so after Load
		/// it is never null.
		/// </summary>
		private ProveedorOrathor objProveedor;

		private BindingSource objBindingSourceContacto = new BindingSource();

		/// <summary>
		/// The six managers are each started at the end of Load. FormClosing checks each one for
		/// null before reading HasModifiedData, so a form closed before they exist does not prompt.
		/// </summary>
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerContacto;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerCuenta;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerFinanciero;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerDomiciliacion;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerDelegacion;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerSRI;
        
		#endregion Variables

		#region Controles

		private IContainer components;
		private ZalvovexPanel zalvovexPanel2;
		private ZalvovexLabel objZalvovexLabelCodigoProveedor;
		private ZalvovexTextEditor objZalvovexTextEditor_NombreProveedor;
		private Label objLabel_Posicion;
		private ZalvovexTabControl objZalvovexTabControlProductos;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl objUltraTabPageControlProductos;
		private ZalvovexPanel zalvovexPanel11;
		private ZalvovexTextEditor objZalvovexTextEditorTipoCual;
		private ZalvovexCheckEditor objZalvovexCheckEditorProveedorCual;
		private ZalvovexButton objZalvovexButtonBuscarTipoCual;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionTipoCual;
		private ZalvovexLabel zalvovexLabel45;
		private ZalvovexPanel objZalvovexPanelDatosUbicacion;
		private ZalvovexLabel objZalvovexLabelMail;
		private ZalvovexLabel objZalvovexLabelFax;
		private ZalvovexLabel objZalvovexLabelTelefono;
		private ZalvovexTextEditor objZalvovexTextEditor_Mail;
		private ZalvovexTextEditor objZalvovexTextEditor_Telefono;
		private ZalvovexTextEditor objZalvovexTextEditor_Web;
		private ZalvovexTextEditor objZalvovexTextEditor_Fax;
		private ZalvovexLabel objZalvovexLabelWeb;
		private ZalvovexPanel objZalvovexPanelDatosCliente;
		private ZalvovexTextEditor objZalvovexTextEditorProvincia;
		private ZalvovexLabel objZalvovexLabelProvincia;
		private ZalvovexTextEditor objshmTextEditorPais;
		private ZalvovexLabel objZalvovexLabelPais;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoPostal;
		private ZalvovexLabel objZalvovexLabelCodigoPostal;
		private ZalvovexButton objZalvovexButton_BuscarCodigoPostal;
		private ZalvovexTextEditor objZalvovexTextEditor_Poblacion;
		private ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
		private ZalvovexTextEditor objZalvovexTextEditor_Empresa;
		private ZalvovexLabel objZalvovexLabelEmpresa;
		private ZalvovexGroupBox objZalvovexGroupBoxProveedor;
		private ZalvovexTextEditor objZalvovexTextEditor_Nombre;
		private ZalvovexTextEditor objZalvovexTextEditor_Apellido2;
		private ZalvovexLabel objZalvovexLabelApellido2;
		private ZalvovexTextEditor objZalvovexTextEditor_Apellido1;
		private ZalvovexLabel objZalvovexLabelApellido1;
		private ZalvovexLabel objZalvovexLabelNombre;
		private ZalvovexLabel objZalvovexLabelDomicilio;
		private ZalvovexTextEditor objZalvovexTextEditor_Domicilio;
		private ZalvovexPanel objZalvovexPanelCliente;
		private ZalvovexLabel objZalvovexLabelCodigo;
		private ZalvovexLabel objZalvovexLabel_Dni;
		private ZalvovexTextEditor objZalvovexTextEditorDni;
		private ZalvovexWinGrid objZalvovexWinGridContactos;
		private ZalvovexButton objZalvovexButtonNuevoContacto;
		private UltraTabPageControl ultraTabPageControl1;
		private ZalvovexButton objZalvovexButton_GenerarCuentas;
		private ZalvovexPanel objZalvovexPanelCuentas;
		private ZalvovexTextEditor objZalvovexTextEditor_ProvinciaRetencion;
		private ZalvovexButton objZalvovexButtonBuscarProvincia;
		private ZalvovexLabel objZalvovexLabelRetencionIrpf;
		private ZalvovexLabel objZalvovexLabelRetencionGarantia;
		private ZalvovexLabel objZalvovexLabeIvaAplicar;
		private ZalvovexLabel zalvovexLabel17;
		private ZalvovexNumericEditor objZalvovexTextEditor_RetGarantia;
		private ZalvovexNumericEditor objZalvovexTextEditor_RetIrpf;
		private ZalvovexButton objZalvovexButton_BuscaRetencion;
		private ZalvovexTextEditor objZalvovexTextEditor_CodigoRetencion;
		private ZalvovexButton objZalvovexButton_BuscaTipoIva;
		private ZalvovexTextEditor objZalvovexTextEditor_TipoIva;
		private ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar;
		private ZalvovexTextEditor objZalvovexTextEditor_DescripcionProvincia;
		private ZalvovexTextEditor objZalvovexTextEditor_DescripcionRetencion;
		private ZalvovexTextEditor objZalvovexTextEditor_DescripcionIva;
		private ZalvovexLabel objZalvovexLabelCodigoRetencion;
		private ZalvovexLabel objZalvovexLabelInicio;
		private ZalvovexLabel objZalvovexLabelTipoIva;
		private ZalvovexButton objZalvovexButtonLineaCuenta;
		private ZalvovexWinGrid objZalvovexWinGridCuentas;
		private UltraTabPageControl ultraTabPageControl2;
		private ZalvovexButton objZalvovexButtonLineaDatosFinancieros;
		private ZalvovexWinGrid objZalvovexWinGridFinancieros;
		private ZalvovexPanel objZalvovexPanelFinanciero;
		private ZalvovexButton objZalvovexButton_BuscaDomiciliacion;
		private ZalvovexTextEditor objZalvovexTextEditor_Domiciliacion;
		private ZalvovexLabel objZalvovexLabelDomiciliacion;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionDomiciliacion;
		private ZalvovexButton objZalvovexButton_BuscaFormaPago;
		private ZalvovexTextEditor objZalvovexTextEditor_FormaPago;
		private ZalvovexLabel objZalvovexLabelFormaPago;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionPago;
		private UltraTabPageControl ultraTabPageControl3;
		private ZalvovexButton objZalvovexButtonNuevaDomiciliacion;
		private ZalvovexWinGrid objZalvovexWinGridDomiciliacionBancaria;
		private UltraTabPageControl ultraTabPageControl6;
		private ZalvovexButton objZalvovexButtonInsertarDireccion;
		private ZalvovexWinGrid objZalvovexWinGridDireccionEntrega;
		private UltraTabPageControl ultraTabPageControl4;
		private ZalvovexPanel zalvovexPanel1;
		private ZalvovexTextEditor objZalvovexTextEditor_Cargo;
		private ZalvovexLabel objZalvovexLabelCargo;
		private ZalvovexPanel objZalvovexPanelNotario;
		private ZalvovexLabel objZalvovexLabelEscritura;
		private ZalvovexLabel objZalvovexLabelFechaPoder;
		private ZalvovexLabel objZalvovexLabelNotario;
		private ZalvovexTextEditor objZalvovexTextEditor_Notario;
		private ZalvovexTextEditor objZalvovexTextEditor_Escritura;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaPoder;
		private ZalvovexPanel objZalvovexPanelDatosApoderado;
		private ZalvovexTextEditor objZalvovexTextEditorPostalApoderado;
		private ZalvovexLabel objZalvovexLabelDomicilioApoderado;
		private ZalvovexLabel objZalvovexLabelPoblacionApoderado;
		private ZalvovexLabel objZalvovexLabelPostalApoderado;
		private ZalvovexLabel objZalvovexLabelApellidpApoderado2;
		private ZalvovexLabel objZalvovexLabelApellidpApoderado1;
		private ZalvovexLabel objZalvovexLabelNombreApoderado;
		private ZalvovexNumericEditor objZalvovexNumericEditor_PostalApoderado;
		private ZalvovexButton objZalvovexButton_BuscarPostalApoderado;
		private ZalvovexTextEditor objZalvovexTextEditor_PoblacionApoderado;
		private ZalvovexTextEditor objZalvovexTextEditor_DomicilioApoderado;
		private ZalvovexTextEditor objZalvovexTextEditor_NombreApoderado;
		private ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado;
		private ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado2;
		private UltraTabPageControl ultraTabPageControl5;
		private ZalvovexTabControl objZalvovexTabControlPais;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private ZalvovexWinGrid objZalvovexWinGridSRI;
		private ZalvovexButton objZalvovexButtonNuevaLineaSRI;
		private UltraTabPageControl ultraTabPageControl7;
		private Label objLabelSRI;
		private ZalvovexButton objZalvovexButtonRefrescarProveedor;
		private ZalvovexButton objZalvovexButtonConfirmarProveedor;
		protected ZalvovexButton objZalvovexButtonCerrar;
		private ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private ZalvovexNumericEditor objZalvovexNumericEditor_Codigo;
		private ErrorProvider errorProviderProveedor;
		private ErrorProvider errorProviderCuentas;
		private ErrorProvider errorProviderDomicili;
		private ErrorProvider errorProviderDatosFin;
		private ErrorProvider errorProviderDelegacion;
		private ErrorProvider errorProviderApod;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaAlta;
		private ZalvovexNumericEditor objZalvovexTextEditor_Inicio;
		private ErrorProvider errorProviderSri;
		private ZalvovexNumericEditor objZalvovexNumericEditor_CodigoPostal;
		private ZalvovexButton objZalvovexButtonCargarImg;
		private ZalvovexButton objZalvovexButtonCargarDoc;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxImagenPreliminar;
		private ZalvovexComboEditor objZalvovexComboEditorTipoIdentificador;

		#endregion Controles

		/// <summary>
		/// Constructor para crear un proveedor
		/// </summary>
		public ProveedoresBoundForm()
			{
				//
				// Necesario para admitir el Diseñador de Windows Forms
				//
				InicializarForm();
			}


		/// <summary>
		/// Diseñador para crear un proveedor
		/// </summary>
		/// <param name="objProv"></param>
		public ProveedoresBoundForm(ProveedorOrathor objProv)
			{
                // Stored before the form is built so that the null check below and Load can use
                // it; only its Codigo is used later, to re-read the record.
                objProveedor = objProv;

				InicializarForm();

				if (objProveedor == null)
				{
					this.Text = "Proveedores [Nuevo]";
				}
				else
				{
					// Only the edit path enables the account-generation button; the parameterless
					// constructor and the null case leave it as InitializeComponent set it.
					objZalvovexButton_GenerarCuentas.Enabled = true;
					// poner el título
					this.Text = "Proveedores [Editar]";
				}

			}


		/// <summary>
		/// Función que inicializa el módulo de proveedores
		/// </summary>
		private void InicializarForm()
			{
				// Has to run first, because the error providers and objLabel_Posicion configured
				// below are created here.
				InitializeComponent();
				// All six error providers anchor their icon to the same label at the top right.
				// Their paddings of 5, 70, 130, 250, 360 and 435 place the icons side by side
				// along the label instead of stacking them in one spot.
				errorProviderProveedor.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderProveedor.SetIconPadding(objLabel_Posicion, 5);
				errorProviderCuentas.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderCuentas.SetIconPadding(objLabel_Posicion, 70);
				errorProviderDatosFin.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderDatosFin.SetIconPadding(objLabel_Posicion, 250);
				errorProviderDomicili.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderDomicili.SetIconPadding(objLabel_Posicion, 130);
				errorProviderDelegacion.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderDelegacion.SetIconPadding(objLabel_Posicion, 360);
				errorProviderApod.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
				errorProviderApod.SetIconPadding(objLabel_Posicion, 435);

				// Called after InitializeComponent, so the controls exist before the screen id is
				// set and before the labels are localised below.
				setScreenId();

				// Recorre los controles de la ventana para aplicarles a los label la regionalizacion.
				Regionalizar.recorrerControles(this, "0300006", DatosUser.Idioma);
			}

		/// <summary>
		/// Lazy creation: the first call builds the core through CoreFactory, and later calls
		/// return that same instance.
		/// </summary>
		private ICore getCore()
			{
				if (core == null)
				{
					core = CoreFactory.createCore();
				}

				return core;
			}

		/// <summary>
		/// Does nothing if the core was never created; otherwise it disposes the instance created
		/// by getCore.
		/// </summary>
		private void releaseCore()
			{
				if (core != null)
				{
					core.Dispose();
				}
			}


		#region Carga del Formulario
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProveedoresBoundForm_Load(object sender, EventArgs e)
			{
				// The company is read at load time rather than in the constructor, so it reflects
				// the user data current when the form opens.
				sEmpresa = DatosUserGeneral.Empresa;
				objZalvovexTextEditorDni.Focus();
				cargarDibujosBotones();
				CargarCombos();

				if (objProveedor != null)
				{
                    // The record is read again from the core by its code, so the editors show
                    // stored data and not whatever state the caller's object held.
                    objProveedor = this.getCore().readProveedorOrathor(objProveedor.Codigo);
					// The header fields are filled before ActualizarCamposExternos runs, so that
					// call sees the editors already loaded.
					CargarDatosCabezal();
					ActualizarCamposExternos();
				}
				else
				{
					// New supplier: start from an empty record and set the registration date to
					// the moment the form loads.
					objProveedor = new ProveedorOrathor();
					objZalvovexDateTimeEditorFechaAlta.Value = DateTime.Now;
				}
				// Runs after objProveedor is set on both paths. The Start calls below use the six
				// managers without null checks, so the managers must exist by then.
				iniciarGrids();

				CargarImagen();
				objZalvovexUltraGridManagerContacto.Start();
				objZalvovexUltraGridManagerCuenta.Start();
				objZalvovexUltraGridManagerFinanciero.Start();
				objZalvovexUltraGridManagerDomiciliacion.Start();
				objZalvovexUltraGridManagerDelegacion.Start();
				objZalvovexUltraGridManagerSRI.Start();
				// Recorre los controles de la ventana para aplicarles a los label la regionalizacion.
				Regionalizar.recorrerControles(objZalvovexWinGridContactos, "0300006", DatosUser.Idioma);
			}





		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProveedoresBoundForm_FormClosing(object sender, FormClosingEventArgs e)
			{
				// Stays false unless the user cancels or validation fails; it decides whether the
				// form is released at the end.
				bool bCancel = false;
				// The prompt appears only if at least one existing manager reports modified data.
				// For example, if only the SRI grid was edited, the user is still asked, and Yes
				// saves all six grids.
				if ((objZalvovexUltraGridManagerContacto != null && objZalvovexUltraGridManagerContacto.HasModifiedData)
					|| (objZalvovexUltraGridManagerCuenta != null && objZalvovexUltraGridManagerCuenta.HasModifiedData)
					|| (objZalvovexUltraGridManagerDelegacion != null && objZalvovexUltraGridManagerDelegacion.HasModifiedData)
					|| (objZalvovexUltraGridManagerDomiciliacion != null && objZalvovexUltraGridManagerDomiciliacion.HasModifiedData)
					|| (objZalvovexUltraGridManagerFinanciero != null && objZalvovexUltraGridManagerFinanciero.HasModifiedData)
					|| (objZalvovexUltraGridManagerSRI != null && objZalvovexUltraGridManagerSRI.HasModifiedData))
				{
					// Commits the row each grid is editing, so an unfinished cell edit is part of
					// the data that is validated and saved below.
					objZalvovexUltraGridManagerContacto.Grid.PerformAction(UltraGridAction.CommitRow);
					objZalvovexUltraGridManagerCuenta.Grid.PerformAction(UltraGridAction.CommitRow);
                    objZalvovexUltraGridManagerDelegacion.Grid.PerformAction(UltraGridAction.CommitRow);
					objZalvovexUltraGridManagerDomiciliacion.Grid.PerformAction(UltraGridAction.CommitRow);
					objZalvovexUltraGridManagerFinanciero.Grid.PerformAction(UltraGridAction.CommitRow);
					objZalvovexUltraGridManagerSRI.Grid.PerformAction(UltraGridAction.CommitRow);


					// The message includes the supplier's code, and the three buttons map to the
					// cases of the switch below.
					DialogResult dr = ZalvovexMessageBox.Show("Los datos del proveedor " + objProveedor.Codigo + " han cambiado. ¿Desa guardar la información? ",

					                                     "Confirmación.",
					                                     ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					                                     ZalvovexMessageBox.ZalvovexIcon.Question);

					// No has no case: nothing is saved, bCancel stays false, and the form closes
					// and is released.
					switch (dr)
					{
						case DialogResult.Yes:

							// Validation runs before all six SaveToDataBase calls, so a failure
							// keeps the form open and none of the grids is saved.
							if (!ValidarDatosGrid())
							{
								// Setting e.Cancel stops WinForms from closing the form, and
								// bCancel stops the release below, so the user can correct the
								// grids.
								e.Cancel = true;
								bCancel = true;
							}
							else
							{
								// Saves the grids one after another in this order: contacts,
								// accounts, delivery addresses, direct debits, financial data and
								// then SRI.
								objZalvovexUltraGridManagerContacto.SaveToDataBase();// Guarda los datos del grid contactos
								objZalvovexUltraGridManagerCuenta.SaveToDataBase();// Guarda los datos del grid cuentas
								objZalvovexUltraGridManagerDelegacion.SaveToDataBase();// Guarda los datos del grid direcciones de entrega
								objZalvovexUltraGridManagerDomiciliacion.SaveToDataBase();// Guarda los datos del grid domiciliación
								objZalvovexUltraGridManagerFinanciero.SaveToDataBase();// Guarda los datos del grid de datos financieros

								objZalvovexUltraGridManagerSRI.SaveToDataBase();// Guarda los datos del grid SRI
							}
							break;
						case DialogResult.Cancel:
							// Cancel keeps the form open with its edits and skips the release,
							// just as a failed validation does.
							bCancel = true;
							e.Cancel = true;
							break;
					}

				}

				// Runs whether or not a prompt was shown, so a form with no pending changes is
				// always marked closed and released here.
				if (!bCancel)
				{
					closed = true;
					Loader.liberarForm(this);
				}
			}
		#endregion Carga del Formulario

		#region Métodos

		/// <summary>
		/// Función para cargar los datos en la cabecera
		/// </summary>
		private void CargarDatosCabezal()
			{
				// cargar datos de cabezal
				objZalvovexNumericEditorCodigoProveedor.Value = objProveedor.Codigo;
				// Both code editors receive the same code: the header editor through Value and the
				// record editor through Text as a string.
				objZalvovexTextEditor_NombreProveedor.Text = objProveedor.NombreCompleto;

				//cargar los datos de la ficha
				objZalvovexNumericEditor_Codigo.Text = objProveedor.Codigo.ToString();
				objZalvovexTextEditorDni.Text = objProveedor.Dni;
				// The identifier type is selected by value, so the combo must already hold its
				// items; Load calls CargarCombos before this method.
				objZalvovexComboEditorTipoIdentificador.Value = objProveedor.TipoIdentificador;
				objZalvovexTextEditor_Nombre.Text = objProveedor.Nombre;
				objZalvovexTextEditor_Apellido1.Text = objProveedor.Apellido1;
				objZalvovexTextEditor_Apellido2.Text = objProveedor.Apellido2;
				objZalvovexTextEditor_Empresa.Text = objProveedor.Empresa;
				// The date is assigned only when DateUtil.IsNulo reports a real date. Otherwise
				// the editor keeps the value it already holds.
				if (!DateUtil.IsNulo(objProveedor.FechaAlta))
				{
					this.objZalvovexDateTimeEditorFechaAlta.Value = objProveedor.FechaAlta;
				}
				objZalvovexTextEditor_Domicilio.Text = objProveedor.Direccion;
				// Numeric editors receive typed values through Value, while text editors receive
				// strings through Text.
				objZalvovexNumericEditor_CodigoPostal.Value = objProveedor.CodPostal;
				objZalvovexTextEditor_Telefono.Text = objProveedor.Telefono;
				objZalvovexTextEditor_Fax.Text = objProveedor.Fax;
				objZalvovexTextEditor_Web.Text = objProveedor.Telex;
				objZalvovexTextEditor_Mail.Text = objProveedor.Email;
				// The qualification checkbox and its type code are loaded here; their descriptions
				// are not filled in by this method.
				objZalvovexCheckEditorProveedorCual.Checked = objProveedor.TipoCualificacion;
				objZalvovexTextEditorTipoCual.Text = objProveedor.Cualificado;

				

				//
				// CARGAR LOS DATOS DEL APODERADO
				//
				objZalvovexTextEditor_NombreApoderado.Text = objProveedor.ApoderadoNom;
				objZalvovexTextEditor_ApellidoApoderado.Text = objProveedor.ApoderadoApe1;
				objZalvovexTextEditor_ApellidoApoderado2.Text = objProveedor.ApoderadoApe2;
				objZalvovexTextEditor_DomicilioApoderado.Text = objProveedor.ApoderadoDir;
				// The attorney's postal code goes into the numeric editor and not into the text
				// editor objZalvovexTextEditorPostalApoderado.
				objZalvovexNumericEditor_PostalApoderado.Value = objProveedor.ApoderadoCodPostal;
				objZalvovexTextEditor_Cargo.Text = objProveedor.ApoderadoCargo;
				objZalvovexTextEditor_Notario.Text = objProveedor.ApoderadoNotario;
				// The same null-date rule as for the registration date: a missing
				// power-of-attorney date leaves the editor unchanged.
				if (!DateUtil.IsNulo(objProveedor.ApoderadoFechaPoder))
				{
					this.objZalvovexDateTimeEditorFechaPoder.Value = objProveedor.ApoderadoFechaPoder;
				}
				objZalvovexTextEditor_Escritura.Text = objProveedor.ApoderadoNroEscritura;

				// Datos financiero
				objZalvovexTextEditor_Inicio.Value = objProveedor.InicioGeneral;
				objZalvovexTextEditor_CodigoRetencion.Text = objProveedor.CodRetencion;
				objZalvovexTextEditor_TipoIva.Text = objProveedor.IvaDefecto;
				objZalvovexTextEditor_RetGarantia.Value = objProveedor.PtjeRetencionDefecto;
				// The retention province editor is a text editor, but it is given the code through
				// Value and not through Text.
				objZalvovexTextEditor_ProvinciaRetencion.Value = objProveedor.CodProvinciaRet;
				objZalvovexTextEditor_RetIrpf.Value = objProveedor.PtjeRetencionFactura;
				// The VAT type to apply is chosen in the combo by value, which also depends on
				// CargarCombos having filled it first.
				objZalvovexComboEditor_TipoIvaAplicar.Value = objProveedor.TipoIva;
				// Only the payment method and direct debit codes are set here; their description
				// editors are left as they are.
				objZalvovexTextEditor_FormaPago.Text = objProveedor.FpDefecto;
				objZalvovexTextEditor_Domiciliacion.Text = objProveedor.Domiciliacion;
			}
		#endregion Métodos
	}
}

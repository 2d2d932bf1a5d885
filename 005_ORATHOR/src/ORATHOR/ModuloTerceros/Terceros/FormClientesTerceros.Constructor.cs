/*
 * Runs a multi-tab client maintenance form. The constructor creates the controls, translates them
 * for the user's language, sets the screen id and prepares the main client tab. Private helpers
 * set button images, fill combos, seed check editor tags, and place and clear error icons. They
 * also fill read-only description fields by looking up the typed codes in database tables over the
 * main connection. Change control spans the sections' header and grid objects: ConfirmarCambios
 * confirms them, Refrescar reloads them by key and recomputes derived fields, and
 * VerificarSiHayCambios asks the user to save when any of the eleven objects it checks holds
 * unsaved data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Zalvovex.TiposDatos;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

using VelvoRia.SQLOrathor;
using VelvoRia.LogicaNegocio;
using SqlOrathor = VelvoRia.SQLOrathor;

using ORATHOR.Comunicacion;
using WelriTor;
using IxraRex;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        #region CONSTRUCTOR

        public FormClientesTerceros()
        {
            InitializeComponent();

            // Walks the form's controls and translates their texts for DatosUser.Idioma. It must
            // follow InitializeComponent, which creates those controls; called earlier, it would
            // find nothing to translate.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300024", DatosUser.Idioma);

            // setScreenId and InicializeTabClientesPrincipal run after the translation pass, so
            // any text they set is not touched by recorrerControles.
            setScreenId();

            InicializeTabClientesPrincipal();
        }
        #endregion

        #region DESTRUCTOR
        #endregion

        #region PROPIEDADES

        #endregion

        #region ATRIBUTOS
        #endregion

        #region EVENTOS
        #endregion

        #region METODOS PRIVADOS

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// only if the container was created. base.Dispose runs in both cases so the form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Gives each button its icon from IxraRex.Imagenes. The buttons named Busca or Buscar all
        /// share GetBotonBuscarConcreto, so a change to that image affects every search button here
        /// at once.
        /// </summary>
        private void cargarDibujosBotones()
        {
            this.objZalvovexButtonConfirmarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonEliminarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            this.objZalvovexButton_BuscarCliente.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonRefrescarContacto.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonNuevoCliente.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonNuevoContacto.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButton_BuscarCodigoPostal.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButton_BuscarPostalApoderado.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButton_BuscaProvincia.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonLineaCuenta.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButton_BuscaProvincia.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButton_BuscaTipoIva.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButton_BuscaRetencion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonGenerarCuenta.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_BuscaFormaPago.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonLineaDatosFinancieros.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButtonLineaPagos.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButton_BuscaZona.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButton_BuscaMoneda.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonLineaGestion.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonLineaRepresentante.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonNuevaDomiciliacion.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonInsertarDireccion.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonNuevaTarifa.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonNuevaTarifa1.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
        }

       
        /// <summary>
        /// The IVA type combo field is passed by ref, so cargarComboTipoIva can fill it or replace
        /// the field itself with another instance. CargarComboSiNo receives no control from this
        /// form.
        /// </summary>
        private void CargarCombos()
        {
            Combos.cargarComboTipoIva(ref objZalvovexComboEditor_TipoIvaAplicar);
            Combos.CargarComboSiNo();
        }

        /// <summary>
        /// Sets the Tag of the five check editors to the string "N". Code that reads these tags
        /// then finds a string rather than the default null Tag before anything else assigns them.
        /// </summary>
        private void CargarCheckEditor()
        {
            this.objZalvovexCheckEditorIva.Tag = "N";
            this.objZalvovexCheckEditorRecargo.Tag = "N";
            this.objZalvovexCheckEditorAceptacionEfecto.Tag = "N";
            this.objZalvovexCheckEditorSeguroVenta.Tag = "N";
            this.objZalvovexCheckEditorFactura.Tag = "N";
        }

        /// <summary>
        /// Places each error provider's icon at the top right of the control it reports on, using a
        /// 2 pixel gap for the field and grid providers.
        /// </summary>
        private void inicializarErrorProviders()
        {
            //Primer TabPagesCliente//////////////////////////////////////////////////////////////////////////
            objErrorProviderTabClientes.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            // The eight tab providers all anchor to the same label, objLabel_Posicion, and differ
            // only in padding: 5, 65, 130, 250, 340, 397, 470 and 565 pixels. The growing padding
            // shifts each icon further right from the label's corner, so the eight icons sit apart
            // instead of stacking on one spot.
            objErrorProviderTabClientes.SetIconPadding(objLabel_Posicion, 5); 
            //Segundo TabPagesCliente////////////////////////////////////////////////////////////////////////
            objErrorProviderTabCuentas.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabCuentas.SetIconPadding(objLabel_Posicion, 65);
            // Tercer TabPagesCliente///////////////////////////////////////////////////////////////////////
            objErrorProviderTabFinanciero.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabFinanciero.SetIconPadding(objLabel_Posicion, 130);
            // Cuarto TabPagesCliente////////////////////////////////////////////////////////////////////////
            objErrorProviderTabDomiciliacion.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabDomiciliacion.SetIconPadding(objLabel_Posicion, 250);
            // Quinto TabPagesCliente///////////////////////////////////////////////////////////////////////
            objErrorProviderTabGestion.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabGestion.SetIconPadding(objLabel_Posicion, 340);
            // Sexto TabPagesCliente////////////////////////////////////////////////////////////////////////
            objErrorProviderTabTarifas.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabTarifas.SetIconPadding(objLabel_Posicion, 397);
            // Septimo TabPagesCliente//////////////////////////////////////////////////////////
            objErrorProviderTabEntrega.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabEntrega.SetIconPadding(objLabel_Posicion, 470);
            //Octavo TabPagesCliente///////////////////////////////////////////////////////////////////////
            objErrorProviderTabApoderado.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderTabApoderado.SetIconPadding(objLabel_Posicion, 565);

            objErrorProviderValidoNif.SetIconAlignment(objZalvovexTextEditor_Apellido2, ErrorIconAlignment.TopRight);
            objErrorProviderValidoNif.SetIconPadding(objZalvovexTextEditor_Apellido2, 2);

            objErrorProviderValidoCif.SetIconAlignment(objZalvovexTextEditor_Empresa, ErrorIconAlignment.TopRight);
            objErrorProviderValidoCif.SetIconPadding(objZalvovexTextEditor_Empresa, 2);

            // objErrorProviderDniDoble and objErrorProviderDni are separate providers on the same
            // DNI editor. Alignment and padding are stored per provider and per control, so each
            // needs its own calls.
            objErrorProviderDniDoble.SetIconAlignment(objZalvovexTextEditorDni, ErrorIconAlignment.TopRight);
            objErrorProviderDniDoble.SetIconPadding(objZalvovexTextEditorDni, 2);

            objErrorProviderCodigoCliente.SetIconAlignment(objZalvovexTextEditor_Codigo, ErrorIconAlignment.TopRight);
            objErrorProviderCodigoCliente.SetIconPadding(objZalvovexTextEditor_Codigo, 2);

            objErrorProviderDni.SetIconAlignment(objZalvovexTextEditorDni, ErrorIconAlignment.TopRight);
            objErrorProviderDni.SetIconPadding(objZalvovexTextEditorDni, 2);

            objErrorProviderCodigoPostal.SetIconAlignment(objZalvovexTextEditor_CodigoPostal, ErrorIconAlignment.TopRight);
            objErrorProviderCodigoPostal.SetIconPadding(objZalvovexTextEditor_CodigoPostal, 2);

            objErrorProviderGridContactos.SetIconAlignment(objZalvovexWinGridContactos, ErrorIconAlignment.TopRight);
            objErrorProviderGridContactos.SetIconPadding(objZalvovexWinGridContactos, 2);

            objErrorProviderGridCuentas.SetIconAlignment(objZalvovexWinGridCuentas, ErrorIconAlignment.TopRight);
            objErrorProviderGridCuentas.SetIconPadding(objZalvovexWinGridCuentas, 2);

            objErrorProviderTipoIva.SetIconAlignment(objZalvovexTextEditor_TipoIva, ErrorIconAlignment.TopRight);
            objErrorProviderTipoIva.SetIconPadding(objZalvovexTextEditor_TipoIva, 2);

            objErrorProviderFormaPago.SetIconAlignment(objZalvovexTextEditor_FormaPago, ErrorIconAlignment.TopRight);
            objErrorProviderFormaPago.SetIconPadding(objZalvovexTextEditor_FormaPago, 2);

            objErrorProviderGridFinanciero.SetIconAlignment(objZalvovexWinGridFinancieros, ErrorIconAlignment.TopRight);
            objErrorProviderGridFinanciero.SetIconPadding(objZalvovexWinGridFinancieros, 2);

            objErrorProviderGridDomiciliacionBancaria.SetIconAlignment(objZalvovexWinGridDomiciliacionBancaria, ErrorIconAlignment.TopRight);
            objErrorProviderGridDomiciliacionBancaria.SetIconPadding(objZalvovexWinGridDomiciliacionBancaria, 2);

            objErrorProviderGridEmpresas.SetIconAlignment(objZalvovexWinGridEmpresa, ErrorIconAlignment.TopRight);
            objErrorProviderGridEmpresas.SetIconPadding(objZalvovexWinGridEmpresa, 2);

            objErrorProviderGridRepresentante.SetIconAlignment(objZalvovexWinGridRepresentante, ErrorIconAlignment.TopRight);
            objErrorProviderGridRepresentante.SetIconPadding(objZalvovexWinGridRepresentante, 2);

            objErrorProviderGridTarifas.SetIconAlignment(objZalvovexWinGridTarifas, ErrorIconAlignment.TopRight);
            objErrorProviderGridTarifas.SetIconPadding(objZalvovexWinGridTarifas, 2);

            objErrorProviderGridPrecios.SetIconAlignment(objZalvovexWinGridPreciosOferta, ErrorIconAlignment.TopRight);
            objErrorProviderGridPrecios.SetIconPadding(objZalvovexWinGridPreciosOferta, 2);

            objErrorProviderGridEntrega.SetIconAlignment(objZalvovexWinGridDireccionEntrega, ErrorIconAlignment.TopRight);
            objErrorProviderGridEntrega.SetIconPadding(objZalvovexWinGridDireccionEntrega, 2);

            objErrorProviderPostalApoderado.SetIconAlignment(objZalvovexTextEditor_PostalApoderado, ErrorIconAlignment.TopRight);
            objErrorProviderPostalApoderado.SetIconPadding(objZalvovexTextEditor_PostalApoderado, 2);
        }

        /// <summary>
        /// Recomputes the read-only description fields from the codes currently in the editors,
        /// with one lookup per field over BBDDOrathor.GetConexionPrincipal(). The DNI check runs
        /// only for non-empty text, so an empty DNI field keeps whatever colour it already has.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            if (!objZalvovexTextEditorDni.Text.Equals(""))
            {
                ComprobarNif(objZalvovexTextEditorDni.Text);
            }

            // The postal code, the retention province and the representative postal code fields
            // may be empty, which clears their descriptions; otherwise they must hold digits,
            // because Convert.ToInt64 throws FormatException on non-numeric text.
            objZalvovexTextEditor_Poblacion.Text = objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : SqlOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
            // The IVA, payment form, zone, currency and retention lookups pass the code text as it
            // stands, with no empty-text guard. What they return for an empty code is decided
            // inside the Tablas classes.
            objZalvovexTextEditor_DescripcionIva.Text = SqlOrathor.Tablas.Ivas.Descripcion(objZalvovexTextEditor_TipoIva.Text, BBDDOrathor.GetConexionPrincipal());
            // The retention province comes from a numeric editor but is read through its Text. It
            // therefore goes through the same empty check and Int64 conversion as the postal code
            // fields.
            objZalvovexTextEditor_DescripcionProvincia.Text = objZalvovexNumericEditor_ProvinciaRetencion.Text.Trim().Length == 0 ? string.Empty : SqlOrathor.Tablas.Provinci.Nombre(System.Convert.ToInt64(objZalvovexNumericEditor_ProvinciaRetencion.Text),BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionPago.Text = SqlOrathor.Tablas.FPago.Descripcion(System.Convert.ToString(objZalvovexTextEditor_FormaPago.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DescripcionZona.Text = SqlOrathor.Tablas.Zonas.Denominacion(System.Convert.ToString(objZalvovexTextEditor_CodigoZona.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DescripcionMoneda.Text = SqlOrathor.Tablas.GMonedas.Denominacion(System.Convert.ToString(objZalvovexTextEditor_CodigoMoneda.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DescripcionRetencion.Text = SqlOrathor.Tablas.Retencio.Descripcion(System.Convert.ToString(objZalvovexTextEditor_CodigoRetencion.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_PoblacionApoderado.Text = objZalvovexTextEditor_PostalApoderado.Text.Trim().Length == 0 ? string.Empty : SqlOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(objZalvovexTextEditor_PostalApoderado.Text), BBDDOrathor.GetConexionPrincipal());
            // objZalvovexTextEditorCodigoPostal, without the underscore, is a different control
            // from the input objZalvovexTextEditor_CodigoPostal. It receives the CodigoPostal
            // lookup result for the code typed in the underscored editor.
            objZalvovexTextEditorCodigoPostal.Text = objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : SqlOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text.Trim()), BBDDOrathor.GetConexionPrincipal());
            // Same pairing for the representative: objZalvovexTextEditor_PostalApoderado is the
            // input, and objZalvovexTextEditorPostalApoderado receives the lookup result.
            objZalvovexTextEditorPostalApoderado.Text = objZalvovexTextEditor_PostalApoderado.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(System.Convert.ToInt64(objZalvovexTextEditor_PostalApoderado.Text.Trim()), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Clears the form's error icons by setting an empty message for each provider, which makes
        /// ErrorProvider hide the icon for that control. Messages are kept per control, so a clear
        /// removes only an icon shown on the control named here. Several providers are cleared on
        /// their description or population editors rather than on the code editors they were
        /// aligned to in inicializarErrorProviders. The tab providers are all cleared on
        /// objLabel_Posicion.
        /// </summary>
        private void LimpiarErrorProvidersFormulario()
        {
            //DNI(existencia en la base de datos)
            objErrorProviderDniDoble.SetError(this.objZalvovexTextEditorDni, "");
            //Postal
            objErrorProviderCodigoPostal.SetError(this.objZalvovexTextEditor_Poblacion, "");
            //Postal Apoderado
            objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "");
            // Código cliente.
            objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditor_Codigo, "");
            // DNI.
            objErrorProviderDni.SetError(this.objZalvovexTextEditorDni, "");
            // Tipos iva.
            objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "");
            // Retencion.
            objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "");
            //Retencion Provincia
            objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "");
            // Grid de cuentas.
            objErrorProviderGridCuentas.SetError(this.objZalvovexWinGridCuentas, "");
            // Forma de pago.
            objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "");
            // Zona.
            objErrorProviderZona.SetError(this.objZalvovexTextEditor_DescripcionZona, "");
            // Moneda.
            objErrorProviderMoneda.SetError(this.objZalvovexTextEditor_DescripcionMoneda, "");
            // Apellido secundario, para ver si incluye un NIF / CIF valido.
            objErrorProviderValidoNif.SetError(this.objZalvovexTextEditor_Apellido2, "");
            // Empresa, para ver si incluye un NIF / CIF valido.
            objErrorProviderValidoCif.SetError(this.objZalvovexTextEditor_Empresa, "");
            // Grid de contactos.
            objErrorProviderGridContactos.SetError(this.objZalvovexWinGridContactos, "");
            // Grid de datos financieros.
            objErrorProviderGridFinanciero.SetError(this.objZalvovexWinGridFinancieros, "");
            // Grid de domiciliacion bancaria.
            objErrorProviderGridDomiciliacionBancaria.SetError(this.objZalvovexWinGridDomiciliacionBancaria, "");
            // Grid de empresas.
            objErrorProviderGridEmpresas.SetError(this.objZalvovexWinGridEmpresa, "");
            // Grid de representantes.
            objErrorProviderGridRepresentante.SetError(this.objZalvovexWinGridRepresentante, "");
            // Grid de tarifas.
            objErrorProviderGridTarifas.SetError(this.objZalvovexWinGridTarifas, "");
            // Grid de precios.
            objErrorProviderGridPrecios.SetError(this.objZalvovexWinGridPreciosOferta, "");
            // Grid de direcciones de entrega.
            objErrorProviderGridEntrega.SetError(this.objZalvovexWinGridDireccionEntrega, "");
            // TabPagesCliente->1
            objErrorProviderTabClientes.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->2
            objErrorProviderTabCuentas.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->3
            objErrorProviderTabFinanciero.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->4
            objErrorProviderTabDomiciliacion.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->5
            objErrorProviderTabGestion.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->6
            objErrorProviderTabTarifas.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->7
            objErrorProviderTabEntrega.SetError(this.objLabel_Posicion, "");
            // TabPagesCliente->8
            objErrorProviderTabApoderado.SetError(this.objLabel_Posicion, "");
        }

        /// <summary>
        /// Metodo que coloca una coma como separador decimal de los precios del grid de precios, 
        /// en base a la cantidad de decimales que tenga.
        /// </summary>
        private void Decimales(string sCantidad)
        {
            // sParteDecimal stays empty when the stripped text has exactly 14 characters. That
            // selects the branch that writes the integer part without a comma.
            string sParteEntera = string.Empty;
            string sParteDecimal = string.Empty;
             // Eliminamos lo posibles decimales añadidos por el usuario en el campo cantidad.
             sCantidad = sCantidad.Replace(".", "").Trim();
             // With both separators removed, the input is a plain run of characters: the first 14
             // are the integer part and the rest are decimals. For example, "1.234,5" becomes
             // "12345".
             sCantidad = sCantidad.Replace(",", "").Trim();

            // Segundo pasamos el numero entero a su variable corrspondiente.
            if (sCantidad.Length == 15)
            {
                // The decimal part is chosen by length: 15 characters gives one decimal, 16 gives
                // two, and 17 or more gives three, ignoring anything past index 16. Example:
                // "000000000012345" has length 15 and yields decimal "5".
                sParteDecimal = sCantidad.Substring(14, 1);
            }
            else if (sCantidad.Length == 16)
            {
                sParteDecimal = sCantidad.Substring(14, 2);
            }
            else if (sCantidad.Length > 16)
            {
                sParteDecimal = sCantidad.Substring(14, 3);
            }

            // The integer part is always the first 14 characters, so the stripped text needs at
            // least 14 of them or Substring throws ArgumentOutOfRangeException. Continuing the
            // example, this gives "00000000001234".
            sParteEntera = sCantidad.Substring(0, 14);

            // Writes to the CLTARTPVP cell of the price grid's active row, so an active row must
            // exist. The example stores "00000000001234,5" with a comma as the decimal separator.
            if(sParteDecimal.Trim().Equals(""))
                this.objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CLTARTPVP"].Value = sParteEntera;
            else
                this.objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CLTARTPVP"].Value = sParteEntera + "," + sParteDecimal;
        }

        /// <summary>
        /// Colours the DNI editor black when the text passes as a NIF or, failing that, as a CIF,
        /// and red otherwise. It returns nothing and sets no error message.
        /// </summary>
        private void ComprobarNif(string sNif)
        {
            // iNumero counts the checks that pass. The CIF test runs only when the NIF test fails,
            // so iNumero ends at 0 or 1.
            int iNumero = 0;
            string sLetra = "";
            // Length is tested on the untrimmed text, so surrounding spaces count toward the
            // 9-character limit while the verifiers receive the trimmed value. A 10-character
            // input turns red without either check running.
            if (sNif.Length <= 9)
            {
                if (FuncionesGenericas.Verificar_NIF(sNif.Trim(), sLetra))
                {
                    iNumero++;
                }
                else if (FuncionesGenericas.Verificar_CIF(sNif.Trim(), sLetra))
                {
                    iNumero++;
                }

                if (iNumero == 0 || iNumero == 2)
                {
                    this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Red;
                }
                else
                {
                    this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Black;
                }
            }
            else
            {
                this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Red;
            }
        }
        #region funciones para el control de los cambios

        /// <summary>
        /// Calls Confirmar section by section in tab order: client, account, financial, management,
        /// rates and delivery. Each header object is confirmed before the grid objects of its
        /// section.
        /// </summary>
        private void ConfirmarCambios()
        {
            //Cliente.
            objClassCabeceraClientes.Confirmar();

            //Condiciones economicas nuevo /cuenta.
            objClassCabeceraCuenta.Confirmar();

            //Financieros.
            objClassCabeceraFinanciero.Confirmar();
            objZalvovexGridSoloClassBancaria.Confirmar();
            objZalvovexGridSoloClassPagos.Confirmar();

            //Gestion nuevo.
            objClassCabeceraGestion.Confirmar();
            objZalvovexGridSoloClassGestionDelegacion.Confirmar();

            //Tarifas nuevo.
            objZalvovexGridSoloClassTarifa1.Confirmar();
            objZalvovexGridSoloClassTarifa2.Confirmar();

            //Entrega nuevo.
            objZalvovexGridSoloClassEntrega.Confirmar();
        }

        /// <summary>
        /// Reloads each section from the database by key and then recomputes its derived
        /// description fields, following the same section order as ConfirmarCambios.
        /// </summary>
        private void Refrescar()
        {
            //Cliente.
            objClassCabeceraClientes.RefrescarPorClave();
            // ActualizarCamposExternosClientes runs after RefrescarPorClave so the descriptions
            // come from the freshly loaded codes rather than the ones shown before the refresh.
            ActualizarCamposExternosClientes();
            //Condiciones economicas nuevo /cuenta.
            objClassCabeceraCuenta.RefrescarPorClave();
            ActualizarCamposExternosCuentas();
            //Financieros.
            
            objClassCabeceraFinanciero.RefrescarPorClave();
            // The payment grid is reloaded before ActualizarCamposExternosFinanciero and the bank
            // grid after it. Only the payment grid's new rows are in place when the financial
            // descriptions are recomputed.
            objZalvovexGridSoloClassPagos.RefrescarGrid();
            ActualizarCamposExternosFinanciero();
            objZalvovexGridSoloClassBancaria.RefrescarGrid();

            //Gestion nuevo.
            objClassCabeceraGestion.RefrescarPorClave();
            // Both management grids are reloaded before ActualizarCamposExternosGestion runs, so
            // the descriptions are computed with the refreshed grid contents in place.
            objZalvovexGridClassGestionRepresentante.RefrescarGrid();
            objZalvovexGridSoloClassGestionDelegacion.RefrescarGrid();
            ActualizarCamposExternosGestion();
            //Tarifas nuevo.
            objZalvovexGridSoloClassTarifa1.RefrescarGrid();
            objZalvovexGridSoloClassTarifa2.RefrescarGrid();

            //Entrega nuevo.
            objZalvovexGridSoloClassEntrega.RefrescarGrid();

        }

        /// <summary>
        /// Metodo para preguntar al usuario si desea salvar los cambios realizados antes de salir
        /// ¿desea guardar los cambios?
        /// </summary>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            //existen cambios que no se han guardado.

            //Cliente.
            //Condiciones economicas nuevo /cuenta.
            //Financieros.
            //Gestion nuevo.
            //Tarifas nuevo.
            //Entrega nuevo.
            if (!this.objClassCabeceraClientes.IsDatosGuardadosEnBaseDatos() ||
                !this.objClassCabeceraCuenta.IsDatosGuardadosEnBaseDatos() ||
                !this.objClassCabeceraFinanciero.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassBancaria.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassPagos.IsDatosGuardadosEnBaseDatos() ||
                !this.objClassCabeceraGestion.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridClassGestionRepresentante.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassGestionDelegacion.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassTarifa1.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassTarifa2.IsDatosGuardadosEnBaseDatos() ||
                !this.objZalvovexGridSoloClassEntrega.IsDatosGuardadosEnBaseDatos()
                )
            {              
                // Reached when at least one of the eleven section objects reports data not yet
                // saved in the database. The question and the title, which is the form caption in
                // lower case, both go through Regionalizar.traducirTexto. The Yes, No or Cancel
                // answer is also kept in the form's DialogResult property before being returned.
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return this.DialogResult;
            }
            // None tells the caller that nothing is pending: no dialog was shown, and the form's
            // DialogResult is left as it was. This value differs from the Yes, No and Cancel
            // answers the dialog can return.
            return System.Windows.Forms.DialogResult.None;
        }
        #endregion
        #endregion
    }
}

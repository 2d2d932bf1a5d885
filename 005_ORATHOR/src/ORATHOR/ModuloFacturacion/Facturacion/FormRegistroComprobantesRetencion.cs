/*
 * Shows and saves the withholding voucher for one invoice, identified by company, client, invoice
 * number, order number and invoice date, all passed to the constructor. On construction the form
 * lays out its controls, copies the keys into read-only header fields and fills the combos. It
 * then loads the client's name and identification and the invoice's taxable bases from the
 * database, computes the derived amounts, translates the controls and appends a screen identifier
 * to the title. While the user edits, each rate combo and base editor recomputes its own amount
 * when it leaves edit mode. Aceptar validates three required fields, inserts or updates the
 * voucher row inside a transaction, then opens the accounting-posting form and closes with OK if
 * that form returns OK. Cancelar asks for confirmation and, on Yes, deletes the row before
 * closing.
 */
namespace ORATHOR.ModuloFacturacion.Facturacion
{

    using System;
    using System.Collections;
    using Zalvovex.WinForms.Util;

    /// <summary>
    /// Summary description for FormRegistroComprobantesRetencion.
    /// </summary>
    public class FormRegistroComprobantesRetencion : System.Windows.Forms.Form, IScreenId
    {
        #region Private Members

        /// <summary>
        /// Company key. It is passed unchanged to every IvaRep and RetRep call and to the posting
        /// form, and together with the invoice number, order number and invoice date it selects the
        /// voucher row.
        /// </summary>
        private System.String sCodEmpresa = null;
        /// <summary>
        /// The client key is kept as a string and converted with Convert.ToInt64 at each use. A
        /// non-numeric value therefore throws in ActualizarCamposExternos, which means the
        /// constructor fails before the form is ever shown.
        /// </summary>
        private System.String sCodCliente = null;
        /// <summary>
        /// Invoice number. It is shown in the header and is one of the four values that select the
        /// voucher row in Existe, Insert, Update and Delete.
        /// </summary>
        private System.String sNumeroFactura = null;
        /// <summary>
        /// Order number. It is never shown on screen, but it is part of the row key and is passed
        /// to the IvaRep base lookups.
        /// </summary>
        private System.String sNumeroOrden = null;
        /// <summary>
        /// Invoice date. Besides being part of the row key, it is passed to
        /// cargarComboPorcentajeIRPF, so the IRPF rates offered depend on this date.
        /// </summary>
        private System.DateTime dFechaFactura;

        #endregion Private Members


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Controls

        private WelriTor.ZalvovexGroupBox zalvovexGroupBox5;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroIdentificacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroIdentificacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoProveedor;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoComprobante;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaRegistro;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEmision;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        /// <summary>
        /// Read-only editor that only CalcularMontoIVA writes to, with the gravada base times the
        /// rate chosen in objZalvovexComboEditorPorcIVA.
        /// </summary>
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoIVA;
        private WelriTor.ZalvovexLabel zalvovexLabel16;
        private WelriTor.ZalvovexLabel zalvovexLabel15;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoICE;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponible0;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleGravada;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleICE;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorPorcIVA;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorPorcICE;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        /// <summary>
        /// The Value of this combo is used as an ArrayList, and element 1 of that list is taken as
        /// the IRPF percentage, both for the calculation and for the saved row.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorIRPFRet;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIRPF;
        private WelriTor.ZalvovexLabel zalvovexLabel28;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIRPF;
        private WelriTor.ZalvovexLabel zalvovexLabel29;
        private WelriTor.ZalvovexLabel zalvovexLabel30;
        private WelriTor.ZalvovexLabel zalvovexLabel32;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorIVAServRet;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorIVABienRet;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaServicio;
        private WelriTor.ZalvovexLabel zalvovexLabel22;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaServicio;
        private WelriTor.ZalvovexLabel zalvovexLabel23;
        private WelriTor.ZalvovexLabel zalvovexLabel24;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaBien;
        private WelriTor.ZalvovexLabel zalvovexLabel21;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaBien;
        private WelriTor.ZalvovexLabel zalvovexLabel19;
        private WelriTor.ZalvovexLabel zalvovexLabel20;
        private WelriTor.ZalvovexLabel zalvovexLabel18;
        private WelriTor.ZalvovexLabel zalvovexLabel17;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        /// <summary>
        /// Required field. ComprobacionErrorProvider rejects a null value, and Confirmar stores the
        /// value through Convert.ToInt64.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNumCompEmitidos;
        /// <summary>
        /// One ErrorProvider per checked field. All of them are created on the components
        /// container, so Dispose releases them.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderFecEmision;
        private System.Windows.Forms.ErrorProvider objErrorProviderFecRegistro;
        private System.Windows.Forms.ErrorProvider objErrorProviderBaseImpBienes;
        private System.Windows.Forms.ErrorProvider objErrorProviderBaseImpServ;
        private System.Windows.Forms.ErrorProvider objErrorProviderValorRetBienes;
        private System.Windows.Forms.ErrorProvider objErrorProviderValorRetServ;
        private System.Windows.Forms.ErrorProvider objErrorProviderNumCompEmitidos;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        /// <summary>
        /// Two options with data values "S" and "N", and index 0 ("S") checked by default.
        /// Confirmar saves the Value's string form as the sSri argument.
        /// </summary>
        private WelriTor.ZalvovexOptionSet zalvovexOptionSetSRI;

        #endregion Controls

        /// <summary>
        /// Constructor del formulario
        /// </summary>
        /// <param name="sEmpresa">Empresa</param>
        /// <param name="sCliente">Cliente</param>
        /// <param name="sNumero">Número de la factura</param>
        /// <param name="sOrden">Número de la orden</param>
        /// <param name="objFecha">Fecha de la factura</param>
        public FormRegistroComprobantesRetencion(String sEmpresa, 
                                                 String sCliente, 
                                                 String sNumero, 
                                                 String sOrden,
                                                 DateTime objFecha)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            
            // record the arguments
            sCodEmpresa = sEmpresa;
            // The keys must be stored before InitializeForm and ActualizarCamposExternos run,
            // because both read these fields. InitializeComponent has to come first as well, so
            // that the controls they write to exist. The combos are loaded before the amounts are
            // calculated, so the calculations read the default combo values rather than empty
            // controls.
            sCodCliente = sCliente;
            sNumeroFactura = sNumero;
            sNumeroOrden = sOrden;
            dFechaFactura = objFecha;

            // Inicializar el formulario
            InitializeForm();
			//Inicializar los valores externos del formulario
		    ActualizarCamposExternos();
			//Regionalizar
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0600110", VelvoRia.LogicaNegocio.DatosUser.Idioma);

			// setScreenId appends to Text with +=, so it runs once per form; calling it a second
			// time would add the identifier to the title twice.
			setScreenId();
        }

        /// <summary>
        /// Carga todos los combos
        /// </summary>
        private void CargarCombos()
        {
            // A connection is fetched here, but only the IRPF rate combo receives it, together
            // with the invoice date; the other combos are loaded without one.
            Zalvovex.BasesDatos.BBDD conexion = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // Each loader gets the combo by ref and fills its list. The codes these lists hold are
            // the ones the Calcular methods switch on.
            VelvoRia.LogicaNegocio.Combos.cargarComboTipoIdCliente(ref objZalvovexComboEditorTipoProveedor);
            VelvoRia.LogicaNegocio.Combos.cargarComboTipoComprobante(ref objZalvovexComboEditorTipoComprobante);
            VelvoRia.LogicaNegocio.Combos.cargarComboIvaBienes(ref objZalvovexComboEditorIVABienRet);
            VelvoRia.LogicaNegocio.Combos.cargarComboIvaServicios(ref objZalvovexComboEditorIVAServRet);
            VelvoRia.LogicaNegocio.Combos.cargarComboPorcentajeIva(ref objZalvovexComboEditorPorcIVA);
            VelvoRia.LogicaNegocio.Combos.cargarComboPorcentajeIRPF(ref objZalvovexComboEditorIRPFRet,
                dFechaFactura, conexion);
        }

        /// <summary>
        /// Método para iniciar el formulario
        /// </summary>
        private void InitializeForm()
        {
            // Setear los parámetros recibidos
            objZalvovexTextEditorCodigoCliente.Text = sCodCliente;
            // The header editors are read-only in the designer, so these values are only
            // displayed. Confirmar saves the fields themselves, not the text in these controls.
            objZalvovexTextEditorNumero.Text = sNumeroFactura;
            objZalvovexDateTimeFecha.Value = dFechaFactura;

			//Deshabilitar botones
            objZalvovexButtonCancelar.Enabled = false;

			// Cancelar is disabled just before this line, and only
			// objZalvovexButtonConfirmar_Click enables it again, after Confirmar has committed.
			// The delete path is therefore reachable only once a save has succeeded in this
			// session.
			objZalvovexButtonConfirmar.Appearance.Image =IxraRex.Imagenes.GetBotonConfirmar();

            // Cargar los combos
            CargarCombos();
        }

        /// <summary>
        /// Inicializar los error provider
        /// </summary>
        private void InicializarErrorProviders()
        {
            // Fecha Registro
            objErrorProviderFecRegistro.SetIconAlignment(objZalvovexDateTimeFechaRegistro,
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            // For each validated editor, this places its error icon on the middle-left with 2
            // pixels of padding, so the icon does not overlap the editor's text.
            objErrorProviderFecRegistro.SetIconPadding(objZalvovexDateTimeFechaRegistro,
                2);
            // Fecha Emisión
            objErrorProviderFecEmision.SetIconAlignment(objZalvovexDateTimeEditorFechaEmision,
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderFecEmision.SetIconPadding(objZalvovexDateTimeEditorFechaEmision,
                2);

            // Base Imponible Bienes
            objErrorProviderBaseImpBienes.SetIconAlignment(objZalvovexCurrencyEditorBaseImponibleIvaBien, 
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderBaseImpBienes.SetIconPadding(objZalvovexCurrencyEditorBaseImponibleIvaBien, 
                2);
            // Base Imponible Servico
            objErrorProviderBaseImpServ.SetIconAlignment(objZalvovexCurrencyEditorBaseImponibleIvaServicio, 
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderBaseImpServ.SetIconPadding(objZalvovexCurrencyEditorBaseImponibleIvaServicio, 
                2);

            // Valor Retenido Bienes
            objErrorProviderValorRetBienes.SetIconAlignment(objZalvovexCurrencyEditorValorRetIvaBien, 
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderValorRetBienes.SetIconPadding(objZalvovexCurrencyEditorValorRetIvaBien, 
                2);
            // Valor Retenido Servicios
            objErrorProviderValorRetBienes.SetIconAlignment(objZalvovexCurrencyEditorValorRetIvaServicio, 
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderValorRetBienes.SetIconPadding(objZalvovexCurrencyEditorValorRetIvaServicio, 
                2);

            // Número comprobantes emitidos
            objErrorProviderNumCompEmitidos.SetIconAlignment(objZalvovexNumericEditorNumCompEmitidos, 
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderNumCompEmitidos.SetIconPadding(objZalvovexNumericEditorNumCompEmitidos, 
                2);
        }

        /// <summary>
        /// Inicializa los campos externos
        /// </summary>
        private void ActualizarCamposExternos()
        {
            // Fills the values that come from the database rather than from the caller. The
            // client's name and identification are read from TeCli, and the 0% base and the
            // gravada base from IvaRep, all keyed by the stored fields.
            Zalvovex.BasesDatos.BBDD conexion = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // Obtener los datos del cliente
            objZalvovexTextEditorNombre.Text = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(
                System.Convert.ToInt64(sCodCliente), conexion);
            // The gravada base must be set before CalcularMontoIVA runs, because that method reads
            // it from the editor. The goods and services withholding bases are not loaded here, so
            // at start-up those two calculations use whatever those editors already hold.
            objZalvovexTextEditorNumeroIdentificacion.Text = VelvoRia.SQLOrathor.Tablas.TeCli.DNI(
                System.Convert.ToInt64(sCodCliente), conexion);

            // Cálcular la base imponible del IVA 0% 
            objZalvovexCurrencyEditorBaseImponible0.Value = VelvoRia.SQLOrathor.Tablas.IvaRep.BaseImpTar0(sCodEmpresa, 
                sNumeroFactura, sNumeroOrden, dFechaFactura, conexion);
            // Calcular la base imponible gravada
            objZalvovexCurrencyEditorBaseImponibleGravada.Value = VelvoRia.SQLOrathor.Tablas.IvaRep.BaseImpGravIva(sCodEmpresa, 
                sNumeroFactura, sNumeroOrden, dFechaFactura, conexion);

            // Calcular monto de IVA
            CalcularMontoIVA();
            // Calcular valor de la retencion en Bienes
            CalcularValorRetenidoBienes();
            // Calcular valor de la retencion en Servicios
            CalcularValorRetenidoServicios();
        }

        /// <summary>
        /// Calclar el valor de la retención de Servicios
        /// </summary>
        private void CalcularValorRetenidoServicios()
        {
            // Maps the services rate code to a percentage: "2" gives 70 and "3" gives 100. "0",
            // "4", any other code and a null value all leave the default of 0, since a switch on a
            // null string matches no case. The Value is cast to String, so a non-string value
            // would throw. For example, a base of 200 with code "2" gives 200 * (70 / 100) = 140.
            // The division is done in decimal, so 70/100 is exactly 0.7 with no integer
            // truncation.
            Decimal BaseImp, PorcRet;
            // Obtener la base imponible
            BaseImp = objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value;
            // Valor de la retencion por defecto
            PorcRet = 0;

            // Obtener el monto en funcion del valor
            switch ((String)objZalvovexComboEditorIVAServRet.Value)
            {
                case "0" :// No aplicar
                    PorcRet = 0;
                    break;
                case "2":// 70% - de retención
                    PorcRet = 70;
                    break;
                case "3":// 100% - de retención
                    PorcRet = 100;
                    break;
                case "4":// Ninguno
                    PorcRet = 0;
                    break;
            }
            // Asignar el valor calculado
            objZalvovexCurrencyEditorValorRetIvaServicio.Value = BaseImp * (PorcRet / 100);

        }//CalcularValorRetenidoServicios

        /// <summary>
        /// Calcular el valor retenido de los bienes
        /// </summary>
        private void CalcularValorRetenidoBienes()
        {
            // Same pattern for goods: "1" gives 30 and "3" gives 100, while "0", any other code or
            // null gives 0. For example, a base of 1000 with code "1" gives 1000 * 0.30 = 300, and
            // with code "3" the whole 1000 is withheld.
            Decimal BaseImp, PorcRet;
            // Obtener la base imponible
            BaseImp = objZalvovexCurrencyEditorBaseImponibleIvaBien.Value;
            // Valor de la retencion por defecto
            PorcRet = 0;

            // Obtener el monto en funcion del valor
            switch ((String)objZalvovexComboEditorIVABienRet.Value)
            {
                case "0" :// No aplicar
                    PorcRet = 0;
                    break;
                case "1":// 30% - de retención
                    PorcRet = 30;
                    break;
                case "3":// 100% - de retención
                    PorcRet = 100;
                    break;
            }
            // Asignar el valor calculado
            objZalvovexCurrencyEditorValorRetIvaBien.Value = BaseImp * (PorcRet / 100);

        }//CalcularValorRetenidoBienes

        /// <summary>
        /// Calcula el monto del IVA en funcion de la base imponible
        /// </summary>
        private void CalcularMontoIVA()
        {
            // Maps the IVA rate code to a percentage: "1" gives 10, "2" gives 12 and "3" gives 14,
            // and anything else gives 0, so the amount shows 0 until a rate is chosen. For
            // example, a gravada base of 250 with code "2" gives 250 * 0.12 = 30.
            Decimal BaseImpGrav, Porc;
            // Obtener la base imponible
            BaseImpGrav = objZalvovexCurrencyEditorBaseImponibleGravada.Value;
            // Valor del IVA por defecto
            Porc = 0;

            // Obtener el porcentaje en funcion del valor
            switch ((String)objZalvovexComboEditorPorcIVA.Value)
            {
                case "1" :// IVA: 10%
                    Porc = 10;
                    break;
                case "2":// IVA: 12%
                    Porc = 12;
                    break;
                case "3":// IVA: 14%
                    Porc = 14;
                    break;
            }
            // Asignar el valor calculado
            objZalvovexCurrencyEditorMontoIVA.Value = BaseImpGrav * (Porc / 100);

        }//CalcularMontoIVA

        /// <summary>
        /// Calcular la base imponible del IRPF
        /// </summary>
        private void CalcularBaseImponibleIRPF()
        {
            // With no IRPF selection (a null Value), the percentage is 0. Otherwise the Value is
            // cast to ArrayList and element 1 is converted to decimal. For example, a base of 500
            // with element 1 equal to 8 gives 500 * (8 / 100) = 40.
            Decimal BaseImp, Porc;
            // Obtener la base imponible
            BaseImp = objZalvovexCurrencyEditorBaseImponibleIRPF.Value;
            // Obtener el valor del porcentaje
            Porc = objZalvovexComboEditorIRPFRet.Value == null ? 0 :
                Convert.ToDecimal(((ArrayList)objZalvovexComboEditorIRPFRet.Value)[1]);
            // Asignar valor calculado
            objZalvovexCurrencyEditorValorRetIRPF.Value = BaseImp * (Porc / 100);
        }

        /// <summary>
        /// Realiza la comprobación de los error providers
        /// </summary>
        /// <returns>Verdadero en el caso de que todos los datos sean correctos</returns>
        private Boolean ComprobacionErrorProvider()
        {
            // Normalizar la variable de control errores a true
            Boolean bComprobacionCorrecta = true;

            // The three checks are independent ifs rather than an early return, so every missing
            // field gets its error icon in the same pass. The result is false if any of them is
            // empty.
            if (objZalvovexDateTimeFechaRegistro.Value == null)
            {
                objErrorProviderFecRegistro.SetError(objZalvovexDateTimeFechaRegistro,
                    "Debe introducir una fecha de registro");
                bComprobacionCorrecta = false;
            }

            // The error on the emission date, like the one on the registration date, is cleared by
            // that editor's ValueChanged handler as soon as the user picks a date.
            if (objZalvovexDateTimeEditorFechaEmision.Value == null)
            {
                objErrorProviderFecEmision.SetError(objZalvovexDateTimeEditorFechaEmision,
                    "Debe introducir una fecha de emisión");
                bComprobacionCorrecta = false;
            }

            if (objZalvovexNumericEditorNumCompEmitidos.Value == null)
            {
                objErrorProviderNumCompEmitidos.SetError(objZalvovexNumericEditorNumCompEmitidos,
                    "Debe introducir números de comprobantes emitidos");
                bComprobacionCorrecta = false;
            }

            // True only when all three fields have a value. Amounts, combos and dates are not
            // checked here beyond being non-null.
            return bComprobacionCorrecta;
        }

        /// <summary>
        /// Método para la confirmación del formulario
        /// </summary>
        private void Confirmar()
        {
            // new DateTime(1, 1, 1) equals DateTime.MinValue. It is passed as the period argument
            // to both Insert and Update.
            DateTime dPeriodo = new DateTime(1, 1, 1);
            // Existe decides between Insert and Update using the four key fields, and both receive
            // the same argument list, with each call fetching the connection again through
            // GetConexionPrincipal. The reads of TipoComprobante, TipoProveedor and the IRPF combo
            // throw if nothing is selected, which rolls the transaction back. The IVA rate combos,
            // by contrast, pass through Convert.ToInt64, which turns a null value into 0.
            try
            {
                // Inicio la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().beginTransaction();
                
                // Obtener valor seleccionado del optionSet
                String sSri = zalvovexOptionSetSRI.Value.ToString();

                // Actualiza el registro
                if (!VelvoRia.SQLOrathor.Tablas.RetRep.Existe(sCodEmpresa, sNumeroFactura, sNumeroOrden, dFechaFactura,
                    Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // Insertar registro en tabla RetRep
                    VelvoRia.SQLOrathor.Tablas.RetRep.Insert(
                         System.Convert.ToInt64(sCodCliente),
                         objZalvovexTextEditorNombre.Text,
                         sNumeroFactura,
                         dFechaFactura,
                         objZalvovexTextEditorNumeroIdentificacion.Text,
                         objZalvovexComboEditorTipoComprobante.Value.ToString(),
                         objZalvovexComboEditorTipoProveedor.Value.ToString(),
                         Convert.ToDateTime(objZalvovexDateTimeFechaRegistro.Value),
                         Convert.ToInt64(objZalvovexNumericEditorNumCompEmitidos.Value),
                         objZalvovexCurrencyEditorBaseImponible0.Value,
                         objZalvovexCurrencyEditorBaseImponibleGravada.Value,
                         System.Convert.ToInt64(objZalvovexComboEditorPorcIVA.Value),
                         objZalvovexCurrencyEditorMontoIVA.Value,
                         objZalvovexCurrencyEditorBaseImponibleIvaBien.Value,
                         System.Convert.ToInt64(objZalvovexComboEditorIVABienRet.Value),
                         objZalvovexCurrencyEditorValorRetIvaBien.Value,
                         objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value,
                         System.Convert.ToInt64(objZalvovexComboEditorIVAServRet.Value),
                         objZalvovexCurrencyEditorValorRetIvaServicio.Value,
                         objZalvovexCurrencyEditorBaseImponibleIRPF.Value,
                         System.Convert.ToInt64(((ArrayList)objZalvovexComboEditorIRPFRet.Value)[1]),
                         objZalvovexCurrencyEditorValorRetIRPF.Value,
                         sCodEmpresa, dPeriodo, sNumeroOrden, sSri,
                         Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }// if 
                else
                {
                    // Modificar registro en tabla RetRep
                    VelvoRia.SQLOrathor.Tablas.RetRep.Update(
                        System.Convert.ToInt64(sCodCliente),
                        objZalvovexTextEditorNombre.Text,
                        sNumeroFactura,
                        dFechaFactura,
                        objZalvovexTextEditorNumeroIdentificacion.Text,
                        objZalvovexComboEditorTipoComprobante.Value.ToString(),
                        objZalvovexComboEditorTipoProveedor.Value.ToString(),
                        Convert.ToDateTime(objZalvovexDateTimeFechaRegistro.Value),
                        Convert.ToInt64(objZalvovexNumericEditorNumCompEmitidos.Value),
                        objZalvovexCurrencyEditorBaseImponible0.Value,
                        objZalvovexCurrencyEditorBaseImponibleGravada.Value,
                        System.Convert.ToInt64(objZalvovexComboEditorPorcIVA.Value),
                        objZalvovexCurrencyEditorMontoIVA.Value,
                        objZalvovexCurrencyEditorBaseImponibleIvaBien.Value,
                        System.Convert.ToInt64(objZalvovexComboEditorIVABienRet.Value),
                        objZalvovexCurrencyEditorValorRetIvaBien.Value,
                        objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value,
                        System.Convert.ToInt64(objZalvovexComboEditorIVAServRet.Value),
                        objZalvovexCurrencyEditorValorRetIvaServicio.Value,
                        objZalvovexCurrencyEditorBaseImponibleIRPF.Value,
                        System.Convert.ToInt64(((ArrayList)objZalvovexComboEditorIRPFRet.Value)[1]),
                        objZalvovexCurrencyEditorValorRetIRPF.Value,
                        sCodEmpresa, dPeriodo, sNumeroOrden, sSri,
                        Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }

                // Comiteo de la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().commitTransaction();
            }
            catch (Exception)
            {
                // Rollback de la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
                // The error is rethrown and shown by the caller, which does not continue after
                // the rollback.
                throw;
            }
        }

        /// <summary>
        /// Método para la cancelación del formulario
        /// </summary>
        private void Cancelar()
        {
            // Deletes the voucher row selected by the four key fields inside a transaction. Unlike
            // Confirmar, it catches and shows any error itself and does not rethrow, so the caller
            // goes on to close the form even when the delete was rolled back.
            try
            {
                // Inicio la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().beginTransaction();

                VelvoRia.SQLOrathor.Tablas.RetRep.Delete(sCodEmpresa, sNumeroFactura, sNumeroOrden, dFechaFactura,
                    Comunicacion.BBDDOrathor.GetConexionPrincipal());                

                // Comiteo de la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().commitTransaction();
            }
            catch (GarlaVan.BrariTorException e)
            {
                // Rollback de la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
                // Both catch blocks roll back and show the error the same way. The
                // BrariTorException block has to come before the general Exception block, or it
                // could never be reached.
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(e);
                fe.ShowDialog();
            }
            catch (Exception e)
            {
                // Rollback de la transacción
                Comunicacion.BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(e);
                fe.ShowDialog();
            }        
        }
        /// <summary>
        /// Acción del botón aceptar
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            // Validation, saving and the posting dialog all run inside this one try, so any
            // failure is shown here and the form stays open.
            try
            {
                // When validation fails, the error icons are set, nothing is saved and the buttons
                // are left as they were.
                if (ComprobacionErrorProvider())
                {
                    // Confirmar rethrows on failure. The button swap and the posting form below
                    // therefore happen only after a commit.
                    Confirmar();
                    // Modificar botones
                    objZalvovexButtonCancelar.Enabled = true;
                    // From here on, Aceptar stays disabled, so the same record cannot be saved
                    // twice from this form. The only enabled button left is Cancelar, which offers
                    // to delete the record.
                    objZalvovexButtonConfirmar.Enabled = false;

                    // Llamar al formulario de imputación contable
                    FormImputacionContable frmImp = 
                        Comunicacion.ModuloFacturacion.Facturacion.getFormImputacionContable(
                        sCodEmpresa, System.Convert.ToInt64(sCodCliente), sNumeroFactura, sNumeroOrden, dFechaFactura);
                    // The posting form is modal and opened with the same keys. Only an OK result
                    // closes this dialog with DialogResult.OK. Any other result leaves the saved
                    // row in place and this form open.
                    if (frmImp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // This catches failures rethrown by Confirmar and others, such as the client code
                // conversion or the posting dialog.
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(ex);
                // Shows the error in the common exception dialog. The form stays open with its
                // buttons in whatever state they reached before the failure.
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(ex);
                fe.ShowDialog();
            }

        }

        /// <summary>
        /// Acción del botón cancelar
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            // Both answers close the form. Only Yes deletes the saved row first, and a failed
            // delete is reported by Cancelar before the form closes.
            try
            {
                System.Windows.Forms.DialogResult res;
                res = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("se borrarán los datos del comprobante actual", "¿desea borrar los datos?"),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"),
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo,
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);

                // Yes is the only answer that reaches Cancelar; No, or closing the message box,
                // falls to the else branch.
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    Cancelar();
                    Close();
                }
                else 
                {
                    // Closing without deleting keeps the row that Confirmar saved. DialogResult is
                    // not set to OK on this path.
                    Close();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(ex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(ex);
                fe.ShowDialog();
            }

        }
        /// <summary>
        /// El valor de la fecha registro ha cambiado
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexDateTimeFechaRegistro_ValueChanged(object sender, System.EventArgs e)
        {
            // Quitar el mensaje de error si existe
            objErrorProviderFecRegistro.SetError(objZalvovexDateTimeFechaRegistro, "");
        }

        /// <summary>
        /// El valor de la fecha emisión ha cambiado
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexDateTimeEditorFechaEmision_ValueChanged(object sender, System.EventArgs e)
        {
            // Quitar el mensaje de error si existe
            objErrorProviderFecEmision.SetError(objZalvovexDateTimeEditorFechaEmision, "");
        }

        /// <summary>
        /// Volver a calcular la base imponible del IRPF
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexCurrencyEditorBaseImponibleIRPF_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // The recalculation runs only when the editor leaves edit mode, so the withheld value
            // shown lags typing until focus moves. If no IRPF percentage is selected yet,
            // CalcularBaseImponibleIRPF uses a percentage of 0.
            CalcularBaseImponibleIRPF();
        }

        /// <summary>
        /// Volver a calcular la base imponible del IRPF
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexComboEditorIRPFRet_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Choosing another IRPF rate recalculates the withheld amount with the current base,
            // in the same way the base editor's handler does.
            CalcularBaseImponibleIRPF();
        }

        /// <summary>
        /// Calcula de nuevo la retención de I.V.A. de Bienes
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexCurrencyEditorBaseImponibleIvaBien_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Recomputes the goods withholding once the base editor leaves edit mode, so the
            // amount shown can lag behind typing until focus moves.
            CalcularValorRetenidoBienes();
        }

        /// <summary>
        /// Calcula de nuevo la retención de I.V.A. de Bienes
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexComboEditorIVABienRet_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Choosing another goods rate code recomputes the amount with the current goods base.
            CalcularValorRetenidoBienes();
        }

        /// <summary>
        /// Calcular la retención del I.V.A. de Servicios
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexCurrencyEditorBaseImponibleIvaServicio_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Same as the goods handler, applied to the services base and the services amount.
            CalcularValorRetenidoServicios();
        }

        /// <summary>
        /// Calcular la retención del I.V.A. de Servicios
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexComboEditorIVAServRet_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Choosing another services rate code recomputes the services amount with the current
            // services base.
            CalcularValorRetenidoServicios();
        }

        /// <summary>
        /// Calcular el monto de IVA en función de la base imponible
        /// </summary>
        /// <param name="sender">El objeto que envia el mensaje</param>
        /// <param name="e">Los argumentos del evento</param>
        private void objZalvovexComboEditorPorcIVA_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // The gravada base editor is read-only, so after loading, this combo is the only thing
            // that triggers a new IVA amount.
            CalcularMontoIVA();
        }

        #region IScreenId Members

        /// <summary>
        /// Required by IScreenId. It appends to the form's caption the string form of a ScreenId
        /// built from the module and screen codes.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId=new VelvoRia.WinForms.Util.ScreenId("06","0600110");
            // The += concatenates the ScreenId's ToString result after the existing title, which
            // at this point has already been translated by the constructor.
            this.Text+=screenId;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container holds the error providers created in InitializeComponent,
            // so disposing it releases them. The controls themselves are disposed by the base
            // Form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegistroComprobantesRetencion));
			this.zalvovexGroupBox5 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTextEditorNumeroIdentificacion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNumeroIdentificacion = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeFecha = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexTextEditorNumero = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorTipoProveedor = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorTipoComprobante = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeFechaRegistro = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaEmision = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorMontoIVA = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorMontoICE = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorBaseImponible0 = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorBaseImponibleGravada = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorBaseImponibleICE = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexComboEditorPorcIVA = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexComboEditorPorcICE = new WelriTor.ZalvovexComboEditor();
			this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
			this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexComboEditorIRPFRet = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexCurrencyEditorBaseImponibleIRPF = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel28 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorValorRetIRPF = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel29 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel30 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel32 = new WelriTor.ZalvovexLabel();
			this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexComboEditorIVAServRet = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexComboEditorIVABienRet = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel22 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorValorRetIvaServicio = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel23 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel24 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel21 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorValorRetIvaBien = new WelriTor.ZalvovexCurrencyEditor();
			this.zalvovexLabel19 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel20 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel18 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
			this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
			this.zalvovexOptionSetSRI = new WelriTor.ZalvovexOptionSet();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorNumCompEmitidos = new WelriTor.ZalvovexNumericEditor();
			this.objErrorProviderFecEmision = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderFecRegistro = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderBaseImpBienes = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderBaseImpServ = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderValorRetBienes = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderValorRetServ = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNumCompEmitidos = new System.Windows.Forms.ErrorProvider(this.components);
			this.zalvovexGroupBox5.SuspendLayout();
			this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroIdentificacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoComprobante)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaRegistro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEmision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoICE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponible0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleGravada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleICE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPorcIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPorcICE)).BeginInit();
			this.zalvovexGroupBox2.SuspendLayout();
			this.zalvovexGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIRPFRet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIRPF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIRPF)).BeginInit();
			this.zalvovexGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIVAServRet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIVABienRet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIvaServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIvaBien)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIvaBien)).BeginInit();
			this.zalvovexGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexOptionSetSRI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumCompEmitidos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecEmision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecRegistro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBaseImpBienes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBaseImpServ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValorRetBienes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValorRetServ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumCompEmitidos)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexGroupBox5
			// 
			this.zalvovexGroupBox5.Clave = false;
			this.zalvovexGroupBox5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonConfirmar);
			this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonCancelar);
			this.zalvovexGroupBox5.Location = new System.Drawing.Point(10, 455);
			this.zalvovexGroupBox5.ModificableDiseño = true;
			this.zalvovexGroupBox5.ModificableHabilitado = true;
			this.zalvovexGroupBox5.ModificableVisible = true;
			this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
			this.zalvovexGroupBox5.ZalvovexVisible = true;
			this.zalvovexGroupBox5.Size = new System.Drawing.Size(647, 47);
			this.zalvovexGroupBox5.SoloLectura = false;
			this.zalvovexGroupBox5.TabIndex = 2;
			this.zalvovexGroupBox5.TabStop = false;
			this.zalvovexGroupBox5.Text = "Acciones";
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(416, 18);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 0;
			this.objZalvovexButtonConfirmar.Text = "Aceptar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(522, 18);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 1;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexGroupBoxDatosFactura
			// 
			this.objZalvovexGroupBoxDatosFactura.Clave = false;
			this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumeroIdentificacion);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumeroIdentificacion);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNombre);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFecha);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumero);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
			this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
			this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(10, 6);
			this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
			this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
			this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(647, 80);
			this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
			this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
			this.objZalvovexGroupBoxDatosFactura.TabStop = false;
			this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
			// 
			// objZalvovexTextEditorNumeroIdentificacion
			// 
			this.objZalvovexTextEditorNumeroIdentificacion.AutoSize = false;
			this.objZalvovexTextEditorNumeroIdentificacion.Clave = false;
			this.objZalvovexTextEditorNumeroIdentificacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroIdentificacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroIdentificacion.Location = new System.Drawing.Point(363, 48);
			this.objZalvovexTextEditorNumeroIdentificacion.MaxLength = 4;
			this.objZalvovexTextEditorNumeroIdentificacion.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroIdentificacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroIdentificacion.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroIdentificacion.Name = "objZalvovexTextEditorNumeroIdentificacion";
			this.objZalvovexTextEditorNumeroIdentificacion.ReadOnly = true;
			this.objZalvovexTextEditorNumeroIdentificacion.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroIdentificacion.Size = new System.Drawing.Size(265, 21);
			this.objZalvovexTextEditorNumeroIdentificacion.SoloLectura = true;
			this.objZalvovexTextEditorNumeroIdentificacion.TabIndex = 9;
			this.objZalvovexTextEditorNumeroIdentificacion.TabStop = false;
			// 
			// objZalvovexLabelNumeroIdentificacion
			// 
			this.objZalvovexLabelNumeroIdentificacion.Clave = false;
			this.objZalvovexLabelNumeroIdentificacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroIdentificacion.Location = new System.Drawing.Point(328, 53);
			this.objZalvovexLabelNumeroIdentificacion.ModificableDiseño = true;
			this.objZalvovexLabelNumeroIdentificacion.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroIdentificacion.ModificableVisible = true;
			this.objZalvovexLabelNumeroIdentificacion.Name = "objZalvovexLabelNumeroIdentificacion";
			this.objZalvovexLabelNumeroIdentificacion.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroIdentificacion.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelNumeroIdentificacion.SoloLectura = false;
			this.objZalvovexLabelNumeroIdentificacion.TabIndex = 8;
			this.objZalvovexLabelNumeroIdentificacion.Text = "Nº Id";
			// 
			// objZalvovexTextEditorNombre
			// 
			this.objZalvovexTextEditorNombre.AutoSize = false;
			this.objZalvovexTextEditorNombre.Clave = false;
			this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(224, 16);
			this.objZalvovexTextEditorNombre.MaxLength = 4;
			this.objZalvovexTextEditorNombre.ModificableDiseño = true;
			this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombre.ModificableVisible = false;
			this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
			this.objZalvovexTextEditorNombre.ReadOnly = true;
			this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(404, 21);
			this.objZalvovexTextEditorNombre.SoloLectura = true;
			this.objZalvovexTextEditorNombre.TabIndex = 3;
			this.objZalvovexTextEditorNombre.TabStop = false;
			// 
			// objZalvovexLabelNombre
			// 
			this.objZalvovexLabelNombre.Clave = false;
			this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombre.Location = new System.Drawing.Point(168, 21);
			this.objZalvovexLabelNombre.ModificableDiseño = true;
			this.objZalvovexLabelNombre.ModificableHabilitado = true;
			this.objZalvovexLabelNombre.ModificableVisible = true;
			this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
			this.objZalvovexLabelNombre.ZalvovexVisible = true;
			this.objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelNombre.SoloLectura = false;
			this.objZalvovexLabelNombre.TabIndex = 2;
			this.objZalvovexLabelNombre.Text = "Nombre";
			// 
			// objZalvovexDateTimeFecha
			// 
			this.objZalvovexDateTimeFecha.Clave = false;
			this.objZalvovexDateTimeFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(224, 48);
			this.objZalvovexDateTimeFecha.ModificableDiseño = true;
			this.objZalvovexDateTimeFecha.ModificableHabilitado = true;
			this.objZalvovexDateTimeFecha.ModificableVisible = true;
			this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
			this.objZalvovexDateTimeFecha.ReadOnly = true;
			this.objZalvovexDateTimeFecha.ZalvovexVisible = true;
			this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeFecha.SoloLectura = true;
			this.objZalvovexDateTimeFecha.TabIndex = 7;
			this.objZalvovexDateTimeFecha.TabStop = false;
			this.objZalvovexDateTimeFecha.Value = null;
			// 
			// objZalvovexTextEditorNumero
			// 
			this.objZalvovexTextEditorNumero.AutoSize = false;
			this.objZalvovexTextEditorNumero.Clave = false;
			this.objZalvovexTextEditorNumero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumero.Location = new System.Drawing.Point(80, 48);
			this.objZalvovexTextEditorNumero.MaxLength = 4;
			this.objZalvovexTextEditorNumero.ModificableDiseño = true;
			this.objZalvovexTextEditorNumero.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumero.ModificableVisible = false;
			this.objZalvovexTextEditorNumero.Name = "objZalvovexTextEditorNumero";
			this.objZalvovexTextEditorNumero.ReadOnly = true;
			this.objZalvovexTextEditorNumero.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumero.Size = new System.Drawing.Size(72, 21);
			this.objZalvovexTextEditorNumero.SoloLectura = true;
			this.objZalvovexTextEditorNumero.TabIndex = 5;
			this.objZalvovexTextEditorNumero.TabStop = false;
			// 
			// objZalvovexLabelNumero
			// 
			this.objZalvovexLabelNumero.Clave = false;
			this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
			this.objZalvovexLabelNumero.ModificableDiseño = true;
			this.objZalvovexLabelNumero.ModificableHabilitado = true;
			this.objZalvovexLabelNumero.ModificableVisible = true;
			this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
			this.objZalvovexLabelNumero.ZalvovexVisible = true;
			this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelNumero.SoloLectura = false;
			this.objZalvovexLabelNumero.TabIndex = 4;
			this.objZalvovexLabelNumero.Text = "Número";
			// 
			// objZalvovexTextEditorCodigoCliente
			// 
			this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
			this.objZalvovexTextEditorCodigoCliente.Clave = false;
			this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(80, 16);
			this.objZalvovexTextEditorCodigoCliente.MaxLength = 4;
			this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
			this.objZalvovexTextEditorCodigoCliente.ReadOnly = true;
			this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(72, 21);
			this.objZalvovexTextEditorCodigoCliente.SoloLectura = true;
			this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
			this.objZalvovexTextEditorCodigoCliente.TabStop = false;
			// 
			// objZalvovexLabelFecha
			// 
			this.objZalvovexLabelFecha.Clave = false;
			this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecha.Location = new System.Drawing.Point(168, 53);
			this.objZalvovexLabelFecha.ModificableDiseño = true;
			this.objZalvovexLabelFecha.ModificableHabilitado = true;
			this.objZalvovexLabelFecha.ModificableVisible = true;
			this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
			this.objZalvovexLabelFecha.ZalvovexVisible = true;
			this.objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelFecha.SoloLectura = false;
			this.objZalvovexLabelFecha.TabIndex = 6;
			this.objZalvovexLabelFecha.Text = "Fecha";
			// 
			// objZalvovexLabelProveedor
			// 
			this.objZalvovexLabelProveedor.Clave = false;
			this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
			this.objZalvovexLabelProveedor.ModificableDiseño = true;
			this.objZalvovexLabelProveedor.ModificableHabilitado = true;
			this.objZalvovexLabelProveedor.ModificableVisible = true;
			this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
			this.objZalvovexLabelProveedor.ZalvovexVisible = true;
			this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelProveedor.SoloLectura = false;
			this.objZalvovexLabelProveedor.TabIndex = 0;
			this.objZalvovexLabelProveedor.Text = "Cliente";
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(18, 23);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(116, 15);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 0;
			this.zalvovexLabel3.Text = "Tipo Id. Cliente";
			// 
			// objZalvovexComboEditorTipoProveedor
			// 
			this.objZalvovexComboEditorTipoProveedor.Clave = false;
			this.objZalvovexComboEditorTipoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipoProveedor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorTipoProveedor.Location = new System.Drawing.Point(142, 20);
			this.objZalvovexComboEditorTipoProveedor.ModificableDiseño = true;
			this.objZalvovexComboEditorTipoProveedor.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipoProveedor.ModificableVisible = false;
			this.objZalvovexComboEditorTipoProveedor.Name = "objZalvovexComboEditorTipoProveedor";
			this.objZalvovexComboEditorTipoProveedor.ZalvovexVisible = true;
			this.objZalvovexComboEditorTipoProveedor.Size = new System.Drawing.Size(276, 21);
			this.objZalvovexComboEditorTipoProveedor.SoloLectura = false;
			this.objZalvovexComboEditorTipoProveedor.TabIndex = 1;
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(18, 51);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(116, 15);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 2;
			this.zalvovexLabel4.Text = "Tipo de Comprobante";
			// 
			// objZalvovexComboEditorTipoComprobante
			// 
			this.objZalvovexComboEditorTipoComprobante.Clave = false;
			this.objZalvovexComboEditorTipoComprobante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipoComprobante.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorTipoComprobante.Location = new System.Drawing.Point(142, 47);
			this.objZalvovexComboEditorTipoComprobante.ModificableDiseño = true;
			this.objZalvovexComboEditorTipoComprobante.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipoComprobante.ModificableVisible = false;
			this.objZalvovexComboEditorTipoComprobante.Name = "objZalvovexComboEditorTipoComprobante";
			this.objZalvovexComboEditorTipoComprobante.ZalvovexVisible = true;
			this.objZalvovexComboEditorTipoComprobante.Size = new System.Drawing.Size(480, 21);
			this.objZalvovexComboEditorTipoComprobante.SoloLectura = false;
			this.objZalvovexComboEditorTipoComprobante.TabIndex = 3;
			// 
			// zalvovexLabel5
			// 
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(441, 78);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(97, 15);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 8;
			this.zalvovexLabel5.Text = "Fecha Registro";
			// 
			// objZalvovexDateTimeFechaRegistro
			// 
			this.objZalvovexDateTimeFechaRegistro.Clave = false;
			this.objZalvovexDateTimeFechaRegistro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeFechaRegistro.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeFechaRegistro.Location = new System.Drawing.Point(534, 75);
			this.objZalvovexDateTimeFechaRegistro.ModificableDiseño = true;
			this.objZalvovexDateTimeFechaRegistro.ModificableHabilitado = true;
			this.objZalvovexDateTimeFechaRegistro.ModificableVisible = true;
			this.objZalvovexDateTimeFechaRegistro.Name = "objZalvovexDateTimeFechaRegistro";
			this.objZalvovexDateTimeFechaRegistro.ZalvovexVisible = true;
			this.objZalvovexDateTimeFechaRegistro.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeFechaRegistro.SoloLectura = false;
			this.objZalvovexDateTimeFechaRegistro.TabIndex = 9;
			this.objZalvovexDateTimeFechaRegistro.Value = null;
			this.objZalvovexDateTimeFechaRegistro.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeFechaRegistro_ValueChanged);
			// 
			// zalvovexLabel7
			// 
			this.zalvovexLabel7.Clave = false;
			this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel7.Location = new System.Drawing.Point(18, 79);
			this.zalvovexLabel7.ModificableDiseño = true;
			this.zalvovexLabel7.ModificableHabilitado = true;
			this.zalvovexLabel7.ModificableVisible = true;
			this.zalvovexLabel7.Name = "zalvovexLabel7";
			this.zalvovexLabel7.ZalvovexVisible = true;
			this.zalvovexLabel7.Size = new System.Drawing.Size(116, 15);
			this.zalvovexLabel7.SoloLectura = false;
			this.zalvovexLabel7.TabIndex = 4;
			this.zalvovexLabel7.Text = "Nº Comp. Emitidos";
			// 
			// zalvovexLabel8
			// 
			this.zalvovexLabel8.Clave = false;
			this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel8.Location = new System.Drawing.Point(441, 106);
			this.zalvovexLabel8.ModificableDiseño = true;
			this.zalvovexLabel8.ModificableHabilitado = true;
			this.zalvovexLabel8.ModificableVisible = true;
			this.zalvovexLabel8.Name = "zalvovexLabel8";
			this.zalvovexLabel8.ZalvovexVisible = true;
			this.zalvovexLabel8.Size = new System.Drawing.Size(97, 15);
			this.zalvovexLabel8.SoloLectura = false;
			this.zalvovexLabel8.TabIndex = 12;
			this.zalvovexLabel8.Text = "Fecha Emisión";
			// 
			// objZalvovexDateTimeEditorFechaEmision
			// 
			this.objZalvovexDateTimeEditorFechaEmision.Clave = false;
			this.objZalvovexDateTimeEditorFechaEmision.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaEmision.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFechaEmision.Location = new System.Drawing.Point(534, 103);
			this.objZalvovexDateTimeEditorFechaEmision.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaEmision.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaEmision.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaEmision.Name = "objZalvovexDateTimeEditorFechaEmision";
			this.objZalvovexDateTimeEditorFechaEmision.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFechaEmision.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFechaEmision.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaEmision.TabIndex = 13;
			this.objZalvovexDateTimeEditorFechaEmision.Value = null;
			this.objZalvovexDateTimeEditorFechaEmision.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaEmision_ValueChanged);
			// 
			// zalvovexLabel10
			// 
			this.zalvovexLabel10.Clave = false;
			this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel10.Location = new System.Drawing.Point(18, 106);
			this.zalvovexLabel10.ModificableDiseño = true;
			this.zalvovexLabel10.ModificableHabilitado = true;
			this.zalvovexLabel10.ModificableVisible = true;
			this.zalvovexLabel10.Name = "zalvovexLabel10";
			this.zalvovexLabel10.ZalvovexVisible = true;
			this.zalvovexLabel10.Size = new System.Drawing.Size(116, 15);
			this.zalvovexLabel10.SoloLectura = false;
			this.zalvovexLabel10.TabIndex = 10;
			this.zalvovexLabel10.Text = "Base Imponible 0%";
			// 
			// zalvovexLabel11
			// 
			this.zalvovexLabel11.Clave = false;
			this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel11.Location = new System.Drawing.Point(18, 132);
			this.zalvovexLabel11.ModificableDiseño = true;
			this.zalvovexLabel11.ModificableHabilitado = true;
			this.zalvovexLabel11.ModificableVisible = true;
			this.zalvovexLabel11.Name = "zalvovexLabel11";
			this.zalvovexLabel11.ZalvovexVisible = true;
			this.zalvovexLabel11.Size = new System.Drawing.Size(155, 15);
			this.zalvovexLabel11.SoloLectura = false;
			this.zalvovexLabel11.TabIndex = 14;
			this.zalvovexLabel11.Text = "Base Imponible Gravada";
			// 
			// zalvovexLabel12
			// 
			this.zalvovexLabel12.Clave = false;
			this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel12.Location = new System.Drawing.Point(260, 135);
			this.zalvovexLabel12.ModificableDiseño = true;
			this.zalvovexLabel12.ModificableHabilitado = true;
			this.zalvovexLabel12.ModificableVisible = true;
			this.zalvovexLabel12.Name = "zalvovexLabel12";
			this.zalvovexLabel12.ZalvovexVisible = true;
			this.zalvovexLabel12.Size = new System.Drawing.Size(60, 15);
			this.zalvovexLabel12.SoloLectura = false;
			this.zalvovexLabel12.TabIndex = 16;
			this.zalvovexLabel12.Text = "% I.V.A.";
			// 
			// zalvovexLabel13
			// 
			this.zalvovexLabel13.Clave = false;
			this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel13.Location = new System.Drawing.Point(441, 134);
			this.zalvovexLabel13.ModificableDiseño = true;
			this.zalvovexLabel13.ModificableHabilitado = true;
			this.zalvovexLabel13.ModificableVisible = true;
			this.zalvovexLabel13.Name = "zalvovexLabel13";
			this.zalvovexLabel13.ZalvovexVisible = true;
			this.zalvovexLabel13.Size = new System.Drawing.Size(90, 15);
			this.zalvovexLabel13.SoloLectura = false;
			this.zalvovexLabel13.TabIndex = 18;
			this.zalvovexLabel13.Text = "Monto de I.V.A.";
			// 
			// objZalvovexCurrencyEditorMontoIVA
			// 
			this.objZalvovexCurrencyEditorMontoIVA.AutoSize = false;
			this.objZalvovexCurrencyEditorMontoIVA.Clave = false;
			this.objZalvovexCurrencyEditorMontoIVA.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorMontoIVA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorMontoIVA.Location = new System.Drawing.Point(534, 131);
			this.objZalvovexCurrencyEditorMontoIVA.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorMontoIVA.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorMontoIVA.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorMontoIVA.ModificableVisible = true;
			this.objZalvovexCurrencyEditorMontoIVA.Name = "objZalvovexCurrencyEditorMontoIVA";
			this.objZalvovexCurrencyEditorMontoIVA.PromptChar = ' ';
			this.objZalvovexCurrencyEditorMontoIVA.ReadOnly = true;
			this.objZalvovexCurrencyEditorMontoIVA.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorMontoIVA.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexCurrencyEditorMontoIVA.SoloLectura = true;
			this.objZalvovexCurrencyEditorMontoIVA.TabIndex = 19;
			this.objZalvovexCurrencyEditorMontoIVA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorMontoIVA.TabStop = false;
			// 
			// zalvovexLabel16
			// 
			this.zalvovexLabel16.Clave = false;
			this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel16.Location = new System.Drawing.Point(18, 159);
			this.zalvovexLabel16.ModificableDiseño = true;
			this.zalvovexLabel16.ModificableHabilitado = true;
			this.zalvovexLabel16.ModificableVisible = true;
			this.zalvovexLabel16.Name = "zalvovexLabel16";
			this.zalvovexLabel16.ZalvovexVisible = true;
			this.zalvovexLabel16.Size = new System.Drawing.Size(155, 15);
			this.zalvovexLabel16.SoloLectura = false;
			this.zalvovexLabel16.TabIndex = 20;
			this.zalvovexLabel16.Text = "Base Imponible I.C.E.";
			// 
			// zalvovexLabel15
			// 
			this.zalvovexLabel15.Clave = false;
			this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel15.Location = new System.Drawing.Point(260, 162);
			this.zalvovexLabel15.ModificableDiseño = true;
			this.zalvovexLabel15.ModificableHabilitado = true;
			this.zalvovexLabel15.ModificableVisible = true;
			this.zalvovexLabel15.Name = "zalvovexLabel15";
			this.zalvovexLabel15.ZalvovexVisible = true;
			this.zalvovexLabel15.Size = new System.Drawing.Size(60, 15);
			this.zalvovexLabel15.SoloLectura = false;
			this.zalvovexLabel15.TabIndex = 22;
			this.zalvovexLabel15.Text = "% I.C.E.";
			// 
			// zalvovexLabel14
			// 
			this.zalvovexLabel14.Clave = false;
			this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel14.Location = new System.Drawing.Point(441, 161);
			this.zalvovexLabel14.ModificableDiseño = true;
			this.zalvovexLabel14.ModificableHabilitado = true;
			this.zalvovexLabel14.ModificableVisible = true;
			this.zalvovexLabel14.Name = "zalvovexLabel14";
			this.zalvovexLabel14.ZalvovexVisible = true;
			this.zalvovexLabel14.Size = new System.Drawing.Size(90, 15);
			this.zalvovexLabel14.SoloLectura = false;
			this.zalvovexLabel14.TabIndex = 24;
			this.zalvovexLabel14.Text = "Monto de I.C.E.";
			// 
			// objZalvovexCurrencyEditorMontoICE
			// 
			this.objZalvovexCurrencyEditorMontoICE.AutoSize = false;
			this.objZalvovexCurrencyEditorMontoICE.Clave = false;
			this.objZalvovexCurrencyEditorMontoICE.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorMontoICE.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorMontoICE.Location = new System.Drawing.Point(534, 158);
			this.objZalvovexCurrencyEditorMontoICE.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorMontoICE.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorMontoICE.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorMontoICE.ModificableVisible = true;
			this.objZalvovexCurrencyEditorMontoICE.Name = "objZalvovexCurrencyEditorMontoICE";
			this.objZalvovexCurrencyEditorMontoICE.PromptChar = ' ';
			this.objZalvovexCurrencyEditorMontoICE.ReadOnly = true;
			this.objZalvovexCurrencyEditorMontoICE.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorMontoICE.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexCurrencyEditorMontoICE.SoloLectura = true;
			this.objZalvovexCurrencyEditorMontoICE.TabIndex = 25;
			this.objZalvovexCurrencyEditorMontoICE.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorMontoICE.TabStop = false;
			// 
			// objZalvovexCurrencyEditorBaseImponible0
			// 
			this.objZalvovexCurrencyEditorBaseImponible0.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponible0.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponible0.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponible0.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponible0.Location = new System.Drawing.Point(142, 103);
			this.objZalvovexCurrencyEditorBaseImponible0.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponible0.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponible0.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponible0.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponible0.Name = "objZalvovexCurrencyEditorBaseImponible0";
			this.objZalvovexCurrencyEditorBaseImponible0.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponible0.ReadOnly = true;
			this.objZalvovexCurrencyEditorBaseImponible0.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponible0.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponible0.SoloLectura = true;
			this.objZalvovexCurrencyEditorBaseImponible0.TabIndex = 11;
			this.objZalvovexCurrencyEditorBaseImponible0.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponible0.TabStop = false;
			// 
			// objZalvovexCurrencyEditorBaseImponibleGravada
			// 
			this.objZalvovexCurrencyEditorBaseImponibleGravada.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.Location = new System.Drawing.Point(142, 129);
			this.objZalvovexCurrencyEditorBaseImponibleGravada.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.Name = "objZalvovexCurrencyEditorBaseImponibleGravada";
			this.objZalvovexCurrencyEditorBaseImponibleGravada.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ReadOnly = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponibleGravada.SoloLectura = true;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.TabIndex = 15;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponibleGravada.TabStop = false;
			// 
			// objZalvovexCurrencyEditorBaseImponibleICE
			// 
			this.objZalvovexCurrencyEditorBaseImponibleICE.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponibleICE.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponibleICE.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponibleICE.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponibleICE.Location = new System.Drawing.Point(142, 156);
			this.objZalvovexCurrencyEditorBaseImponibleICE.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponibleICE.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.Name = "objZalvovexCurrencyEditorBaseImponibleICE";
			this.objZalvovexCurrencyEditorBaseImponibleICE.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponibleICE.ReadOnly = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponibleICE.SoloLectura = true;
			this.objZalvovexCurrencyEditorBaseImponibleICE.TabIndex = 21;
			this.objZalvovexCurrencyEditorBaseImponibleICE.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponibleICE.TabStop = false;
			// 
			// objZalvovexComboEditorPorcIVA
			// 
			this.objZalvovexComboEditorPorcIVA.Clave = false;
			this.objZalvovexComboEditorPorcIVA.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorPorcIVA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorPorcIVA.Location = new System.Drawing.Point(307, 132);
			this.objZalvovexComboEditorPorcIVA.ModificableDiseño = true;
			this.objZalvovexComboEditorPorcIVA.ModificableHabilitado = true;
			this.objZalvovexComboEditorPorcIVA.ModificableVisible = false;
			this.objZalvovexComboEditorPorcIVA.Name = "objZalvovexComboEditorPorcIVA";
			this.objZalvovexComboEditorPorcIVA.ZalvovexVisible = true;
			this.objZalvovexComboEditorPorcIVA.Size = new System.Drawing.Size(122, 21);
			this.objZalvovexComboEditorPorcIVA.SoloLectura = false;
			this.objZalvovexComboEditorPorcIVA.TabIndex = 17;
			this.objZalvovexComboEditorPorcIVA.AfterExitEditMode += new System.EventHandler(this.objZalvovexComboEditorPorcIVA_AfterExitEditMode);
			// 
			// objZalvovexComboEditorPorcICE
			// 
			this.objZalvovexComboEditorPorcICE.Clave = false;
			this.objZalvovexComboEditorPorcICE.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorPorcICE.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorPorcICE.Location = new System.Drawing.Point(307, 159);
			this.objZalvovexComboEditorPorcICE.ModificableDiseño = true;
			this.objZalvovexComboEditorPorcICE.ModificableHabilitado = true;
			this.objZalvovexComboEditorPorcICE.ModificableVisible = false;
			this.objZalvovexComboEditorPorcICE.Name = "objZalvovexComboEditorPorcICE";
			this.objZalvovexComboEditorPorcICE.ReadOnly = true;
			this.objZalvovexComboEditorPorcICE.ZalvovexVisible = true;
			this.objZalvovexComboEditorPorcICE.Size = new System.Drawing.Size(122, 21);
			this.objZalvovexComboEditorPorcICE.SoloLectura = false;
			this.objZalvovexComboEditorPorcICE.TabIndex = 23;
			this.objZalvovexComboEditorPorcICE.TabStop = false;
			// 
			// zalvovexGroupBox2
			// 
			this.zalvovexGroupBox2.Clave = false;
			this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox4);
			this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox3);
			this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 186);
			this.zalvovexGroupBox2.ModificableDiseño = true;
			this.zalvovexGroupBox2.ModificableHabilitado = true;
			this.zalvovexGroupBox2.ModificableVisible = true;
			this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
			this.zalvovexGroupBox2.ZalvovexVisible = true;
			this.zalvovexGroupBox2.Size = new System.Drawing.Size(634, 165);
			this.zalvovexGroupBox2.SoloLectura = false;
			this.zalvovexGroupBox2.TabIndex = 26;
			this.zalvovexGroupBox2.TabStop = false;
			this.zalvovexGroupBox2.Text = "Retenciones";
			// 
			// zalvovexGroupBox4
			// 
			this.zalvovexGroupBox4.Clave = false;
			this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox4.Controls.Add(this.objZalvovexComboEditorIRPFRet);
			this.zalvovexGroupBox4.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIRPF);
			this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel28);
			this.zalvovexGroupBox4.Controls.Add(this.objZalvovexCurrencyEditorValorRetIRPF);
			this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel29);
			this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel30);
			this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel32);
			this.zalvovexGroupBox4.Location = new System.Drawing.Point(11, 105);
			this.zalvovexGroupBox4.ModificableDiseño = true;
			this.zalvovexGroupBox4.ModificableHabilitado = true;
			this.zalvovexGroupBox4.ModificableVisible = true;
			this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
			this.zalvovexGroupBox4.ZalvovexVisible = true;
			this.zalvovexGroupBox4.Size = new System.Drawing.Size(612, 51);
			this.zalvovexGroupBox4.SoloLectura = false;
			this.zalvovexGroupBox4.TabIndex = 1;
			this.zalvovexGroupBox4.TabStop = false;
			this.zalvovexGroupBox4.Text = "I.R.P.F.";
			// 
			// objZalvovexComboEditorIRPFRet
			// 
			this.objZalvovexComboEditorIRPFRet.Clave = false;
			this.objZalvovexComboEditorIRPFRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorIRPFRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorIRPFRet.Location = new System.Drawing.Point(336, 19);
			this.objZalvovexComboEditorIRPFRet.ModificableDiseño = true;
			this.objZalvovexComboEditorIRPFRet.ModificableHabilitado = true;
			this.objZalvovexComboEditorIRPFRet.ModificableVisible = false;
			this.objZalvovexComboEditorIRPFRet.Name = "objZalvovexComboEditorIRPFRet";
			this.objZalvovexComboEditorIRPFRet.ZalvovexVisible = true;
			this.objZalvovexComboEditorIRPFRet.Size = new System.Drawing.Size(107, 21);
			this.objZalvovexComboEditorIRPFRet.SoloLectura = false;
			this.objZalvovexComboEditorIRPFRet.TabIndex = 4;
			this.objZalvovexComboEditorIRPFRet.AfterExitEditMode += new System.EventHandler(this.objZalvovexComboEditorIRPFRet_AfterExitEditMode);
			// 
			// objZalvovexCurrencyEditorBaseImponibleIRPF
			// 
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.Location = new System.Drawing.Point(149, 18);
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.Name = "objZalvovexCurrencyEditorBaseImponibleIRPF";
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.SoloLectura = false;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.TabIndex = 2;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.AfterExitEditMode += new System.EventHandler(this.objZalvovexCurrencyEditorBaseImponibleIRPF_AfterExitEditMode);
			// 
			// zalvovexLabel28
			// 
			this.zalvovexLabel28.Clave = false;
			this.zalvovexLabel28.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel28.Location = new System.Drawing.Point(96, 12);
			this.zalvovexLabel28.ModificableDiseño = true;
			this.zalvovexLabel28.ModificableHabilitado = true;
			this.zalvovexLabel28.ModificableVisible = true;
			this.zalvovexLabel28.Name = "zalvovexLabel28";
			this.zalvovexLabel28.ZalvovexVisible = true;
			this.zalvovexLabel28.Size = new System.Drawing.Size(58, 33);
			this.zalvovexLabel28.SoloLectura = false;
			this.zalvovexLabel28.TabIndex = 1;
			this.zalvovexLabel28.Text = "Base Imponible";
			// 
			// objZalvovexCurrencyEditorValorRetIRPF
			// 
			this.objZalvovexCurrencyEditorValorRetIRPF.AutoSize = false;
			this.objZalvovexCurrencyEditorValorRetIRPF.Clave = false;
			this.objZalvovexCurrencyEditorValorRetIRPF.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorValorRetIRPF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorValorRetIRPF.Location = new System.Drawing.Point(509, 18);
			this.objZalvovexCurrencyEditorValorRetIRPF.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorValorRetIRPF.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.ModificableVisible = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.Name = "objZalvovexCurrencyEditorValorRetIRPF";
			this.objZalvovexCurrencyEditorValorRetIRPF.PromptChar = ' ';
			this.objZalvovexCurrencyEditorValorRetIRPF.ReadOnly = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorValorRetIRPF.SoloLectura = true;
			this.objZalvovexCurrencyEditorValorRetIRPF.TabIndex = 6;
			this.objZalvovexCurrencyEditorValorRetIRPF.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorValorRetIRPF.TabStop = false;
			// 
			// zalvovexLabel29
			// 
			this.zalvovexLabel29.Clave = false;
			this.zalvovexLabel29.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel29.Location = new System.Drawing.Point(455, 14);
			this.zalvovexLabel29.ModificableDiseño = true;
			this.zalvovexLabel29.ModificableHabilitado = true;
			this.zalvovexLabel29.ModificableVisible = true;
			this.zalvovexLabel29.Name = "zalvovexLabel29";
			this.zalvovexLabel29.ZalvovexVisible = true;
			this.zalvovexLabel29.Size = new System.Drawing.Size(50, 29);
			this.zalvovexLabel29.SoloLectura = false;
			this.zalvovexLabel29.TabIndex = 5;
			this.zalvovexLabel29.Text = "Valor Retenido";
			// 
			// zalvovexLabel30
			// 
			this.zalvovexLabel30.Clave = false;
			this.zalvovexLabel30.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel30.Location = new System.Drawing.Point(267, 22);
			this.zalvovexLabel30.ModificableDiseño = true;
			this.zalvovexLabel30.ModificableHabilitado = true;
			this.zalvovexLabel30.ModificableVisible = true;
			this.zalvovexLabel30.Name = "zalvovexLabel30";
			this.zalvovexLabel30.ZalvovexVisible = true;
			this.zalvovexLabel30.Size = new System.Drawing.Size(73, 15);
			this.zalvovexLabel30.SoloLectura = false;
			this.zalvovexLabel30.TabIndex = 3;
			this.zalvovexLabel30.Text = "% Retención";
			// 
			// zalvovexLabel32
			// 
			this.zalvovexLabel32.Clave = false;
			this.zalvovexLabel32.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel32.Location = new System.Drawing.Point(6, 21);
			this.zalvovexLabel32.ModificableDiseño = true;
			this.zalvovexLabel32.ModificableHabilitado = true;
			this.zalvovexLabel32.ModificableVisible = true;
			this.zalvovexLabel32.Name = "zalvovexLabel32";
			this.zalvovexLabel32.ZalvovexVisible = true;
			this.zalvovexLabel32.Size = new System.Drawing.Size(85, 15);
			this.zalvovexLabel32.SoloLectura = false;
			this.zalvovexLabel32.TabIndex = 0;
			this.zalvovexLabel32.Text = "I.R.P.F.";
			// 
			// zalvovexGroupBox3
			// 
			this.zalvovexGroupBox3.Clave = false;
			this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorIVAServRet);
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexComboEditorIVABienRet);
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel22);
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorValorRetIvaServicio);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel23);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel24);
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleIvaBien);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel21);
			this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCurrencyEditorValorRetIvaBien);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel19);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel20);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel18);
			this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel17);
			this.zalvovexGroupBox3.Location = new System.Drawing.Point(11, 18);
			this.zalvovexGroupBox3.ModificableDiseño = true;
			this.zalvovexGroupBox3.ModificableHabilitado = true;
			this.zalvovexGroupBox3.ModificableVisible = true;
			this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
			this.zalvovexGroupBox3.ZalvovexVisible = true;
			this.zalvovexGroupBox3.Size = new System.Drawing.Size(612, 83);
			this.zalvovexGroupBox3.SoloLectura = false;
			this.zalvovexGroupBox3.TabIndex = 0;
			this.zalvovexGroupBox3.TabStop = false;
			this.zalvovexGroupBox3.Text = "I.V.A.";
			// 
			// objZalvovexComboEditorIVAServRet
			// 
			this.objZalvovexComboEditorIVAServRet.Clave = false;
			this.objZalvovexComboEditorIVAServRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorIVAServRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorIVAServRet.Location = new System.Drawing.Point(336, 50);
			this.objZalvovexComboEditorIVAServRet.ModificableDiseño = true;
			this.objZalvovexComboEditorIVAServRet.ModificableHabilitado = true;
			this.objZalvovexComboEditorIVAServRet.ModificableVisible = false;
			this.objZalvovexComboEditorIVAServRet.Name = "objZalvovexComboEditorIVAServRet";
			this.objZalvovexComboEditorIVAServRet.ZalvovexVisible = true;
			this.objZalvovexComboEditorIVAServRet.Size = new System.Drawing.Size(107, 21);
			this.objZalvovexComboEditorIVAServRet.SoloLectura = false;
			this.objZalvovexComboEditorIVAServRet.TabIndex = 11;
			this.objZalvovexComboEditorIVAServRet.AfterExitEditMode += new System.EventHandler(this.objZalvovexComboEditorIVAServRet_AfterExitEditMode);
			// 
			// objZalvovexComboEditorIVABienRet
			// 
			this.objZalvovexComboEditorIVABienRet.Clave = false;
			this.objZalvovexComboEditorIVABienRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorIVABienRet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorIVABienRet.Location = new System.Drawing.Point(336, 19);
			this.objZalvovexComboEditorIVABienRet.ModificableDiseño = true;
			this.objZalvovexComboEditorIVABienRet.ModificableHabilitado = true;
			this.objZalvovexComboEditorIVABienRet.ModificableVisible = false;
			this.objZalvovexComboEditorIVABienRet.Name = "objZalvovexComboEditorIVABienRet";
			this.objZalvovexComboEditorIVABienRet.ZalvovexVisible = true;
			this.objZalvovexComboEditorIVABienRet.Size = new System.Drawing.Size(107, 21);
			this.objZalvovexComboEditorIVABienRet.SoloLectura = false;
			this.objZalvovexComboEditorIVABienRet.TabIndex = 4;
			this.objZalvovexComboEditorIVABienRet.AfterExitEditMode += new System.EventHandler(this.objZalvovexComboEditorIVABienRet_AfterExitEditMode);
			// 
			// objZalvovexCurrencyEditorBaseImponibleIvaServicio
			// 
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Location = new System.Drawing.Point(149, 48);
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Name = "objZalvovexCurrencyEditorBaseImponibleIvaServicio";
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.SoloLectura = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.TabIndex = 9;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.AfterExitEditMode += new System.EventHandler(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio_AfterExitEditMode);
			// 
			// zalvovexLabel22
			// 
			this.zalvovexLabel22.Clave = false;
			this.zalvovexLabel22.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel22.Location = new System.Drawing.Point(96, 42);
			this.zalvovexLabel22.ModificableDiseño = true;
			this.zalvovexLabel22.ModificableHabilitado = true;
			this.zalvovexLabel22.ModificableVisible = true;
			this.zalvovexLabel22.Name = "zalvovexLabel22";
			this.zalvovexLabel22.ZalvovexVisible = true;
			this.zalvovexLabel22.Size = new System.Drawing.Size(58, 33);
			this.zalvovexLabel22.SoloLectura = false;
			this.zalvovexLabel22.TabIndex = 8;
			this.zalvovexLabel22.Text = "Base Imponible";
			// 
			// objZalvovexCurrencyEditorValorRetIvaServicio
			// 
			this.objZalvovexCurrencyEditorValorRetIvaServicio.AutoSize = false;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.Clave = false;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.Location = new System.Drawing.Point(509, 48);
			this.objZalvovexCurrencyEditorValorRetIvaServicio.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ModificableVisible = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.Name = "objZalvovexCurrencyEditorValorRetIvaServicio";
			this.objZalvovexCurrencyEditorValorRetIvaServicio.PromptChar = ' ';
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ReadOnly = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorValorRetIvaServicio.SoloLectura = true;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.TabIndex = 13;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorValorRetIvaServicio.TabStop = false;
			// 
			// zalvovexLabel23
			// 
			this.zalvovexLabel23.Clave = false;
			this.zalvovexLabel23.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel23.Location = new System.Drawing.Point(455, 43);
			this.zalvovexLabel23.ModificableDiseño = true;
			this.zalvovexLabel23.ModificableHabilitado = true;
			this.zalvovexLabel23.ModificableVisible = true;
			this.zalvovexLabel23.Name = "zalvovexLabel23";
			this.zalvovexLabel23.ZalvovexVisible = true;
			this.zalvovexLabel23.Size = new System.Drawing.Size(50, 30);
			this.zalvovexLabel23.SoloLectura = false;
			this.zalvovexLabel23.TabIndex = 12;
			this.zalvovexLabel23.Text = "Valor Retenido";
			// 
			// zalvovexLabel24
			// 
			this.zalvovexLabel24.Clave = false;
			this.zalvovexLabel24.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel24.Location = new System.Drawing.Point(267, 52);
			this.zalvovexLabel24.ModificableDiseño = true;
			this.zalvovexLabel24.ModificableHabilitado = true;
			this.zalvovexLabel24.ModificableVisible = true;
			this.zalvovexLabel24.Name = "zalvovexLabel24";
			this.zalvovexLabel24.ZalvovexVisible = true;
			this.zalvovexLabel24.Size = new System.Drawing.Size(73, 15);
			this.zalvovexLabel24.SoloLectura = false;
			this.zalvovexLabel24.TabIndex = 10;
			this.zalvovexLabel24.Text = "% Retención";
			// 
			// objZalvovexCurrencyEditorBaseImponibleIvaBien
			// 
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.AutoSize = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Clave = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Location = new System.Drawing.Point(149, 18);
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ModificableVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Name = "objZalvovexCurrencyEditorBaseImponibleIvaBien";
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.PromptChar = ' ';
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.SoloLectura = false;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.TabIndex = 2;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorBaseImponibleIvaBien.AfterExitEditMode += new System.EventHandler(this.objZalvovexCurrencyEditorBaseImponibleIvaBien_AfterExitEditMode);
			// 
			// zalvovexLabel21
			// 
			this.zalvovexLabel21.Clave = false;
			this.zalvovexLabel21.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel21.Location = new System.Drawing.Point(96, 12);
			this.zalvovexLabel21.ModificableDiseño = true;
			this.zalvovexLabel21.ModificableHabilitado = true;
			this.zalvovexLabel21.ModificableVisible = true;
			this.zalvovexLabel21.Name = "zalvovexLabel21";
			this.zalvovexLabel21.ZalvovexVisible = true;
			this.zalvovexLabel21.Size = new System.Drawing.Size(58, 33);
			this.zalvovexLabel21.SoloLectura = false;
			this.zalvovexLabel21.TabIndex = 1;
			this.zalvovexLabel21.Text = "Base Imponible";
			// 
			// objZalvovexCurrencyEditorValorRetIvaBien
			// 
			this.objZalvovexCurrencyEditorValorRetIvaBien.AutoSize = false;
			this.objZalvovexCurrencyEditorValorRetIvaBien.Clave = false;
			this.objZalvovexCurrencyEditorValorRetIvaBien.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorValorRetIvaBien.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorValorRetIvaBien.Location = new System.Drawing.Point(509, 16);
			this.objZalvovexCurrencyEditorValorRetIvaBien.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.ModificableVisible = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.Name = "objZalvovexCurrencyEditorValorRetIvaBien";
			this.objZalvovexCurrencyEditorValorRetIvaBien.PromptChar = ' ';
			this.objZalvovexCurrencyEditorValorRetIvaBien.ReadOnly = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorValorRetIvaBien.SoloLectura = true;
			this.objZalvovexCurrencyEditorValorRetIvaBien.TabIndex = 6;
			this.objZalvovexCurrencyEditorValorRetIvaBien.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorValorRetIvaBien.TabStop = false;
			// 
			// zalvovexLabel19
			// 
			this.zalvovexLabel19.Clave = false;
			this.zalvovexLabel19.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel19.Location = new System.Drawing.Point(455, 14);
			this.zalvovexLabel19.ModificableDiseño = true;
			this.zalvovexLabel19.ModificableHabilitado = true;
			this.zalvovexLabel19.ModificableVisible = true;
			this.zalvovexLabel19.Name = "zalvovexLabel19";
			this.zalvovexLabel19.ZalvovexVisible = true;
			this.zalvovexLabel19.Size = new System.Drawing.Size(50, 29);
			this.zalvovexLabel19.SoloLectura = false;
			this.zalvovexLabel19.TabIndex = 5;
			this.zalvovexLabel19.Text = "Valor Retenido";
			// 
			// zalvovexLabel20
			// 
			this.zalvovexLabel20.Clave = false;
			this.zalvovexLabel20.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel20.Location = new System.Drawing.Point(267, 22);
			this.zalvovexLabel20.ModificableDiseño = true;
			this.zalvovexLabel20.ModificableHabilitado = true;
			this.zalvovexLabel20.ModificableVisible = true;
			this.zalvovexLabel20.Name = "zalvovexLabel20";
			this.zalvovexLabel20.ZalvovexVisible = true;
			this.zalvovexLabel20.Size = new System.Drawing.Size(73, 15);
			this.zalvovexLabel20.SoloLectura = false;
			this.zalvovexLabel20.TabIndex = 3;
			this.zalvovexLabel20.Text = "% Retención";
			// 
			// zalvovexLabel18
			// 
			this.zalvovexLabel18.Clave = false;
			this.zalvovexLabel18.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel18.Location = new System.Drawing.Point(6, 51);
			this.zalvovexLabel18.ModificableDiseño = true;
			this.zalvovexLabel18.ModificableHabilitado = true;
			this.zalvovexLabel18.ModificableVisible = true;
			this.zalvovexLabel18.Name = "zalvovexLabel18";
			this.zalvovexLabel18.ZalvovexVisible = true;
			this.zalvovexLabel18.Size = new System.Drawing.Size(85, 15);
			this.zalvovexLabel18.SoloLectura = false;
			this.zalvovexLabel18.TabIndex = 7;
			this.zalvovexLabel18.Text = "I.V.A.- Servicios";
			// 
			// zalvovexLabel17
			// 
			this.zalvovexLabel17.Clave = false;
			this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel17.Location = new System.Drawing.Point(6, 21);
			this.zalvovexLabel17.ModificableDiseño = true;
			this.zalvovexLabel17.ModificableHabilitado = true;
			this.zalvovexLabel17.ModificableVisible = true;
			this.zalvovexLabel17.Name = "zalvovexLabel17";
			this.zalvovexLabel17.ZalvovexVisible = true;
			this.zalvovexLabel17.Size = new System.Drawing.Size(85, 15);
			this.zalvovexLabel17.SoloLectura = false;
			this.zalvovexLabel17.TabIndex = 0;
			this.zalvovexLabel17.Text = "I.V.A. - Bienes";
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexOptionSetSRI);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorNumCompEmitidos);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexGroupBox2);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorPorcICE);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorPorcIVA);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleICE);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorBaseImponibleGravada);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorBaseImponible0);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorMontoICE);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel14);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel15);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel16);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorMontoIVA);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel13);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel12);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel11);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel10);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorFechaEmision);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel8);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel7);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeFechaRegistro);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorTipoComprobante);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel4);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorTipoProveedor);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(10, 92);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(648, 360);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 1;
			this.zalvovexGroupBox1.TabStop = false;
			this.zalvovexGroupBox1.Text = "Datos adicionales para el S.R.I.";
			// 
			// zalvovexOptionSetSRI
			// 
			this.zalvovexOptionSetSRI.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.zalvovexOptionSetSRI.CheckedIndex = 0;
			this.zalvovexOptionSetSRI.Clave = false;
			this.zalvovexOptionSetSRI.ColorDeFondo = System.Drawing.Color.Empty;
			valueListItem1.DataValue = "S";
			valueListItem1.DisplayText = "Si";
			valueListItem2.DataValue = "N";
			valueListItem2.DisplayText = "No";
			this.zalvovexOptionSetSRI.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.zalvovexOptionSetSRI.ItemSpacingHorizontal = 10;
			this.zalvovexOptionSetSRI.ItemSpacingVertical = 10;
			this.zalvovexOptionSetSRI.Location = new System.Drawing.Point(308, 74);
			this.zalvovexOptionSetSRI.ModificableDiseño = true;
			this.zalvovexOptionSetSRI.ModificableHabilitado = true;
			this.zalvovexOptionSetSRI.ModificableVisible = true;
			this.zalvovexOptionSetSRI.Name = "zalvovexOptionSetSRI";
			this.zalvovexOptionSetSRI.ZalvovexVisible = true;
			this.zalvovexOptionSetSRI.Size = new System.Drawing.Size(87, 22);
			this.zalvovexOptionSetSRI.SoloLectura = false;
			this.zalvovexOptionSetSRI.TabIndex = 7;
			this.zalvovexOptionSetSRI.Text = "Si";
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(224, 78);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(77, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 6;
			this.zalvovexLabel1.Text = "Informar S.R.I";
			// 
			// objZalvovexNumericEditorNumCompEmitidos
			// 
			this.objZalvovexNumericEditorNumCompEmitidos.Clave = false;
			this.objZalvovexNumericEditorNumCompEmitidos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorNumCompEmitidos.Location = new System.Drawing.Point(142, 73);
			this.objZalvovexNumericEditorNumCompEmitidos.ModificableDiseño = true;
			this.objZalvovexNumericEditorNumCompEmitidos.ModificableHabilitado = true;
			this.objZalvovexNumericEditorNumCompEmitidos.ModificableVisible = true;
			this.objZalvovexNumericEditorNumCompEmitidos.Name = "objZalvovexNumericEditorNumCompEmitidos";
			this.objZalvovexNumericEditorNumCompEmitidos.PromptChar = ' ';
			this.objZalvovexNumericEditorNumCompEmitidos.ZalvovexVisible = true;
			this.objZalvovexNumericEditorNumCompEmitidos.Size = new System.Drawing.Size(55, 21);
			this.objZalvovexNumericEditorNumCompEmitidos.SoloLectura = false;
			this.objZalvovexNumericEditorNumCompEmitidos.TabIndex = 5;
			// 
			// objErrorProviderFecEmision
			// 
			this.objErrorProviderFecEmision.ContainerControl = this;
			// 
			// objErrorProviderFecRegistro
			// 
			this.objErrorProviderFecRegistro.ContainerControl = this;
			// 
			// objErrorProviderBaseImpBienes
			// 
			this.objErrorProviderBaseImpBienes.ContainerControl = this;
			// 
			// objErrorProviderBaseImpServ
			// 
			this.objErrorProviderBaseImpServ.ContainerControl = this;
			// 
			// objErrorProviderValorRetBienes
			// 
			this.objErrorProviderValorRetBienes.ContainerControl = this;
			// 
			// objErrorProviderValorRetServ
			// 
			this.objErrorProviderValorRetServ.ContainerControl = this;
			// 
			// objErrorProviderNumCompEmitidos
			// 
			this.objErrorProviderNumCompEmitidos.ContainerControl = this;
			// 
			// FormRegistroComprobantesRetencion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(661, 507);
			this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
			this.Controls.Add(this.zalvovexGroupBox5);
			this.Controls.Add(this.zalvovexGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRegistroComprobantesRetencion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registro Comprobantes Retención I.V.A./I.R.P.F. (Repercutido)";
			this.zalvovexGroupBox5.ResumeLayout(false);
			this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
			this.objZalvovexGroupBoxDatosFactura.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroIdentificacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoComprobante)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaRegistro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEmision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoICE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponible0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleGravada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleICE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPorcIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPorcICE)).EndInit();
			this.zalvovexGroupBox2.ResumeLayout(false);
			this.zalvovexGroupBox4.ResumeLayout(false);
			this.zalvovexGroupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIRPFRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIRPF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIRPF)).EndInit();
			this.zalvovexGroupBox3.ResumeLayout(false);
			this.zalvovexGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIVAServRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorIVABienRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIvaServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImponibleIvaBien)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRetIvaBien)).EndInit();
			this.zalvovexGroupBox1.ResumeLayout(false);
			this.zalvovexGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexOptionSetSRI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumCompEmitidos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecEmision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecRegistro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBaseImpBienes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBaseImpServ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValorRetBienes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValorRetServ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumCompEmitidos)).EndInit();
			this.ResumeLayout(false);

        }
    }

}

/*
 * Shows a read-only price quote for one product, to be printed for a chosen potential buyer. The
 * three-argument constructor records the product, seller and seller-group codes, then fills the
 * product, location and seller fields from the core. It then derives the money figures from the
 * sale price, mortgage, deposit and the seller group's terms. The user picks a buyer by typing a
 * code or searching, and that fills the buyer fields. The print button checks the buyer, flattens
 * every shown value into a one-row table and hands it to a template-selection dialog. All data
 * access goes through one lazily created core object.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ORATHOR.ModuloPromotora.ModuloReservas.Reservas;
using WelriTor;
using IxraRex;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Promotora;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    public partial class FormDatosCotizacion : FormKey
    {
        /// <summary>
        /// Created on first use by getCore and reused for every later read on this form.
        /// </summary>
        private ICore core;

        /// <summary>
        /// Product code passed to the constructor; it keys every product lookup and is appended to
        /// the window title.
        /// </summary>
        private String CodProducto { get; set; }
        /// <summary>
        /// Filled from the product's promotion in cargarDatosProducto and stays null if that
        /// promotion is not found. cargarDatosEconomicos reads it afterwards for the deposit and
        /// seller-group lookups.
        /// </summary>
        private String CodPromocion { get; set; }
        private String CodVendedor { get; set; }
        private String CodGrupoVendedor { get; set; }
        /// <summary>
        /// Company of the promotion, used to read the company record when the money figures are
        /// computed.
        /// </summary>
        private String CodEmpresa { get; set; }
        private String DescripcionPromocion { get; set; }
        private String NombreVendedor { get; set; }
        /// <summary>
        /// Code of the buyer last loaded into the buyer fields; the print button passes it on,
        /// whatever the code editor holds at that moment.
        /// </summary>
        private Int64 CodClientePotencial { get; set; }

        /// <summary>
        /// Builds the layout and appearance only; no product is loaded and every code stays null.
        /// </summary>
        public FormDatosCotizacion()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this);
            IniciarApariencia();
        }

        /// <summary>
        /// The codes are stored before anything is loaded, because both loaders read them.
        /// setScreenId must follow InitializeComponent, which sets the base title it appends to.
        /// cargarDatosEconomicos must follow cargarDatosProducto, which fills CodPromocion and
        /// CodEmpresa.
        /// </summary>
        public FormDatosCotizacion(string codigoProducto, String codigoVendedor, String grupoVendedor)
        {
            CodProducto = codigoProducto;
            CodVendedor = codigoVendedor;
            CodGrupoVendedor = grupoVendedor;

            InitializeComponent();
            Regionalizar.recorrerControles(this);
            setScreenId();
            IniciarApariencia();
            cargarDatosProducto();
            cargarDatosEconomicos();

        }

        private void IniciarApariencia()
        {
            objZalvovexButtonGuardar.Appearance.Image = Imagenes.GetBotonImprimir();
            objZalvovexButtonBuscarCliente.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
        }

        /// <summary>
        /// Reads the product and, if it exists, its type, its promotion with postal, district and
        /// neighbourhood details, and the seller. Each lookup that returns null just leaves its
        /// fields blank, and an unknown product leaves the whole section empty.
        /// </summary>
        private void cargarDatosProducto()
        {

            Producto p = getCore().readProducto(CodProducto);
            if (p != null)
            {
                objZalvovexTextEditorCodProducto.Text = p.PRODCOD;                
                // The product's rate goes into the double-typed rate editor and is later printed
                // with two decimals.
                objZalvovexNumericEditorTasa.Value = p.PRODINTE;
                TiposProducto tipo = getCore().readTiposProducto(p.PRODTIP);
                if (tipo != null)
                {
                    objZalvovexTextEditorTipoProducto.Text = tipo.Descripcion;
                }

                Promocion promocion = getCore().readPromocion(p.PRODPMC);
                if (promocion != null)
                {
                    CodPromocion = promocion.Codigo;
                    DescripcionPromocion = promocion.Denominacion;
                    CodEmpresa = promocion.CodEmpresa;
                    // Shown as name plus code in brackets, while the bare name is kept in
                    // DescripcionPromocion for printing.
                    objZalvovexTextEditorPromocion.Text = promocion.Denominacion + " [" + promocion.Codigo + "]";
                    CodigoPostalInfo postal = getCore().readCodigoPostalInfo("CodigoPostal", promocion.CodPostal.ToString());
                    if (postal != null)
                    {
                        objZalvovexTextEditorPais.Text = postal.NomPais;
                        objZalvovexTextEditorCiudad.Text = postal.Poblacion;
                        objZalvovexTextEditorProvincia.Text = postal.NomProvincia;
                    }

                    Distritos distrito = getCore().readDistritos(promocion.ComboDistritoCodigo);
                    if (distrito != null)
                    {
                        objZalvovexTextEditorDistrito.Text = distrito.Descripcion;
                    }

                    Barrios barrio = getCore().readBarrios(promocion.ComboBarrioCodigo);
                    if (barrio != null)
                    {
                        objZalvovexTextEditorBarrio.Text = barrio.Descripcion;
                    }
                }
                // The seller is read only inside the product check, so an unknown product also
                // leaves the seller block empty.
                Vendedor vendedor = getCore().readVendedor(CodVendedor);
                if (vendedor != null)
                {
                    NombreVendedor = vendedor.Denominacion;
                    objZalvovexTextEditorDescripcionVendedor.Text = vendedor.Denominacion + " [" + vendedor.Codigo + "]";
                    objZalvovexTextEditorTelefonoVendedor.Text = vendedor.Telefono;
                    objZalvovexTextEditorMailVendedor.Text = vendedor.Email;
                }


               
            }


        }


        /// <summary>
        /// Derives the quote figures from core prices and the seller group's terms. Worked case:
        /// sale price 200000 and minimum entry percentage 10 give a reservation of 20000.00. A
        /// deposit of 3000 then leaves 17000 to pay in cash. With a mortgage of 150000 the entry is
        /// 200000 − 20000 − 150000 = 30000, and over 24 instalments each one is 1250.00.
        /// </summary>
        private void cargarDatosEconomicos()
        {
            decimal valorSeñal = getCore().getImporteSeñal(CodPromocion, CodGrupoVendedor, CodProducto);
            // The base price is fetched but none of the calculations below use it.
            decimal valorBase = getCore().getPrecioBaseReserva(CodProducto);
            decimal valorBien = getCore().getPrecioVentaReserva(CodProducto);
            decimal valorHipoteca = getCore().getHipotecaReserva(CodProducto);
            EmpresaOrathor empresa = getCore().readEmpresaOrathor(CodEmpresa);

            // The seller group supplies both the instalment count and the entry percentage;
            // without it, the reservation and instalment editors are not set here.
            GrupoVendedor grupoVendedor = getCore().readGrupoVendedor(CodPromocion, CodGrupoVendedor);
            if (grupoVendedor != null)
            {
                objZalvovexNumericEditorCuotas.Value = grupoVendedor.PlazoMaximoFase;
            }

            objZalvovexCurrencyEditorValorSenal.Value = valorSeñal;

            objZalvovexCurrencyEditorValorBien.Value = valorBien;

            objZalvovexCurrencyEditorValorHipoteca.Value = valorHipoteca;

            if (grupoVendedor != null)
            {
                // Rounded to two decimals so the printed figure matches what is shown.
                objZalvovexCurrencyEditorValorReserva.Value = Math.Round(valorBien * (grupoVendedor.PorcentajeEntradaMin / 100), 2);
            }

            // Works from the editor values rather than the local variables, so it uses whatever
            // reservation value the editor holds when no seller group was found.
            objZalvovexCurrencyEditorValorContado.Value = objZalvovexCurrencyEditorValorReserva.Value - objZalvovexCurrencyEditorValorSenal.Value;

            // Both branches compute the same entry figure: sale price minus reservation minus
            // mortgage.
            if (empresa.FacturarTodoAlFinal != "S")
            {
                objZalvovexCurrencyEditorValorEntrada.Value = valorBien - objZalvovexCurrencyEditorValorReserva.Value - valorHipoteca;
            }
            else
            {
                objZalvovexCurrencyEditorValorEntrada.Value = valorBien - objZalvovexCurrencyEditorValorReserva.Value - valorHipoteca;
            }
            
            // The positive-count check keeps a zero instalment count from reaching the division.
            if (grupoVendedor != null && grupoVendedor.PlazoMaximoFase > 0)
            {
                objZalvovexCurrencyEditorValorCuota.Value = Math.Round(objZalvovexCurrencyEditorValorEntrada.Value / grupoVendedor.PlazoMaximoFase, 2);
            }
        }


        /// <summary>
        /// Records the buyer's code for printing and copies the buyer's details into the read-only
        /// fields. The two surnames are joined with a space. The postal code is resolved to code,
        /// country, town and province, and those four fields keep their old text if the lookup
        /// returns null.
        /// </summary>
        private void cargarDatosClientePotencial(ClientePotencial cliente)
        {
            CodClientePotencial = cliente.Codigo;
            objZalvovexNumericEditorCliente.Value = cliente.Codigo;
            objZalvovexTextEditorApellido.Text = cliente.Apellido1Cliente + " " + cliente.Apellido2Cliente;
            objZalvovexTextEditorNombre.Text = cliente.NombreCliente;
            objZalvovexTextEditorDni.Text = cliente.DniCliente;
            objZalvovexTextEditorDireccion.Text = cliente.DireccionCliente;
            objZalvovexTextEditorTelefonoParticular.Text = cliente.TelefonoParticular;
            objZalvovexTextEditorTelefonoTrabajo.Text = cliente.TelefonoTrabajo;
            objZalvovexTextEditorProfesion.Text = cliente.Profesion;

            CodigoPostalInfo coddPostal = getCore().readCodigoPostalInfo("CodigoPostal", cliente.CodPostalCliente.ToString());
            if (coddPostal != null)
            {
                objZalvovexTextEditorCodigoPostal.Text = coddPostal.CodigoPostal;
                objZalvovexTextEditorClientePais.Text = coddPostal.NomPais;
                objZalvovexTextEditorClienteCiudad.Text = coddPostal.Poblacion;
                objZalvovexTextEditorClienteProvincia.Text = coddPostal.NomProvincia;
            }
        }


        /// <summary>
        /// Stops at the first failure and marks the code editor with the matching message. The
        /// first check rejects an empty or zero code. The second asks the core whether the code
        /// exists, so a typed code is checked even if no buyer was loaded from it.
        /// </summary>
        private bool validarDatos()
        {
            bool validado = true;

            if (objZalvovexNumericEditorCliente.Value.ToString() == string.Empty || Convert.ToInt64(objZalvovexNumericEditorCliente.Value) == 0)
            {
                errorProviderCotizacion.SetError(objZalvovexNumericEditorCliente, "Debe ingresar un cliente potencial");
                return validado = false;
            }
            if (!getCore().existsClientePotencial(Convert.ToInt64(objZalvovexNumericEditorCliente.Value)))
            {
                errorProviderCotizacion.SetError(objZalvovexNumericEditorCliente, "El cliente potencial ingresado no existe");
                return validado = false;

            }

            return validado;
        }


        /// <summary>
        /// Builds a one-row table named "Cotizacion" with one string column per printed value.
        /// Money values are formatted as N2 with the current culture's separators. The rate is
        /// converted to decimal first so it can take the same format. The promotion code and name
        /// and the seller code and name come from the stored properties, not from the combined text
        /// shown on screen.
        /// </summary>
        private DataTable cargarDatosImpresion()
        {
            DataTable dataTable = new DataTable("Cotizacion");
            dataTable.Columns.Add("CodigoPromocion", typeof(String));
            dataTable.Columns.Add("NombreProm", typeof(String));
            dataTable.Columns.Add("TipoProducto", typeof(String));
            dataTable.Columns.Add("PoblacionProm", typeof(String));
            dataTable.Columns.Add("ProvinciaProm", typeof(String));
            dataTable.Columns.Add("PaisProm", typeof(String));
            dataTable.Columns.Add("DistritoProm", typeof(String));
            dataTable.Columns.Add("BarrioProm", typeof(String));
            dataTable.Columns.Add("ValorBien", typeof(String));
            dataTable.Columns.Add("ValorReserva", typeof(String));
            dataTable.Columns.Add("ValorSenal", typeof(String));
            dataTable.Columns.Add("ValorEntregaContado", typeof(String));
            dataTable.Columns.Add("ValorEntrada", typeof(String));
            dataTable.Columns.Add("NumeroCuotas", typeof(String));
            dataTable.Columns.Add("ValorCuotaEntrada", typeof(String));
            dataTable.Columns.Add("ValorHipoteca", typeof(String));
            dataTable.Columns.Add("TasaInteres", typeof(String));
            dataTable.Columns.Add("CodigoClienteP", typeof(String));
            dataTable.Columns.Add("ApellidosClienteP", typeof(String));
            dataTable.Columns.Add("NombresClienteP", typeof(String));
            dataTable.Columns.Add("DNIClienteP", typeof(String));
            dataTable.Columns.Add("DireccionClienteP", typeof(String));
            dataTable.Columns.Add("CiudadClienteP", typeof(String));
            dataTable.Columns.Add("ProvinciaClienteP", typeof(String));
            dataTable.Columns.Add("PaisClienteP", typeof(String));
            dataTable.Columns.Add("CodigoPostalClienteP", typeof(String));
            dataTable.Columns.Add("TelParticularClienteP", typeof(String));
            dataTable.Columns.Add("TelTrabajoClienteP", typeof(String));
            dataTable.Columns.Add("EMailClienteP", typeof(String));
            dataTable.Columns.Add("CodigoVendedor", typeof(String));
            dataTable.Columns.Add("NombreVendedor", typeof(String));
            dataTable.Columns.Add("TelefonoVendedor", typeof(String));
            dataTable.Columns.Add("EMailVendedor", typeof(String));
            dataTable.Columns.Add("CodigoProducto", typeof(String));

            DataRow row = dataTable.NewRow();
            row["CodigoPromocion"] = CodPromocion;
            row["NombreProm"] = DescripcionPromocion;
            row["TipoProducto"] = objZalvovexTextEditorTipoProducto.Text;
            row["PoblacionProm"] = objZalvovexTextEditorCiudad.Text;
            row["ProvinciaProm"] = objZalvovexTextEditorProvincia.Text;
            row["PaisProm"] = objZalvovexTextEditorPais.Text;
            row["DistritoProm"] = objZalvovexTextEditorDistrito.Text;
            row["BarrioProm"] = objZalvovexTextEditorBarrio.Text;
            row["ValorBien"] = objZalvovexCurrencyEditorValorBien.Value.ToString("N2");
            row["ValorReserva"] = objZalvovexCurrencyEditorValorReserva.Value.ToString("N2");
            row["ValorSenal"] = objZalvovexCurrencyEditorValorSenal.Value.ToString("N2");
            row["ValorEntregaContado"] = objZalvovexCurrencyEditorValorContado.Value.ToString("N2");
            row["ValorEntrada"] = objZalvovexCurrencyEditorValorEntrada.Value.ToString("N2");
            row["NumeroCuotas"] = objZalvovexNumericEditorCuotas.Value.ToString();
            row["ValorCuotaEntrada"] = objZalvovexCurrencyEditorValorCuota.Value.ToString("N2");
            row["ValorHipoteca"] = objZalvovexCurrencyEditorValorHipoteca.Value.ToString("N2");
            row["TasaInteres"] = Convert.ToDecimal(objZalvovexNumericEditorTasa.Value).ToString("N2");
            row["CodigoClienteP"] = objZalvovexNumericEditorCliente.Value.ToString();
            row["ApellidosClienteP"] = objZalvovexTextEditorApellido.Text;
            row["NombresClienteP"] = objZalvovexTextEditorNombre.Text;
            row["DNIClienteP"] = objZalvovexTextEditorDni.Text;
            row["DireccionClienteP"] = objZalvovexTextEditorDireccion.Text;
            row["CiudadClienteP"] = objZalvovexTextEditorClienteCiudad.Text;
            row["ProvinciaClienteP"] = objZalvovexTextEditorClienteProvincia.Text;
            row["PaisClienteP"] = objZalvovexTextEditorClientePais.Text;
            row["CodigoPostalClienteP"] = objZalvovexTextEditorCodigoPostal.Text;
            row["TelParticularClienteP"] = objZalvovexTextEditorTelefonoParticular.Text;
            row["TelTrabajoClienteP"] = objZalvovexTextEditorTelefonoTrabajo.Text;
            row["EMailClienteP"] = objZalvovexTextEditorProfesion.Text;
            row["CodigoVendedor"] = CodVendedor;
            row["NombreVendedor"] = NombreVendedor;
            row["TelefonoVendedor"] = objZalvovexTextEditorTelefonoVendedor.Text;
            row["EMailVendedor"] = objZalvovexTextEditorMailVendedor.Text;
            row["CodigoProducto"] = objZalvovexTextEditorCodProducto.Text;

            dataTable.Rows.Add(row);

            return dataTable;
        }


        /// <summary>
        /// Appends the product code in brackets to the current title; calling it again would append
        /// it again.
        /// </summary>
        public void setScreenId()
        {
            this.Text = this.Text + " [" + CodProducto + "]";
        }

        /// <summary>
        /// Lazy accessor, so forms built with the parameterless constructor only create a core when
        /// something first reads data.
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
        /// Opens the shared buyer search and loads the buyer whose code is in the first column of
        /// the first returned row. An empty result, meaning no selection, changes nothing.
        /// </summary>
        private void objZalvovexButtonBuscarCliente_Click(object sender, EventArgs e)
        {
            DataTable dataTable = Busquedas.ClientesPotenciales();

            if (dataTable.Rows.Count > 0)
            {
                // The search cell is converted to Int64 before the lookup; a buyer that no longer
                // exists is skipped silently.
                ClientePotencial cliente = getCore().readClientePotencial(Convert.ToInt64(dataTable.Rows[0][0]));
                if (cliente != null)
                {
                    cargarDatosClientePotencial(cliente);
                }
            }
        }

        /// <summary>
        /// Starts the separate buyer-registration program from the application's startup folder.
        /// Any failure to launch is shown in a non-modal exception form instead of being thrown.
        /// Nothing on this form refreshes when that program closes, so the user must search for or
        /// type the new code afterwards.
        /// </summary>
        private void objZalvovexButtonAbrirClientePotencia_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(getExecutionPath() + "\\UTCOMCLI.exe");

            }
            catch (System.Exception ex)
            {
                FormException forEstandar = new FormException(ex);
                forEstandar.Show();

            }
        }

        /// <summary>
        /// Runs when focus leaves the buyer code editor, so typing a code loads the buyer without
        /// using the search button.
        /// </summary>
        private void objZalvovexNumericEditorCliente_Leave(object sender, EventArgs e)
        {
            errorProviderCotizacion.SetError(objZalvovexNumericEditorCliente, string.Empty);
            // Parses the editor text as a number; text that is not a plain integer counts as no
            // buyer found. The stale error is cleared first so a valid code leaves no marker behind.
            long codigoCliente;
            ClientePotencial cliente = long.TryParse(objZalvovexNumericEditorCliente.Text, out codigoCliente) ? getCore().readClientePotencial(codigoCliente) : null;
            if (cliente != null)
            {
                cargarDatosClientePotencial(cliente);
            }
            else
            {
                errorProviderCotizacion.SetError(objZalvovexNumericEditorCliente, "Cliente Potencial inexistente.");
            }
        }

        /// <summary>
        /// Returns the folder the application started from, used to find the companion executable.
        /// </summary>
        public static string getExecutionPath()
        {
            string path = Application.StartupPath;
            return path;
        }

        /// <summary>
        /// Only when validation passes does it build the print table and open the template chooser
        /// modally. The chooser receives the product code, the last loaded buyer code, the table
        /// and the quote template type. When validation fails the error marker on the code editor
        /// is the only feedback.
        /// </summary>
        private void objZalvovexButtonGuardar_Click(object sender, EventArgs e)
        {
            if (validarDatos())
            {
                DataTable dataTable = cargarDatosImpresion();

                FormSeleccionPlantillaWord formulario = Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord(CodProducto, CodClientePotencial, dataTable, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.CotizacionProducto);
                formulario.ShowDialog();
            }

            
        }

    }
}

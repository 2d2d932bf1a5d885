/*
 * Drives a sales invoicing screen with three modes picked in the TipoFacturacion option set:
 * Automatica builds invoices from pending delivery notes, Repeticion rebuilds invoices over a
 * number range, and Reimprimir prints existing invoices again. The first two modes run filter,
 * then preview, then invoice. A filter button fills objDataSetAlbaranesNoFacturados. The preview
 * button copies the selected rows and asks FacturacionAlbaranes for objDataSetVistaPreviaFacturas.
 * Facturar sends the selected preview invoices to FuncionesFacturacionDeVenta. One grid shows
 * either data set, and the flags bAlbaranesNoFacturadosEnGrid and bVistaPreviaFacturasEnGrid
 * record which one it holds.
 */
namespace ORATHOR.ModuloGestionComercial {
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using WelriTor;
    using Zalvovex.BasesDatos;
    using ORATHOR.Comunicacion;
    using ORATHOR.MenuPrincipal;
    using System.Data;
    using System.Collections;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;
    using VelvoRia.SQLOrathor.ServiciosDeConsulta.Albaranes;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Zalvovex.WinForms.Util;
	using IxraRex;
    using Zalvovex.Interfaces.Util;
    using BrariTor; 
    public partial class FormFacturacionDeVenta : Form, IScreenId {
        
        
        
        #region Funciones carga de datos en los controles del form

        /// <summary>
        /// Runs once when the form loads. It places the error icons and translates the captions,
        /// then builds a grid helper that has only the connection. That way
        /// objZalvovexGridBaseClass is not null before any filter runs. The helper is replaced by a
        /// new instance each time a filter or a preview rebuilds the grid.
        /// </summary>
        private void FormFacturacionDeVenta_Load(object sender, EventArgs e) {
            this.initialiteErrorProviders();
            this.initialiteIdioma();
			objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGrid_AlbaranesFacturas, BBDDOrathor.GetConexionPrincipal());
			objZalvovexButton_BuscarCliente.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButton_BuscarDelegacionObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButton_BuscarFormaPago.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButton_BuscarSerieFacturacion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_ReImprimir.Appearance.Image = Imagenes.GetBotonImprimir();
			this.objZalvovexButton_VistaPreviaFacturas.Appearance.Image = Imagenes.GetBotonTiposOfertas();
			this.objZalvovexButton_AlbaranesNoFacturados.Appearance.Image = Imagenes.GetBotonOfertasUsuarioActivo();
			this.objZalvovexButton_AlbaranesNoFacturadosTodos.Appearance.Image = Imagenes.GetBotonOfertasUsuarioActivo();
			this.objZalvovexButton_Facturar.Appearance.Image = Imagenes.GetBotonTipoestudio();
			// Selecting the first item starts the screen in Automatica mode. The handlers read
			// CheckedItem.DataValue, not this index, so reordering Items in InitializeComponent
			// changes which mode the form starts in.
			this.objZalvovexOptionSet_TipoFacturacion.CheckedIndex = 0;
            this.objZalvovexOptionSetTipoAgrupacion.CheckedIndex = 1;
            this.objZalvovexOptionSetTipoAgrupacion.Visible = false;
            // DBNull.Value shows the start date as empty. recogerDatosForm still reads the
            // editor's DateTime property, and comprobarHastaFechaAlbaran has no counterpart for
            // this field, so it may stay blank.
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Value = DBNull.Value; 
        }
        /// <summary>
        /// Puts the icon of five of the eight error providers to the left of its editor, with 2
        /// pixels of padding. The client, delegation and payment-form providers keep their default
        /// placement.
        /// </summary>
        private void initialiteErrorProviders() {
            this.objErrorProvider_FechaFactura.SetIconAlignment(this.objZalvovexDateTimeEditor_FechaFactura,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProvider_FechaFactura.SetIconPadding(this.objZalvovexDateTimeEditor_FechaFactura,2);
            this.objErrorProvider_HastaFechaAlbaran.SetIconAlignment(this.objZalvovexDateTimeEditor_HastaFechaAlbaran,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProvider_HastaFechaAlbaran.SetIconPadding(this.objZalvovexDateTimeEditor_HastaFechaAlbaran,2);
            this.objErrorProvider_SerieFacturacion.SetIconAlignment(this.objZalvovexTextEditor_SerieFacturacion,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProvider_SerieFacturacion.SetIconPadding(this.objZalvovexTextEditor_SerieFacturacion,2);
            this.objErrorProvider_DesdeNumeroFactura.SetIconAlignment(this.objZalvovexTextEditor_DesdeNumeroFactura,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProvider_DesdeNumeroFactura.SetIconPadding(this.objZalvovexTextEditor_DesdeNumeroFactura,2);
            this.objErrorProvider_HastaNumeroFactura.SetIconAlignment(this.objZalvovexTextEditor_HastaNumeroFactura,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProvider_HastaNumeroFactura.SetIconPadding(this.objZalvovexTextEditor_HastaNumeroFactura,2);
        }
        /// <summary>
        /// Passes each caption's design-time text through Regionalizar.traducirTexto and writes the
        /// result back, so the designer texts act as the keys to translate. The option indexes 0 to
        /// 2 and 0 to 1 must match the Items added in InitializeComponent. With fewer items there,
        /// these lines throw an out-of-range exception.
        /// </summary>
        private void initialiteIdioma() {
            this.objZalvovexLabel_TipoFacturacion.Text = Regionalizar.traducirTexto(objZalvovexLabel_TipoFacturacion.Text);
            this.objZalvovexLabel_DesdeFechaAlbaran.Text = Regionalizar.traducirTexto(objZalvovexLabel_DesdeFechaAlbaran.Text);
            this.objZalvovexLabel_HastaFechaAlbaran.Text = Regionalizar.traducirTexto(objZalvovexLabel_HastaFechaAlbaran.Text);
            this.objZalvovexLabel_SerieFacturacion.Text = Regionalizar.traducirTexto(objZalvovexLabel_SerieFacturacion.Text);
            this.objZalvovexLabel_FechaFactura.Text = Regionalizar.traducirTexto(objZalvovexLabel_FechaFactura.Text);
            this.objZalvovexLabel_DelegacionObra.Text = Regionalizar.traducirTexto(objZalvovexLabel_DelegacionObra.Text);
            this.objZalvovexLabel_FormaPago.Text = Regionalizar.traducirTexto(objZalvovexLabel_FormaPago.Text);
            this.objZalvovexLabel_Cliente.Text = Regionalizar.traducirTexto(objZalvovexLabel_Cliente.Text);
            this.objZalvovexLabel_DesdeNumeroFactura.Text = Regionalizar.traducirTexto(objZalvovexLabel_DesdeNumeroFactura.Text);
            this.objZalvovexLabel_HastaNumeroFactura.Text = Regionalizar.traducirTexto(objZalvovexLabel_HastaNumeroFactura.Text);
            this.objZalvovexOptionSet_TipoFacturacion.Items[0].DisplayText = Regionalizar.traducirTexto(objZalvovexOptionSet_TipoFacturacion.Items[0].DisplayText);
            this.objZalvovexOptionSet_TipoFacturacion.Items[1].DisplayText = Regionalizar.traducirTexto(objZalvovexOptionSet_TipoFacturacion.Items[1].DisplayText);
            this.objZalvovexOptionSet_TipoFacturacion.Items[2].DisplayText = Regionalizar.traducirTexto(objZalvovexOptionSet_TipoFacturacion.Items[2].DisplayText);
            this.objZalvovexOptionSetTipoAgrupacion.Items[0].DisplayText = Regionalizar.traducirTexto(objZalvovexOptionSetTipoAgrupacion.Items[0].DisplayText);
            this.objZalvovexOptionSetTipoAgrupacion.Items[1].DisplayText = Regionalizar.traducirTexto(objZalvovexOptionSetTipoAgrupacion.Items[1].DisplayText);
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Text = Regionalizar.traducirTexto(objZalvovexButton_AlbaranesNoFacturadosTodos.Text);
            this.objZalvovexButton_AlbaranesNoFacturados.Text = Regionalizar.traducirTexto(objZalvovexButton_AlbaranesNoFacturados.Text);
            this.objZalvovexButton_VistaPreviaFacturas.Text = Regionalizar.traducirTexto(objZalvovexButton_VistaPreviaFacturas.Text);
            this.objZalvovexButton_Facturar.Text = Regionalizar.traducirTexto(objZalvovexButton_Facturar.Text);
            this.objZalvovexButton_ReImprimir.Text = Regionalizar.traducirTexto(objZalvovexButton_ReImprimir.Text);
        }
        #endregion
        #region funciones varias para reutilizar el código
        /// <summary>
        /// Utilizado para pasar mensajes de un form a otro.
        /// </summary>
        public void Mensaje(ArrayList objArrayListParametros) {
            // Element 0 must be the sender's name as a string. Only FormIntroducirUsuarioLog is
            // handled, and for it element 1 must be a Boolean; it is stored in
            // bPermitirExcepciones, which comprobarFechaFactura returns after its authorisation
            // dialog. Other senders are ignored. A non-string element 0 or a non-Boolean element 1
            // throws InvalidCastException.
            string sEmisor = (string)objArrayListParametros[0];
            switch (sEmisor) {
                case "FormIntroducirUsuarioLog":
                    this.bPermitirExcepciones = (System.Boolean)objArrayListParametros[1];
                    break;
            }
        }
        /// <summary>
        /// Checks the invoice date against the last invoice date of the series and a 30-day
        /// horizon, in this order. An empty date fails at once. A date earlier than the last one,
        /// or more than 30 days after now, asks for confirmation and, on Yes, returns the outcome
        /// of the authorisation dialog. Anything else returns true. Example: with the last invoice
        /// on day 15, a new date of day 10 takes the first branch; a date 31 days from today passes
        /// that test and takes the second.
        /// </summary>
        private bool comprobarFechaFactura() {
            DateTime objDateFechaFactura = objZalvovexDateTimeEditor_FechaFactura.DateTime;
            if (BBDDOrathor.GetConexionPrincipal().IsNulo(objDateFechaFactura, Type.GetType("System.DateTime"))) {
                this.objErrorProvider_FechaFactura.SetError(this.objZalvovexDateTimeEditor_FechaFactura, Regionalizar.traducirTexto("Debe introducir fecha de factura"));
                return false;
            } else {
                // The series text is passed as typed, without Trim. Callers join this check and
                // comprobarSerieFacturacion with a single &, so this lookup runs even when the
                // series has just been rejected.
                DateTime objDateFechaUltimaFactura = GFACVen1.getUltimaFechaFactura(this.objZalvovexTextEditor_SerieFacturacion.Text, BBDDOrathor.GetConexionPrincipal());
                BBDD objConnection = BBDDOrathor.GetConexionPrincipal();
                // A transaction is opened on the shared main connection. It is committed on every
                // branch below, including the Yes paths, and the authorisation dialog receives
                // this same connection object.
                objConnection.beginTransaction();
                if (objDateFechaFactura < objDateFechaUltimaFactura) {
                    // Only Yes continues. No, and Cancel from this three-button box, are both
                    // treated as a refusal: the date field is marked and the method returns false.
                    DialogResult objDialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("según la ley de IVA el número y la fecha de factura deben ser correlativos") + ".\n" +
                                                                              Regionalizar.traducirTexto("existe una factura con fecha posterior a la que usted a introducido lo que violaria dicha ley") + ".\n" +
                                                                              Regionalizar.traducirTexto("¿desea continuar de todas modos?"),
                                                                              Regionalizar.traducirTexto("Advertencia"),
                                                                              ZalvovexMessageBox.ZalvovexButtons.YesNoCancel);
                    if (objDialogResult.Equals(DialogResult.Yes)) {
                        // The key given to the authorisation dialog joins a fixed prefix, the
                        // company from DatosUserGeneral and the date as Convert.ToString renders
                        // it in the current culture.
                        string Clave = "FA/" + DatosUserGeneral.Empresa + "/" + Convert.ToString(objDateFechaFactura);
                        FormIntroducirUsuarioLog frmIntroducirUsuarioLog = MenuPrincipal.getFormIntroducirUsuarioLog(Clave, this.Name, objConnection);
                        frmIntroducirUsuarioLog.ShowDialog();
                        objConnection.commitTransaction();
                        // bPermitirExcepciones is only written by Mensaje. If nothing calls
                        // Mensaje while the dialog is open, the value left by an earlier call is
                        // what is returned here.
                        return this.bPermitirExcepciones;
                    } else {
                        this.objErrorProvider_FechaFactura.SetError(this.objZalvovexDateTimeEditor_FechaFactura, Regionalizar.traducirTexto("Debe introducir una fecha de factura valida"));
                        objConnection.commitTransaction();
                        return false;
                    }
                } else if (objDateFechaFactura > DateTime.Now.AddDays(30)) {
                    DialogResult objDialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La fecha de factura que ha introducido supera en mas de 30 días a la fecha del día de hoy.\n" +
                                                                                                "¿desea continuar de todas modos?"),
                                                                                                Regionalizar.traducirTexto("Advertencia"),
                                                                                                ZalvovexMessageBox.ZalvovexButtons.YesNo);
                    if (objDialogResult.Equals(DialogResult.Yes)) {
                        string Clave = "FA" + DatosUserGeneral.Empresa + "/" + Convert.ToString(objDateFechaFactura);
                        FormIntroducirUsuarioLog frmIntroducirUsuarioLog = MenuPrincipal.getFormIntroducirUsuarioLog(Clave, this.Name, objConnection);
                        frmIntroducirUsuarioLog.ShowDialog();
                        objConnection.commitTransaction();
                        return this.bPermitirExcepciones;
                    } else {
                        this.objErrorProvider_FechaFactura.SetError(this.objZalvovexDateTimeEditor_FechaFactura, Regionalizar.traducirTexto("Debe introducir una fecha de factura valida"));
                        objConnection.commitTransaction();
                        return false;
                    }
                } else {
                    objConnection.commitTransaction();
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Only checks that a value is present, and text of spaces alone counts as empty. Whether
        /// the text is a valid number is only found in recogerDatosForm.
        /// </summary>
        private bool comprobarDesdeNumeroFactura() {
            if (this.objZalvovexTextEditor_DesdeNumeroFactura.Text.Trim().Equals("")) {
                this.objErrorProvider_DesdeNumeroFactura.SetError(this.objZalvovexTextEditor_DesdeNumeroFactura, Regionalizar.traducirTexto("Debe introducir desde número de factura"));
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Same presence-only rule as the lower bound. Nothing in the form compares the two ends,
        /// so a range where Desde is above Hasta passes validation.
        /// </summary>
        private bool comprobarHastaNumeroFactura() {
            if (this.objZalvovexTextEditor_HastaNumeroFactura.Text.Trim().Equals("")) {
                this.objErrorProvider_HastaNumeroFactura.SetError(this.objZalvovexTextEditor_HastaNumeroFactura, Regionalizar.traducirTexto("Debe introducir hasta número de factura"));
                return false;
            }else{
                return true;
            }              
        }
        /// <summary>
        /// Emptiness is decided by the connection's IsNulo on the editor's DateTime value. The end
        /// date is the only delivery-note date that the filter buttons require.
        /// </summary>
        private bool comprobarHastaFechaAlbaran() {
            if (BBDDOrathor.GetConexionPrincipal().IsNulo(objZalvovexDateTimeEditor_HastaFechaAlbaran.DateTime,Type.GetType("System.DateTime"))) {
                this.objErrorProvider_HastaFechaAlbaran.SetError(this.objZalvovexDateTimeEditor_HastaFechaAlbaran, Regionalizar.traducirTexto("Debe introducir hasta que fecha de albaran"));
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Works in two stages. Blank text fails without a database call. Otherwise the trimmed
        /// code must be found by EmSerGes.existeSerieFacturacion, and each failure sets its own
        /// message on the same provider.
        /// </summary>
        private bool comprobarSerieFacturacion() {
            if (this.objZalvovexTextEditor_SerieFacturacion.Text.Trim().Equals("")) {
                this.objErrorProvider_SerieFacturacion.SetError(this.objZalvovexTextEditor_SerieFacturacion, Regionalizar.traducirTexto("Debe introducir una serie de facturación"));
                return false;
            } else if (!EmSerGes.existeSerieFacturacion(this.objZalvovexTextEditor_SerieFacturacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal())) {
                this.objErrorProvider_SerieFacturacion.SetError(this.objZalvovexTextEditor_SerieFacturacion, Regionalizar.traducirTexto("La serie de facturación introducida no existe"));
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// The client code is optional here, so blank passes. A non-blank code goes through
        /// Convert.ToInt64, so letters throw FormatException. The button handler's catch then shows
        /// that in FormException instead of as an error icon.
        /// </summary>
        private bool comprobarCodigoCliente() {
            string _sCodigoCliente = this.objZalvovexTextEditor_CodigoCliente.Text.Trim();
            if (!_sCodigoCliente.Equals("")) {
                if (!TeCli.Existe(Convert.ToInt64(_sCodigoCliente),BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProvider_CodigoCliente.SetError(this.objZalvovexTextEditor_CodigoCliente, Regionalizar.traducirTexto("El cliente introducido no existe"));
                    return false;
                } else {
                    return true;
                }
            } else {
                return true;
            }
        }
        /// <summary>
        /// Uses the same existence test as comprobarCodigoCliente, but a blank code fails, because
        /// a delegation filter or a delegation search needs a client. Both failures are shown on
        /// the client field, not the delegation field.
        /// </summary>
        private bool comprobarCodigoClienteParaDelegacion() {
            string _sCodigoCliente = this.objZalvovexTextEditor_CodigoCliente.Text.Trim();
            if (!_sCodigoCliente.Equals("")) {
                if (!TeCli.Existe(Convert.ToInt64(_sCodigoCliente),BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProvider_CodigoCliente.SetError(this.objZalvovexTextEditor_CodigoCliente, Regionalizar.traducirTexto("El cliente introducido no existe, luego no puede existir delegación"));
                    return false;
                } else {
                    return true;
                }
            } else {
                this.objErrorProvider_CodigoCliente.SetError(this.objZalvovexTextEditor_CodigoCliente, Regionalizar.traducirTexto("No puede introducir delegación si no ha introducido código de cliente"));
                return false;
            }
        }
        /// <summary>
        /// The delegation is optional. When it is given, the client must first pass
        /// comprobarCodigoClienteParaDelegacion, and then the pair must exist in TeCliDir. Example:
        /// client 120 with delegation 03 checks TeCliDir.Existe(120, "03"). Delegation 03 with no
        /// client fails, and the message goes on the client field.
        /// </summary>
        private bool comprobarCodigoDelegacion() {
            string _sCodigoDelegacion = this.objZalvovexTextEditor_CodigoDelegacionObra.Text.Trim();
            string _sCodigoCliente = this.objZalvovexTextEditor_CodigoCliente.Text.Trim();
            if (!_sCodigoDelegacion.Equals("")) {
                // Checking the client first means Convert.ToInt64 below only sees a code that
                // already converted and was found.
                if (comprobarCodigoClienteParaDelegacion()) {
                    if (!TeCliDir.Existe(Convert.ToInt64(_sCodigoCliente), _sCodigoDelegacion,BBDDOrathor.GetConexionPrincipal())) {
                        this.objErrorProvider_CodigoDelegacion.SetError(this.objZalvovexTextEditor_CodigoDelegacionObra, Regionalizar.traducirTexto("La delegación introducida no existe"));
                        return false;
                    } else {
                        return true;
                    }
                } else {
                    return false;
                }
            } else {
                return true;
            }
        }
        /// <summary>
        /// The payment form is optional. A non-blank code is looked up as trimmed text, so
        /// payment-form codes need not be numeric.
        /// </summary>
        private bool comprobarFormaPago() {
            string _sCodigoFormaPago = this.objZalvovexTextEditor_CodigoFormaPago.Text.Trim();
            if (!_sCodigoFormaPago.Equals("")) {
                if (!FPago.isFormaPagoEnBBDD(_sCodigoFormaPago,BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProvider_FormaPago.SetError(this.objZalvovexTextEditor_CodigoFormaPago, Regionalizar.traducirTexto("La forma de pago introducida no existe"));
                    return false;
                } else {
                    return true;
                }
            } else {
                return true;
            }
        }
        /// <summary>
        /// Copies the editor values into the fields that the data-service calls read. It must run
        /// after the checks and before any call that uses sSerieFacturacion, the dates or the
        /// number range. Blank numbers become 0. Example: " 42 " gives 42, while "4a" sets the
        /// error icon and leaves the field with the value it held before, because the catch assigns
        /// nothing.
        /// </summary>
        private void recogerDatosForm() {
            this.objDateTimeDesdeFechaAlbaran = this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.DateTime;
            this.objDateTimeHastaFechaAlbaran = this.objZalvovexDateTimeEditor_HastaFechaAlbaran.DateTime;
            this.sSerieFacturacion = this.objZalvovexTextEditor_SerieFacturacion.Text.Trim();
            this.objDateTimeFechaFactura = this.objZalvovexDateTimeEditor_FechaFactura.DateTime;
            this.sCodigoFormaPago = this.objZalvovexTextEditor_CodigoFormaPago.Text.Trim();
            this.sCodigoCliente = this.objZalvovexTextEditor_CodigoCliente.Text.Trim();
            this.sCodigoDelegacion = this.objZalvovexTextEditor_CodigoDelegacionObra.Text.Trim();
            if (this.objZalvovexTextEditor_DesdeNumeroFactura.Text.Trim().Equals("")) {
                this.iDesdeNumeroFactura = 0;
            } else {
                // Only FormatException is caught here. A number too large for a long raises
                // OverflowException, which reaches the calling handler's catch and FormException.
                try {
                    this.iDesdeNumeroFactura = Convert.ToInt64(this.objZalvovexTextEditor_DesdeNumeroFactura.Text.Trim());
                } catch (FormatException) {
                    this.objErrorProvider_DesdeNumeroFactura.SetError(this.objZalvovexTextEditor_DesdeNumeroFactura, Regionalizar.traducirTexto("El número de factura no es correcto"));
                }
            }
            if (this.objZalvovexTextEditor_HastaNumeroFactura.Text.Trim().Equals("")) {                
                this.iHastaNumeroFactura = 0;
            } else {
                try {
                    this.iHastaNumeroFactura = Convert.ToInt64(this.objZalvovexTextEditor_HastaNumeroFactura.Text.Trim());
                } catch (FormatException) {
                    this.objErrorProvider_HastaNumeroFactura.SetError(this.objZalvovexTextEditor_HastaNumeroFactura, Regionalizar.traducirTexto("El número de factura no es correcto"));
                }
            }
        }
        /// <summary>
        /// Binds the grid to the current objDataSetAlbaranesNoFacturados through a new grid helper,
        /// passing the names of its first two tables, then declares the visible columns. It must
        /// run after the data set is assigned and before RefrescarGrid. A null data set, or one
        /// with fewer than two tables, throws here.
        /// </summary>
        private void inicializarGridAlbaranesNoFacturados() {
            objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGrid_AlbaranesFacturas, ref objDataSetAlbaranesNoFacturados, false, BBDDOrathor.GetConexionPrincipal(), new string[] { objDataSetAlbaranesNoFacturados.Tables[0].TableName, objDataSetAlbaranesNoFacturados.Tables[1].TableName });
            // The final argument splits the columns: header fields such as GAVCliC and CltNom are
            // declared with 0, and line fields such as ArtCod and GLAVUni with 1.
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVNro", Regionalizar.traducirTexto("Nº albaran"), 80, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVFec", Regionalizar.traducirTexto("Fecha"), 130, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GavDirC", Regionalizar.traducirTexto("C. Delegación Cliente"), 130, 10, 300, 10, false, true, false, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVDelC", Regionalizar.traducirTexto("C. Delegación Empresa"), 130, 10, 300, 10, false, true, false, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CltDiDes", Regionalizar.traducirTexto("D. Delegación Cliente"), 130, 10, 300, 10, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVCliC", Regionalizar.traducirTexto("C. Cliente"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CltNom", Regionalizar.traducirTexto("Cliente"), 200, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CltGRec", Regionalizar.traducirTexto("Recargo"), 200, 10, 300, 10, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVFPC", Regionalizar.traducirTexto("C. F. Pago"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FPDes", Regionalizar.traducirTexto("N. F. Pago"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVDirC", Regionalizar.traducirTexto("Dirección"), 150, 80, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVDto", Regionalizar.traducirTexto("Descuento financiero"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            // Facturado carries the "S" value that the Repeticion filter tests when it colours the
            // rows.
            objZalvovexGridBaseClass.InsertarColumnaGrid("Facturado", Regionalizar.traducirTexto("Facturado S/N"), 100, 10, 300, 10, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GAVNro", Regionalizar.traducirTexto("Nº albaran"), 80, 10, 300, 10, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GLAVNroL", Regionalizar.traducirTexto("Nº línea"), 80, 10, 300, 10, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", Regionalizar.traducirTexto("C. Artículo"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", Regionalizar.traducirTexto("Artículo"), 130, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GLAVDDes", Regionalizar.traducirTexto("D. Larga"), 130, 10, 300, 10, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtTIvC", Regionalizar.traducirTexto("IVA"), 130, 10, 300, 10, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GLAVDto", Regionalizar.traducirTexto("% Descuento"), 100, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ValorDescuento", Regionalizar.traducirTexto("Valor Descuento"), 100, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GLAVUni", Regionalizar.traducirTexto("Unidades"), 100, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("GLAVPCMo", Regionalizar.traducirTexto("P. unitario"), 100, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 150, 10, 300, 10, false, true, true, "Derecha", 1); 
        }
        /// <summary>
        /// Rebinds the same grid to the preview data set with a new helper. Columns are declared
        /// with final arguments 0 to 3, and groups 1 to 3 all include NroFactura. Facturar and the
        /// double-click handler filter every table of this data set by NroFactura, so each table
        /// needs that column.
        /// </summary>
        private void inicializarGridVistaPreviaFacturas() {
            objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGrid_AlbaranesFacturas, ref objDataSetVistaPreviaFacturas, false, BBDDOrathor.GetConexionPrincipal(), new string[] { objDataSetVistaPreviaFacturas.Tables[0].TableName, objDataSetVistaPreviaFacturas.Tables[1].TableName });
            objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha", Regionalizar.traducirTexto("Fecha"), 130, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DNICli", Regionalizar.traducirTexto("DNI"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Cliente", Regionalizar.traducirTexto("C. Cliente"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NombreCli", Regionalizar.traducirTexto("Cliente"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FPago", Regionalizar.traducirTexto("C. F. Pago"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DescripcionFPago", Regionalizar.traducirTexto("N. F. Pago"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DireccionCli", Regionalizar.traducirTexto("Dirección"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CPostalCli", Regionalizar.traducirTexto("C.P"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PoblacionCli", Regionalizar.traducirTexto("Población"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProvinciaCli", Regionalizar.traducirTexto("Provincia"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DtoFinanciero", Regionalizar.traducirTexto("Dto. Financiero"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("BaseImponible", Regionalizar.traducirTexto("Base Imponible"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TotalIVA", Regionalizar.traducirTexto("Total IVA"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TotalFactura", Regionalizar.traducirTexto("Total Factura"), 100, 10, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DelegacionCliente", Regionalizar.traducirTexto("Delegacion cliente"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DireccionDelegacion", Regionalizar.traducirTexto("Dirección delegación"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CPDelegacion", Regionalizar.traducirTexto("C.P Delegación"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PoblacionDelegacion", Regionalizar.traducirTexto("Población delegación"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProvinciaDelegacion", Regionalizar.traducirTexto("Provincia delegación"), 100, 10, 300, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodAlbaran", Regionalizar.traducirTexto("C. Albaran"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NroFactura", Regionalizar.traducirTexto("Nº Factura"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("FechaAlbaran", Regionalizar.traducirTexto("Fecha"), 80, 10, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CodArticulo", Regionalizar.traducirTexto("C. Artículo"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion", Regionalizar.traducirTexto("Descripción"), 80, 10, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DescripcionLarga", Regionalizar.traducirTexto("Descripción larga"), 80, 10, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DtoArticulo", Regionalizar.traducirTexto("Dto. artículo"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", Regionalizar.traducirTexto("Unidades"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrecioUnitario", Regionalizar.traducirTexto("P. unitario"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 80, 10, 300, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TipoIVA", Regionalizar.traducirTexto("IVA"), 80, 10, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TipoIVA", Regionalizar.traducirTexto("Tipo IVA"), 80, 10, 300, 10, false, true, true, "Izquierda", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NroFactura", Regionalizar.traducirTexto("Nº Factura"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("BaseImponible", Regionalizar.traducirTexto("Base imponible"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PorcentajeIVA", Regionalizar.traducirTexto("%IVA"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ValorIVA", Regionalizar.traducirTexto("IVA"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PorcentajeRecargo", Regionalizar.traducirTexto("% Recargo"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ValorRecargo", Regionalizar.traducirTexto("Recargo"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 80, 10, 300, 10, false, true, true, "Derecha", 2);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Numero", Regionalizar.traducirTexto("Número"), 80, 10, 300, 10, false, true, true, "Derecha", 3);
            objZalvovexGridBaseClass.InsertarColumnaGrid("NroFactura", Regionalizar.traducirTexto("Nº Factura"), 80, 10, 300, 10, false, true, true, "Derecha", 3);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha", Regionalizar.traducirTexto("Fecha"), 80, 10, 300, 10, false, true, true, "Izquierda", 3);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 80, 10, 300, 10, false, true, true, "Derecha", 3);
        }
        /// <summary>
        /// Sets the flag from the AlbaranCab row count and always leaves the two grid flags
        /// opposite. Example: 3 header rows give albaranes true and preview false. Zero rows, or a
        /// null data set, show the message and give albaranes false and preview true. A data set
        /// without an AlbaranCab table throws.
        /// </summary>
        private void setAlbaranesNoFacturadosEnGrid() {
            if (this.objDataSetAlbaranesNoFacturados != null) {
                if (this.objDataSetAlbaranesNoFacturados.Tables["AlbaranCab"].Rows.Count > 0) {
                    this.bAlbaranesNoFacturadosEnGrid = true;
                } else {
                    this.bAlbaranesNoFacturadosEnGrid = false;
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No existen albaranes no facturados que cumplan los filtros de entrada"));
                }
            } else {
                this.bAlbaranesNoFacturadosEnGrid = false;
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No existen albaranes no facturados que cumplan los filtros de entrada"));
            }
            if (this.bAlbaranesNoFacturadosEnGrid) {
                this.bVistaPreviaFacturasEnGrid = false;
            } else {
                this.bVistaPreviaFacturasEnGrid = true;
            }
        }
        /// <summary>
        /// Mirror of setAlbaranesNoFacturadosEnGrid that counts FacturaCab rows. It also leaves the
        /// two flags opposite and shows its message when there are no invoices to build.
        /// </summary>
        private void setVistaPreviaFacturasEnGrid() {
            if (this.objDataSetVistaPreviaFacturas != null) {
                if (this.objDataSetVistaPreviaFacturas.Tables["FacturaCab"].Rows.Count > 0) {
                    this.bVistaPreviaFacturasEnGrid = true;
                } else {
                    this.bVistaPreviaFacturasEnGrid = false;
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No existen facturas a generar que cumplan los filtros de entrada"));
                }
            } else {
                this.bVistaPreviaFacturasEnGrid = false;
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No existen facturas a generar que cumplan los filtros de entrada"));
            }
            if (this.bVistaPreviaFacturasEnGrid) {
                this.bAlbaranesNoFacturadosEnGrid = false;
            } else {
                this.bAlbaranesNoFacturadosEnGrid = true;
            }

        }
        #endregion
        #region funciones llamandas desde los botones, combos de los forms

        /// <summary>
        /// Loads every pending delivery note without running any check. Both dates get the same
        /// fixed early DateTime, and the payment, client and delegation filters are empty strings.
        /// The grid is then rebuilt and refreshed, and only after that are the flags set from the
        /// result.
        /// </summary>
        private void objZalvovexButton_AlbaranesNoFacturadosTodos_Click(object sender, EventArgs e) {
            try {
                this.objDataSetAlbaranesNoFacturados = Albaranes.dsAlbaranesNoFacturados(new DateTime(1753, 1, 1), new DateTime(1753, 1, 1), "", "", "",BBDDOrathor.GetConexionPrincipal());
                this.inicializarGridAlbaranesNoFacturados();
                this.objZalvovexGridBaseClass.RefrescarGrid();
                this.setAlbaranesNoFacturadosEnGrid();
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the filter for the current mode. The old data set is cleared first, so its rows are
        /// gone even when a check fails below. Reimprimir mode does nothing here, because no branch
        /// matches its DataValue.
        /// </summary>
        private void objZalvovexButton_AlbaranesNoFacturados_Click(object sender, EventArgs e) {
            try {
                if (this.objDataSetAlbaranesNoFacturados != null) {
                    this.objDataSetAlbaranesNoFacturados.Clear();
                }
                // The mode is compared through the DataValue strings set on the option items in
                // InitializeComponent, not through their translated display texts.
                if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Automatica")) {
                    // The single & makes every check run, so all invalid fields show their icons
                    // at once; && would stop at the first failure.
                    if (this.comprobarHastaFechaAlbaran() & this.comprobarCodigoCliente() & this.comprobarFormaPago() & this.comprobarCodigoDelegacion()) {
                        this.recogerDatosForm();
                        this.objDataSetAlbaranesNoFacturados = Albaranes.dsAlbaranesNoFacturados(objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, sCodigoFormaPago, sCodigoCliente, sCodigoDelegacion, BBDDOrathor.GetConexionPrincipal());
                        this.inicializarGridAlbaranesNoFacturados();
                        this.objZalvovexGridBaseClass.RefrescarGrid();
                        this.setAlbaranesNoFacturadosEnGrid();
                    }
                } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Repeticion")) {
                    // In Repeticion the client, payment and delegation fields are neither checked
                    // nor passed. The series and both ends of the number range are required.
                    if (this.comprobarHastaFechaAlbaran() & this.comprobarSerieFacturacion() & this.comprobarDesdeNumeroFactura() & this.comprobarHastaNumeroFactura()) {
                        this.recogerDatosForm();
                        // This call returns invoiced and pending notes together, filtered by
                        // series and number range. The Facturado column tells the two kinds apart
                        // for the colouring below.
                        this.objDataSetAlbaranesNoFacturados = Albaranes.dsAlbaranesFacturadosYnoFacturados(objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, sSerieFacturacion, iDesdeNumeroFactura, iHastaNumeroFactura, BBDDOrathor.GetConexionPrincipal());
                        this.inicializarGridAlbaranesNoFacturados();
                        this.objZalvovexGridBaseClass.RefrescarGrid();
                        // Colours each top-level row with the same BackColor2 values and gradient
                        // that the designer gives the two legend labels, one for Facturado "S" and
                        // the other for any other value. It runs after RefrescarGrid so that the
                        // rows coloured belong to the new data set.
                        foreach (UltraGridRow row in objZalvovexWinGrid_AlbaranesFacturas.Rows) {
                            if (Convert.ToString(row.Cells["Facturado"].Value).Equals("S")) {
                                row.Appearance.BackColor2 = Color.FromArgb(243, 146, 73);
                                row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
                            } else {
                                row.Appearance.BackColor2 = Color.FromArgb(67, 245, 192);
                                row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
                            }
                        }
                        this.setAlbaranesNoFacturadosEnGrid();
                    }
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Builds a smaller copy of the filtered data set that holds only the selected delivery
        /// notes. It then asks FacturacionAlbaranes for a preview of the invoices those notes would
        /// produce. Conditions: the grid has rows, the active row is top-level, the series and
        /// invoice date pass their checks, and the grid currently holds delivery notes.
        /// </summary>
        private void objZalvovexButton_VistaPreviaFacturas_Click(object sender, EventArgs e) {
            try {
                // Emptying the old preview first means a run that stops early leaves no rows from
                // the previous preview in this data set for Facturar or the double-click to pick
                // up.
                if (this.objDataSetVistaPreviaFacturas != null) {
                    this.objDataSetVistaPreviaFacturas.Clear();
                }
                if (this.objZalvovexWinGrid_AlbaranesFacturas.Rows.Count > 0) {
                    // Only the active row's level is checked. The loop below reads header columns
                    // from every selected row, so the selected rows must be top-level rows.
                    if (this.objZalvovexWinGrid_AlbaranesFacturas.ActiveRow.Band.Index == 0) {
                        // The & runs both checks, so comprobarFechaFactura may show its dialogs
                        // and open its transaction even when the series is rejected.
                        if (this.comprobarSerieFacturacion() & this.comprobarFechaFactura()) {
                            if (bAlbaranesNoFacturadosEnGrid) {
                                this.recogerDatosForm();
                                // Clone copies the tables, columns and constraints but no rows.
                                // The result is an empty data set with the same schema, ready to
                                // take copied rows.
                                DataSet _objDataSetAlbaranesPdteFacturar = this.objDataSetAlbaranesNoFacturados.Clone();
                                foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid_AlbaranesFacturas.Selected.Rows) {
                                    // These header values decide which NroFacturas grouping rows
                                    // belong to the note. GAVNroFIM gives the invoice number used
                                    // in Repeticion, where 0 selects no grouping row.
                                    long _lGAVNro = Convert.ToInt64(objUltraGridRow.Cells["GAVNro"].Value);
                                    string _sGavDirC = Convert.ToString(objUltraGridRow.Cells["GavDirC"].Value);                                    
                                    long _lGAVDelC = Convert.ToInt64(objUltraGridRow.Cells["GAVDelC"].Value);
                                    long _lGAVCliC = Convert.ToInt64(objUltraGridRow.Cells["GAVCliC"].Value);
                                    string _sGAVFPC = Convert.ToString(objUltraGridRow.Cells["GAVFPC"].Value);
                                    decimal _GAVDto = Convert.ToDecimal(objUltraGridRow.Cells["GAVDto"].Value);
                                    long _iNroFactura = Convert.ToInt64(objUltraGridRow.Cells["GAVNroFIM"].Value);
                                    // Header and line rows of the note are copied by value through
                                    // ItemArray, so the filtered data set is not changed. Example:
                                    // selecting notes 15 and 16 copies their two headers and every
                                    // line whose GAVNro is 15 or 16.
                                    foreach (DataRow objRow in this.objDataSetAlbaranesNoFacturados.Tables["AlbaranCab"].Rows) {
                                        if (Convert.ToInt64(objRow["GAVNro"]) == _lGAVNro) {
                                            _objDataSetAlbaranesPdteFacturar.Tables["AlbaranCab"].Rows.Add(objRow.ItemArray);
                                        }
                                    }
                                    foreach (DataRow objRow in this.objDataSetAlbaranesNoFacturados.Tables["AlbaranLin"].Rows) {
                                        if (Convert.ToInt64(objRow["GAVNro"]) == _lGAVNro) {
                                            _objDataSetAlbaranesPdteFacturar.Tables["AlbaranLin"].Rows.Add(objRow.ItemArray);
                                        }
                                    }
                                    // A NroFacturas row is kept when its delegation code, branch,
                                    // client, payment form and financial discount all equal the
                                    // note's. The Contains test on the clone, a primary-key
                                    // lookup, stops a row shared by several selected notes from
                                    // being added twice. Example: two notes of client 120 with the
                                    // same payment form and discount add their common row once.
                                    if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Automatica")) {
                                        foreach (DataRow objRow in this.objDataSetAlbaranesNoFacturados.Tables["NroFacturas"].Rows) {
                                            if (Convert.ToString(objRow["GavDirC"]).Equals(_sGavDirC) && Convert.ToInt64(objRow["GAVDelC"]) == _lGAVDelC && Convert.ToInt64(objRow["GAVCliC"]) == _lGAVCliC && Convert.ToString(objRow["GAVFPC"]).Equals(_sGAVFPC) && Convert.ToDecimal(objRow["GAVDto"]) == _GAVDto && !_objDataSetAlbaranesPdteFacturar.Tables["NroFacturas"].Rows.Contains(objRow.ItemArray)) {
                                                _objDataSetAlbaranesPdteFacturar.Tables["NroFacturas"].Rows.Add(objRow.ItemArray);
                                            }
                                        }
                                    } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Repeticion") && _iNroFactura != 0) {
                                        foreach (DataRow objRow in this.objDataSetAlbaranesNoFacturados.Tables["NroFacturas"].Rows) {
                                            if (Convert.ToString(objRow["GavDirC"]).Equals(_sGavDirC) && Convert.ToInt64(objRow["GAVDelC"]) == _lGAVDelC && Convert.ToInt64(objRow["GAVCliC"]) == _lGAVCliC && Convert.ToString(objRow["GAVFPC"]).Equals(_sGAVFPC) && Convert.ToDecimal(objRow["GAVDto"]) == _GAVDto && Convert.ToInt64(objRow["NroFactura"]) == _iNroFactura && !_objDataSetAlbaranesPdteFacturar.Tables["NroFacturas"].Rows.Contains(objRow.ItemArray)) {
                                                _objDataSetAlbaranesPdteFacturar.Tables["NroFacturas"].Rows.Add(objRow.ItemArray);
                                            }
                                        }
                                    }
                                }
                                // The mode decides which service builds the preview. Both services
                                // receive the reduced data set, and the series and invoice date
                                // taken by recogerDatosForm a few lines above.
                                if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Automatica")) {
                                    this.objDataSetVistaPreviaFacturas = FacturacionAlbaranes.dsVistaPreviaFacturas(_objDataSetAlbaranesPdteFacturar, sSerieFacturacion, objDateTimeFechaFactura, BBDDOrathor.GetConexionPrincipal());
                                } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Repeticion")) {
                                    this.objDataSetVistaPreviaFacturas = FacturacionAlbaranes.dsVistaPreviaRepetirFacturas(_objDataSetAlbaranesPdteFacturar, sSerieFacturacion, objDateTimeFechaFactura, BBDDOrathor.GetConexionPrincipal());
                                }
                                // The grid is rebound and refreshed only after the assignment,
                                // because the new helper is built around the data set present at
                                // that moment.
                                this.inicializarGridVistaPreviaFacturas();
                                this.objZalvovexGridBaseClass.RefrescarGrid();
                            }
                            // Runs whenever both checks pass, including when the grid held no
                            // delivery notes, and sets the flags from the preview's FacturaCab
                            // count.
                            this.setVistaPreviaFacturasEnGrid();
                        } 
                    } else {
                        MensajeFacturaAlbaranNoSeleccionado();
                    }
                } else {
                    MensajeFacturaAlbaranNoSeleccionado();
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Static because it only builds a translated warning. It is shown both when the grid is
        /// empty and when the active row is not top-level.
        /// </summary>
        private static void MensajeFacturaAlbaranNoSeleccionado() {
            ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para realizar la previsualización de facturas o albaranes,") + "\n" + 
                               Regionalizar.traducirTexto("debe seleccionar una factura o albaran del primer nivel"), 
                               Regionalizar.traducirTexto("Advertencia"), 
                               ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }

        /// <summary>
        /// Final step of the flow. It needs the series and date to pass their checks again,
        /// bVistaPreviaFacturasEnGrid to be true, and a Yes to the confirmation. It sends the
        /// selected preview invoices to the service for the current mode and then resets the form.
        /// Example: selecting 101 and 103 in a preview of 101 to 104 copies, from every table, only
        /// the rows numbered 101 or 103.
        /// </summary>
        private void objZalvovexButton_Facturar_Click(object sender, EventArgs e) {
            try {
                if (this.comprobarSerieFacturacion() & this.comprobarFechaFactura()) {
                    if (bVistaPreviaFacturasEnGrid) {
                        DialogResult objDialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿está seguro de proceder a la facturación?"),
                                                                            Regionalizar.traducirTexto("atención"),
                                                                            ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                                                            ZalvovexMessageBox.ZalvovexIcon.Question
                                                                            );
                        if (objDialogResult.Equals(DialogResult.Yes)) {
                            // objDataSetFacturasAgenerar is rebuilt from an empty clone on each
                            // run, so rows from an earlier Facturar never carry over.
                            this.objDataSetFacturasAgenerar = objDataSetVistaPreviaFacturas.Clone();
                            foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid_AlbaranesFacturas.Selected.Rows) {
                                // Numbers are compared as strings. Every table of the preview
                                // needs a NroFactura column, or reading objdataRow["NroFactura"]
                                // throws.
                                string _sNroFactura = Convert.ToString(objUltraGridRow.Cells["NroFactura"].Value);
                                foreach (DataTable objdataTable in this.objDataSetVistaPreviaFacturas.Tables) {
                                    foreach (DataRow objdataRow in objdataTable.Rows) {
                                        if (Convert.ToString(objdataRow["NroFactura"]).Equals(_sNroFactura)) {
                                            this.objDataSetFacturasAgenerar.Tables[objdataTable.TableName].Rows.Add(objdataRow.ItemArray);
                                        }
                                    }
                                }
                            }
                            // sSerieFacturacion holds the value from the last recogerDatosForm
                            // call, made during the preview. The check above tests the text box as
                            // it is now.
                            if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Automatica")) {
                                FuncionesFacturacionDeVenta.FacturarPrevistas(objDataSetFacturasAgenerar, sSerieFacturacion);
                            } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Repeticion")) {
                                FuncionesFacturacionDeVenta.ReFacturarPrevistas(objDataSetFacturasAgenerar, sSerieFacturacion);
                            }
                            // Clears both data sets and the inputs, so a second Facturar finds no
                            // preview rows to copy until a new filter and preview are run.
                            this.setContenidosPorDefecto();
                        }
                    } else {
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Debe generarse la vista previa de facturas antes de proceder a facturar"));
                    }                    
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Fetches the invoices of the series within the number range and prints them one at a
        /// time. For each header it fills a reused clone with that invoice's rows from every table
        /// and calls imprimirFacturaAlbaran. Only the first call gets true for the report-header
        /// argument, and a false result stops all later invoices. Example: for range 7 to 9,
        /// invoice 7 prints with true and 8 with false; if 8 returns false, 9 is skipped.
        /// </summary>
        private void objZalvovexButton_ReImprimir_Click(object sender, EventArgs e) {
            try {
                if (this.comprobarSerieFacturacion() & this.comprobarDesdeNumeroFactura() & this.comprobarHastaNumeroFactura()) {
                    this.recogerDatosForm();
                    DataSet _objDataSetFacturas = FacturacionAlbaranes.dsReimprimirFacturas(sSerieFacturacion, this.iDesdeNumeroFactura, this.iHastaNumeroFactura, BBDDOrathor.GetConexionPrincipal());
                    // Clone gives an empty copy with the same schema. Clear empties it before each
                    // invoice, so rows never build up across invoices.
                    DataSet _objDataSetFacturasSaliendo = _objDataSetFacturas.Clone();
                    bool _boolCabeceraInforme = true;
                    bool _boolSeguirImprimiendo = true;
                    string _sFactura;
                    foreach (DataRow objDataRow in _objDataSetFacturas.Tables["FacturaCab"].Rows) {
                        // After a false result the loop still walks the remaining headers, but
                        // does nothing with them.
                        if (_boolSeguirImprimiendo) {
                            _objDataSetFacturasSaliendo.Clear();
                            _sFactura = Convert.ToString(objDataRow["NroFactura"]);
                            foreach (DataTable objDataTable in _objDataSetFacturas.Tables) {
                                foreach (DataRow objDataRowAux in objDataTable.Rows) {
                                    if (Convert.ToString(objDataRowAux["NroFactura"]).Equals(_sFactura)) {
                                        _objDataSetFacturasSaliendo.Tables[objDataTable.TableName].Rows.Add(objDataRowAux.ItemArray);
                                    }
                                }
                            }
                            _boolSeguirImprimiendo = InformeFacturaAlbaran.imprimirFacturaAlbaran(_objDataSetFacturasSaliendo, _boolCabeceraInforme);
                            // Cleared after the first call, so only one report in the run receives
                            // the header flag.
                            _boolCabeceraInforme = false;
                        }
                    }
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Opens a single preview invoice on screen, and only when the grid holds the preview. It
        /// copies the rows with the active row's NroFactura from every table, then joins the long
        /// description to the short one in the copied lines. Example: Descripcion "A" with
        /// DescripcionLarga "B" shows as "A - B". A null, DBNull or empty long text leaves the
        /// description as it is.
        /// </summary>
        private void objZalvovexWinGrid_AlbaranesFacturas_DoubleClick(object sender, EventArgs e) {
            try {                
                if (this.bVistaPreviaFacturasEnGrid) {
                    // With no active row this line throws NullReferenceException, which the catch
                    // below shows in FormException.
                    string _sNroFactura = Convert.ToString(this.objZalvovexWinGrid_AlbaranesFacturas.ActiveRow.Cells["NroFactura"].Value);
                    DataSet _objDataSetFacturaAver = this.objDataSetVistaPreviaFacturas.Clone();
                    foreach (DataTable objdataTable in this.objDataSetVistaPreviaFacturas.Tables) {
                        foreach (DataRow objdataRow in objdataTable.Rows) {
                            if (Convert.ToString(objdataRow["NroFactura"]).Equals(_sNroFactura)) {
                                _objDataSetFacturaAver.Tables[objdataTable.TableName].Rows.Add(objdataRow.ItemArray);
                            }
                        }
                    }
                    // Only the copies are edited, so the preview data set keeps its original
                    // descriptions for a later Facturar. A FacturaLin table must be present.
                    foreach (DataRow objDataRow in _objDataSetFacturaAver.Tables["FacturaLin"].Rows) {
                        if (objDataRow["DescripcionLarga"] != null && objDataRow["DescripcionLarga"] != DBNull.Value && Convert.ToString(objDataRow["DescripcionLarga"]) != "") {
                            objDataRow["Descripcion"] = objDataRow["Descripcion"] + " - " + Convert.ToString(objDataRow["DescripcionLarga"]);
                        }
                    }
                    InformeFacturaAlbaran.mostrarFacturaAlbaran(_objDataSetFacturaAver);
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Busquedas.SeriesDeFacturacion returns the rows that were chosen. Only column 0 of the
        /// first row is used, and an empty table leaves the field unchanged.
        /// </summary>
        private void objZalvovexButton_BuscarSerieFacturacion_Click(object sender, EventArgs e) {
            try {
                DataTable objDataTable = Busquedas.SeriesDeFacturacion();
                if (objDataTable.Rows.Count > 0) {
                    this.objZalvovexTextEditor_SerieFacturacion.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// The search needs a valid client: comprobarCodigoClienteParaDelegacion must pass, and its
        /// number filters the delegations. Column 0 of the first row gives the code and column 1
        /// the description.
        /// </summary>
        private void objZalvovexButton_BuscarDelegacionObra_Click(object sender, EventArgs e) {
            try {
                if (this.comprobarCodigoClienteParaDelegacion()) {
                    DataTable objDataTable = Busquedas.DelegacionesDeUnCliente(Convert.ToInt64(this.objZalvovexTextEditor_CodigoCliente.Text.Trim()));
                    if (objDataTable.Rows.Count > 0) {
                        this.objZalvovexTextEditor_CodigoDelegacionObra.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                        this.objZalvovexTextEditor_DescripcionDelegacionObra.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                    }
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Column 0 of the first returned row gives the payment code and column 1 its description.
        /// An empty result changes nothing.
        /// </summary>
        private void objZalvovexButton_BuscarFormaPago_Click(object sender, EventArgs e) {
            try {
                DataTable objDataTable = Busquedas.FormasDePago();
                if (objDataTable.Rows.Count > 0) {
                    this.objZalvovexTextEditor_CodigoFormaPago.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditor_DescripcionFormaPago.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// The name is not taken from the returned table. It is read with TeCli.NombreCompleto for
        /// the chosen code, just as the client field's Leave handler does.
        /// </summary>
        private void objZalvovexButton_BuscarCliente_Click(object sender, EventArgs e) {
            try {
                DataTable objDataTable = Busquedas.Clientes();
                if (objDataTable.Rows.Count > 0) {
                    this.objZalvovexTextEditor_CodigoCliente.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditor_NombreCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(objDataTable.Rows[0][0]),BBDDOrathor.GetConexionPrincipal());
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }
        #endregion 

        #region Funciones de quitar errores en los controles

        /// <summary>
        /// Each ValueChanged handler in this region clears its own field's error icon as soon as
        /// the value changes. The comprobar methods set it again on the next button press.
        /// </summary>
        private void objZalvovexTextEditor_SerieFacturacion_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_SerieFacturacion.SetError(this.objZalvovexTextEditor_SerieFacturacion, "");
        }
        private void objZalvovexDateTimeEditor_HastaFechaAlbaran_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_HastaFechaAlbaran.SetError(this.objZalvovexDateTimeEditor_HastaFechaAlbaran, "");
        }
        private void objZalvovexDateTimeEditor_FechaFactura_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_FechaFactura.SetError(this.objZalvovexDateTimeEditor_FechaFactura, "");
        }
        private void objZalvovexTextEditor_DesdeNumeroFactura_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_DesdeNumeroFactura.SetError(this.objZalvovexTextEditor_DesdeNumeroFactura, "");
        }
        private void objZalvovexTextEditor_HastaNumeroFactura_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_HastaNumeroFactura.SetError(this.objZalvovexTextEditor_HastaNumeroFactura, "");
        }
        private void objZalvovexTextEditor_CodigoFormaPago_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_FormaPago.SetError(this.objZalvovexTextEditor_CodigoFormaPago, "");
        }
        private void objZalvovexTextEditor_CodigoCliente_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_CodigoCliente.SetError(this.objZalvovexTextEditor_CodigoCliente, "");
        }
        private void objZalvovexTextEditor_CodigoDelegacionObra_ValueChanged(object sender, EventArgs e) {
            this.objErrorProvider_CodigoDelegacion.SetError(this.objZalvovexTextEditor_CodigoDelegacionObra, "");
        }
        #endregion
        #region Leer descripciones codigos delacion, formaPago y cliente cuando se salen de los campos
        /// <summary>
        /// Fills the payment description when focus leaves the code field. Unlike the client and
        /// delegation handlers, it also runs when the code is blank.
        /// </summary>
        private void objZalvovexTextEditor_CodigoFormaPago_Leave(object sender, EventArgs e) {
            try {
                this.objZalvovexTextEditor_DescripcionFormaPago.Text = FPago.Descripcion(this.objZalvovexTextEditor_CodigoFormaPago.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }
        /// <summary>
        /// Blank codes are skipped. A non-numeric code throws FormatException in Convert.ToInt64,
        /// and that is shown through FormException.
        /// </summary>
        private void objZalvovexTextEditor_CodigoCliente_Leave(object sender, EventArgs e) {
            try {
                if (!this.objZalvovexTextEditor_CodigoCliente.Text.Trim().Equals("")) {
                    this.objZalvovexTextEditor_NombreCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(this.objZalvovexTextEditor_CodigoCliente.Text.Trim()), BBDDOrathor.GetConexionPrincipal());
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }
        /// <summary>
        /// Delegations are looked up by client number and code together. With no client, the
        /// description is left as it was, even when a delegation code is typed.
        /// </summary>
        private void objZalvovexTextEditor_CodigoDelegacionObra_Leave(object sender, EventArgs e) {
            try {
                if (!this.objZalvovexTextEditor_CodigoCliente.Text.Trim().Equals("")) {
                    this.objZalvovexTextEditor_DescripcionDelegacionObra.Text = TeCliDir.Descripcion(Convert.ToInt64(this.objZalvovexTextEditor_CodigoCliente.Text.Trim()), this.objZalvovexTextEditor_CodigoDelegacionObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                }
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Runs when the form closes. liberarReferencia receives this.Name, the same name the form
        /// gives the authorisation dialog.
        /// </summary>
        private void FormFacturacionDeVenta_Closed(object sender, EventArgs e) {
            ORATHOR.Comunicacion.ModuloGestionComercial.ProcesosDiarios.liberarReferencia(this.Name);
        }
        #region funciones tras cambiar de opciones de tipos de facturación y activar/desactivar datos del formulario
        
        /// <summary>
        /// Switches which controls are enabled for the chosen mode, then empties the data sets and
        /// inputs, so changing mode discards filtered notes and previews. A DataValue that matches
        /// none of the three leaves the layout as it was, but still resets the contents.
        /// </summary>
        private void objZalvovexOptionSet_TipoFacturacion_ValueChanged(object sender, EventArgs e) {
            try {
                if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Automatica")) {
                    this.setPantallaEnAutomatica();
                } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Repeticion")) {
                    this.setPantallaEnRepeticion();
                } else if (((UltraOptionSet)this.objZalvovexOptionSet_TipoFacturacion).CheckedItem.DataValue.Equals("Reimprimir")) {
                    this.setPantallaEnReimprimir();
                }
                this.setContenidosPorDefecto();
            } catch (GarlaVan.ZalvovexExceptionOld _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            } catch (System.Exception _ex) {
                FormException objFormException = new FormException(_ex);
                objFormException.ShowDialog();
            }
        }
        /// <summary>
        /// Automatica: every filter field and the filter, preview and invoice buttons are enabled.
        /// The number range and Reimprimir are disabled, and the colour legend is hidden, because
        /// rows are only coloured in Repeticion.
        /// </summary>
        private void setPantallaEnAutomatica() {
            this.objZalvovexLabel_FechaFactura.Text = Regionalizar.traducirTexto("Fecha factura");
            this.objZalvovexLabel_ColorFactuado.Visible = false;
            this.objZalvovexLabel_AlbaranFacturado.Visible = false;
            this.objZalvovexLabel_ColorNoFacturado.Visible = false;
            this.objshmLabel_AlbaranNoFacturado.Visible = false;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Enabled = true;
            this.objZalvovexButton_AlbaranesNoFacturados.Enabled = true;
            this.objZalvovexButton_VistaPreviaFacturas.Enabled = true;
            this.objZalvovexButton_Facturar.Enabled = true;
            this.objZalvovexButton_ReImprimir.Enabled = false;
            this.objZalvovexLabel_DesdeNumeroFactura.Enabled = false;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Enabled = false;
            this.objZalvovexLabel_HastaNumeroFactura.Enabled = false;
            this.objZalvovexTextEditor_HastaNumeroFactura.Enabled = false;
            this.objZalvovexLabel_DesdeFechaAlbaran.Enabled = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Enabled = true;
            this.objZalvovexLabel_HastaFechaAlbaran.Enabled = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Enabled = true;
            this.objZalvovexLabel_SerieFacturacion.Enabled = true;
            this.objZalvovexTextEditor_SerieFacturacion.Enabled = true;
            this.objZalvovexButton_BuscarSerieFacturacion.Enabled = true;
            this.objZalvovexLabel_FechaFactura.Enabled = true;
            this.objZalvovexDateTimeEditor_FechaFactura.Enabled = true;
            this.objZalvovexLabel_DelegacionObra.Enabled = true;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Enabled = true;
            this.objZalvovexButton_BuscarDelegacionObra.Enabled = true;
            this.objZalvovexLabel_FormaPago.Enabled = true;
            this.objZalvovexTextEditor_CodigoFormaPago.Enabled = true;
            this.objZalvovexButton_BuscarFormaPago.Enabled = true;
            this.objZalvovexLabel_Cliente.Enabled = true;
            this.objZalvovexTextEditor_CodigoCliente.Enabled = true;
            this.objZalvovexButton_BuscarCliente.Enabled = true;
        }
        /// <summary>
        /// Repeticion: client, payment and delegation are disabled, because this mode's filter does
        /// not use them, and so is the all-pending button. The number range is enabled, the legend
        /// for the row colours is shown, and the date label switches to the new-invoice-date
        /// caption.
        /// </summary>
        private void setPantallaEnRepeticion() {
            this.objZalvovexLabel_FechaFactura.Text = Regionalizar.traducirTexto("Nueva fecha factura");
            this.objZalvovexLabel_ColorFactuado.Visible = true;
            this.objZalvovexLabel_AlbaranFacturado.Visible = true;
            this.objZalvovexLabel_ColorNoFacturado.Visible = true;
            this.objshmLabel_AlbaranNoFacturado.Visible = true;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Enabled = false;
            this.objZalvovexButton_AlbaranesNoFacturados.Enabled = true;
            this.objZalvovexButton_VistaPreviaFacturas.Enabled = true;
            this.objZalvovexButton_Facturar.Enabled = true;
            this.objZalvovexButton_ReImprimir.Enabled = false;
            this.objZalvovexLabel_DelegacionObra.Enabled = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Enabled = false;
            this.objZalvovexButton_BuscarDelegacionObra.Enabled = false;
            this.objZalvovexLabel_FormaPago.Enabled = false;
            this.objZalvovexTextEditor_CodigoFormaPago.Enabled = false;
            this.objZalvovexButton_BuscarFormaPago.Enabled = false;
            this.objZalvovexLabel_Cliente.Enabled = false;
            this.objZalvovexTextEditor_CodigoCliente.Enabled = false;
            this.objZalvovexButton_BuscarCliente.Enabled = false;
            this.objZalvovexLabel_SerieFacturacion.Enabled = true;
            this.objZalvovexTextEditor_SerieFacturacion.Enabled = true;
            this.objZalvovexButton_BuscarSerieFacturacion.Enabled = true;
            this.objZalvovexLabel_DesdeFechaAlbaran.Enabled = true;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Enabled = true;
            this.objZalvovexLabel_HastaFechaAlbaran.Enabled = true;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Enabled = true;
            this.objZalvovexLabel_FechaFactura.Enabled = true;
            this.objZalvovexDateTimeEditor_FechaFactura.Enabled = true;
            this.objZalvovexLabel_DesdeNumeroFactura.Enabled = true;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Enabled = true;
            this.objZalvovexLabel_HastaNumeroFactura.Enabled = true;
            this.objZalvovexTextEditor_HastaNumeroFactura.Enabled = true;
        }
        /// <summary>
        /// Reimprimir: only the series, the number range and the Reimprimir button stay enabled,
        /// because reprinting reads nothing else from the form.
        /// </summary>
        private void setPantallaEnReimprimir() {
            this.objZalvovexLabel_FechaFactura.Text = Regionalizar.traducirTexto("Fecha factura");
            this.objZalvovexLabel_ColorFactuado.Visible = false;
            this.objZalvovexLabel_AlbaranFacturado.Visible = false;
            this.objZalvovexLabel_ColorNoFacturado.Visible = false;
            this.objshmLabel_AlbaranNoFacturado.Visible = false;
            this.objZalvovexButton_AlbaranesNoFacturadosTodos.Enabled = false;
            this.objZalvovexButton_AlbaranesNoFacturados.Enabled = false;
            this.objZalvovexButton_VistaPreviaFacturas.Enabled = false;
            this.objZalvovexButton_Facturar.Enabled = false;
            this.objZalvovexButton_ReImprimir.Enabled = true;
            this.objZalvovexLabel_DelegacionObra.Enabled = false;
            this.objZalvovexTextEditor_CodigoDelegacionObra.Enabled = false;
            this.objZalvovexButton_BuscarDelegacionObra.Enabled = false;
            this.objZalvovexLabel_FormaPago.Enabled = false;
            this.objZalvovexTextEditor_CodigoFormaPago.Enabled = false;
            this.objZalvovexButton_BuscarFormaPago.Enabled = false;
            this.objZalvovexLabel_Cliente.Enabled = false;
            this.objZalvovexTextEditor_CodigoCliente.Enabled = false;
            this.objZalvovexButton_BuscarCliente.Enabled = false;
            this.objZalvovexLabel_DesdeFechaAlbaran.Enabled = false;
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Enabled = false;
            this.objZalvovexLabel_HastaFechaAlbaran.Enabled = false;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.Enabled = false;
            this.objZalvovexLabel_FechaFactura.Enabled = false;
            this.objZalvovexDateTimeEditor_FechaFactura.Enabled = false;
            this.objZalvovexLabel_SerieFacturacion.Enabled = true;
            this.objZalvovexTextEditor_SerieFacturacion.Enabled = true;
            this.objZalvovexButton_BuscarSerieFacturacion.Enabled = true;
            this.objZalvovexLabel_DesdeNumeroFactura.Enabled = true;
            this.objZalvovexTextEditor_DesdeNumeroFactura.Enabled = true;
            this.objZalvovexLabel_HastaNumeroFactura.Enabled = true;
            this.objZalvovexTextEditor_HastaNumeroFactura.Enabled = true;
        }
        /// <summary>
        /// Empties the two data sets in place instead of replacing them, so any grid helper built
        /// around them keeps the same objects. The start date goes back to DBNull, the two other
        /// dates are reset with ResetDateTime, and every code and number field is blanked.
        /// </summary>
        private void setContenidosPorDefecto() {
            if (this.objDataSetAlbaranesNoFacturados != null) {
                this.objDataSetAlbaranesNoFacturados.Clear();
            }
            if (this.objDataSetVistaPreviaFacturas != null) {                
                this.objDataSetVistaPreviaFacturas.Clear();
            }
            this.objZalvovexDateTimeEditor_DesdeFechaAlbaran.Value = DBNull.Value;
            this.objZalvovexDateTimeEditor_HastaFechaAlbaran.ResetDateTime();
            this.objZalvovexDateTimeEditor_FechaFactura.ResetDateTime();
            this.objZalvovexTextEditor_DesdeNumeroFactura.Text = "";
            this.objZalvovexTextEditor_HastaNumeroFactura.Text = "";
            this.objZalvovexTextEditor_SerieFacturacion.Text = "";
            this.objZalvovexTextEditor_CodigoDelegacionObra.Text = "";
            this.objZalvovexTextEditor_CodigoFormaPago.Text = "";
            this.objZalvovexTextEditor_CodigoCliente.Text = "";
            this.objZalvovexTextEditor_DesdeNumeroFactura.Text = "";
            this.objZalvovexTextEditor_HastaNumeroFactura.Text = "";
        }
        #endregion 
        #region Identificación de idioma y de pantalla interna de usuarios
        /// <summary>
        /// Appends the text of a ScreenId built from two fixed codes to the window title. The
        /// second code is the same one the constructor passes to Regionalizar.recorrerControles.
        /// </summary>
        public void setScreenId() {   
            VelvoRia.WinForms.Util.ScreenId _sScreenId = new VelvoRia.WinForms.Util.ScreenId("11", "1100117");
            this.Text = this.Text + _sScreenId.ToString();
        }
        #endregion
    }
}

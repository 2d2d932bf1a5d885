/*
 * Moves a client's header data between objCliente and the form's editors, and builds four grids
 * over the client's child collections. CargarDatosCabezal copies objCliente's properties into the
 * editors, and LeerDatosCabezal copies the editor values back, converting numbers and dates on the
 * way; each catches any exception and shows it in a FormException. Each iniciarGrid method wraps
 * one WinGrid in a ZalvovexUltraGridManager, adds columns from one reused StructColumnInfo, sets
 * core access and save options, and finally binds a collection of objCliente, so objCliente must
 * be loaded first. The account and payment-method grids share one cell-button handler and one lock
 * handler.
 */
namespace VelvoRia.WinForms.Terceros
{
    #region Usings

    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using VelvoRia.Core.Terceros;
    using Zalvovex.WinForms.Util;
    using Infragistics.Win.UltraWinEditors;
    using WelriTor;
    using VelvoRia.Utils;

    #endregion


    public partial class ClientesTercerosBoundForm : FormKey, IScreenId
    {
        /// <summary>
        /// Fills every header editor from objCliente. All assignments sit in one try block, so an
        /// exception part way leaves earlier editors filled and later ones with their previous
        /// contents. The client code goes into both objZalvovexNumericEditorCodigoCliente and
        /// objZalvovexNumericEditor_Codigo, and LeerDatosCabezal reads neither of them back.
        /// </summary>
        private void CargarDatosCabezal()
        {
            try
            {
                // Se muestran todos los datos del formulario.
                objZalvovexNumericEditorCodigoCliente.Value = objCliente.Codigo;
                objZalvovexTextEditor_NombreCliente.Text = objCliente.NombreCompleto;
                objZalvovexNumericEditor_Codigo.Value = objCliente.Codigo;
                objZalvovexTextEditor_Dni.Text = objCliente.DNI;
                objZalvovexComboEditorTipoIdentificador.Value = objCliente.TipoIdentificador;
                objZalvovexTextEditor_Nombre.Text = objCliente.Nombre;
                objZalvovexTextEditor_Apellido1.Text = objCliente.Apellido1;
                objZalvovexTextEditor_Apellido2.Text = objCliente.Apellido2;
                objZalvovexTextEditor_Empresa.Text = objCliente.Empresa;
                objZalvovexTextEditor_Domicilio.Text = objCliente.Direccion;
                objZalvovexNumericEditor_CodigoPostal.Value = objCliente.CodPostal;
                objZalvovexTextEditor_Telefono.Text = objCliente.Telefono;
                objZalvovexTextEditor_Fax.Text = objCliente.Fax;
                // The Web editor shows the Telex property, and LeerDatosCabezal writes that editor
                // back into Telex, so the pairing holds in both directions.
                objZalvovexTextEditor_Web.Text = objCliente.Telex;
                objZalvovexTextEditor_Mail.Text = objCliente.Mail;
                objZalvovexTextEditor_Inicio.Value = objCliente.Inicio;
                objZalvovexTextEditor_CodigoRetencion.Text = objCliente.CodRetencion;
                objZalvovexTextEditor_TipoIva.Text = objCliente.IVA;
                objZalvovexNumericEditor_RetGarantia.Value = objCliente.Retencion;
                // readProvincia is called only for a positive code; with 0 or a negative code the
                // province editor keeps whatever text it already had. The editor shows the
                // province's REGIACOD rather than the numeric code.
                if (objCliente.CodProvincia > 0)
                {
                    objZalvovexTextEditor_ProvinciaRetencion.Text = getCore().readProvincia(objCliente.CodProvincia).REGIACOD;
                }
                objZalvovexNumericEditor_RetIrpf.Value = objCliente.RetencionIRPF;
                // An empty TipoIVA is shown as a single space, so the combo never receives the
                // empty string; a null TipoIVA fails the comparison and is passed through
                // unchanged.
                objZalvovexComboEditor_TipoIvaAplicar.Value = objCliente.TipoIVA == string.Empty ? " " : objCliente.TipoIVA;
                objZalvovexTextEditor_FormaPago.Text = objCliente.CodFP;
                objZalvovexTextEditor_TipoDto.Value = objCliente.TipoDto;
                objZalvovexTextEditor_CodZona.Text = objCliente.CodZona;
                objZalvovexTextEditor_CodMoneda.Text = objCliente.CodMoneda;
                objZalvovexNumericEditor_Riesgo.Value = objCliente.Riesgo;
                objZalvovexCheckEditorIva.Checked = objCliente.GIVA;
                objZalvovexCheckEditorRecargo.Checked = objCliente.GRecargo;
                objZalvovexCheckEditorAceptacionEfecto.Checked = objCliente.GAceptacion;
                objZalvovexCheckEditorSeguroVenta.Checked = objCliente.SeguroVenta;
                objZalvovexCheckEditorFactura.Checked = objCliente.FactSinDirec;


                // Añadimos apoderado.
                objZalvovexTextEditor_NombreApoderado.Text = objCliente.NomApod;
                objZalvovexTextEditor_ApellidoApoderado.Text = objCliente.Ape1Apod;
                objZalvovexTextEditor_ApellidoApoderado2.Text = objCliente.Ape2Apod;
                objZalvovexTextEditor_DomicilioApoderado.Text = objCliente.DirecApod;
                objZalvovexNumericEditor_PostalApoderado.Value = objCliente.CodPosApod;
                objZalvovexTextEditor_Cargo.Text = objCliente.CargoApod;
                objZalvovexTextEditor_Notario.Text = objCliente.NotarioApod;
                // The power-of-attorney date is set only when DateUtil.IsNulo does not flag it;
                // otherwise the date editor keeps its earlier value.
                if (!DateUtil.IsNulo(objCliente.FechaPoder))
                {
                    objZalvovexDateTimeEditorFechaPoder.Value = objCliente.FechaPoder;
                }
                objZalvovexTextEditor_Escritura.Text = objCliente.NroEscritura;
            }
            catch (Exception ex)
            {
                // The exception is shown and not rethrown, so the caller carries on as if loading
                // had succeeded.
                FormException excep = new FormException(ex);
                excep.Show();
            }
        }

        #region Recogida de Datos del Fomulario-Cabecera
        /// <summary>
        /// Copies the header editors back into objCliente, broadly in the reverse order of
        /// CargarDatosCabezal. Properties are assigned one by one, so an exception part way leaves
        /// objCliente partly updated. The exception is shown in a FormException and not rethrown,
        /// so the caller cannot tell that the read stopped early.
        /// </summary>
        public void LeerDatosCabezal()
        {


            try
            {
                objCliente.NombreCompleto = objZalvovexTextEditor_NombreCliente.Text;
                objCliente.DNI = objZalvovexTextEditor_Dni.Text;
                // Parses the combo value's text. For example, Value 2 gives "2", which parses to
                // 2. A null Value throws NullReferenceException and non-numeric text throws
                // FormatException; both end in the catch, and the remaining fields are not read.
                objCliente.TipoIdentificador = int.Parse(objZalvovexComboEditorTipoIdentificador.Value.ToString());
                objCliente.Nombre = objZalvovexTextEditor_Nombre.Text;
                objCliente.Apellido1 = objZalvovexTextEditor_Apellido1.Text;
                objCliente.Apellido2 = objZalvovexTextEditor_Apellido2.Text;
                objCliente.Empresa = objZalvovexTextEditor_Empresa.Text;
                objCliente.Direccion = objZalvovexTextEditor_Domicilio.Text;
                // The null test is on the editor control, not on its value. Convert.ToInt64 turns
                // a null Value into 0, but a DBNull value throws InvalidCastException.
                if (objZalvovexNumericEditor_CodigoPostal != null)
                {
                    objCliente.CodPostal = Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value);
                }
                objCliente.Telefono = objZalvovexTextEditor_Telefono.Text;
                objCliente.Fax = objZalvovexTextEditor_Fax.Text;
                objCliente.Telex = objZalvovexTextEditor_Web.Text;
                objCliente.Mail = objZalvovexTextEditor_Mail.Text;
                // An editor holding null or DBNull stores 0; any other value goes through
                // Convert.ToInt64, so a value of 20 is stored as 20.
                if (objZalvovexTextEditor_Inicio.Value != null && objZalvovexTextEditor_Inicio.Value != DBNull.Value)
                {
                    objCliente.Inicio = Convert.ToInt64(objZalvovexTextEditor_Inicio.Value);
                }
                else
                {
                    objCliente.Inicio = 0;
                }
                objCliente.CodRetencion = objZalvovexTextEditor_CodigoRetencion.Text;
                objCliente.IVA = objZalvovexTextEditor_TipoIva.Text;
                // Convert.ToDecimal turns a null editor value into 0, so an empty
                // guarantee-retention editor stores 0.
                objCliente.Retencion = Convert.ToDecimal(objZalvovexNumericEditor_RetGarantia.Value);
                // The editor shows the province's REGIACOD, so the province code is read back
                // through that text. An empty editor or an unknown text gives 0, no province.
                Core.Comunes.Provincia provinciaRetencion = objZalvovexTextEditor_ProvinciaRetencion.Text.Trim().Equals("") ? null : getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);
                objCliente.CodProvincia = provinciaRetencion == null ? 0 : provinciaRetencion.REGICOD;
                objCliente.RetencionIRPF = Convert.ToDecimal(objZalvovexNumericEditor_RetIrpf.Value);
                // TipoIVA is left unchanged when the combo has no value. When there is a value, it
                // is taken from SelectedItem.DataValue rather than from Value, so this step relies
                // on SelectedItem being set whenever Value is non-null.
                if (objZalvovexComboEditor_TipoIvaAplicar.Value != null)
                {
                    objCliente.TipoIVA = objZalvovexComboEditor_TipoIvaAplicar.SelectedItem.DataValue.ToString();
                }
                objCliente.CodFP = objZalvovexTextEditor_FormaPago.Text;
                // MonedaLegal is cleared on every read, whatever the form shows. No editor in this
                // method supplies it.
                objCliente.MonedaLegal = null;
                // As with the postal code, only the control is tested for null, and a null value
                // converts to 0.
                if (objZalvovexTextEditor_TipoDto != null)
                {
                    objCliente.TipoDto = Convert.ToInt32(objZalvovexTextEditor_TipoDto.Value);
                }
                objCliente.CodZona = objZalvovexTextEditor_CodZona.Text;
                objCliente.CodMoneda = objZalvovexTextEditor_CodMoneda.Text;
                // Risk follows the same pattern: a null editor value becomes 0 through
                // Convert.ToDecimal.
                if (objZalvovexNumericEditor_Riesgo != null)
                {
                    objCliente.Riesgo = Convert.ToDecimal(objZalvovexNumericEditor_Riesgo.Value);
                }
                objCliente.GIVA = objZalvovexCheckEditorIva.Checked;
                objCliente.GRecargo = objZalvovexCheckEditorRecargo.Checked;
                objCliente.GAceptacion = objZalvovexCheckEditorAceptacionEfecto.Checked;
                objCliente.SeguroVenta = objZalvovexCheckEditorSeguroVenta.Checked;
                objCliente.FactSinDirec = objZalvovexCheckEditorFactura.Checked;



                // Apoderado
                objCliente.NomApod = objZalvovexTextEditor_NombreApoderado.Text;
                objCliente.Ape1Apod = objZalvovexTextEditor_ApellidoApoderado.Text;
                objCliente.Ape2Apod = objZalvovexTextEditor_ApellidoApoderado2.Text;
                objCliente.DirecApod = objZalvovexTextEditor_DomicilioApoderado.Text;
                // The representative's postal code is converted the same way as the client's
                // postal code, so a null value gives 0.
                if (objZalvovexNumericEditor_PostalApoderado != null)
                {
                    objCliente.CodPosApod = Convert.ToInt64(objZalvovexNumericEditor_PostalApoderado.Value);
                }
                objCliente.CargoApod = objZalvovexTextEditor_Cargo.Text;
                objCliente.NotarioApod = objZalvovexTextEditor_Notario.Text;
                // FechaPoder is always assigned, unlike in CargarDatosCabezal, where a date is
                // loaded only when it is not flagged as null. Convert.ToDateTime turns a null
                // editor value into DateTime.MinValue and throws InvalidCastException on DBNull.
                objCliente.FechaPoder = Convert.ToDateTime(objZalvovexDateTimeEditorFechaPoder.Value);
                objCliente.NroEscritura = objZalvovexTextEditor_Escritura.Text;
            }
            catch (Exception ex)
            {
                FormException excep = new FormException(ex);
                excep.Show();
            }
        }
        #endregion

        #region Iniciar Grid Contacto
        /// <summary>
        /// Método que inicia el grid de contactos
        /// </summary>
        private void iniciarGridContacto()
        {
            // Unlike the account and payment-method grids, this grid attaches no event handlers.
            // The one structColumnInfo variable is reused for every column, so any setting that is
            // not reassigned carries over to the following columns. For example,
            // ColHAlignment.Left, set for Contacto, applies to all eight contact columns.
            objZalvovexUltraGridManagerContacto = new ZalvovexUltraGridManager(this.objZalvovexWinGridContactos);
            objZalvovexUltraGridManagerContacto.AvoidEditingKeys = true;
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // These four settings are never reassigned below, so every contact column shares this
            // band name and the same filter, grouping and summary options.
            structColumnInfo.BandName = "ClienteContacto";
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            //nombre contacto
            structColumnInfo.ColumnName = "Contacto";
            structColumnInfo.ColumnCaption = "Contacto";
            // MaxLength caps the text a cell accepts, while MinWidth, Width and MaxWidth bound the
            // column size in the grid. Each later column resets all four values.
            structColumnInfo.MaxLength = 30;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 200;
            structColumnInfo.MaxWidth = 350;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Cargo contacto
            structColumnInfo.ColumnName = "Cargo";
            structColumnInfo.ColumnCaption = "Cargo";
            structColumnInfo.MaxLength = 20;
            structColumnInfo.MinWidth = 90;
            structColumnInfo.Width = 130;
            structColumnInfo.MaxWidth = 180;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Telefono contacto
            structColumnInfo.ColumnName = "Telefono";
            structColumnInfo.ColumnCaption = "Teléfono";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 50;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //E-mail contacto
            structColumnInfo.ColumnName = "Mail";
            structColumnInfo.ColumnCaption = "E-mail";
            structColumnInfo.MaxLength = 50;
            structColumnInfo.MinWidth = 90;
            structColumnInfo.Width = 200;
            structColumnInfo.MaxWidth = 250;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Telefono Movil contacto
            structColumnInfo.ColumnName = "TelMovil";
            // The "\n" splits the header over two lines. It shows fully only because
            // ColHeaderLines is set to 2 after the columns are added.
            structColumnInfo.ColumnCaption = "Teléfono \n Móvil";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 50;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Fax contacto
            structColumnInfo.ColumnName = "Fax";
            structColumnInfo.ColumnCaption = "Fax";
            structColumnInfo.MaxLength = 50;
            structColumnInfo.MinWidth = 90;
            structColumnInfo.Width = 200;
            structColumnInfo.MaxWidth = 250;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Secretaria contacto
            structColumnInfo.ColumnName = "Secretaria";
            structColumnInfo.ColumnCaption = "Secretaria";
            structColumnInfo.MaxLength = 20;
            structColumnInfo.MinWidth = 90;
            structColumnInfo.Width = 130;
            structColumnInfo.MaxWidth = 180;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Telefono secretaria contacto
            structColumnInfo.ColumnName = "TelSecretaria";
            structColumnInfo.ColumnCaption = "Teléfono \n Secretaria";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.MinWidth = 50;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);

            //Email secretaria contacto
            structColumnInfo.ColumnName = "EMailSecretaria";
            structColumnInfo.ColumnCaption = "E-mail \n Secretaria";
            structColumnInfo.MaxLength = 50;
            structColumnInfo.MinWidth = 90;
            structColumnInfo.Width = 200;
            structColumnInfo.MaxWidth = 250;

            // This is the last of the nine contact columns. It inherits left alignment and the
            // band settings from the first column.
            objZalvovexUltraGridManagerContacto.AddVisibleColumn(structColumnInfo);


            // Core access and the save options are set after all columns are added and before
            // SetSource, the same order the other three grids use.
            objZalvovexUltraGridManagerContacto.CoreAccess = this.getCore();
            objZalvovexUltraGridManagerContacto.Autosave = false;
            objZalvovexUltraGridManagerContacto.UseFixedAddRowFeature = false;
            // Two header lines are needed for the captions that contain "\n" (mobile phone,
            // assistant phone and assistant e-mail). With a single line, only the first part of
            // each caption would show.
            this.objZalvovexUltraGridManagerContacto.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            // Binds the grid to objCliente.ClienteContactos. There is no try block here, so a null
            // objCliente or a failing bind propagates to the caller, unlike in the header methods.
            objZalvovexUltraGridManagerContacto.SetSource(objCliente.ClienteContactos);
        }
        #endregion

        #region Iniciar Grid Cuentas
        /// <summary>
        /// Builds the per-company account grid over objCliente.ClienteCuentas. Columns with an edit
        /// button raise ManagedClickCellButton, handled by
        /// objZalvovexUltraGridManager_ClickCellButton, which this grid shares with the
        /// payment-method grid.
        /// </summary>
        private void iniciarGridCuentas()
        {
            // The event handlers are wired before the columns are added and before the source is
            // bound.
            objZalvovexUltraGridManagerCuenta = new ZalvovexUltraGridManager(this.objZalvovexWinGridCuentas);
            objZalvovexUltraGridManagerCuenta.AvoidEditingKeys = true;

            #region Declaracion de Eventos
            // objUltraGridManager_ObjectAlreadyBlocked is also attached to the payment-method
            // grid, so both grids handle a locked object the same way.
            objZalvovexUltraGridManagerCuenta.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerCuenta.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            // Only the account grid subscribes to UserDeletedObjects; the other three grids attach
            // no deletion handler.
            objZalvovexUltraGridManagerCuenta.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objZalvovexUltraGridManagerCuenta_UserDeletedObjects);
            #endregion


            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            structColumnInfo.BandName = "ClienteCuenta";
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            structColumnInfo.ColumnName = "Empresa";
            structColumnInfo.ColumnCaption = "Empresa";
            structColumnInfo.MaxLength = 10;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 150;
            // EditButton together with RaiseManagedClickCellButton makes a click on the Empresa
            // cell button go to objZalvovexUltraGridManager_ClickCellButton.
            structColumnInfo.EditButton = true;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);

            // The description column must switch off EditButton and RaiseManagedClickCellButton
            // and turn on ReadOnly, because the reused struct still holds the Empresa settings.
            // Without these resets it would show a button too.
            structColumnInfo.ColumnName = "DescripcionEmpresa";
            structColumnInfo.ColumnCaption = "Denominación";
            structColumnInfo.EditButton = false;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 220;
            structColumnInfo.MaxWidth = 300;
            structColumnInfo.MaxLength = 30;
            structColumnInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);

            // Inicio inherits EditButton false and RaiseManagedClickCellButton false from
            // Denominación. It switches to right alignment, and ReadOnly has to be turned back off
            // because the previous column set it true.
            structColumnInfo.ColumnName = "Inicio";
            structColumnInfo.ColumnCaption = "Inicio";
            structColumnInfo.MaxLength = 15;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            // Metemos esto para que podamos modificar este campo.
            structColumnInfo.ReadOnly = false;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 120;
            structColumnInfo.MaxWidth = 200;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);

            // ReadOnly stays false from Inicio, and alignment returns to Left. Like Empresa, this
            // column raises the shared cell-button event.
            structColumnInfo.ColumnName = "IVA";
            structColumnInfo.ColumnCaption = "Tipo IVA";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.EditButton = true;
            structColumnInfo.MaxLength = 2;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);

            // The same reset pattern as Denominación makes the VAT description read-only and
            // removes its button.
            structColumnInfo.ColumnName = "DescripcionIva";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.ReadOnly = true;
            structColumnInfo.EditButton = false;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 250;
            structColumnInfo.MaxLength = 30;
            structColumnInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);

            // retencion
            structColumnInfo.ColumnName = "Retencion";
            structColumnInfo.ColumnCaption = "% Retención";
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            structColumnInfo.ReadOnly = false;
            // Decimal with two digits of precision and the mask "nnn.nn" allow up to three whole
            // digits and two decimals, such as 15.50. MaxLength 6 matches the mask's six
            // characters, point included. EditButton and RaiseManagedClickCellButton remain false
            // from DescripcionIva.
            structColumnInfo.Decimal = true;
            structColumnInfo.Precision = 2;
            structColumnInfo.InputMask = "nnn.nn";
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.MaxLength = 6;
            objZalvovexUltraGridManagerCuenta.AddVisibleColumn(structColumnInfo);



            objZalvovexUltraGridManagerCuenta.CoreAccess = this.getCore();
            objZalvovexUltraGridManagerCuenta.Autosave = false;
            objZalvovexUltraGridManagerCuenta.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManagerCuenta.AvoidEditingKeys = true;
            // Binds the grid to objCliente.ClienteCuentas, so objCliente must already be loaded.
            objZalvovexUltraGridManagerCuenta.SetSource(objCliente.ClienteCuentas);
        }
        #endregion

        #region Iniciar Grid Financiero
        /// <summary>
        /// Builds the payment-method grid over objCliente.ClienteFinancieros. Its first two columns
        /// are configured like those of the account grid. It shares the lock and cell-button
        /// handlers but has no deletion handler.
        /// </summary>
        private void iniciarGridFinanciero()
        {
            objZalvovexUltraGridManagerFinanciero = new ZalvovexUltraGridManager(this.objZalvovexWinGridFinancieros);
            objZalvovexUltraGridManagerFinanciero.AvoidEditingKeys = true;

            #region Declaracion de Eventos
            // These are the same two handlers the account grid uses, so
            // objZalvovexUltraGridManager_ClickCellButton receives button clicks from both grids.
            objZalvovexUltraGridManagerFinanciero.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerFinanciero.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            #endregion


            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            structColumnInfo.BandName = "ClienteFinanciero";
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            structColumnInfo.ColumnName = "Empresa";
            structColumnInfo.ColumnCaption = "Empresa";
            structColumnInfo.MaxLength = 10;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.EditButton = true;
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "DescripcionEmpresa";
            structColumnInfo.ColumnCaption = "Denominación";
            structColumnInfo.EditButton = false;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 220;
            structColumnInfo.MaxWidth = 300;
            structColumnInfo.MaxLength = 30;
            structColumnInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(structColumnInfo);

            // ReadOnly must be reset to false because Denominación left it true. Left alignment is
            // still in effect from Empresa, and the button here also goes to the shared handler.
            structColumnInfo.ColumnName = "FPEmpresa";
            structColumnInfo.ColumnCaption = "F. Pago";
            structColumnInfo.ReadOnly = false;
            structColumnInfo.EditButton = true;
            structColumnInfo.MaxLength = 5;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 150;
            structColumnInfo.MaxWidth = 200;
            structColumnInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(structColumnInfo);

            // Turns the button off and makes the column read-only again, so the description cannot
            // be edited and raises no event.
            structColumnInfo.ColumnName = "DescripcionFPago";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.EditButton = false;
            structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 60;
            structColumnInfo.Width = 220;
            structColumnInfo.MaxWidth = 300;
            structColumnInfo.MaxLength = 30;
            structColumnInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(structColumnInfo);

            objZalvovexUltraGridManagerFinanciero.CoreAccess = this.getCore();
            objZalvovexUltraGridManagerFinanciero.Autosave = false;
            objZalvovexUltraGridManagerFinanciero.UseFixedAddRowFeature = false;
            // Binds the grid to objCliente.ClienteFinancieros. No explicit options follow
            // SetSource.
            objZalvovexUltraGridManagerFinanciero.SetSource(objCliente.ClienteFinancieros);
        }
        #endregion

        #region Iniciar Grid Pagos


        /// <summary>
        /// Builds a one-column grid of payment days over objCliente.ClientePagos. Unlike the other
        /// grids, it leaves AvoidEditingKeys unset and attaches no event handlers. Its single
        /// column starts from a fresh StructColumnInfo, so nothing carries over from another grid.
        /// </summary>
        private void iniciarGridPagos()
        {
            objZalvovexUltraGridManagerPago = new ZalvovexUltraGridManager(this.objZalvovexWinGridPagos);
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            structColumnInfo.BandName = "ClientePago";
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;

            structColumnInfo.ColumnName = "DiaPago";
            structColumnInfo.ColumnCaption = "Dias de Pago";
            // Cambiamos la InputMask por nn porque daba errores por mas de 2
            //numeros.
            structColumnInfo.InputMask = "nn";
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 150;
            structColumnInfo.MaxWidth = 200;
            // The "nn" mask and a MaxLength of 2 limit a payment day to at most two digits, so 30
            // is accepted while 100 cannot be typed.
            structColumnInfo.MaxLength = 2;
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerPago.AddVisibleColumn(structColumnInfo);
            objZalvovexUltraGridManagerPago.CoreAccess = this.getCore();
            objZalvovexUltraGridManagerPago.Autosave = false;
            objZalvovexUltraGridManagerPago.UseFixedAddRowFeature = false;
            // Binding happens last, after core access and the save options, as in the other grids.
            objZalvovexUltraGridManagerPago.SetSource(this.objCliente.ClientePagos);
        }
        #endregion
    }
}

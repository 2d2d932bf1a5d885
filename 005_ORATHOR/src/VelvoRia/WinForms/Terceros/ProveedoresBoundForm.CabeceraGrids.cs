/*
 * Copies the supplier header editors into the business object objProveedor and sets up five grids,
 * each through a ZalvovexUltraGridManager bound to one of objProveedor's collections.
 * LeerDatosCabezal writes the header values back into objProveedor, overwriting its header fields.
 * Each iniciarGrid method wraps an existing grid control in a new manager and subscribes handlers.
 * It then registers columns by reusing one cInfo value, sets CoreAccess and the save options, and
 * calls SetSource last. SetSource reads objProveedor's collection at that moment, so objProveedor
 * must be loaded before any iniciarGrid method runs.
 */
#region Using Directives

using System;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Terceros;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using WelriTor;

using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;


using Infragistics.Win.UltraWinGrid.ExcelExport;

#endregion

namespace VelvoRia.WinForms.Terceros
{
	#region Class ProveedoresBoundForm

	public partial class ProveedoresBoundForm : FormKey, IScreenId
	{
		#region Metodos de la Cabecera
		/// <summary>
		/// Este metodo se encarga de recoger los datos de la cabecera del formulario 
		/// y guardarlos en el objeto de negocio que 
		/// se va a utilizar posteriormente para pasarlo por las capas de servicio
		/// y acceso a datos
		/// </summary>
		public void LeerDatosCabezal()
		{
			// Fields are copied one by one with no validation step. Each conversion below
			// therefore sets a precondition on its editor, and the first one that fails throws
			// before the remaining fields are written.
			objProveedor.NombreCompleto= objZalvovexTextEditor_NombreProveedor.Text;
			objProveedor.Dni = objZalvovexTextEditorDni.Text;
			objProveedor.Nombre = objZalvovexTextEditor_Nombre.Text; 
			// The combo's Value is turned into text and parsed, so a value of 2 or "2" both give
			// 2. A null Value or non-numeric text throws instead of storing a default.
			objProveedor.TipoIdentificador = int.Parse(objZalvovexComboEditorTipoIdentificador.Value.ToString());
			objProveedor.Apellido1 = objZalvovexTextEditor_Apellido1.Text;
			objProveedor.Apellido2 = objZalvovexTextEditor_Apellido2.Text;
			objProveedor.Empresa = objZalvovexTextEditor_Empresa.Text;
			// The fecha de alta comes from the editor's DateTime property, while the fecha de
			// poder below goes through Convert.ToDateTime on Value. The two dates therefore follow
			// different null rules.
			objProveedor.FechaAlta = objZalvovexDateTimeEditorFechaAlta.DateTime;
			objProveedor.Direccion = objZalvovexTextEditor_Domicilio.Text;
			// Convert.ToInt64 returns 0 for a null Value, so an empty postal code is stored as 0.
			// A DBNull Value throws InvalidCastException.
			objProveedor.CodPostal = Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value);
			objProveedor.Telefono = objZalvovexTextEditor_Telefono.Text;
			objProveedor.Fax = objZalvovexTextEditor_Fax.Text;
			objProveedor.Telex = objZalvovexTextEditor_Web.Text;
			objProveedor.Email = objZalvovexTextEditor_Mail.Text;
			objProveedor.TipoCualificacion= objZalvovexCheckEditorProveedorCual.Checked;
			objProveedor.Cualificado = objZalvovexTextEditorTipoCual.Text;
			objProveedor.ApoderadoNom = objZalvovexTextEditor_NombreApoderado.Text;
			objProveedor.ApoderadoApe1 = objZalvovexTextEditor_ApellidoApoderado.Text;
			objProveedor.ApoderadoApe2 = objZalvovexTextEditor_ApellidoApoderado2.Text;
			objProveedor.ApoderadoDir = objZalvovexTextEditor_DomicilioApoderado.Text;
			objProveedor.ApoderadoCodPostal= Convert.ToInt64(objZalvovexNumericEditor_PostalApoderado.Value);
			objProveedor.ApoderadoCargo = objZalvovexTextEditor_Cargo.Text;
			objProveedor.ApoderadoNotario = objZalvovexTextEditor_Notario.Text;
			// Convert.ToDateTime gives DateTime.MinValue when Value is null and throws when it is
			// DBNull.
			objProveedor.ApoderadoFechaPoder = Convert.ToDateTime(objZalvovexDateTimeEditorFechaPoder.Value);
			objProveedor.ApoderadoNroEscritura = objZalvovexTextEditor_Escritura.Text;

			// Inicio is the only header value checked for both null and DBNull before conversion,
			// so an empty editor stores 0. For example, a Value of "125" becomes 125.
			if(objZalvovexTextEditor_Inicio.Value != null && objZalvovexTextEditor_Inicio.Value != DBNull.Value)
			{
				objProveedor.InicioGeneral= Convert.ToInt64(objZalvovexTextEditor_Inicio.Value);
			}
			else
			{
				objProveedor.InicioGeneral = 0;
			}
			objProveedor.CodRetencion = objZalvovexTextEditor_CodigoRetencion.Text;
			objProveedor.IvaDefecto= objZalvovexTextEditor_TipoIva.Text;
			// These three conversions are not guarded. A null Value becomes 0, DBNull throws, and
			// a text value is parsed with the current culture.
			objProveedor.PtjeRetencionDefecto= Convert.ToDecimal(objZalvovexTextEditor_RetGarantia.Value);
			objProveedor.CodProvinciaRet= Convert.ToInt64(objZalvovexTextEditor_ProvinciaRetencion.Value);
			objProveedor.PtjeRetencionFactura= Convert.ToDecimal(objZalvovexTextEditor_RetIrpf.Value);

			// TipoIva is written only when the combo has a value; otherwise objProveedor keeps the
			// TipoIva it already had. The stored text comes from SelectedItem.DataValue, so a
			// non-null Value also needs a selected item.
			if (objZalvovexComboEditor_TipoIvaAplicar.Value != null)
			{
				objProveedor.TipoIva = objZalvovexComboEditor_TipoIvaAplicar.SelectedItem.DataValue.ToString();
			}
			
			// MonedaLegal is set to null on every read, whatever value objProveedor held before.
			objProveedor.MonedaLegal = null;
			objProveedor.FpDefecto = objZalvovexTextEditor_FormaPago.Text;
			objProveedor.Domiciliacion = objZalvovexTextEditor_Domiciliacion.Text;
			
		}

		#endregion

		#region iniciar Grids
		/// <summary>
		/// Método interno que se encarga de indicar al grid que columnas va a representar que entidad y su nombre,
		/// anchos, longitudes etc...
		/// </summary>
		private void iniciarGridContacto()
		{
			// Only ObjectAlreadyBlocked is subscribed here; this grid sets no cell-button or
			// delete handler and no AvoidEditingKeys.
			objZalvovexUltraGridManagerContacto = new ZalvovexUltraGridManager(objZalvovexWinGridContactos);
			objZalvovexUltraGridManagerContacto.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;
			// The same cInfo is reused for every column. Each AddVisibleColumn call takes the
			// current settings, and only the properties reassigned before the next call change.
			// Left alignment, filtering, no grouping and row summaries therefore apply to all nine
			// contact columns.
			ZalvovexUltraGridManager.StructColumnInfo cInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			cInfo.BandName = "ProveedorContacto";

			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.AllowFiltering = true;
			cInfo.AllowGrouping = false;
			cInfo.AllowSummary = AllowRowSummaries.True;
			cInfo.ColumnName = "Nombre";
			cInfo.ColumnCaption = "Contacto";
			cInfo.MinWidth = 100;
			cInfo.Width = 200;
			cInfo.MaxWidth = 350;
            cInfo.MaxLength = 30;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Cargo";
			cInfo.ColumnCaption = "Cargo";
			cInfo.MinWidth = 90;
			cInfo.Width = 130;
			cInfo.MaxWidth = 180;
			cInfo.MaxLength = 20;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Telefono";
			cInfo.ColumnCaption = "Teléfono";
            cInfo.MinWidth = 50;
			cInfo.Width = 100;
			cInfo.MaxWidth = 150;
            cInfo.MaxLength = 15;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Mail";
			cInfo.ColumnCaption = "E-mail";
			cInfo.MinWidth = 90;
			cInfo.Width = 200;
			cInfo.MaxWidth = 250;
			cInfo.MaxLength = 50;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "TelMovil";
			// The \n splits the header text into two lines, which the ColHeaderLines = 2 setting
			// below makes room for.
			cInfo.ColumnCaption = "Teléfono \n Móvil";
			cInfo.MaxLength = 15;
			cInfo.MinWidth = 50;
			cInfo.Width = 100;
			cInfo.MaxWidth = 150;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Fax";
			cInfo.ColumnCaption = "Fax";
			cInfo.MaxLength = 50;
			cInfo.MinWidth = 90;
			cInfo.Width = 200;
			cInfo.MaxWidth = 250;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Secretaria";
			cInfo.ColumnCaption = "Secretaria";
			cInfo.MaxLength = 20;
			cInfo.MinWidth = 90;
			cInfo.Width = 130;
			cInfo.MaxWidth = 180;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "TelSecretaria";
			cInfo.ColumnCaption = "Teléfono \n Secretaria";
			cInfo.MaxLength = 15;
			cInfo.MinWidth = 50;
			cInfo.Width = 100;
			cInfo.MaxWidth = 150;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "EMailSecretaria";
			cInfo.ColumnCaption = "E-mail \n Secretaria";
			cInfo.MaxLength = 50;
			cInfo.MinWidth = 90;
			cInfo.Width = 200;
			cInfo.MaxWidth = 250;
			objZalvovexUltraGridManagerContacto.AddVisibleColumn(cInfo);

			// The column list is complete before CoreAccess, the save options and SetSource are
			// applied.
			objZalvovexUltraGridManagerContacto.CoreAccess = getCore();
			objZalvovexUltraGridManagerContacto.Autosave = false;
			objZalvovexUltraGridManagerContacto.UseFixedAddRowFeature = false;
            // The manager's Grid must already have a first band at this point. Two header lines
            // let the captions containing \n show both parts.
            this.objZalvovexUltraGridManagerContacto.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
			// SetSource receives the ProveedorContactos collection objProveedor holds now. If
			// objProveedor is replaced later, this method must run again to show the new contacts.
			objZalvovexUltraGridManagerContacto.SetSource(objProveedor.ProveedorContactos);
		}

		
		/// <summary>
		/// Sets up the accounts grid. It uses the cell-button handler shared with the financial and
		/// domiciliation grids, plus a delete handler of its own.
		/// </summary>
		private void iniciarGridCuentas()
		{
			objZalvovexUltraGridManagerCuenta = new ZalvovexUltraGridManager(objZalvovexWinGridCuentas);
			objZalvovexUltraGridManagerCuenta.AvoidEditingKeys = true;
			objZalvovexUltraGridManagerCuenta.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;
			objZalvovexUltraGridManagerCuenta.ManagedClickCellButton += objZalvovexUltraGridManager_ClickCellButton;
			objZalvovexUltraGridManagerCuenta.UserDeletedObjects += objZalvovexUltraGridManagerCuenta_UserDeletedObjects;

			ZalvovexUltraGridManager.StructColumnInfo cInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			cInfo.BandName = "ProveedorCuenta";
			cInfo.AllowFiltering = true;
			cInfo.AllowGrouping = false;
			cInfo.AllowSummary = AllowRowSummaries.True;
			cInfo.ColumnName = "CodEmpresa";
			cInfo.ColumnCaption = "Empresa";
			cInfo.MinWidth = 60;
			cInfo.Width = 90;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 10;
			// EditButton together with RaiseManagedClickCellButton makes the CodEmpresa cell
			// button raise ManagedClickCellButton. That event goes to
			// objZalvovexUltraGridManager_ClickCellButton, which the financial and domiciliation
			// managers also use.
			cInfo.EditButton = true;
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.RaiseManagedClickCellButton = true;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			// Each code column is followed by a read-only description column. The button flags are
			// cleared so the description gets no button. DescripcionEmpresa keeps MaxLength 10
			// from CodEmpresa because it is not reassigned.
			cInfo.ColumnName = "DescripcionEmpresa";
			cInfo.ColumnCaption = "Denominación";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 220;
			cInfo.MaxWidth = 300;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			// ReadOnly must be set back to false here, or Inicio would inherit true from
			// DescripcionEmpresa. EditButton stays false from the previous column.
			cInfo.ColumnName = "Inicio";
			cInfo.ColumnCaption = "Inicio";
			cInfo.ColHAlignment = ColHAlignment.Right;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 60;
			cInfo.Width = 120;
			cInfo.MaxWidth = 200;
			cInfo.MaxLength = 15;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			// Alignment returns to Left after Inicio's Right, and ReadOnly stays false from
			// Inicio.
			cInfo.ColumnName = "IVAEmpresa";
			cInfo.ColumnCaption = "Tipo IVA";
			cInfo.EditButton = true;
			cInfo.RaiseManagedClickCellButton = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 90;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 2;
			cInfo.ColHAlignment = ColHAlignment.Left;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			// DescripcionIva keeps MaxLength 2 and Left alignment from IVAEmpresa, since neither
			// is reassigned.
			cInfo.ColumnName = "DescripcionIva";
			cInfo.ColumnCaption = "Descripción";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 100;
			cInfo.MaxWidth = 250;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			// With two decimals and the mask nnn.nn, MaxLength 6 fits three integer digits, the
			// point and two decimals; for example, 100.00 is six characters. Decimal, Precision
			// and the mask stay set for RetencionFactura, which repeats them.
			cInfo.ColumnName = "Retencion";
			cInfo.ColumnCaption = "% Ret. Garantía";
			cInfo.ColHAlignment = ColHAlignment.Right;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 60;
			cInfo.Width = 100;
			cInfo.MaxWidth = 150;
			cInfo.Decimal = true;
			cInfo.Precision = 2;
			cInfo.InputMask = "nnn.nn";
			cInfo.MaxLength = 6;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "RetencionFactura";
			cInfo.ColumnCaption="% Ret. IRPF";
			cInfo.MinWidth = 60;
			cInfo.Width = 100;
			cInfo.MaxWidth = 150;
			cInfo.Decimal = true;
			cInfo.Precision = 2;
			cInfo.InputMask = "nnn.nn";
			cInfo.MaxLength = 6;
			objZalvovexUltraGridManagerCuenta.AddVisibleColumn(cInfo);

			objZalvovexUltraGridManagerCuenta.CoreAccess = getCore();
			objZalvovexUltraGridManagerCuenta.Autosave = false;
			objZalvovexUltraGridManagerCuenta.UseFixedAddRowFeature = false;
			objZalvovexUltraGridManagerCuenta.AvoidEditingKeys = true;
			
			// The domiciliation grid binds the same ProveedorCuentas collection, so both grids
			// show the same account objects.
			objZalvovexUltraGridManagerCuenta.SetSource(objProveedor.ProveedorCuentas);
		}

		/// <summary>
		/// Sets up the financial grid with three code and description pairs: empresa, forma de pago
		/// and domiciliación. Only the code columns carry edit buttons, handled by the shared
		/// cell-button handler. Unlike the accounts and domiciliation grids, no delete handler is
		/// subscribed.
		/// </summary>
		private void iniciarGridFinanciero()
		{
			objZalvovexUltraGridManagerFinanciero = new ZalvovexUltraGridManager(objZalvovexWinGridFinancieros);
			objZalvovexUltraGridManagerFinanciero.AvoidEditingKeys = true;
			objZalvovexUltraGridManagerFinanciero.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;
			objZalvovexUltraGridManagerFinanciero.ManagedClickCellButton += objZalvovexUltraGridManager_ClickCellButton;

			ZalvovexUltraGridManager.StructColumnInfo cInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			cInfo.BandName = "ProveedorFinanciero";
			cInfo.AllowFiltering = true;
			cInfo.AllowGrouping = false;
			cInfo.AllowSummary = AllowRowSummaries.True;
			cInfo.ColumnName = "CodEmpresa";
			cInfo.ColumnCaption = "Empresa";
			cInfo.MinWidth = 60;
			cInfo.Width = 90;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 10;
			cInfo.EditButton = true;
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.RaiseManagedClickCellButton = true;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "DescripcionEmpresa";
			cInfo.ColumnCaption = "Denominación";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 220;
			cInfo.MaxWidth = 300;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			// ReadOnly is cleared again because DescripcionEmpresa left it true. Each description
			// column keeps the MaxLength of the code column before it: 10, then 5, then 2.
			cInfo.ColumnName = "FormaPago";
			cInfo.ColumnCaption = "F. Pago";
			cInfo.EditButton = true;
			cInfo.RaiseManagedClickCellButton = true;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 100;
			cInfo.Width = 150;
			cInfo.MaxWidth = 200;
            cInfo.MaxLength = 5;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "DescripcionFPago";
			cInfo.ColumnCaption = "Descripción";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 220;
			cInfo.MaxWidth = 300;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Domiciliacion";
			cInfo.ColumnCaption = "Domiciliación";
			cInfo.EditButton = true;
			cInfo.RaiseManagedClickCellButton = true;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 100;
			cInfo.Width = 150;
			cInfo.MaxWidth = 200;
            cInfo.MaxLength = 2;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "DescripcionDomiciliacion";
			cInfo.ColumnCaption = "Denominación Dom.";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 220;
			cInfo.MaxWidth = 300;
			objZalvovexUltraGridManagerFinanciero.AddVisibleColumn(cInfo);

			objZalvovexUltraGridManagerFinanciero.CoreAccess = getCore();
			objZalvovexUltraGridManagerFinanciero.Autosave = false;
			objZalvovexUltraGridManagerFinanciero.UseFixedAddRowFeature = false;
			objZalvovexUltraGridManagerFinanciero.SetSource(objProveedor.ProveedorFinancieros);
		}
        
		private void iniciarGridDomiciliacion()
		{
			// The domiciliation grid shows ProveedorCuentas under the band name also used by the
			// accounts grid. Unlike the other grids, it turns row summaries off.
			objZalvovexUltraGridManagerDomiciliacion = new ZalvovexUltraGridManager(objZalvovexWinGridDomiciliacionBancaria);
			objZalvovexUltraGridManagerDomiciliacion.AvoidEditingKeys = true;
			objZalvovexUltraGridManagerDomiciliacion.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;
			objZalvovexUltraGridManagerDomiciliacion.ManagedClickCellButton += objZalvovexUltraGridManager_ClickCellButton;
			objZalvovexUltraGridManagerDomiciliacion.UserDeletedObjects += objZalvovexUltraGridManagerDomiciliacion_UserDeletedObjects;

			ZalvovexUltraGridManager.StructColumnInfo cInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			cInfo.BandName = "ProveedorCuenta";
			cInfo.AllowFiltering = true;
			cInfo.AllowGrouping = false;
			cInfo.AllowSummary = AllowRowSummaries.False;
			cInfo.ColumnName = "CodEmpresa";
			cInfo.ColumnCaption = "Empresa";
			cInfo.EditButton = true;
			cInfo.RaiseManagedClickCellButton = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 85;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 10;
			cInfo.ColHAlignment = ColHAlignment.Left;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "DescripcionEmpresa";
			cInfo.ColumnCaption = "Denominación";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 220;
			cInfo.MaxWidth = 300;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			// IbanPais and IbanDC are editable and have no button, because DescripcionEmpresa
			// cleared the button flags and ReadOnly is reset here.
			cInfo.ColumnName = "IbanPais";
			cInfo.ColumnCaption = "IBAN-País";
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 160;
			cInfo.MaxLength = 15;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "IbanDC";
			cInfo.ColumnCaption = "IBAN-DC";
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 160;
			cInfo.MaxLength = 2;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			// The button flags set for Banco stay on for Agencia, so both cells raise
			// ManagedClickCellButton. They are cleared only at DigitoControl.
			cInfo.ColumnName = "Banco";
			cInfo.ColumnCaption = "Banco";
			cInfo.EditButton = true;
			cInfo.RaiseManagedClickCellButton = true;
			cInfo.ReadOnly = false;
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 4;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Agencia";
			cInfo.ColumnCaption = "Agencia";
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 150;
			cInfo.MaxLength = 4;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "DigitoControl";
			cInfo.ColumnCaption = "D.C.";
			cInfo.EditButton = false;
			cInfo.RaiseManagedClickCellButton = false;
			cInfo.MaxLength = 2;
			cInfo.MinWidth = 40;
			cInfo.Width = 55;
			cInfo.MaxWidth = 120;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			// CtaBancaria inherits no button and editable state from DigitoControl.
			cInfo.ColumnName = "CtaBancaria";
			cInfo.ColumnCaption = "Cta. Bancaria";
			cInfo.MinWidth = 60;
			cInfo.Width = 120;
			cInfo.MaxWidth = 190;
			cInfo.MaxLength = 20;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			// Iban is read-only, so its value can only come from the bound object. Bic sets
			// ReadOnly back to false.
			cInfo.ColumnName = "Iban";
			cInfo.ColumnCaption = "IBAN";
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.ReadOnly = true;
			cInfo.MinWidth = 60;
			cInfo.Width = 180;
			cInfo.MaxWidth = 200;
			cInfo.MaxLength = 40;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Bic";
			cInfo.ColumnCaption = "BIC";
			cInfo.ReadOnly = false;
			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.MinWidth = 60;
			cInfo.Width = 110;
			cInfo.MaxWidth = 160;
			cInfo.MaxLength = 11;
			objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(cInfo);

			objZalvovexUltraGridManagerDomiciliacion.CoreAccess = getCore();
			objZalvovexUltraGridManagerDomiciliacion.Autosave = false;
			objZalvovexUltraGridManagerDomiciliacion.UseFixedAddRowFeature = false;
			objZalvovexUltraGridManagerDomiciliacion.AvoidEditingKeys = true;
			objZalvovexUltraGridManagerDomiciliacion.SetSource(objProveedor.ProveedorCuentas);
		}

		private void iniciarGridInternacionales()
		{
			// Sets up the SRI grid, bound to ProveedorRentas. It subscribes only
			// ObjectAlreadyBlocked, so its cells raise no managed button events.
			objZalvovexUltraGridManagerSRI = new ZalvovexUltraGridManager(objZalvovexWinGridSRI);
			objZalvovexUltraGridManagerSRI.ObjectAlreadyBlocked += objUltraGridManager_ObjectAlreadyBlocked;
			ZalvovexUltraGridManager.StructColumnInfo cInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			cInfo.BandName = "ProveedorSRI";

			cInfo.ColHAlignment = ColHAlignment.Left;
			cInfo.AllowFiltering = true;
			cInfo.AllowGrouping = false;
			cInfo.AllowSummary = AllowRowSummaries.True;
			cInfo.ColumnName = "Tipo";
			cInfo.ColumnCaption = "Tipo";
			cInfo.MinWidth = 60;
			cInfo.Width = 250;
			cInfo.MaxWidth = 300;
			cInfo.MaxLength = 2;
			// A ValueList makes Tipo a drop-down filled by Combos. It is set back to null for
			// Serie1 so that later columns don't inherit the list.
			cInfo.ValueList = Combos.CargarComboProveedorTiposComprobanesSRI();
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Serie1";
			cInfo.ColumnCaption = "Serie 1";
			cInfo.ValueList = null;
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 100;
			cInfo.MaxLength = 3;
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Serie2";
			cInfo.ColumnCaption = "Serie 2";
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 100;
			cInfo.MaxLength = 3;
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "FechaRegistro";
			cInfo.ColumnCaption = "F. Registro";
			cInfo.MinWidth = 60;
			cInfo.Width = 110;
			cInfo.MaxWidth = 180;
			// Date stays true in cInfo until a later column turns it back to false, so columns
			// that are not dates reset it.
			cInfo.Date = true;
			cInfo.MaxLength = 20;
			cInfo.ColHAlignment = ColHAlignment.Right;
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "NumAutorizacion";
			cInfo.ColumnCaption = "Nº Autorización";
			// NumAutorizacion turns Date off and returns to Left alignment after FechaRegistro's
			// date settings.
			cInfo.Date = false;
			cInfo.MinWidth = 60;
			cInfo.Width = 130;
			cInfo.MaxWidth = 180;
			cInfo.MaxLength = 10;
			cInfo.ColHAlignment = ColHAlignment.Left;
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "FechaEmision";
			cInfo.ColumnCaption = "F. Emisión";
			cInfo.MinWidth = 60;
			cInfo.Width = 110;
			cInfo.MaxWidth = 180;
			cInfo.Date = true;
			cInfo.MaxLength = 20;
			cInfo.ColHAlignment = ColHAlignment.Right;
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			// FechaCaducidad keeps Date and Right alignment from FechaEmision. It adds the mask
			// ##/####, which is two digits, a slash and four digits, matching MaxLength 7.
			cInfo.ColumnName = "FechaCaducidad";
			cInfo.ColumnCaption = "F. Caducidad";
			cInfo.MinWidth = 60;
			cInfo.Width = 110;
			cInfo.MaxWidth = 180;
			cInfo.MaxLength = 7;
			cInfo.InputMask = "##/####";
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			cInfo.ColumnName = "Activo";
			cInfo.ColumnCaption = "Activo";
			cInfo.MinWidth = 60;
			cInfo.Width = 80;
			cInfo.MaxWidth = 130;
			cInfo.MaxLength = 1;
			// The mask is cleared so Activo does not inherit the FechaCaducidad mask. Its yes/no
			// values come from a new ValueList.
			cInfo.InputMask = string.Empty;
			cInfo.ValueList = Combos.CargarComboSiNoSeñal();
			objZalvovexUltraGridManagerSRI.AddVisibleColumn(cInfo);

			objZalvovexUltraGridManagerSRI.CoreAccess = getCore();
			objZalvovexUltraGridManagerSRI.Autosave = false;
			objZalvovexUltraGridManagerSRI.UseFixedAddRowFeature = false;
			// This grid is bound to ProveedorRentas as it exists when the method runs.
			objZalvovexUltraGridManagerSRI.SetSource(objProveedor.ProveedorRentas);
		}


		#endregion
	}
	#endregion
}

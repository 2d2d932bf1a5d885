/*
 * Holds the state and the controls for a Windows Forms screen that derives from FormKey and
 * implements IScreenId. It works with a DataSet, a validation flag, a long counter, a running
 * decimal total, a roles container and an ICore reference. The controls are text, numeric, date,
 * combo and currency editors, grouped into boxes, plus one grid, several buttons and a set of
 * ErrorProvider instances. Every field is private, so anything that reads or changes this state
 * must live inside the class.
 */
#region Espacios de Nombres

using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;

using Zalvovex.WinForms.Util;
using IxraRex;
using WelriTor;

//*********** Relativos al Orathor ***************** //

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Gestion;



#endregion

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas
{
	public partial class FormIntroduccionFacturasSubcontratas : FormKey, IScreenId
	{

		/// <summary>
		/// Starts as null until code in the class assigns a DataSet, so any use must come after
		/// that assignment.
		/// </summary>
		private DataSet objDataSet;

		/// <summary>
		/// Starts false, so any check that depends on this flag is off until code sets it to true.
		/// </summary>
		private bool bValidaMargen = false;
		/// <summary>
		/// The type is long rather than int, and the value starts at zero.
		/// </summary>
		private long iVencimiento = 0;
		/// <summary>
		/// Has no access modifier, so C# makes it private like the other fields; as a decimal it
		/// keeps currency amounts without binary rounding error, and it starts at zero.
		/// </summary>
		decimal dTotalParcial = 0;

		#region Parámetros
		/// <summary>
		/// Explicitly null until a BusinessContainer of RolOrathor is supplied, so code must not
		/// dereference it before then.
		/// </summary>
		BusinessContainer<RolOrathor> roles = null;
		/// <summary>
		/// Has no initializer, so it is null until assigned, and any call through it before that
		/// throws NullReferenceException.
		/// </summary>
		ICore objCore;
		#endregion

		#region Codigo Generado Automaticament y de Acceso Restringido
		/// <summary>
		/// These controls are declared through their full WelriTor names even though that namespace
		/// is imported, so a type here with the same name as one in another imported namespace does
		/// not become ambiguous.
		/// </summary>
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFactura;
		private WelriTor.ZalvovexLabel objZalvovexLabelIva;
		private WelriTor.ZalvovexLabel objZalvovexLabelNif;
		private WelriTor.ZalvovexLabel objZalvovexLabelAnticipo;
		private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroFactura;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNif;
		private WelriTor.ZalvovexLabel objZalvovexLabelFormaPago;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFPagoRetencion;
		private WelriTor.ZalvovexLabel zalvovexLabelFPagoRetencion;
		private WelriTor.ZalvovexLabel objZalvovexLabelPorcRetencion;
		/// <summary>
		/// Each ErrorProvider shows its own icon and message, so separate providers let the error
		/// on one input be set or cleared without touching the others.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaProveedores;
		private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProvincia;
		private WelriTor.ZalvovexLabel objZalvovexLabelPostal;
		private WelriTor.ZalvovexLabel zalvovexLabel11;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaContrato;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexButton objZalvovexButtonFPagoRetencion;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxContrato;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccion;
		private WelriTor.ZalvovexLabel objZalvovexLabelDireccion;
		private WelriTor.ZalvovexLabel objZalvovexLabelTotal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFPago;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFPago;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoIva;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoFPago;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorSobre;
		private WelriTor.ZalvovexLabel objZalvovexLabelSobre;
		/// <summary>
		/// Standard designer container; components added to it are disposed along with it, so it
		/// must stay in step with any component created with a container argument.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotales;
		private WelriTor.ZalvovexLabel zalvovexLabel5;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexLabel objZalvovexLabelBaseImp;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxElementos;
		/// <summary>
		/// Totals are shown in currency editors, so they display as money amounts rather than as
		/// plain numbers.
		/// </summary>
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotIva;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotRetGarantia;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImp;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotales;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridFacturasSubcontratas;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotal;
		private System.Windows.Forms.ErrorProvider objErrorProviderContrato;
		private System.Windows.Forms.ErrorProvider objErrorProviderTotales;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaDeFacturas;
		/// <summary>
		/// The supplier code, retention, advance and contract use numeric editors rather than text
		/// editors, so those inputs take numbers.
		/// </summary>
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorRetencion;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorAnticipo;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImpFac;
		private WelriTor.ZalvovexLabel zalvovexLabel6;
		private System.Windows.Forms.ErrorProvider objErrorProviderFecha;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorDiferencia;
		private WelriTor.ZalvovexLabel zalvovexLabel8;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevo;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexButton objZalvovexButtonSalir;
		private WelriTor.ZalvovexButton objZalvovexButtonDarConformidad;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescObra;
		/// <summary>
		/// The grid type comes from the WelriTor namespace, and the UltraWinGrid import provides
		/// the Infragistics grid types such as rows and cells.
		/// </summary>
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturasSubcontratas;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxMedicion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresupuesto;
		private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaAnterior;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaAnterior;
		/// <summary>
		/// Two ErrorProvider fields refer to FPago, one here and one declared two lines below, and
		/// each keeps its own errors apart from the other.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProvider1FPago;
		private WelriTor.ZalvovexButton objZalvovexButtonFPago;
		private System.Windows.Forms.ErrorProvider objErrorProviderFPago;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorContrato;
		#endregion
	}
}

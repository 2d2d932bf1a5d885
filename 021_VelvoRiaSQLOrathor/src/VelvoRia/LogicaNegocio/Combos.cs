/*
 * Fills Infragistics combo editors, toolbar combo tools and standalone ValueList objects with
 * value/text pairs for the application's forms. The pairs come from three sources: hard-coded
 * literals, rows read through table classes over a BBDD connection, and lists of enumeration
 * values returned by Enumerados. Many editor fillers first insert a DBNull "no seleccionado" entry
 * and select it, so a field the user leaves untouched yields a database null. The company loaders
 * keep the company table in a static field that the refresh methods later read through getColor to
 * tint the combo, so a company loader has to run before any refresh. Most methods log an exception
 * through Log.LogException and then rethrow it to the caller.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using BrariTor;
using System.Collections;
using Zalvovex.BasesDatos;
using System.Data;
using VelvoRia.SQLOrathor.Tablas;
using System.Drawing;
using System.Windows.Forms;
using ElmeTro;
namespace VelvoRia.LogicaNegocio
{
	/// <summary>
	/// All members are static, so callers invoke them on the class itself and the one field is
	/// shared by every form in the process.
	/// </summary>
	public class Combos
	{
		/// <summary>
		/// Company rows with Empresa, Descripcion, Red, Green and Blue columns, as returned by the
		/// last call to either cargarComboEmpresas overload. It is null until the first such call,
		/// and each later call replaces it, so the colours getColor returns always come from the
		/// most recent load.
		/// </summary>
		private static DataTable objDataTableInfoEmpresas;


		#region cargarComboEmpresas ( ComboBoxTool )
		/// <summary>
		/// Appends one item per company row, with the company code as value and the description as
		/// text, then selects the current user's company. Existing items are not cleared, so
		/// calling this twice on the same tool lists every company twice.
		/// </summary>
		public static void cargarComboEmpresas ( ComboBoxTool objComboBoxToolEmpresas, BBDD objBBDD )
		{
			try
			{
				// The shared table is replaced before the loop runs, so getColor sees these rows
				// even if building an item below throws part way through.
				objDataTableInfoEmpresas = Empresa.CodigoDesColor ( objBBDD );
				// An empty result adds no items, and the final value assignment then has nothing
				// to match.
				foreach ( DataRow objDataRow in objDataTableInfoEmpresas.Rows )
				{
					ValueListItem objValueListItem = new ValueListItem ();
					objValueListItem.Appearance.BackColor = Color.White;
					// Each item fades from white to the company's own colour along a backward
					// diagonal; a row with Red 0, Green 128 and Blue 255 gives a white-to-blue
					// fade. Convert.ToInt32 throws on a DBNull component and Color.FromArgb throws
					// ArgumentException for a component outside 0 to 255; either is logged and
					// rethrown by the catch.
					objValueListItem.Appearance.BackColor2 = Color.FromArgb ( Convert.ToInt32 ( objDataRow [ "Red" ] ), Convert.ToInt32 ( objDataRow [ "Green" ] ), Convert.ToInt32 ( objDataRow [ "Blue" ] ) );
					objValueListItem.Appearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
					// The code is kept untrimmed, and getColor reads the same column the same way,
					// so both sides of its string comparison carry identical padding.
					objValueListItem.DataValue = Convert.ToString ( objDataRow [ "Empresa" ] );
					objValueListItem.DisplayText = Convert.ToString ( objDataRow [ "Descripcion" ] );
					objComboBoxToolEmpresas.ValueList.ValueListItems.Add ( objValueListItem );
				}
				// The selection is set only after every item exists, so the stored company code
				// can match its item; it reads DatosUserGeneral.Empresa, which the refresh methods
				// update.
				objComboBoxToolEmpresas.Value = DatosUserGeneral.Empresa;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboPostal ( ZalvovexComboEditor )
		/// <summary>
		/// Builds a post-code picker: the DBNull placeholder first, then one item per row of
		/// CPostale.dtPostal, appended after anything the editor already holds.
		/// </summary>
		public static void cargarComboPostal ( ref ZalvovexComboEditor objZalvovexComboEditor_CodigoPostal, BBDD objBBDD )
		{
			try
			{
				// The placeholder's value is DBNull.Value rather than a string, so a form reading
				// this editor before the user picks anything gets a database null. Its text is
				// produced by ClassGlobalization.TraducirTextoFrase.
				objZalvovexComboEditor_CodigoPostal.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				// Index 0 is the placeholder only when the editor was empty; if it already held
				// items, index 0 selects the first of those and the placeholder sits further down.
				objZalvovexComboEditor_CodigoPostal.SelectedIndex = 0;

				DataTable objDataTablePostal = CPostale.dtPostal ( objBBDD );
				// The trimmed CPosPob column becomes each item's value and the trimmed CPosCod
				// column its shown text, since Items.Add takes the value first and the text
				// second.
				foreach ( DataRow objDataRow in objDataTablePostal.Rows )
					objZalvovexComboEditor_CodigoPostal.Items.Add ( Convert.ToString ( objDataRow [ "CPosPob" ] ).Trim ( ), Convert.ToString ( objDataRow [ "CPosCod" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboFormaPago ( ZalvovexComboEditor )
		/// <summary>
		/// Same shape as the post-code loader, over the rows of FPago.dtFPago.
		/// </summary>
		public static void cargarComboFormaPago ( ref ZalvovexComboEditor objZalvovexComboEditorFormaPago, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditorFormaPago.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditorFormaPago.SelectedIndex = 0;

				DataTable objDataTableZona = FPago.dtFPago ( objBBDD );
				// FPDES is stored as the value and FPCOD is shown as the text, both trimmed of
				// padding.
				foreach ( DataRow objDataRow in objDataTableZona.Rows )
					objZalvovexComboEditorFormaPago.Items.Add ( Convert.ToString ( objDataRow [ "FPDES" ] ).Trim ( ), Convert.ToString ( objDataRow [ "FPCOD" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboZonas ( ZalvovexComboEditor )
		/// <summary>
		/// Same shape as the post-code loader, over the rows of Zonas.dtZonas.
		/// </summary>
		public static void cargarComboZonas ( ref ZalvovexComboEditor objZalvovexComboEditorCodigoZona, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditorCodigoZona.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditorCodigoZona.SelectedIndex = 0;

				DataTable objDataTableZona = Zonas.dtZonas ( objBBDD );
				// ZONDEN is stored as the value and ZONCOD is shown as the text, both trimmed.
				foreach ( DataRow objDataRow in objDataTableZona.Rows )
					objZalvovexComboEditorCodigoZona.Items.Add ( Convert.ToString ( objDataRow [ "ZONDEN" ] ).Trim ( ), Convert.ToString ( objDataRow [ "ZONCOD" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboMoneda ( ZalvovexComboEditor )
		/// <summary>
		/// Same shape as the post-code loader, over the rows of GMonedas.dtMoneda.
		/// </summary>
		public static void cargarComboMoneda ( ref ZalvovexComboEditor objZalvovexComboEditorCodigoMoneda, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditorCodigoMoneda.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase("no seleccionado") );
				objZalvovexComboEditorCodigoMoneda.SelectedIndex = 0;

				DataTable objDataTableMoneda = GMonedas.dtMoneda ( objBBDD );
				// MONDES is stored as the value and MONCOD is shown as the text, both trimmed.
				foreach ( DataRow objDataRow in objDataTableMoneda.Rows )
					objZalvovexComboEditorCodigoMoneda.Items.Add ( Convert.ToString ( objDataRow [ "MONDES" ] ).Trim ( ), Convert.ToString ( objDataRow [ "MONCOD" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboIva ( ZalvovexComboEditor )
		/// <summary>
		/// Same shape as the post-code loader, over the rows of Ivas.dtIvas.
		/// </summary>
		public static void cargarComboIva ( ref ZalvovexComboEditor objZalvovexComboEditor_TipoIva, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditor_TipoIva.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor_TipoIva.SelectedIndex = 0;

				DataTable objDataTableIvas = Ivas.dtIvas ( objBBDD );
				// IVASDES is stored as the value and IVASCOD is shown as the text, both trimmed.
				foreach ( DataRow objDataRow in objDataTableIvas.Rows )
					objZalvovexComboEditor_TipoIva.Items.Add ( Convert.ToString ( objDataRow [ "IVASDES" ] ).Trim ( ), Convert.ToString ( objDataRow [ "IVASCOD" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region cargarComboTipoIva ( ZalvovexComboEditor )
		/// <summary>
		/// Needs no database: the placeholder is followed by four fixed codes. Only the placeholder
		/// text goes through TraducirTextoFrase; the four labels are shown exactly as written.
		/// </summary>
		public static void cargarComboTipoIva ( ref ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar )
		{
			try
			{
				objZalvovexComboEditor_TipoIvaAplicar.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor_TipoIvaAplicar.SelectedIndex = 0;
				// The short code is what the editor's value holds once chosen; the label is only
				// displayed.
				objZalvovexComboEditor_TipoIvaAplicar.Items.Add ( "R", "Repercutido" );
				objZalvovexComboEditor_TipoIvaAplicar.Items.Add ( "PR", "Profesional Repercutido" );
				objZalvovexComboEditor_TipoIvaAplicar.Items.Add ( "RV", "Devengado Repercutido" );
				objZalvovexComboEditor_TipoIvaAplicar.Items.Add ( "XV", "Profesional Devengado Repercutido" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboTipoDelegacion(ValueList)
		/// <summary>
		/// Returns a new ValueList on each call, so every column or control that takes it gets its
		/// own instance rather than a shared one.
		/// </summary>
		public static ValueList CargarComboTipoDelegacion ()
		{
			try
			{
				ValueList objValueListComboTipoDelegacion = new ValueList ();
				objValueListComboTipoDelegacion.ValueListItems.Add ( "D", "Oficina Principal" );
				// This value is a single space character, so a stored value must be exactly one
				// space to select this item.
				objValueListComboTipoDelegacion.ValueListItems.Add ( " ", "Delegaciones" );
				return objValueListComboTipoDelegacion;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboAlmacen(ValueList)
		/// <summary>
		/// Builds a new two-item ValueList on each call, with "A" and a single space as the two
		/// values.
		/// </summary>
		public static ValueList CargarComboAlmacen ()
		{
			try
			{
				ValueList objValueListComboAlmacen = new ValueList ();
				objValueListComboAlmacen.ValueListItems.Add ( "A", "Almacen en Delegación" );
				// As in CargarComboTipoDelegacion, the second value is a single space character.
				objValueListComboAlmacen.ValueListItems.Add ( " ", "No Almacen en Delegación" );
				return objValueListComboAlmacen;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region refrescarComboEmpresas ( ComboBoxTool )
		/// <summary>
		/// Reads the tool's current company, tints its edit area with that company's colour and
		/// stores the code as the user's company. One of the cargarComboEmpresas overloads must
		/// have run first: until then the shared table is null, getColor's loop throws, and the
		/// exception is logged and rethrown.
		/// </summary>
		public static void refrescarComboEmpresas ( ComboBoxTool objComboBoxToolEmpresas )
		{
			try
			{
				objComboBoxToolEmpresas.EditAppearance.BackColor = Color.White;
				// Convert.ToString turns a null or DBNull value into an empty string, which
				// matches no row, so getColor returns white and the edit area shows plain white.
				objComboBoxToolEmpresas.EditAppearance.BackColor2 = getColor ( Convert.ToString ( objComboBoxToolEmpresas.Value ) );
				objComboBoxToolEmpresas.EditAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
				// The code is stored only after the colour step succeeds, so if getColor throws
				// the user's company stays as it was.
				DatosUserGeneral.Empresa = Convert.ToString ( objComboBoxToolEmpresas.Value );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region cargarComboEmpresas ( ZalvovexComboEditor )
		/// <summary>
		/// Same as the ComboBoxTool overload, but it fills a ZalvovexComboEditor. It also replaces
		/// the shared company table used by getColor.
		/// </summary>
		public static void cargarComboEmpresas ( ZalvovexComboEditor objZalvovexComboEditorEmpresa, BBDD objBBDD )
		{
			try
			{
				// The loader reads the company rows again on every call instead of reusing the
				// table already held in the field.
				objDataTableInfoEmpresas = Empresa.CodigoDesColor ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableInfoEmpresas.Rows )
				{
					ValueListItem objValueListItem = new ValueListItem ();
					objValueListItem.Appearance.BackColor = Color.White;
					objValueListItem.Appearance.BackColor2 = Color.FromArgb ( Convert.ToInt32 ( objDataRow [ "Red" ] ), Convert.ToInt32 ( objDataRow [ "Green" ] ), Convert.ToInt32 ( objDataRow [ "Blue" ] ) );
					objValueListItem.Appearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
					objValueListItem.DataValue = Convert.ToString ( objDataRow [ "Empresa" ] );
					objValueListItem.DisplayText = Convert.ToString ( objDataRow [ "Descripcion" ] );
					// Items go straight into the editor's Items collection, and nothing already
					// there is removed, so a repeated call duplicates the companies.
					objZalvovexComboEditorEmpresa.Items.Add ( objValueListItem );
				}
				// As in the tool overload, the selection is made only after all items exist so
				// that the stored code can find its item.
				objZalvovexComboEditorEmpresa.Value = DatosUserGeneral.Empresa;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region refrescarComboEmpresas ( ZalvovexComboEditor )
		/// <summary>
		/// Same steps as the tool overload, but the tint goes on the editor's own Appearance. The
		/// same precondition holds: a company loader must have filled the shared table first.
		/// </summary>
		public static void refrescarComboEmpresas ( ZalvovexComboEditor objZalvovexComboEditorEmpresa )
		{
			try
			{
				objZalvovexComboEditorEmpresa.Appearance.BackColor = Color.White;
				// An unset editor value becomes an empty string here, so getColor returns white
				// for it.
				objZalvovexComboEditorEmpresa.Appearance.BackColor2 = getColor ( Convert.ToString ( objZalvovexComboEditorEmpresa.Value ) );
				objZalvovexComboEditorEmpresa.Appearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
				// DatosUserGeneral.Empresa is the value that both company loaders select, so the
				// next load on any form starts on this company.
				DatosUserGeneral.Empresa = Convert.ToString ( objZalvovexComboEditorEmpresa.Value );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		/// <summary>
		/// Searches the shared company table row by row and returns the colour of the first row
		/// whose Empresa text equals the code exactly, with case and spaces counting. With rows
		/// "01" (200, 0, 0) and "02", the code "01" returns a red of 200, while "03" matches no
		/// row. Callers pass the result of Convert.ToString, which is never null.
		/// </summary>
		private static Color getColor ( string sCodigoEmpresa )
		{
			try
			{
				foreach ( DataRow objDataRow in objDataTableInfoEmpresas.Rows )
				{
					if ( sCodigoEmpresa.Equals ( Convert.ToString ( objDataRow [ "Empresa" ] ) ) )
						return Color.FromArgb ( Convert.ToInt32 ( objDataRow [ "Red" ] ), Convert.ToInt32 ( objDataRow [ "Green" ] ), Convert.ToInt32 ( objDataRow [ "Blue" ] ) );
				}
				// With no match the result is white, so the white-to-colour gradient becomes
				// uniform white and an unknown code shows no tint rather than raising an error.
				return Color.White;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#region cargarComboTiposDocumentos ( ZalvovexComboEditor )
		/// <summary>
		/// Appends two fixed document types to whatever the editor holds; it adds no placeholder
		/// and leaves the selection alone.
		/// </summary>
		public static void cargarComboTiposDocumentos ( ZalvovexComboEditor objZalvovexComboEditorTiposRecibo )
		{
			try
			{
				objZalvovexComboEditorTiposRecibo.Items.Add ( "C", "Cheque" );
				objZalvovexComboEditorTiposRecibo.Items.Add ( "P", "Pagaré" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region cargarComboTiposRecibo ( ZalvovexComboEditor )
		/// <summary>
		/// Appends five receipt types with single-letter values. "C" and "P" use the same values as
		/// the document-type list, though the label for "C" differs.
		/// </summary>
		public static void cargarComboTiposRecibo ( ref ZalvovexComboEditor objZalvovexComboEditorTiposRecibo )
		{
			try
			{
				objZalvovexComboEditorTiposRecibo.Items.Add ( "E", "Efectivo" );
				objZalvovexComboEditorTiposRecibo.Items.Add ( "C", "Talon/Cheque" );
				objZalvovexComboEditorTiposRecibo.Items.Add ( "T", "Transferencia" );
				objZalvovexComboEditorTiposRecibo.Items.Add ( "P", "Pagaré" );
				objZalvovexComboEditorTiposRecibo.Items.Add ( "R", "Recibo" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region cargarComboTiposDocumentos ( ValueList )
		/// <summary>
		/// ValueList counterpart of the editor overload above, holding the same two pairs in a new
		/// list on each call.
		/// </summary>
		public static ValueList cargarComboTiposDocumentos ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				objValueList.ValueListItems.Add ( "C", "Cheque" );
				objValueList.ValueListItems.Add ( "P", "Pagaré" );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboTiposFacturasEmitidas ( ZalvovexComboEditor )
		/// <summary>
		/// Value and text are the same string for every entry, so the value read back is the label
		/// itself, starting with the "Todas" entry.
		/// </summary>
		public static void CargarComboTiposFacturasEmitidas ( ZalvovexComboEditor objZalvovexComboEditorTiposFacturasEmitidas )
		{
			try
			{
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Todas", "Todas" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Promocion", "Emitidas Promocion" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Inmovilizado", "Emitidas Inmovilizado" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Centro Costos", "Emitidas Centro Costos" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Obra", "Emitidas Obra" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Gestion", "Emitidas Gestion" );
				objZalvovexComboEditorTiposFacturasEmitidas.Items.Add ( "Emitidas Manuales", "Emitidas Manuales" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboTiposFacturasEmitidas ( ValueList )
		/// <summary>
		/// Builds the same seven entries as the editor overload, in the same order; the two lists
		/// are written out separately, so a change to one has to be copied to the other.
		/// </summary>
		public static ValueList CargarComboTiposFacturasEmitidas ()
		{
			try
			{
				ValueList objValueListComboCentroCosto = new ValueList ();
				objValueListComboCentroCosto.ValueListItems.Add ( "Todas", "Todas" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Promocion", "Emitidas Promocion" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Inmovilizado", "Emitidas Inmovilizado" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Centro Costos", "Emitidas Centro Costos" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Obra", "Emitidas Obra" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Gestion", "Emitidas Gestion" );
				objValueListComboCentroCosto.ValueListItems.Add ( "Emitidas Manuales", "Emitidas Manuales" );
				return objValueListComboCentroCosto;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}

		#endregion

		#region CargarComboCentroCosto ( ValueList )
		/// <summary>
		/// Returns a new ValueList of six fixed two-letter values, with no placeholder.
		/// </summary>
		public static ValueList CargarComboCentroCosto ()
		{
			try
			{
				ValueList objValueListComboCentroCosto = new ValueList ();
				objValueListComboCentroCosto.ValueListItems.Add ( "OB", "OB" );
				objValueListComboCentroCosto.ValueListItems.Add ( "PR", "PR" );
				objValueListComboCentroCosto.ValueListItems.Add ( "CC", "CC" );
				objValueListComboCentroCosto.ValueListItems.Add ( "GI", "GI" );
				objValueListComboCentroCosto.ValueListItems.Add ( "GE", "GI" );
				objValueListComboCentroCosto.ValueListItems.Add ( "GP", "GI" );
				return objValueListComboCentroCosto;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}

		#endregion
		#region CargarComboTarifa ( ValueList )
		/// <summary>
		/// Splits one comma-separated literal into 36 codes and adds each in literal order as both
		/// value and text, so the first item is "HO" and the last is "R30".
		/// </summary>
		public static ValueList CargarComboTarifa ()
		{
			try
			{
				ValueList objValueListComboTarifas = new ValueList ();
				string [] lstTarifas = "HO,UD,TK,GO,DI,ME,RI,R2,R3,R4,R5,R6,R7,R8,R9,R10,R11,R12,R13,R14,R15,R16,R17,R18,R19,R20,R21,R22,R23,R24,R25,R26,R27,R28,R29,R30".Split(new char[] {','});
				foreach(string sItem in lstTarifas)
					objValueListComboTarifas.ValueListItems.Add ( sItem, sItem );
				return objValueListComboTarifas;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}

		#endregion

		#region CargarComboSiNo ( ZalvovexComboEditor )
		/// <summary>
		/// Appends "Si" and "No", each used as both value and text, with no placeholder.
		/// </summary>
		public static void CargarComboSiNo ( ZalvovexComboEditor objZalvovexComboEditorSiNo )
		{
			try
			{
				objZalvovexComboEditorSiNo.Items.Add ( "Si", "Si" );
				objZalvovexComboEditorSiNo.Items.Add ( "No", "No" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboSiNo ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, storing the same two strings.
		/// </summary>
		public static ValueList CargarComboSiNo ()
		{
			try
			{
				ValueList objValueListSiNo = new ValueList ();
				objValueListSiNo.ValueListItems.Add ( "Si", "Si" );
				objValueListSiNo.ValueListItems.Add ( "No", "No" );
				return objValueListSiNo;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboSiNoGenexus ( ValueList )
		/// <summary>
		/// Shows the same Si/No labels as CargarComboSiNo but stores "S" and a single space, so the
		/// stored field must use that one-character format to select an item.
		/// </summary>
		public static ValueList CargarComboSiNoGenexus ()
		{
			try
			{
				ValueList objValueListSiNo = new ValueList ();
				objValueListSiNo.ValueListItems.Add ( "S", "Si" );
				objValueListSiNo.ValueListItems.Add ( " ", "No" );
				return objValueListSiNo;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboCentrosDeNegocio ( ZalvovexComboEditor )
		/// <summary>
		/// Each enumeration value is added boxed as the item value, not as a string or a number,
		/// and Enumerados.ToString supplies its label. The typed foreach casts each ArrayList
		/// element, so any element of another type throws InvalidCastException, which is logged and
		/// rethrown.
		/// </summary>
		public static void CargarComboCentrosDeNegocio ( ZalvovexComboEditor objZalvovexComboEditorCentrosDeNegocio )
		{
			try
			{
				ArrayList objArrayListCentrosDenegocio = Enumerados.ObtenerArrayListCentroDeNegocio ();
				foreach(Enumerados.CentroDeNegocio objCentrosDenegocio in objArrayListCentrosDenegocio)
					objZalvovexComboEditorCentrosDeNegocio.Items.Add ( objCentrosDenegocio, Enumerados.ToString(objCentrosDenegocio) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboCentrosDeNegocio ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above: the same enumeration values and labels in a
		/// new list.
		/// </summary>
		public static ValueList CargarComboCentrosDeNegocio ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objArrayListCentrosDenegocio = Enumerados.ObtenerArrayListCentroDeNegocio ();
				foreach(Enumerados.CentroDeNegocio objCentrosDenegocio in objArrayListCentrosDenegocio)
					objValueList.ValueListItems.Add ( objCentrosDenegocio, Enumerados.ToString(objCentrosDenegocio) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboTiposDeInmovilizado ( ZalvovexComboEditor )
		/// <summary>
		/// Same pattern as the business-centre loader, using the TipoInmovilizado enumeration
		/// values.
		/// </summary>
		public static void CargarComboTiposDeInmovilizado ( ZalvovexComboEditor objZalvovexComboEditorTiposDeInmovilizado )
		{
			try
			{
				ArrayList objArrayListTipoInmovilizado = Enumerados.ObtenerArrayListTipoInmovilizado ();
				foreach(Enumerados.TipoInmovilizado objTipoInmovilizado in objArrayListTipoInmovilizado)
					objZalvovexComboEditorTiposDeInmovilizado.Items.Add ( objTipoInmovilizado, Enumerados.ToString(objTipoInmovilizado) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboTiposDeInmovilizado ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same TipoInmovilizado values.
		/// </summary>
		public static ValueList CargarComboTiposDeInmovilizado ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objArrayListTipoInmovilizado = Enumerados.ObtenerArrayListTipoInmovilizado ();
				foreach(Enumerados.TipoInmovilizado objTipoInmovilizado in objArrayListTipoInmovilizado)
					objValueList.ValueListItems.Add ( objTipoInmovilizado, Enumerados.ToString(objTipoInmovilizado) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboEstadosDescompSubcontrata ( ZalvovexComboEditor )
		/// <summary>
		/// Same pattern as the business-centre loader, using the EstadoDescompSubcontrata values.
		/// </summary>
		public static void CargarComboEstadosDescompSubcontrata ( ZalvovexComboEditor objZalvovexComboEditorEstadosSubcontrata )
		{
			try
			{
				ArrayList objEstadosDescompSubcontrata = Enumerados.ObtenerArrayListEstadosDescompSubcontrata ();
				foreach(Enumerados.EstadoDescompSubcontrata objEstado in objEstadosDescompSubcontrata)
					objZalvovexComboEditorEstadosSubcontrata.Items.Add ( objEstado, Enumerados.ToString(objEstado) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboEstadosDescompSubcontrata ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same EstadoDescompSubcontrata
		/// values.
		/// </summary>
		public static ValueList CargarComboEstadosDescompSubcontrata ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objEstadosDescompSubcontrata = Enumerados.ObtenerArrayListEstadosDescompSubcontrata ();
				foreach(Enumerados.EstadoDescompSubcontrata objEstado in objEstadosDescompSubcontrata)
					objValueList.ValueListItems.Add ( objEstado, Enumerados.ToString(objEstado) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboEstadosArticulo ( ZalvovexComboEditor )
		public static void CargarComboEstadosArticulo ( ZalvovexComboEditor objZalvovexComboEditorEstadosArticulo )
		{
			try
			{
				ArrayList objEstadosDescompSubcontrata = Enumerados.ObtenerArrayListEstadosArticulo ();
				foreach(Enumerados.EstadoArticulo objEstado in objEstadosDescompSubcontrata)
					objZalvovexComboEditorEstadosArticulo.Items.Add ( objEstado, Enumerados.ToString(objEstado) );
				// This entry's value is a string while the others are enumeration values, so code
				// reading the selected value must handle both types.
				objZalvovexComboEditorEstadosArticulo.Items.Add ( "Todos", "Todos" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboEstadosArticulo ( ValueList )
		public static ValueList CargarComboEstadosArticulo ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objEstadosDescompSubcontrata = Enumerados.ObtenerArrayListEstadosArticulo ();
				foreach(Enumerados.EstadoArticulo objEstado in objEstadosDescompSubcontrata)
					objValueList.ValueListItems.Add ( objEstado, Enumerados.ToString(objEstado) );
				objValueList.ValueListItems.Add ( "Todos", "Todos" );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
 
		#region CargarComboTiposUnitario ( ZalvovexComboEditor )
		/// <summary>
		/// Same pattern as the business-centre loader, using the TipoUnitario values.
		/// </summary>
		public static void CargarComboTiposUnitario ( ZalvovexComboEditor objZalvovexComboEditorTiposUnitario )
		{
			try
			{
				ArrayList objTiposUnitario = Enumerados.ObtenerArrayListTiposUnitario ();
				foreach(Enumerados.TipoUnitario objTipoUnitario in objTiposUnitario)
					objZalvovexComboEditorTiposUnitario.Items.Add ( objTipoUnitario, Enumerados.ToString(objTipoUnitario) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboTiposUnitario ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same TipoUnitario values.
		/// </summary>
		public static ValueList CargarComboTiposUnitario ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objTiposUnitario = Enumerados.ObtenerArrayListTiposUnitario ();
				foreach(Enumerados.TipoUnitario objTipoUnitario in objTiposUnitario)
					objValueList.ValueListItems.Add ( objTipoUnitario, Enumerados.ToString(objTipoUnitario) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboAnonimoBanco ( ZalvovexComboEditor )
		/// <summary>
		/// The stored value "Anonimo" has no accent while the label does, so comparisons must use
		/// the unaccented value.
		/// </summary>
		public static void CargarComboAnonimoBanco ( ZalvovexComboEditor objZalvovexComboEditorAnonimoBanco )
		{
			try
			{
				objZalvovexComboEditorAnonimoBanco.Items.Add ( "Anonimo", "Anónimo" );
				objZalvovexComboEditorAnonimoBanco.Items.Add ( "Banco", "Banco" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboAnonimoBanco ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same two pairs.
		/// </summary>
		public static ValueList CargarComboAnonimoBanco ()
		{
			try
			{
				ValueList objValueListComboAnonimoBanco = new ValueList ();
				objValueListComboAnonimoBanco.ValueListItems.Add ( "Anonimo", "Anónimo" );
				objValueListComboAnonimoBanco.ValueListItems.Add ( "Banco", "Banco" );
				return objValueListComboAnonimoBanco;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboPeriodoCobro ( ValueList )
		/// <summary>
		/// Five single-letter period codes in a new ValueList, with no placeholder entry.
		/// </summary>
		public static ValueList CargarComboPeriodoCobro ()
		{
			try
			{
				ValueList objValueListPeriodoCobro = new ValueList ();
				objValueListPeriodoCobro.ValueListItems.Add ( "M", "Mensual" );
				objValueListPeriodoCobro.ValueListItems.Add ( "B", "Bimensual" );
				objValueListPeriodoCobro.ValueListItems.Add ( "T", "Trimestral" );
				objValueListPeriodoCobro.ValueListItems.Add ( "S", "Semanal" );
				objValueListPeriodoCobro.ValueListItems.Add ( "A", "Anual" );
				return objValueListPeriodoCobro;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboPaises ( ValueList )
 		/// <summary>
 		/// Unlike the other ValueList builders, this one creates the list before the try and fills
 		/// it from Pais.dtPais.
 		/// </summary>
 		public static ValueList CargarComboPaises ( BBDD objBBDD )
 		{
 			DataTable objDataTable;
 			ValueList objValueList = new ValueList ();
 			try
 			{
 				objDataTable = Pais.dtPais ( objBBDD );
				foreach ( DataRow objDataRow in objDataTable.Rows )
					objValueList.ValueListItems.Add(Convert.ToString( objDataRow [ "PaisCod" ] ), Convert.ToString( objDataRow [ "PaisNom" ]).Trim() );
				return objValueList;

			}
			catch ( Exception objError )
			{ 
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboProducto
		/// <summary>
		/// Placeholder first, then the rows of Net08ComboTiposProducto.dtTiposProducto; here Codigo
		/// and Descripcion are added untrimmed, unlike the Net08 loaders below.
		/// </summary>
		public static void CargarComboProducto ( ref ZalvovexComboEditor objZalvovexComboEditorProducto, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditorProducto.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditorProducto.SelectedIndex = 0;
				DataTable objDataTableProductos = Net08ComboTiposProducto.dtTiposProducto ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableProductos.Rows )
					objZalvovexComboEditorProducto.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ), Convert.ToString ( objDataRow [ "Descripcion" ] ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboCategoriasProducto
		/// <summary>
		/// The only loader here that clears the editor first, so calling it again does not
		/// duplicate entries. It then selects the first fixed entry, "LIB".
		/// </summary>
		public static void CargarComboCategoriasProducto ( ref ZalvovexComboEditor objZalvovexComboEditorCategoriasProducto )
		{
			try
			{
				objZalvovexComboEditorCategoriasProducto.Items.Clear ();
				objZalvovexComboEditorCategoriasProducto.Items.Add ( "LIB", "Libre" );
				objZalvovexComboEditorCategoriasProducto.Items.Add ( "VPO", "VPO" );
				objZalvovexComboEditorCategoriasProducto.Items.Add ( "OTR", "Otros" );
				objZalvovexComboEditorCategoriasProducto.SelectedIndex = 0;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboTipoAmortizacion
		/// <summary>
		/// Placeholder, then two fixed codes, "V" and "F".
		/// </summary>
		public static void CargarComboTipoAmortizacion ( ref ZalvovexComboEditor objZalvovexComboEditorTipoAmortizacion )
		{
			try
			{
				objZalvovexComboEditorTipoAmortizacion.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase("no seleccionado" ));
				objZalvovexComboEditorTipoAmortizacion.SelectedIndex = 0;
				objZalvovexComboEditorTipoAmortizacion.Items.Add ( "V", "Variable" );
				objZalvovexComboEditorTipoAmortizacion.Items.Add ( "F", "Fija" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboPeriodo
		/// <summary>
		/// Placeholder, then five single-letter period codes.
		/// </summary>
		public static void CargarComboPeriodo ( ref ZalvovexComboEditor objZalvovexComboEditorPeriodo )
		{
			try
			{
				objZalvovexComboEditorPeriodo.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditorPeriodo.SelectedIndex = 0;
				objZalvovexComboEditorPeriodo.Items.Add ( "M", "Mensual" );
				objZalvovexComboEditorPeriodo.Items.Add ( "B", "Bimensual" );
				objZalvovexComboEditorPeriodo.Items.Add ( "T", "Trimestral" );
				objZalvovexComboEditorPeriodo.Items.Add ( "S", "Semestral" );
				objZalvovexComboEditorPeriodo.Items.Add ( "A", "Anual" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboTipoChalet

		/// <summary>
		/// Placeholder first, then the rows of Net08ComboTiposChalet.dtTiposChalet, with Codigo as
		/// value and Descripcion as text, both trimmed.
		/// </summary>
		public static void CargarComboTipoChalet ( ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				DataTable objDataTableProductos = Net08ComboTiposChalet.dtTiposChalet ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableProductos.Rows )
					objZalvovexComboEditor.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ).Trim(), Convert.ToString ( objDataRow [ "Descripcion" ] ).Trim() );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboPaisaje
		/// <summary>
		/// Same pattern, reading Net08ComboPaisajes.dtPaisajes with trimmed Codigo and Descripcion.
		/// </summary>
		public static void CargarComboPaisaje ( ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				DataTable objDataTableProductos = Net08ComboPaisajes.dtPaisajes ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableProductos.Rows )
					objZalvovexComboEditor.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ).Trim(), Convert.ToString ( objDataRow [ "Descripcion" ] ).Trim() );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboTipoSuelo
		/// <summary>
		/// Same pattern, reading Net08ComboTiposSuelo.dtTiposSuelo with trimmed Codigo and
		/// Descripcion.
		/// </summary>
		public static void CargarComboTipoSuelo ( ref ZalvovexComboEditor objZalvovexComboEditorTipoSuelo, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditorTipoSuelo.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditorTipoSuelo.SelectedIndex = 0;
				DataTable objDataTableSuelo = Net08ComboTiposSuelo.dtTiposSuelo ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableSuelo.Rows )
					objZalvovexComboEditorTipoSuelo.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ).Trim(), Convert.ToString ( objDataRow [ "Descripcion" ] ).Trim() );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboPiscina
		/// <summary>
		/// Same pattern, reading Net08ComboTiposPiscina.dtTiposPiscina with trimmed Codigo and
		/// Descripcion.
		/// </summary>
		public static void CargarComboPiscina ( ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				DataTable objDataTableProductos = Net08ComboTiposPiscina.dtTiposPiscina ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableProductos.Rows )
					objZalvovexComboEditor.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ).Trim(), Convert.ToString ( objDataRow [ "Descripcion" ] ).Trim() );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboJardin
		/// <summary>
		/// Same pattern, reading Net08ComboTiposJardin.dtTiposJardin with trimmed Codigo and
		/// Descripcion.
		/// </summary>
		public static void CargarComboJardin ( ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				DataTable objDataTableProductos = Net08ComboTiposJardin.dtTiposJardin ( objBBDD );
				foreach ( DataRow objDataRow in objDataTableProductos.Rows )
					objZalvovexComboEditor.Items.Add ( Convert.ToString ( objDataRow [ "Codigo" ] ).Trim(), Convert.ToString ( objDataRow [ "Descripcion" ] ).Trim() );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboIbis
		/// <summary>
		/// Placeholder, then two fixed entries whose values "IBI" and "COM" are three letters long.
		/// </summary>
		public static void CargarComboIbis ( ref ZalvovexComboEditor objZalvovexComboEditor )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				objZalvovexComboEditor.Items.Add ( "IBI", "IBI" );
				objZalvovexComboEditor.Items.Add ( "COM", "COMUNIDAD" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion 
		#region CargarComboTipoPromociones
		/// <summary>
		/// Placeholder, then nine fixed promotion states.
		/// </summary>
		public static void CargarComboTipoPromociones ( ref ZalvovexComboEditor objZalvovexComboEditor )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				// Each code is padded with trailing spaces to three characters, for example "V  "
				// and "F  ", and a trimmed "V" is a different string that would not equal these
				// values.
				objZalvovexComboEditor.Items.Add ( "V  ", "Vigente" );  
				objZalvovexComboEditor.Items.Add ( "R  ", "Residual" );
				objZalvovexComboEditor.Items.Add ( "FE ", "P. de Escritura" );
				objZalvovexComboEditor.Items.Add ( "FA ", "F. con Alquileres" );
				objZalvovexComboEditor.Items.Add ( "FT ", "F. con Tasaciones" );
				objZalvovexComboEditor.Items.Add ( "FLL", "F. Pte. Entrega" );
				objZalvovexComboEditor.Items.Add ( "F  ", "Vendida" );
				objZalvovexComboEditor.Items.Add ( "GU ", "Gestion Urbanistica" );
				objZalvovexComboEditor.Items.Add ( "FU ", "Fase de Urbanizacion" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion 
		#region CargarComboVentaOAlquiler
		/// <summary>
		/// Placeholder, then four fixed entries whose values are single words with no spaces, such
		/// as "AlquilerConOpcionACompra".
		/// </summary>
		public static void CargarComboVentaOAlquiler ( ref ZalvovexComboEditor objZalvovexComboEditor )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				objZalvovexComboEditor.Items.Add ( "Venta", "Venta" );
				objZalvovexComboEditor.Items.Add ( "Alquiler", "Alquiler" );
				objZalvovexComboEditor.Items.Add ( "AlquilerConOpcionACompra", "Alquiler con Opción a Compra" );
				objZalvovexComboEditor.Items.Add ( "VentaOAlquiler", "Venta o Alquiler" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion 
		#region CargarComboExclusiva
		/// <summary>
		/// Placeholder, then "Si", "No" and "AgenciaColaboradora" as stored values.
		/// </summary>
		public static void CargarComboExclusiva ( ref ZalvovexComboEditor objZalvovexComboEditor )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				objZalvovexComboEditor.Items.Add ( "Si", "Si" );
				objZalvovexComboEditor.Items.Add ( "No", "No" );
				objZalvovexComboEditor.Items.Add ( "AgenciaColaboradora", "Agencia Colaboradora" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion 
		#region CargarComboEstado
		/// <summary>
		/// Placeholder, then four states whose stored values drop the spaces shown in their labels,
		/// for example "FueraDeMercado".
		/// </summary>
		public static void CargarComboEstado ( ref ZalvovexComboEditor objZalvovexComboEditor )
		{
			try
			{
				objZalvovexComboEditor.Items.Add ( System.DBNull.Value, ClassGlobalization.TraducirTextoFrase( "no seleccionado" ) );
				objZalvovexComboEditor.SelectedIndex = 0;
				objZalvovexComboEditor.Items.Add ( "EnVenta", "En Venta" );
				objZalvovexComboEditor.Items.Add ( "Reservado", "Reservado" );
				objZalvovexComboEditor.Items.Add ( "Vendido", "Vendido" );
				objZalvovexComboEditor.Items.Add ( "FueraDeMercado", "Fuera de Mercado" );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboElementos
		/// <summary>
		/// SelectedIndex is set to 0 before any items are added, only when the editor already holds
		/// an item. The rows use TipoSubc both as the value and as the shown text, and are appended
		/// to the existing items.
		/// </summary>
		public static void CargarComboElementos ( ZalvovexComboEditor objZalvovexComboEditor, string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD )
		{
			try
			{
				// The guard avoids setting an index on an empty editor, where there is no item 0.
				if ( objZalvovexComboEditor.Items.Count > 0 )
					objZalvovexComboEditor.SelectedIndex = 0;

				// The obra and chapter codes go straight to G12ProSu.dsTiposElementos, and only
				// the TipoSubc column of each returned row is used.
				DataTable objDataTableElementos = G12ProSu.dsTiposElementos ( sCodigoObra, sCodigoCapitulo, objBBDD );
				foreach ( DataRow objDataRow in objDataTableElementos.Rows )
					objZalvovexComboEditor.Items.Add ( Convert.ToString ( objDataRow [ "TipoSubc" ] ).Trim ( ), Convert.ToString ( objDataRow [ "TipoSubc" ] ).Trim ( ) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboFormasFacturacion ( ZalvovexComboEditor )
		/// <summary>
		/// Same pattern as the business-centre loader, using the FormaFacturacion values.
		/// </summary>
		public static void CargarComboFormasFacturacion ( ZalvovexComboEditor objZalvovexComboEditorFormasFacturacion )
		{
			try
			{
				ArrayList objFormasFacturacion = Enumerados.ObtenerArrayListFormasFacturacion ();
				foreach(Enumerados.FormaFacturacion objFormaFacturacion in objFormasFacturacion)
					objZalvovexComboEditorFormasFacturacion.Items.Add ( objFormaFacturacion, Enumerados.ToString(objFormaFacturacion) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboFormasFacturacion ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same FormaFacturacion values.
		/// </summary>
		public static ValueList CargarComboFormasFacturacion ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objFormasFacturacion = Enumerados.ObtenerArrayListFormasFacturacion ();
				foreach(Enumerados.FormaFacturacion objFormaFacturacion in objFormasFacturacion)
					objValueList.ValueListItems.Add ( objFormaFacturacion, Enumerados.ToString(objFormaFacturacion) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboFormasDeMedir ( ZalvovexComboEditor )
		/// <summary>
		/// Same pattern as the business-centre loader, using the FormaDeMedir values.
		/// </summary>
		public static void CargarComboFormasDeMedir ( ZalvovexComboEditor objZalvovexComboEditorFormasDeMedir )
		{
			try
			{
				ArrayList objFormasDeMedir = Enumerados.ObtenerArrayListFormasDeMedir ();
				foreach(Enumerados.FormaDeMedir objFormaDeMedir in objFormasDeMedir)
					objZalvovexComboEditorFormasDeMedir.Items.Add ( objFormaDeMedir, Enumerados.ToString(objFormaDeMedir) );
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion
		#region CargarComboFormasDeMedir ( ValueList )
		/// <summary>
		/// ValueList form of the editor overload above, with the same FormaDeMedir values.
		/// </summary>
		public static ValueList CargarComboFormasDeMedir ()
		{
			try
			{
				ValueList objValueList = new ValueList ();
				ArrayList objFormasDeMedir = Enumerados.ObtenerArrayListFormasDeMedir ();
				foreach(Enumerados.FormaDeMedir objFormaDeMedir in objFormasDeMedir)
					objValueList.ValueListItems.Add ( objFormaDeMedir, Enumerados.ToString(objFormaDeMedir) );
				return objValueList;
			}
			catch ( Exception objError )
			{
				Log.LogException ( objError );
				throw objError;
			}
		}
		#endregion

		#region CargarComboAplicaciones
		/// <summary>
		/// The only method here without a try/catch, so an exception from Items.Add reaches the
		/// caller without being logged. Its values are the integers 1 to 3 rather than strings, so
		/// comparisons against the editor's value must use integers.
		/// </summary>
		public static void CargarComboAplicaciones ( ref ZalvovexComboEditor objZalvovexComboAplicaciones )
		{
			objZalvovexComboAplicaciones.Items.Add ( 1, "Athor" );
			objZalvovexComboAplicaciones.Items.Add ( 2, "Orathor" );
			objZalvovexComboAplicaciones.Items.Add ( 3, "Olimpo" );

		}
		#endregion
		

	}
}

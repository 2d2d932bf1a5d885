/*
 * Imports a payroll file for one company and one month, checks it against the database and turns
 * each worker's amounts into cost lines shown in a grid. The Examinar button puts a path into the
 * file box. Importar checks the inputs and loads the file into dsDatosNomina, either as XML or as
 * an Excel sheet that must also pass ValidarDatosExcel, and then runs LecturaNominas.
 * LecturaNominas checks the company tax id, the company's accounts and the period against the
 * first row. It then sorts rows into the valid and invalid containers and adds up the totals. Cost
 * lines are built only when no row is invalid, and that also enables Aceptar. Aceptar builds the
 * lines again through the core from the same dsDatosNomina and valid container, so it relies on
 * state left by a successful import, and Borrar resets all of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Service.ImputacionCostos.EmpleadosService;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using EmpresaOrathor = VelvoRia.Core.Comunes.EmpresaOrathor;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosNominas
{
	/// <summary>
	/// Implements IScreenId through setScreenId. Data access goes through the ICore returned by
	/// getCore, except the company existence and description lookups, which call Empresa directly
	/// with the main connection.
	/// </summary>
	public class IngresoCostosNominaBoundForm : Form, IScreenId
	{
		/// <summary>
		/// Lines bound to the nominas grid. Each generation assigns a new container, so the grid
		/// must be given it again with SetSource and Start, as every caller here does.
		/// </summary>
		private BusinessContainer<GastoIngreso> gastoIngreso = new BusinessContainer<GastoIngreso>();

		/// <summary>
		/// Data from the last import; Tables[0] is read for the columns CIF_EMPRESA, PERIODO,
		/// FECHA, DNI_TRABAJADOR, NOMBRE_TRABAJADOR, NOMINA_DEVENGADO, SS_EMPRESA, PAGAS_BRUTO and
		/// PAGAS_IRPF. Header values (tax id, period, date) are always taken from the first row
		/// only.
		/// </summary>
		private DataSet dsDatosNomina = new DataSet();
		private string sheet = string.Empty;
		/// <summary>
		/// Sheet name picked in SeleccionHojasExcelBoundForm; set only on the Excel path when that
		/// dialog returns OK.
		/// </summary>
		public string Sheet
		{
			get { return sheet; }
			set { sheet = value; }
		}
		/// <summary>
		/// Created on first use by getCore and then shared by both grid managers and every core
		/// call.
		/// </summary>
		private ICore core;
		private ZalvovexUltraGridManager objUltraGridManagerNomina;
		private ZalvovexUltraGridManager objUltraGridManagerInvalidos;
		/// <summary>
		/// Filled by LecturaNominas; the valid container feeds both GenerarCostosNominas calls.
		/// Both stay null until LecturaNominas or LimpiarControles assigns them.
		/// </summary>
		private BusinessContainer<ResultadoValidacion> objContainerValidos;
		private BusinessContainer<ResultadoValidacion> objContainerInvalidos;
		private System.ComponentModel.IContainer components;
		private ZalvovexGroupBox objZalvovexGroupBoxSeleccion;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionArchivo;
		private ZalvovexButton objZalvovexButtonBusquedaEmpresa;
		private ZalvovexLabel objZalvovexLabelArchivo;
		private ZalvovexButton objZalvovexButtonBusquedaArchivo;
		private ZalvovexLabel objZalvovexLabelEmpresa;
		private ZalvovexLabel objZalvovexLabelPeriodo;
		private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
		private ZalvovexGroupBox zalvovexGroupBox1;
		private ZalvovexNumericEditor objZalvovexNumericEditorProcesados;
		private ZalvovexNumericEditor objZalvovexNumericEditorValidos;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotSalarios;
		private ZalvovexLabel objZalvovexLabelTotSalarios;
		private ZalvovexLabel objZalvovexLabelError;
		private ZalvovexLabel objZalvovexLabelProcesados;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotSegSocial;
		private ZalvovexLabel objZalvovexLabelTotSegSocial;
		private ZalvovexLabel objZalvovexLabelFecha;
		private ZalvovexLabel objZalvovexLabelValidos;
		private ZalvovexNumericEditor objZalvovexNumericEditorError;
		private ZalvovexGroupBox objZalvovexGroupBoxCostos;
		private ZalvovexButton objZalvovexButtonBorrar;
		private ZalvovexButton objZalvovexButtonCancelar;
		private ZalvovexButton objZalvovexButtonContabilizar;
		private ZalvovexButton objZalvovexButtonAceptar;
		private ZalvovexGroupBox objZalvovexGroupBoxImputacion;
		private ZalvovexLabel objZalvovexLabelGSalarios;
		private ZalvovexLabel objZalvovexLabelGSegSocial;
		private ZalvovexGroupBox objZalvovexGroupBoxAcciones;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
		private ErrorProvider objErrorProviderArchivo;
		private ErrorProvider objErrorProviderEmpresa;
		private ZalvovexButton objZalvovexButtonImportar;
		private ZalvovexTextEditor objZalvovexTextEditorGSegSocial;
		private ZalvovexTextEditor objZalvovexTextEditorGSalarios;
		private ZalvovexLabel objZalvovexLabelMensaje;
		private ZalvovexTabControl zalvovexTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private ZalvovexWinGrid objZalvovexWinGridCostosNomina;
		private ZalvovexWinGrid objZalvovexWinGridRegInvalidos;
		private ZalvovexComboEditor zalvovexComboEditorMes;
		private ZalvovexComboEditor zalvovexComboEditorAño;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexOptionSet objZalvovexOptionSetExportar;
		
		
		

		/// <summary>
		/// InitializeComponent must run first because every later step touches designer controls.
		/// CargarCombos writes the current month into the month combo, but CargarComboMes runs
		/// after it and sets SelectedIndex to 0, so the month combo starts on its first item. The
		/// screen id is appended to the title last.
		/// </summary>
		public IngresoCostosNominaBoundForm()
		{
			InitializeComponent();
			CargarCombos();
			CargarComboMes();
			CarcarDibujoBotones();
			InitializarGridNominas();
			InitializarGridInvalidos();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700150", DatosUser.Idioma);
			setScreenId();
		}

		/// <summary>
		/// One columnInfoNomina value is reused for every column, so a field that is not reassigned
		/// keeps its earlier setting when the next column is added. For example, when CodGasto is
		/// added, ReadOnly is still false from Importe, so CodGasto is editable, while Decimal is
		/// set back to false. Alignment is Center for NroLinea and Importe and Left from CodGasto
		/// on.
		/// </summary>
		private void InitializarGridNominas()
		{
			ZalvovexUltraGridManager.StructColumnInfo columnInfoNomina;
			objUltraGridManagerNomina = new ZalvovexUltraGridManager((UltraGrid)objZalvovexWinGridCostosNomina);
			columnInfoNomina = new ZalvovexUltraGridManager.StructColumnInfo();

			columnInfoNomina.BandName = "GastoIngreso";
			columnInfoNomina.AllowFiltering = true;
			columnInfoNomina.AllowGrouping = false;
			
			columnInfoNomina.ColHAlignment = ColHAlignment.Center;
			columnInfoNomina.ColumnName = "NroLinea";
			columnInfoNomina.ColumnCaption = "Linea";
			columnInfoNomina.ReadOnly = true;
			columnInfoNomina.Width = 35;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			columnInfoNomina.ColumnName = "Importe";
			columnInfoNomina.ColumnCaption = "Importe";
			columnInfoNomina.Decimal = true;
			columnInfoNomina.ReadOnly = false;
			columnInfoNomina.Width = 85;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			columnInfoNomina.ColHAlignment = ColHAlignment.Left;
			columnInfoNomina.ColumnName = "CodGasto";
			columnInfoNomina.ColumnCaption = "Gasto";
			columnInfoNomina.Decimal = false;
			columnInfoNomina.Width = 60;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			columnInfoNomina.ColumnName = "CentroCosto";
			columnInfoNomina.ColumnCaption = "Costo";
			columnInfoNomina.ReadOnly = true;
			columnInfoNomina.Width = 60;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			columnInfoNomina.ColumnName = "DescCCosto";
			columnInfoNomina.ColumnCaption = "Descripción";
			columnInfoNomina.ReadOnly = true;
			columnInfoNomina.Width = 190;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			columnInfoNomina.ColumnName = "Concepto";
			columnInfoNomina.ColumnCaption = "Concepto";
			columnInfoNomina.ReadOnly = true;
			columnInfoNomina.Width = 190;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			columnInfoNomina.ColumnName = "Tipo";
			columnInfoNomina.ColumnCaption = "Tipo";
			columnInfoNomina.ReadOnly = true;
			columnInfoNomina.Width = 45;
			objUltraGridManagerNomina.AddVisibleColumn(columnInfoNomina);

			
			
			// The grid starts bound to the empty gastoIngreso created with the field. Autosave is
			// off, so edits in the grid are not saved by the manager on its own.
			objUltraGridManagerNomina.Autosave = false;
			objUltraGridManagerNomina.UseFixedAddRowFeature = false;
			objUltraGridManagerNomina.CoreAccess = getCore();
			objUltraGridManagerNomina.SetSource(gastoIngreso);
			objUltraGridManagerNomina.Start();
			objUltraGridManagerNomina.Grid.Rows.ExpandAll(true);
		}

		/// <summary>
		/// Only columns and core are set here. The invalid grid gets a source and is started later,
		/// in LecturaNominas, and only when some row is invalid.
		/// </summary>
		private void InitializarGridInvalidos()
		{
			ZalvovexUltraGridManager.StructColumnInfo columnInfoInvalidos;
			objUltraGridManagerInvalidos = new ZalvovexUltraGridManager((UltraGrid)objZalvovexWinGridRegInvalidos);
			columnInfoInvalidos = new ZalvovexUltraGridManager.StructColumnInfo();
			columnInfoInvalidos.BandName = "ResultadoValidacion";
			columnInfoInvalidos.AllowFiltering = true;
			columnInfoInvalidos.AllowGrouping = false;
			columnInfoInvalidos.ColHAlignment = ColHAlignment.Left;
		
			columnInfoInvalidos.ColumnName = "Dni";
			columnInfoInvalidos.ColumnCaption = "Dni";
			columnInfoInvalidos.ReadOnly = true;
			columnInfoInvalidos.Width = 100;
			objUltraGridManagerInvalidos.AddVisibleColumn(columnInfoInvalidos);

			columnInfoInvalidos.ColumnName = "Nombre";
			columnInfoInvalidos.ColumnCaption = "Nombre";
			columnInfoInvalidos.ReadOnly = true;
			columnInfoInvalidos.Width = 170;
			objUltraGridManagerInvalidos.AddVisibleColumn(columnInfoInvalidos);

			columnInfoInvalidos.ColumnName = "Error";
			columnInfoInvalidos.ColumnCaption = "Error";
			columnInfoInvalidos.ReadOnly = true;
			columnInfoInvalidos.Width = 140;
			objUltraGridManagerInvalidos.AddVisibleColumn(columnInfoInvalidos);

			objUltraGridManagerInvalidos.Autosave = false;
			objUltraGridManagerInvalidos.UseFixedAddRowFeature = false;
			objUltraGridManagerInvalidos.CoreAccess = getCore();
		}

		private void InsertarArchivos()
		{
			var ZalvovexOpenFileDialog = new OpenFileDialog();
			// "X" is the DataValue of the Xml option; any other value, including "E" for Excel,
			// gets the two-entry filter for .xls and .xlsx.
			if (objZalvovexOptionSetExportar.Value.ToString().Equals("X"))
				{
			ZalvovexOpenFileDialog.Filter = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("archivos XML (*.xml)")
				+ "|*.xml";
				}
			else
				{
				ZalvovexOpenFileDialog.Filter = "Archivo Excel (*.xls)|*.xls|Archivo Excel 2007 (*.xlsx)|*.xlsx";
				}
			DialogResult ResultadoBusqueda = ZalvovexOpenFileDialog.ShowDialog();
			// On Cancel the path box keeps its previous text.
			if (ResultadoBusqueda != DialogResult.Cancel)
			{
				try
				{
					var FicheroBuscado = new FileInfo(ZalvovexOpenFileDialog.FileName);
					// Writing the path raises ValueChanged on the editor, and that handler clears
					// the file error icon.
					objZalvovexTextEditorDescripcionArchivo.Text = FicheroBuscado.FullName;
				}
				catch (Exception ex)
				{
					Log.LogException(ex);
					ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error inesperado al insertar el fichero"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"),
						ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
				}
			}
		}

		private void CargarComboMes()
		{
			Combos.CargarComboMes(zalvovexComboEditorMes);
			zalvovexComboEditorMes.SelectedIndex = 0;
		}

		private void CargarCombos()
		{
			zalvovexComboEditorAño.Text = DateTime.Now.Year.ToString();
			zalvovexComboEditorMes.Text = DateTime.Now.Month.ToString();
		}

		private void CarcarDibujoBotones()
		{
			objZalvovexButtonBusquedaEmpresa.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();
			objZalvovexButtonBorrar.Appearance.Image = Imagenes.GetBotonEliminar();
		}

		/// <summary>
		/// Places the error icons beside the path box (top right) and the company box (top left),
		/// each 2 pixels away.
		/// </summary>
		private void InitializeErrorProvider()
		{
			objErrorProviderArchivo.SetIconAlignment(objZalvovexTextEditorDescripcionArchivo, ErrorIconAlignment.TopRight);
			objErrorProviderArchivo.SetIconPadding(objZalvovexTextEditorDescripcionArchivo, 2);
			objErrorProviderEmpresa.SetIconAlignment(objZalvovexTextEditorEmpresa, ErrorIconAlignment.TopLeft);
			objErrorProviderEmpresa.SetIconPadding(objZalvovexTextEditorEmpresa, 2);
		}

        private void LimpiarErrorProvider()
        {
            objErrorProviderArchivo.SetError(objZalvovexTextEditorDescripcionArchivo, "");
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
        }

		/// <summary>
		/// Runs every check without returning early, so the file and company errors can both show
		/// at once. It returns false when the path is empty, the company is empty, or the trimmed
		/// company code is not found on the main connection. The empty checks compare the raw text
		/// with "", so text of only spaces passes them.
		/// </summary>
		private bool ComprobacionErrorProvider()
		{
			bool operacionCorrecta = true;
			if (objZalvovexTextEditorDescripcionArchivo.Text.Equals(""))
				{
				objErrorProviderArchivo.SetError(objZalvovexTextEditorDescripcionArchivo, "Debe seleccionar la ruta del XML");
					operacionCorrecta = false;
				}
			if (objZalvovexTextEditorEmpresa.Text.Equals(""))
				{
				objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "Introduzca una empresa");
					operacionCorrecta = false;
				}
			// The database lookup runs only for non-empty text, so an empty company shows only the
			// "Introduzca una empresa" message.
			if (!objZalvovexTextEditorEmpresa.Text.Equals(""))
				{
				if (VelvoRia.SQLOrathor.Tablas.Empresa.Existe(objZalvovexTextEditorEmpresa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
					}
					else
					{
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "La empresa seleccionada no existe");
						operacionCorrecta = false;
					}
				}
				return operacionCorrecta;
		}

		/// <summary>
		/// Returns the screen to its state before an import: Importar is enabled, Aceptar is
		/// disabled, and the year is set to the current year with the month on its first item. The
		/// nominas grid is bound again to a new empty container.
		/// </summary>
		private void LimpiarControles()
		{
			zalvovexComboEditorAño.Text = DateTime.Now.Year.ToString();
			zalvovexComboEditorMes.SelectedIndex = 0;
			objZalvovexButtonAceptar.Enabled = false;
			objZalvovexButtonImportar.Enabled = true;
			objZalvovexTextEditorEmpresa.Text = string.Empty;
			objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
			objZalvovexTextEditorDescripcionArchivo.Text = string.Empty;
			objZalvovexCurrencyEditorTotSalarios.Value = 0;
			objZalvovexCurrencyEditorTotSegSocial.Value = 0;
			objZalvovexDateTimeEditorFecha.Value = null;
			objZalvovexNumericEditorError.Value = 0;
			objZalvovexNumericEditorProcesados.Value = 0;
			objZalvovexNumericEditorValidos.Value = 0;
			objZalvovexTextEditorGSalarios.Text = string.Empty;
			objZalvovexTextEditorGSegSocial.Text = string.Empty;
			objContainerValidos = new BusinessContainer<ResultadoValidacion>();
			objContainerInvalidos = new BusinessContainer<ResultadoValidacion>();
			gastoIngreso = new BusinessContainer<GastoIngreso>();
			objUltraGridManagerNomina.SetSource(gastoIngreso);
			objUltraGridManagerNomina.Start();
			// Clear removes rows but keeps the tables, so Tables.Count stays above zero
			// afterwards. LecturaNominas also checks Rows.Count for this reason.
			dsDatosNomina.Clear();
		}
		/// <summary>
		/// Validates the loaded file and fills the counters, totals and one of the two grids. Each
		/// failed header check shows a message and returns with Importar still enabled; Importar is
		/// disabled only once all three checks pass.
		/// </summary>
		private void LecturaNominas()
		{
			bool comprobado = false;
			long registrosNoCargados = 0;
			long registrosCargados = 0;
			long registrosProcesados = 0;
			decimal totSalarios = 0;
			decimal totSegSocial = 0;
			objContainerValidos = new BusinessContainer<ResultadoValidacion>();
			objContainerInvalidos = new BusinessContainer<ResultadoValidacion>();

			try
			{
				// With no table or no rows, nothing happens and no message is shown.
				if (dsDatosNomina.Tables.Count > 0 && dsDatosNomina.Tables[0].Rows.Count > 0)
				{
					EmpresaOrathor empresa = getCore().readEmpresaOrathor(objZalvovexTextEditorEmpresa.Text.Trim());
					// Only the first row's CIF_EMPRESA is compared, after trimming, with the
					// company's Cif; the other rows are not compared.
					if (empresa.Cif == Convert.ToString(dsDatosNomina.Tables[0].Rows[0]["CIF_EMPRESA"]).Trim())
					{
						comprobado = true;
					}
					else
						{
						ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("La Empresa seleccionada difiere del archivo informado"),
										   Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok,
											ZalvovexMessageBox.ZalvovexIcon.Information);
						return;
						}
					// Both accounts must be non-empty, because getGastoIngresoNomina puts salary,
					// paga extra and IRPF lines on EmcGPsa and social security lines on EmcGPse.
					if (!empresa.EmcGPsa.Trim().Equals("") && !empresa.EmcGPse.Trim().Equals(""))
					{
						comprobado = true;
					}
					else
						{
						ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cuentas Contables no definidas en la Empresa"),
										   Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok,
											ZalvovexMessageBox.ZalvovexIcon.Information);
						return;
						}
					// PERIODO is split on '-' as year then month number. For "2024-03", month 3 is
					// turned into its Enumerados.Mes name, and that name plus " 2024" must equal
					// the month combo text, a space and the year combo text. A value without '-'
					// throws at index 1 and ends in the catch below.
					string[] dividirPeriodo = dsDatosNomina.Tables[0].Rows[0]["PERIODO"].ToString().Split('-');
					Enumerados.Mes enumMes = Enumerados.ToEmunMes(Convert.ToInt32(dividirPeriodo[1]));
					string periodoImportar = enumMes.ToString() + " " + Convert.ToString(dividirPeriodo[0]);
					string periodoSeleccionado = zalvovexComboEditorMes.Text.ToString() + " " + zalvovexComboEditorAño.Text.ToString();
					// By this point comprobado is true, because each failed check above has
					// already returned.
					if (comprobado == true)
					{
					if (periodoSeleccionado == periodoImportar)
						{
						comprobado = true;
						}
					else
					{
						ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("El Período difiere del informado en el archivo"),
										   Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok,
											ZalvovexMessageBox.ZalvovexIcon.Information);
						return;
						}
					}
					objZalvovexButtonImportar.Enabled = false;
					if (comprobado == true)
					{
						// The first row's FECHA becomes the date used for the membership check
						// below and for the generated lines.
						objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime(dsDatosNomina.Tables[0].Rows[0]["FECHA"]);
						string cifEmpresa= dsDatosNomina.Tables[0].Rows[0]["CIF_EMPRESA"].ToString();
						objZalvovexTextEditorGSalarios.Text = empresa.EmcGPsa + "  " + empresa.EmdGPsa;
						objZalvovexTextEditorGSegSocial.Text = empresa.EmcGPse + "  " + empresa.EmdGPse;
						
						foreach (DataRow fila in dsDatosNomina.Tables[0].Rows)
						{
							//comprobación de los datos
							ResultadoValidacion objResValidacionInvalidos = new ResultadoValidacion();
							ResultadoValidacion objResValidacionValidos = new ResultadoValidacion();
							// Each row ends in exactly one of three outcomes: the DNI is not
							// found, the worker is not registered with the company on the file
							// date (checked by CodEmpresa, date and the worker's Orden), or the
							// row is valid.
							TrabajadorOrathor rowTrabajador = getCore().readTrabajadorOrathor(fila["DNI_TRABAJADOR"].ToString());
							if (rowTrabajador == null)
							{
								registrosNoCargados += 1;
								objResValidacionInvalidos.Dni = fila["DNI_TRABAJADOR"].ToString();
								objResValidacionInvalidos.Nombre = fila["NOMBRE_TRABAJADOR"].ToString();
								objResValidacionInvalidos.Error = "El Trabajador no existe en la base de datos";
								objContainerInvalidos.Add(objResValidacionInvalidos);

							}
							//comprobación de que el trabajador está dado de baja
							else if (!getCore().existsTrabajadorOrathorEmpresa(empresa.CodEmpresa, objZalvovexDateTimeEditorFecha.DateTime, rowTrabajador.Orden))
							{
								registrosNoCargados += 1;
								objResValidacionInvalidos.Dni = fila["DNI_TRABAJADOR"].ToString();
								objResValidacionInvalidos.Nombre = fila["NOMBRE_TRABAJADOR"].ToString();
								objResValidacionInvalidos.Error = "El trabajador no pertenece a la empresa o ya esta dado de baja";
								objContainerInvalidos.Add(objResValidacionInvalidos);

							}
							else
							{
								objResValidacionValidos.Dni = fila["DNI_TRABAJADOR"].ToString();
								objResValidacionValidos.Nombre = fila["NOMBRE_TRABAJADOR"].ToString();
								objContainerValidos.Add(objResValidacionValidos);
								registrosCargados += 1;
							}
							// Every row is counted, so Procesados always equals Validos plus
							// Error.
							registrosProcesados += 1;
						}

						// Totals include invalid rows too. Salaries are NOMINA_DEVENGADO plus
						// PAGAS_BRUTO, and social security is SS_EMPRESA plus PAGAS_IRPF. For
						// example, rows (1000, 300, 0, 0) and (1200, 350, 500, 75) in that column
						// order give 2700 and 725. A DBNull amount makes Convert.ToDecimal throw,
						// and the counters are then left unwritten.
						foreach (DataRow fila in dsDatosNomina.Tables[0].Rows)
						{
							totSalarios += Convert.ToDecimal(fila["NOMINA_DEVENGADO"]);
						}
						foreach (DataRow fila in dsDatosNomina.Tables[0].Rows)
						{
							totSegSocial += Convert.ToDecimal(fila["SS_EMPRESA"]);
						}
						foreach (DataRow fila in dsDatosNomina.Tables[0].Rows)
						{
							totSalarios += Convert.ToDecimal(fila["PAGAS_BRUTO"]);
							totSegSocial += Convert.ToDecimal(fila["PAGAS_IRPF"]);
						}
						// A single invalid row blocks generation. Only the invalid grid is filled
						// and Aceptar stays disabled, so the file must be fixed and imported again
						// after Borrar.
						if (registrosNoCargados > 0)
						{
							objUltraGridManagerInvalidos.SetSource(objContainerInvalidos);
							objUltraGridManagerInvalidos.CoreAccess = getCore();
							objUltraGridManagerInvalidos.Start();
						}
						else
						{
							// Uses this form's GenerarCostosNominas for the preview; Aceptar calls
							// the core's method of the same name with the same arguments.
							gastoIngreso = GenerarCostosNominas(empresa.CodEmpresa, Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value),
								periodoSeleccionado, objContainerValidos, dsDatosNomina);
							objUltraGridManagerNomina.SetSource(gastoIngreso);
							objUltraGridManagerNomina.CoreAccess = getCore();
							objUltraGridManagerNomina.Start();
							objUltraGridManagerNomina.Grid.Rows.ExpandAll(true);
							objZalvovexButtonAceptar.Enabled = true;
							objZalvovexButtonImportar.Enabled = false;
						}

						objZalvovexNumericEditorError.Value = registrosNoCargados;
						objZalvovexNumericEditorProcesados.Value = registrosProcesados;
						objZalvovexNumericEditorValidos.Value = registrosCargados;
						objZalvovexCurrencyEditorTotSalarios.Value = totSalarios;
						objZalvovexCurrencyEditorTotSegSocial.Value = totSegSocial;
					}
				}
			}
			catch (Exception ex)
			{
				var frmErrorControlado = new FormException(ex);
				// Shown with Show rather than ShowDialog, unlike the other handlers.
				frmErrorControlado.Show();
			}
		}

		
		/// <summary>
		/// Returns the Contador of the first line, or 0 for an empty container. Aceptar uses it as
		/// the number in its confirmation message.
		/// </summary>
		private int getNroCosto(BusinessContainer<GastoIngreso> container)
		{
			int Contador = 0;
			foreach (GastoIngreso datoCosto in container)
			{
				Contador = datoCosto.Contador;
				break;
			}
			return Contador;
		}

		private void objZalvovexButtonBusquedaArchivo_Click(object sender, EventArgs e)
		{
			InsertarArchivos();
		}

		private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
		{
			try
			{
				// The search returns the chosen company in row 0, with the code in column 0 and
				// the description in column 1. An empty table leaves both boxes as they were.
				DataTable dtcBusquedaEmpresa = Busquedas.Empresas();
				if (dtcBusquedaEmpresa.Rows.Count > 0)
				{
					objZalvovexTextEditorEmpresa.Text = Convert.ToString(dtcBusquedaEmpresa.Rows[0][0]);
					objZalvovexTextEditorDescripcionEmpresa.Text = Convert.ToString(dtcBusquedaEmpresa.Rows[0][1]);
				}
			}
			catch (GarlaVan.BrariTorException zalvovexEx)
			{
				var frmErrorControlado = new FormException(zalvovexEx);
				frmErrorControlado.ShowDialog();
			}
			catch (Exception ex)
			{
				var frmErrorControlado = new FormException(ex);
				frmErrorControlado.ShowDialog();
			}
		}

		private void objZalvovexButtonImportar_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is loaded unless the path and company checks pass.
				if (ComprobacionErrorProvider())
				{
					if (objZalvovexOptionSetExportar.Value.ToString().Equals("X"))
					{
						// The XML path goes straight to LecturaNominas without the
						// ValidarDatosExcel step used for Excel.
						dsDatosNomina = getCore().getInfoXML(objZalvovexTextEditorDescripcionArchivo.Text.Trim());
						if (dsDatosNomina.Tables.Count > 0)
						{
							LecturaNominas();
						}
					}
					else
					{
						string rutaFichero = objZalvovexTextEditorDescripcionArchivo.Text.Trim();
						// The sheet dialog is disposed when this block ends. The file is read only
						// if a sheet was chosen with OK.
						using (var formSelHojasExcel = new SeleccionHojasExcelBoundForm(rutaFichero))
						{
							if (formSelHojasExcel.ShowDialog() == DialogResult.OK)
							{
								Sheet = formSelHojasExcel.Hoja;
								dsDatosNomina = getCore().getInfoExcel(objZalvovexTextEditorDescripcionArchivo.Text.Trim(), Sheet);
								if (dsDatosNomina.Tables.Count > 0)
								{
									// An empty error container is required before LecturaNominas
									// runs; otherwise the errors are listed in their own dialog
									// and the screen is not changed.
									BusinessContainer<ResultadoValidacion> errorescontainer = getCore().ValidarDatosExcel(dsDatosNomina);
									if (errorescontainer.Count == 0)
									{
										LecturaNominas();
									}
									else
									{
										var frmErroresValidacion = new ErroresValidacionExcelBoundForm(errorescontainer);
										frmErroresValidacion.ShowDialog();
									}

								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				var frmErrorControlado = new FormException(ex);
				frmErrorControlado.ShowDialog();
			}
		}

		/// <summary>
		/// Needs a previous successful import, because dsDatosNomina must still hold at least one
		/// row. These first two reads sit outside the try block.
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
		{
			objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime(dsDatosNomina.Tables[0].Rows[0]["FECHA"]);
			var cifEmpresa = dsDatosNomina.Tables[0].Rows[0]["CIF_EMPRESA"].ToString();
			
			try
			{

				string periodoSeleccionado = zalvovexComboEditorMes.Text.ToString() + " " + zalvovexComboEditorAño.Text.ToString();
				EmpresaOrathor empresa = getCore().readEmpresaOrathor(objZalvovexTextEditorEmpresa.Text.Trim());
				gastoIngreso = new BusinessContainer<GastoIngreso>();
				// Builds the lines again through the core from the company code, the first row's
				// date, the selected period text and the valid container. The result replaces the
				// preview lines.
				gastoIngreso = getCore().GenerarCostosNominas(empresa.CodEmpresa, Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value),
					periodoSeleccionado,  objContainerValidos, dsDatosNomina);
				objUltraGridManagerNomina.SetSource(gastoIngreso);
				objUltraGridManagerNomina.Start();
				objUltraGridManagerNomina.Grid.Rows.ExpandAll(true);
				// After one generation Aceptar is disabled and Importar is still disabled from
				// LecturaNominas, so Borrar is the only way to start another import.
				objZalvovexButtonAceptar.Enabled = false;
				// The number shown is the Contador of the first returned line, or 0 when none came
				// back.
				ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Se han procesado los datos correctamente\n" +"       Gastos\\Ingresos Nº " + getNroCosto(gastoIngreso).ToString()),
									   Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok,
										ZalvovexMessageBox.ZalvovexIcon.Information);
			}
			catch (Exception ex)
			{
				var frmErrorControlado = new FormException(ex);
				frmErrorControlado.ShowDialog();
			}
		}

		private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
		{
			LimpiarControles();
		}

		private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
		{
			// Looks up the description on leaving the box; an empty or blank code clears it.
			if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
				{
				objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
			else
			{
				objZalvovexTextEditorDescripcionEmpresa.Text = "";
			}
		}

        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            // Editing the company removes any error icon left by ComprobacionErrorProvider.
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
        }

        private void objZalvovexTextEditorDescripcionArchivo_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderArchivo.SetError(objZalvovexTextEditorDescripcionArchivo, "");
        }
		
		private void FormIngresoCostosNomina_FormClosed(object sender, FormClosedEventArgs e)
		{
			// FormClosing and FormClosed both release the reference by Name, so a normal close
			// calls LiberarReferencia twice.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name);
		}

		private void FormIngresoCostosNomina_FormClosing(object sender, FormClosingEventArgs e)
		{
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name);
		}

		/// <summary>
		/// Expands one template line into posting lines. Each entry of ValoresReales is
		/// "amount;code", and each entry produces a new GastoIngreso copied from the template with
		/// its own account, concept and amount. For example, "1500;N" gives one line of 1500 on
		/// account EmcGPsa. The amount is written with ToString and read back with
		/// Convert.ToDecimal, both in the current culture.
		/// </summary>
		private BusinessContainer<GastoIngreso> getGastoIngresoNomina(GastoIngreso gastoIngreso)
		{
			BusinessContainer<GastoIngreso> business = new BusinessContainer<GastoIngreso>();
			decimal ImporteSalario = 0;
			decimal ImporteSeguridadSocial = 0;
			decimal ImportePagaExtra = 0;
			decimal CuotaIRPFPagaExtra = 0;
			string cuentaS = string.Empty;
			string cuentaP = string.Empty;
			try
			{
				EmpresaOrathor rowEmpresa = getCore().readEmpresaOrathor(gastoIngreso.Empresa);
				cuentaS = rowEmpresa.EmcGPsa;
				cuentaP = rowEmpresa.EmcGPse;

				// Iterates over a ToArray snapshot of ValoresReales.
				foreach (string domina in gastoIngreso.ValoresReales.ToArray ())
				{
					string ConceptoControl = string.Empty;
					string[] separadosDatos = domina.Split(';');
					GastoIngreso gi = new GastoIngreso();
					switch (separadosDatos[1])
					{
						case "N":

							//salarios
							ImporteSalario = Convert.ToDecimal(separadosDatos[0]);
							gi.Copy(gastoIngreso);
							gi.Cuenta = cuentaS;
							gi.Concepto = "Remuneración–Período: " + gi.Periodo;
							ConceptoControl = gi.Concepto.ToString();
							// Concepts are cut to their first 40 characters, and the same rule
							// applies in every branch below.
							if (ConceptoControl.Length > 40)
							{
								gi.Concepto = ConceptoControl.Substring(0, 40);
							}
							gi.Importe = ImporteSalario;
							business.Add(gi);
							break;

						case "S":

							//seguridad social
							ImporteSeguridadSocial = Convert.ToDecimal(separadosDatos[0]);
							gi.Copy(gastoIngreso);
							// Social security is the only case posted to EmcGPse; the other three
							// use EmcGPsa.
							gi.Cuenta = cuentaP;
							gi.Concepto = "Seg. Social–Período: " + gi.Periodo;
							ConceptoControl = gi.Concepto.ToString();
							if (ConceptoControl.Length > 40)
							{
								gi.Concepto = ConceptoControl.Substring(0, 40);
							}
							gi.Importe = ImporteSeguridadSocial;
							business.Add(gi);
							break;

						case "P":
							//pagas extraordinarias
							ImportePagaExtra = Convert.ToDecimal(separadosDatos[0]);
							if (ImportePagaExtra > 0)
								{
								gi.Copy(gastoIngreso);
								gi.Cuenta = cuentaS;
								gi.Concepto = "Paga extra–Período: " + gi.Periodo;
								ConceptoControl = gi.Concepto.ToString();
							if (ConceptoControl.Length > 40)
								{
								gi.Concepto = ConceptoControl.Substring(0, 40);
								}
							gi.Importe = ImportePagaExtra;
							business.Add(gi);
								}
							break;

						case "I":
							//pagas extraordinarias IRPF
							CuotaIRPFPagaExtra = Convert.ToDecimal(separadosDatos[0]);
							if (CuotaIRPFPagaExtra > 0)
								{
								gi.Copy(gastoIngreso);
								gi.Cuenta = cuentaS;
								gi.Concepto = "IRPF Paga extra–Período: " + gi.Periodo;
								ConceptoControl = gi.Concepto.ToString();
							if (ConceptoControl.Length > 40)
								{
								gi.Concepto = ConceptoControl.Substring(0, 40);
								}
							gi.Importe = CuotaIRPFPagaExtra;
							business.Add(gi);
								}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// On an error the dialog is shown and the lines built so far are still returned.
				var frmErrorControlado = new FormException(ex);
				frmErrorControlado.ShowDialog();
			}
			return business;
		}

		private BusinessContainer<GastoIngreso> GenerarCostosNominas(string empresa, DateTime fecha, string periodo,
														 BusinessContainer<ResultadoValidacion> objContainerValidos,
														 DataSet dsDatosNomina)
		{
			BusinessContainer<GastoIngreso> business = new BusinessContainer<GastoIngreso>();
			decimal ImporteSalario = 0;
			decimal ImporteSeguridadSocial = 0;
			decimal ImportePagaExtra = 0;
			decimal CuotaIRPFPagaExtra = 0;
			int Contador = 1;

			try
			{
				// One template object is reused for every row. Its ValoresReales is replaced
				// before each worker and after each row, so amounts never carry over from one
				// group to the next.
				GastoIngreso gi = new GastoIngreso();
				HashSet<string> dnisProcesados = new HashSet<string>();
				
				foreach (var empleado in objContainerValidos)

				{
					gi.ValoresReales = new List<string>();

					// A DNI that appears on k rows of the file is in objContainerValidos k times;
					// only its first entry is used, and it matches all k rows here, so that worker
					// yields k groups of lines.
					if (!dnisProcesados.Add(empleado.Dni))
					{
						continue;
					}
					// Every file row is scanned for each distinct valid DNI, so the work grows
					// with valid workers times rows. The DNI must match exactly, as both sides
					// come from the same column's ToString.
					foreach (DataRow fila in dsDatosNomina.Tables[0].Rows)

						{
							if (empleado.Dni == fila["DNI_TRABAJADOR"].ToString())
							{
								ImporteSalario = Convert.ToDecimal(fila["NOMINA_DEVENGADO"]);
								gi.ValoresReales.Add(ImporteSalario.ToString() + ";N");
								ImporteSeguridadSocial = Convert.ToDecimal(fila["SS_EMPRESA"]);
								gi.ValoresReales.Add(ImporteSeguridadSocial.ToString() + ";S");
								// IRPF is added before the paga extra amount, so that is the order
								// of their lines.
								if (Convert.ToDecimal(fila["PAGAS_IRPF"]) > 0)
								{
									CuotaIRPFPagaExtra = Convert.ToDecimal(fila["PAGAS_IRPF"]);
									gi.ValoresReales.Add(CuotaIRPFPagaExtra.ToString() + ";I");

								}
								if (Convert.ToDecimal(fila["PAGAS_BRUTO"]) > 0)
								{
									ImportePagaExtra = Convert.ToDecimal(fila["PAGAS_BRUTO"]);
									gi.ValoresReales.Add(ImportePagaExtra.ToString() + ";P");
								}
								
								//se rellena el gastoingreso
								if (gi.ValoresReales != null)
								{
									gi.Empresa = empresa;
									gi.FechaGastoIngreso = fecha;
									gi.EmpresaLinea = empresa;
									gi.Tipo = "G";
									gi.CentroCosto = "GP";
									string objZalvovexTextConcat = string.Empty;
									// Entries in objContainerValidos were found by
									// readTrabajadorOrathor during LecturaNominas, and the Orden
									// read below relies on that.
									TrabajadorOrathor rowTrabajador = getCore().readTrabajadorOrathor(empleado.Dni);
									if (rowTrabajador != null)
									{
									// The file name is appended only when it differs from the
									// stored payroll name. The result is cut to 29 characters; for
									// example, a 9-character DNI, a space and a 25-character name
									// make 35 characters and keep the first 29.
									if(rowTrabajador.NombreCompletoNomina.Equals(empleado.Nombre))
										{
										objZalvovexTextConcat = empleado.Dni + " " + rowTrabajador.NombreCompletoNomina;
										}
									else
										{
										objZalvovexTextConcat = empleado.Dni + " " + rowTrabajador.NombreCompletoNomina + " " + empleado.Nombre;
										}
									}
									if (objZalvovexTextConcat.Length > 29)
									{
										gi.DescCCosto = objZalvovexTextConcat.Substring(0, 29);
									}
									else
									{
										gi.DescCCosto = objZalvovexTextConcat;
									}
									gi.GPTrabajador = rowTrabajador.Orden;
									gi.Periodo = periodo;

									foreach (GastoIngreso gastoIngreso in getGastoIngresoNomina(gi))
									{
										// Contador is shared by all workers, so NroLinea keeps
										// rising across groups and is not reset per worker.
										gastoIngreso.NroLinea = Contador;
										business.Add(gastoIngreso);
										Contador++;
									}
									gi.ValoresReales = new List<string>();
								}

							}
						}
				}
			}
			catch (Exception ex)
			{
				var frmErrorControlado = new FormException(ex);
				frmErrorControlado.ShowDialog();
			}

			return business;
		}


		#region Interfaz Implementada

		/// <summary>
		/// Appends the ScreenId to the current title through string concatenation; the constructor
		/// calls this last.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("07", "0700150");  

			this.Text = this.Text + screenId;
		}

		#endregion
		/// <summary>
		/// Devuelve la interfaz de la aplicación
		/// </summary>
		/// <returns>Devuelve la interfaz de la aplicación Sistema de Manejo de la Información.</returns>
		private ICore getCore()
		{
			// Creates the core once through CoreFactory and returns the same instance on later
			// calls.
			if (core == null)
				{
					core = CoreFactory.createCore();
				}
			return core;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns both ErrorProviders, only when called
			// from Dispose and not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridCostosNomina = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridRegInvalidos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxSeleccion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexOptionSetExportar = new WelriTor.ZalvovexOptionSet();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexComboEditorAño = new WelriTor.ZalvovexComboEditor();
            this.zalvovexComboEditorMes = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonImportar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionArchivo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelArchivo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaArchivo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexNumericEditorError = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorProcesados = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorValidos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexCurrencyEditorTotSalarios = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotSalarios = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelError = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProcesados = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotSegSocial = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotSegSocial = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValidos = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxCostos = new WelriTor.ZalvovexGroupBox();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonContabilizar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxImputacion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorGSegSocial = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorGSalarios = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelGSalarios = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelGSegSocial = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objErrorProviderArchivo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostosNomina)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegInvalidos)).BeginInit();
            this.objZalvovexGroupBoxSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetExportar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorAño)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArchivo)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorProcesados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSalarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSegSocial)).BeginInit();
            this.objZalvovexGroupBoxCostos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.zalvovexTabControl1.SuspendLayout();
            this.objZalvovexGroupBoxImputacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSegSocial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSalarios)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArchivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCostosNomina);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(674, 238);
            // 
            // objZalvovexWinGridCostosNomina
            // 
            this.objZalvovexWinGridCostosNomina.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostosNomina.Clave = false;
            this.objZalvovexWinGridCostosNomina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCostosNomina.EventCounter = 0;
            this.objZalvovexWinGridCostosNomina.Location = new System.Drawing.Point(5, 10);
            this.objZalvovexWinGridCostosNomina.ModificableDiseño = true;
            this.objZalvovexWinGridCostosNomina.ModificableHabilitado = true;
            this.objZalvovexWinGridCostosNomina.ModificableVisible = false;
            this.objZalvovexWinGridCostosNomina.Name = "objZalvovexWinGridCostosNomina";
            this.objZalvovexWinGridCostosNomina.ZalvovexVisible = true;
            this.objZalvovexWinGridCostosNomina.Size = new System.Drawing.Size(658, 225);
            this.objZalvovexWinGridCostosNomina.SoloLectura = false;
            this.objZalvovexWinGridCostosNomina.TabIndex = 2;
            this.objZalvovexWinGridCostosNomina.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridRegInvalidos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(674, 238);
            // 
            // objZalvovexWinGridRegInvalidos
            // 
            this.objZalvovexWinGridRegInvalidos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridRegInvalidos.Clave = false;
            this.objZalvovexWinGridRegInvalidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRegInvalidos.EventCounter = 0;
            this.objZalvovexWinGridRegInvalidos.Location = new System.Drawing.Point(5, 10);
            this.objZalvovexWinGridRegInvalidos.ModificableDiseño = true;
            this.objZalvovexWinGridRegInvalidos.ModificableHabilitado = true;
            this.objZalvovexWinGridRegInvalidos.ModificableVisible = false;
            this.objZalvovexWinGridRegInvalidos.Name = "objZalvovexWinGridRegInvalidos";
            this.objZalvovexWinGridRegInvalidos.ZalvovexVisible = true;
            this.objZalvovexWinGridRegInvalidos.Size = new System.Drawing.Size(658, 225);
            this.objZalvovexWinGridRegInvalidos.SoloLectura = false;
            this.objZalvovexWinGridRegInvalidos.TabIndex = 3;
            this.objZalvovexWinGridRegInvalidos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexGroupBoxSeleccion
            // 
            this.objZalvovexGroupBoxSeleccion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxSeleccion.Clave = false;
            this.objZalvovexGroupBoxSeleccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexOptionSetExportar);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexComboEditorAño);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexComboEditorMes);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelMensaje);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonImportar);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelPeriodo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxSeleccion.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexGroupBoxSeleccion.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeleccion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeleccion.ModificableVisible = true;
            this.objZalvovexGroupBoxSeleccion.Name = "objZalvovexGroupBoxSeleccion";
            this.objZalvovexGroupBoxSeleccion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeleccion.Size = new System.Drawing.Size(695, 81);
            this.objZalvovexGroupBoxSeleccion.SoloLectura = false;
            this.objZalvovexGroupBoxSeleccion.TabIndex = 0;
            this.objZalvovexGroupBoxSeleccion.TabStop = false;
            this.objZalvovexGroupBoxSeleccion.Text = "Selección de datos";
            // 
            // objZalvovexOptionSetExportar
            // 
            this.objZalvovexOptionSetExportar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetExportar.CheckedIndex = 0;
            this.objZalvovexOptionSetExportar.Clave = false;
            this.objZalvovexOptionSetExportar.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem1.DataValue = "E";
            valueListItem1.DisplayText = "Excel";
            valueListItem2.DataValue = "X";
            valueListItem2.DisplayText = "Xml";
            this.objZalvovexOptionSetExportar.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSetExportar.Location = new System.Drawing.Point(68, 22);
            this.objZalvovexOptionSetExportar.ModificableDiseño = true;
            this.objZalvovexOptionSetExportar.ModificableHabilitado = true;
            this.objZalvovexOptionSetExportar.ModificableVisible = true;
            this.objZalvovexOptionSetExportar.Name = "objZalvovexOptionSetExportar";
            this.objZalvovexOptionSetExportar.ZalvovexVisible = true;
            this.objZalvovexOptionSetExportar.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexOptionSetExportar.SoloLectura = false;
            this.objZalvovexOptionSetExportar.TabIndex = 14;
            this.objZalvovexOptionSetExportar.Text = "Excel";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.zalvovexLabel1.Location = new System.Drawing.Point(607, 19);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(10, 20);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 5;
            this.zalvovexLabel1.Text = "/";
            // 
            // zalvovexComboEditorAño
            // 
            this.zalvovexComboEditorAño.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexComboEditorAño.Clave = false;
            this.zalvovexComboEditorAño.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexComboEditorAño.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.zalvovexComboEditorAño.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "2000";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "2001";
            valueListItem5.DataValue = "ValueListItem2";
            valueListItem5.DisplayText = "2002";
            valueListItem6.DataValue = "ValueListItem3";
            valueListItem6.DisplayText = "2003";
            valueListItem7.DataValue = "ValueListItem4";
            valueListItem7.DisplayText = "2004";
            valueListItem8.DataValue = "ValueListItem5";
            valueListItem8.DisplayText = "2005";
            valueListItem9.DataValue = "ValueListItem6";
            valueListItem9.DisplayText = "2007";
            valueListItem10.DataValue = "ValueListItem7";
            valueListItem10.DisplayText = "2008";
            valueListItem11.DataValue = "ValueListItem8";
            valueListItem11.DisplayText = "2009";
            valueListItem12.DataValue = "ValueListItem9";
            valueListItem12.DisplayText = "2010";
            valueListItem13.DataValue = "ValueListItem10";
            valueListItem13.DisplayText = "2011";
            valueListItem14.DataValue = "ValueListItem11";
            valueListItem14.DisplayText = "2012";
            valueListItem15.DataValue = "ValueListItem12";
            valueListItem15.DisplayText = "2013";
            valueListItem16.DataValue = "ValueListItem13";
            valueListItem16.DisplayText = "2014";
            valueListItem17.DataValue = "ValueListItem14";
            valueListItem17.DisplayText = "2015";
            valueListItem18.DataValue = "ValueListItem15";
            valueListItem18.DisplayText = "2016";
            valueListItem19.DataValue = "ValueListItem16";
            valueListItem19.DisplayText = "2017";
            valueListItem20.DataValue = "ValueListItem17";
            valueListItem20.DisplayText = "2018";
            valueListItem21.DataValue = "ValueListItem18";
            valueListItem21.DisplayText = "2019";
            valueListItem22.DataValue = "ValueListItem19";
            valueListItem22.DisplayText = "2020";
            valueListItem23.DataValue = "ValueListItem20";
            valueListItem23.DisplayText = "2021";
            valueListItem24.DataValue = "ValueListItem21";
            valueListItem24.DisplayText = "2022";
            valueListItem25.DataValue = "ValueListItem22";
            valueListItem25.DisplayText = "2023";
            valueListItem26.DataValue = "ValueListItem23";
            valueListItem26.DisplayText = "2024";
            valueListItem27.DataValue = "ValueListItem24";
            valueListItem27.DisplayText = "2025";
            this.zalvovexComboEditorAño.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27});
            this.zalvovexComboEditorAño.Location = new System.Drawing.Point(623, 19);
            this.zalvovexComboEditorAño.ModificableDiseño = true;
            this.zalvovexComboEditorAño.ModificableHabilitado = true;
            this.zalvovexComboEditorAño.ModificableVisible = false;
            this.zalvovexComboEditorAño.Name = "zalvovexComboEditorAño";
            this.zalvovexComboEditorAño.ZalvovexVisible = true;
            this.zalvovexComboEditorAño.Size = new System.Drawing.Size(62, 21);
            this.zalvovexComboEditorAño.SoloLectura = false;
            this.zalvovexComboEditorAño.TabIndex = 6;
            // 
            // zalvovexComboEditorMes
            // 
            this.zalvovexComboEditorMes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexComboEditorMes.Clave = false;
            this.zalvovexComboEditorMes.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexComboEditorMes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.zalvovexComboEditorMes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.zalvovexComboEditorMes.Location = new System.Drawing.Point(516, 19);
            this.zalvovexComboEditorMes.ModificableDiseño = true;
            this.zalvovexComboEditorMes.ModificableHabilitado = true;
            this.zalvovexComboEditorMes.ModificableVisible = false;
            this.zalvovexComboEditorMes.Name = "zalvovexComboEditorMes";
            this.zalvovexComboEditorMes.ZalvovexVisible = true;
            this.zalvovexComboEditorMes.Size = new System.Drawing.Size(88, 21);
            this.zalvovexComboEditorMes.SoloLectura = false;
            this.zalvovexComboEditorMes.TabIndex = 4;
            // 
            // objZalvovexLabelMensaje
            // 
            this.objZalvovexLabelMensaje.Clave = false;
            this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(466, 83);
            this.objZalvovexLabelMensaje.ModificableDiseño = true;
            this.objZalvovexLabelMensaje.ModificableHabilitado = true;
            this.objZalvovexLabelMensaje.ModificableVisible = true;
            this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
            this.objZalvovexLabelMensaje.ZalvovexVisible = true;
            this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(199, 16);
            this.objZalvovexLabelMensaje.SoloLectura = false;
            this.objZalvovexLabelMensaje.TabIndex = 13;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(68, 49);
            this.objZalvovexTextEditorEmpresa.MaxLength = 5;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 8;
            this.objZalvovexTextEditorEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEmpresa_ValueChanged);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexButtonImportar
            // 
            this.objZalvovexButtonImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImportar.Clave = false;
            this.objZalvovexButtonImportar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImportar.Location = new System.Drawing.Point(516, 48);
            this.objZalvovexButtonImportar.ModificableDiseño = true;
            this.objZalvovexButtonImportar.ModificableHabilitado = true;
            this.objZalvovexButtonImportar.ModificableVisible = true;
            this.objZalvovexButtonImportar.Name = "objZalvovexButtonImportar";
            this.objZalvovexButtonImportar.ZalvovexVisible = true;
            this.objZalvovexButtonImportar.Size = new System.Drawing.Size(167, 24);
            this.objZalvovexButtonImportar.SoloLectura = false;
            this.objZalvovexButtonImportar.TabIndex = 11;
            this.objZalvovexButtonImportar.Text = "Importar";
            this.objZalvovexButtonImportar.Click += new System.EventHandler(this.objZalvovexButtonImportar_Click);
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(466, 22);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 3;
            this.objZalvovexLabelPeriodo.Text = "Período";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(172, 48);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(281, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 10;
            // 
            // objZalvovexTextEditorDescripcionArchivo
            // 
            this.objZalvovexTextEditorDescripcionArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionArchivo.Clave = false;
            this.objZalvovexTextEditorDescripcionArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionArchivo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionArchivo.Enabled = false;
            this.objZalvovexTextEditorDescripcionArchivo.Location = new System.Drawing.Point(268, 19);
            this.objZalvovexTextEditorDescripcionArchivo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionArchivo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionArchivo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionArchivo.Name = "objZalvovexTextEditorDescripcionArchivo";
            this.objZalvovexTextEditorDescripcionArchivo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionArchivo.Size = new System.Drawing.Size(185, 21);
            this.objZalvovexTextEditorDescripcionArchivo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionArchivo.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionArchivo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcionArchivo_ValueChanged);
            // 
            // objZalvovexButtonBusquedaEmpresa
            // 
            this.objZalvovexButtonBusquedaEmpresa.Clave = false;
            this.objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(145, 48);
            this.objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
            this.objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
            this.objZalvovexButtonBusquedaEmpresa.TabIndex = 9;
            this.objZalvovexButtonBusquedaEmpresa.Text = "B";
            this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
            // 
            // objZalvovexLabelArchivo
            // 
            this.objZalvovexLabelArchivo.Clave = false;
            this.objZalvovexLabelArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelArchivo.Location = new System.Drawing.Point(12, 22);
            this.objZalvovexLabelArchivo.ModificableDiseño = true;
            this.objZalvovexLabelArchivo.ModificableHabilitado = true;
            this.objZalvovexLabelArchivo.ModificableVisible = true;
            this.objZalvovexLabelArchivo.Name = "objZalvovexLabelArchivo";
            this.objZalvovexLabelArchivo.ZalvovexVisible = true;
            this.objZalvovexLabelArchivo.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelArchivo.SoloLectura = false;
            this.objZalvovexLabelArchivo.TabIndex = 0;
            this.objZalvovexLabelArchivo.Text = "Origen";
            // 
            // objZalvovexButtonBusquedaArchivo
            // 
            this.objZalvovexButtonBusquedaArchivo.Clave = false;
            this.objZalvovexButtonBusquedaArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaArchivo.Location = new System.Drawing.Point(159, 19);
            this.objZalvovexButtonBusquedaArchivo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaArchivo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaArchivo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaArchivo.Name = "objZalvovexButtonBusquedaArchivo";
            this.objZalvovexButtonBusquedaArchivo.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaArchivo.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexButtonBusquedaArchivo.SoloLectura = false;
            this.objZalvovexButtonBusquedaArchivo.TabIndex = 1;
            this.objZalvovexButtonBusquedaArchivo.Text = "Examinar";
            this.objZalvovexButtonBusquedaArchivo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaArchivo_Click);
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(12, 51);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 7;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorError);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorProcesados);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorValidos);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotSalarios);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelTotSalarios);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelError);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelProcesados);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotSegSocial);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelTotSegSocial);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelFecha);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelValidos);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 99);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(695, 81);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Información del proceso";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(129, 22);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ReadOnly = true;
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = true;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 12;
            this.objZalvovexDateTimeEditorFecha.Value = null;
            // 
            // objZalvovexNumericEditorError
            // 
            this.objZalvovexNumericEditorError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexNumericEditorError.Clave = false;
            this.objZalvovexNumericEditorError.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorError.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexNumericEditorError.Location = new System.Drawing.Point(325, 50);
            this.objZalvovexNumericEditorError.MaxValue = 99999;
            this.objZalvovexNumericEditorError.MinValue = 0;
            this.objZalvovexNumericEditorError.ModificableDiseño = true;
            this.objZalvovexNumericEditorError.ModificableHabilitado = true;
            this.objZalvovexNumericEditorError.ModificableVisible = true;
            this.objZalvovexNumericEditorError.Name = "objZalvovexNumericEditorError";
            this.objZalvovexNumericEditorError.Nullable = true;
            this.objZalvovexNumericEditorError.PromptChar = ' ';
            this.objZalvovexNumericEditorError.ReadOnly = true;
            this.objZalvovexNumericEditorError.ZalvovexVisible = true;
            this.objZalvovexNumericEditorError.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexNumericEditorError.SoloLectura = true;
            this.objZalvovexNumericEditorError.TabIndex = 9;
            this.objZalvovexNumericEditorError.Value = null;
            // 
            // objZalvovexNumericEditorProcesados
            // 
            this.objZalvovexNumericEditorProcesados.Clave = false;
            this.objZalvovexNumericEditorProcesados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorProcesados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexNumericEditorProcesados.Location = new System.Drawing.Point(129, 50);
            this.objZalvovexNumericEditorProcesados.MaxValue = 99999;
            this.objZalvovexNumericEditorProcesados.MinValue = 0;
            this.objZalvovexNumericEditorProcesados.ModificableDiseño = true;
            this.objZalvovexNumericEditorProcesados.ModificableHabilitado = true;
            this.objZalvovexNumericEditorProcesados.ModificableVisible = true;
            this.objZalvovexNumericEditorProcesados.Name = "objZalvovexNumericEditorProcesados";
            this.objZalvovexNumericEditorProcesados.Nullable = true;
            this.objZalvovexNumericEditorProcesados.PromptChar = ' ';
            this.objZalvovexNumericEditorProcesados.ReadOnly = true;
            this.objZalvovexNumericEditorProcesados.ZalvovexVisible = true;
            this.objZalvovexNumericEditorProcesados.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexNumericEditorProcesados.SoloLectura = true;
            this.objZalvovexNumericEditorProcesados.TabIndex = 7;
            this.objZalvovexNumericEditorProcesados.Value = null;
            // 
            // objZalvovexNumericEditorValidos
            // 
            this.objZalvovexNumericEditorValidos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexNumericEditorValidos.Clave = false;
            this.objZalvovexNumericEditorValidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorValidos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexNumericEditorValidos.Location = new System.Drawing.Point(325, 22);
            this.objZalvovexNumericEditorValidos.MaxValue = 99999;
            this.objZalvovexNumericEditorValidos.MinValue = 0;
            this.objZalvovexNumericEditorValidos.ModificableDiseño = true;
            this.objZalvovexNumericEditorValidos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorValidos.ModificableVisible = true;
            this.objZalvovexNumericEditorValidos.Name = "objZalvovexNumericEditorValidos";
            this.objZalvovexNumericEditorValidos.Nullable = true;
            this.objZalvovexNumericEditorValidos.PromptChar = ' ';
            this.objZalvovexNumericEditorValidos.ReadOnly = true;
            this.objZalvovexNumericEditorValidos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorValidos.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexNumericEditorValidos.SoloLectura = true;
            this.objZalvovexNumericEditorValidos.TabIndex = 3;
            this.objZalvovexNumericEditorValidos.Value = null;
            // 
            // objZalvovexCurrencyEditorTotSalarios
            // 
            this.objZalvovexCurrencyEditorTotSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotSalarios.AutoSize = false;
            this.objZalvovexCurrencyEditorTotSalarios.Clave = false;
            this.objZalvovexCurrencyEditorTotSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotSalarios.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorTotSalarios.Location = new System.Drawing.Point(527, 22);
            this.objZalvovexCurrencyEditorTotSalarios.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotSalarios.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotSalarios.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotSalarios.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotSalarios.Name = "objZalvovexCurrencyEditorTotSalarios";
            this.objZalvovexCurrencyEditorTotSalarios.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotSalarios.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotSalarios.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotSalarios.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorTotSalarios.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotSalarios.TabIndex = 5;
            this.objZalvovexCurrencyEditorTotSalarios.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotSalarios.TabStop = false;
            // 
            // objZalvovexLabelTotSalarios
            // 
            this.objZalvovexLabelTotSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexLabelTotSalarios.Appearance = appearance1;
            this.objZalvovexLabelTotSalarios.Clave = false;
            this.objZalvovexLabelTotSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotSalarios.Location = new System.Drawing.Point(466, 18);
            this.objZalvovexLabelTotSalarios.ModificableDiseño = true;
            this.objZalvovexLabelTotSalarios.ModificableHabilitado = true;
            this.objZalvovexLabelTotSalarios.ModificableVisible = true;
            this.objZalvovexLabelTotSalarios.Name = "objZalvovexLabelTotSalarios";
            this.objZalvovexLabelTotSalarios.ZalvovexVisible = true;
            this.objZalvovexLabelTotSalarios.Size = new System.Drawing.Size(47, 28);
            this.objZalvovexLabelTotSalarios.SoloLectura = false;
            this.objZalvovexLabelTotSalarios.TabIndex = 4;
            this.objZalvovexLabelTotSalarios.Text = "Total Salarios";
            // 
            // objZalvovexLabelError
            // 
            this.objZalvovexLabelError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexLabelError.Clave = false;
            this.objZalvovexLabelError.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelError.Location = new System.Drawing.Point(262, 46);
            this.objZalvovexLabelError.ModificableDiseño = true;
            this.objZalvovexLabelError.ModificableHabilitado = true;
            this.objZalvovexLabelError.ModificableVisible = true;
            this.objZalvovexLabelError.Name = "objZalvovexLabelError";
            this.objZalvovexLabelError.ZalvovexVisible = true;
            this.objZalvovexLabelError.Size = new System.Drawing.Size(53, 28);
            this.objZalvovexLabelError.SoloLectura = false;
            this.objZalvovexLabelError.TabIndex = 8;
            this.objZalvovexLabelError.Text = "Cantidad con error";
            // 
            // objZalvovexLabelProcesados
            // 
            this.objZalvovexLabelProcesados.Clave = false;
            this.objZalvovexLabelProcesados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProcesados.Location = new System.Drawing.Point(53, 46);
            this.objZalvovexLabelProcesados.ModificableDiseño = true;
            this.objZalvovexLabelProcesados.ModificableHabilitado = true;
            this.objZalvovexLabelProcesados.ModificableVisible = true;
            this.objZalvovexLabelProcesados.Name = "objZalvovexLabelProcesados";
            this.objZalvovexLabelProcesados.ZalvovexVisible = true;
            this.objZalvovexLabelProcesados.Size = new System.Drawing.Size(70, 28);
            this.objZalvovexLabelProcesados.SoloLectura = false;
            this.objZalvovexLabelProcesados.TabIndex = 6;
            this.objZalvovexLabelProcesados.Text = "Registros procesados";
            // 
            // objZalvovexCurrencyEditorTotSegSocial
            // 
            this.objZalvovexCurrencyEditorTotSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotSegSocial.AutoSize = false;
            this.objZalvovexCurrencyEditorTotSegSocial.Clave = false;
            this.objZalvovexCurrencyEditorTotSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotSegSocial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorTotSegSocial.Location = new System.Drawing.Point(527, 50);
            this.objZalvovexCurrencyEditorTotSegSocial.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotSegSocial.Name = "objZalvovexCurrencyEditorTotSegSocial";
            this.objZalvovexCurrencyEditorTotSegSocial.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotSegSocial.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotSegSocial.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorTotSegSocial.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotSegSocial.TabIndex = 11;
            this.objZalvovexCurrencyEditorTotSegSocial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelTotSegSocial
            // 
            this.objZalvovexLabelTotSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = "Right";
            this.objZalvovexLabelTotSegSocial.Appearance = appearance2;
            this.objZalvovexLabelTotSegSocial.Clave = false;
            this.objZalvovexLabelTotSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotSegSocial.Location = new System.Drawing.Point(452, 46);
            this.objZalvovexLabelTotSegSocial.ModificableDiseño = true;
            this.objZalvovexLabelTotSegSocial.ModificableHabilitado = true;
            this.objZalvovexLabelTotSegSocial.ModificableVisible = true;
            this.objZalvovexLabelTotSegSocial.Name = "objZalvovexLabelTotSegSocial";
            this.objZalvovexLabelTotSegSocial.ZalvovexVisible = true;
            this.objZalvovexLabelTotSegSocial.Size = new System.Drawing.Size(61, 28);
            this.objZalvovexLabelTotSegSocial.SoloLectura = false;
            this.objZalvovexLabelTotSegSocial.TabIndex = 10;
            this.objZalvovexLabelTotSegSocial.Text = "Total   Seg. Social";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(53, 24);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(70, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 0;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelValidos
            // 
            this.objZalvovexLabelValidos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexLabelValidos.Clave = false;
            this.objZalvovexLabelValidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValidos.Location = new System.Drawing.Point(262, 18);
            this.objZalvovexLabelValidos.ModificableDiseño = true;
            this.objZalvovexLabelValidos.ModificableHabilitado = true;
            this.objZalvovexLabelValidos.ModificableVisible = true;
            this.objZalvovexLabelValidos.Name = "objZalvovexLabelValidos";
            this.objZalvovexLabelValidos.ZalvovexVisible = true;
            this.objZalvovexLabelValidos.Size = new System.Drawing.Size(53, 28);
            this.objZalvovexLabelValidos.SoloLectura = false;
            this.objZalvovexLabelValidos.TabIndex = 2;
            this.objZalvovexLabelValidos.Text = "Cantidad válidos";
            // 
            // objZalvovexGroupBoxCostos
            // 
            this.objZalvovexGroupBoxCostos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxCostos.Clave = false;
            this.objZalvovexGroupBoxCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCostos.Controls.Add(this.zalvovexTabControl1);
            this.objZalvovexGroupBoxCostos.Location = new System.Drawing.Point(12, 186);
            this.objZalvovexGroupBoxCostos.ModificableDiseño = true;
            this.objZalvovexGroupBoxCostos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCostos.ModificableVisible = true;
            this.objZalvovexGroupBoxCostos.Name = "objZalvovexGroupBoxCostos";
            this.objZalvovexGroupBoxCostos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCostos.Size = new System.Drawing.Size(695, 287);
            this.objZalvovexGroupBoxCostos.SoloLectura = false;
            this.objZalvovexGroupBoxCostos.TabIndex = 2;
            this.objZalvovexGroupBoxCostos.TabStop = false;
            this.objZalvovexGroupBoxCostos.Text = "Costos por Nóminas";
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.zalvovexTabControl1.Location = new System.Drawing.Point(7, 17);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(678, 264);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Registros Válidos";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Registros Inválidos";
            this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(674, 238);
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(318, 19);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 1;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(424, 19);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 2;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonContabilizar
            // 
            this.objZalvovexButtonContabilizar.Clave = false;
            this.objZalvovexButtonContabilizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonContabilizar.Enabled = false;
            this.objZalvovexButtonContabilizar.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexButtonContabilizar.ModificableDiseño = true;
            this.objZalvovexButtonContabilizar.ModificableHabilitado = true;
            this.objZalvovexButtonContabilizar.ModificableVisible = true;
            this.objZalvovexButtonContabilizar.Name = "objZalvovexButtonContabilizar";
            this.objZalvovexButtonContabilizar.ZalvovexVisible = true;
            this.objZalvovexButtonContabilizar.Size = new System.Drawing.Size(154, 23);
            this.objZalvovexButtonContabilizar.SoloLectura = false;
            this.objZalvovexButtonContabilizar.TabIndex = 0;
            this.objZalvovexButtonContabilizar.Text = "Generar Gastos/Ingresos";
            this.objZalvovexButtonContabilizar.Visible = false;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Enabled = false;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(530, 19);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(150, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 3;
            this.objZalvovexButtonAceptar.Text = "Generar Gasto/Ingreso";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxImputacion
            // 
            this.objZalvovexGroupBoxImputacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxImputacion.Clave = false;
            this.objZalvovexGroupBoxImputacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexTextEditorGSegSocial);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexTextEditorGSalarios);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexLabelGSalarios);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexLabelGSegSocial);
            this.objZalvovexGroupBoxImputacion.Location = new System.Drawing.Point(12, 479);
            this.objZalvovexGroupBoxImputacion.ModificableDiseño = true;
            this.objZalvovexGroupBoxImputacion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxImputacion.ModificableVisible = true;
            this.objZalvovexGroupBoxImputacion.Name = "objZalvovexGroupBoxImputacion";
            this.objZalvovexGroupBoxImputacion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxImputacion.Size = new System.Drawing.Size(695, 73);
            this.objZalvovexGroupBoxImputacion.SoloLectura = false;
            this.objZalvovexGroupBoxImputacion.TabIndex = 3;
            this.objZalvovexGroupBoxImputacion.TabStop = false;
            this.objZalvovexGroupBoxImputacion.Text = "Imputación Contable";
            // 
            // objZalvovexTextEditorGSegSocial
            // 
            this.objZalvovexTextEditorGSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorGSegSocial.Clave = false;
            this.objZalvovexTextEditorGSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorGSegSocial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorGSegSocial.Enabled = false;
            this.objZalvovexTextEditorGSegSocial.Location = new System.Drawing.Point(280, 45);
            this.objZalvovexTextEditorGSegSocial.ModificableDiseño = true;
            this.objZalvovexTextEditorGSegSocial.ModificableHabilitado = true;
            this.objZalvovexTextEditorGSegSocial.ModificableVisible = false;
            this.objZalvovexTextEditorGSegSocial.Name = "objZalvovexTextEditorGSegSocial";
            this.objZalvovexTextEditorGSegSocial.ReadOnly = true;
            this.objZalvovexTextEditorGSegSocial.ZalvovexVisible = true;
            this.objZalvovexTextEditorGSegSocial.Size = new System.Drawing.Size(244, 21);
            this.objZalvovexTextEditorGSegSocial.SoloLectura = true;
            this.objZalvovexTextEditorGSegSocial.TabIndex = 9;
            // 
            // objZalvovexTextEditorGSalarios
            // 
            this.objZalvovexTextEditorGSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorGSalarios.Clave = false;
            this.objZalvovexTextEditorGSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorGSalarios.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorGSalarios.Enabled = false;
            this.objZalvovexTextEditorGSalarios.Location = new System.Drawing.Point(280, 16);
            this.objZalvovexTextEditorGSalarios.ModificableDiseño = true;
            this.objZalvovexTextEditorGSalarios.ModificableHabilitado = true;
            this.objZalvovexTextEditorGSalarios.ModificableVisible = false;
            this.objZalvovexTextEditorGSalarios.Name = "objZalvovexTextEditorGSalarios";
            this.objZalvovexTextEditorGSalarios.ReadOnly = true;
            this.objZalvovexTextEditorGSalarios.ZalvovexVisible = true;
            this.objZalvovexTextEditorGSalarios.Size = new System.Drawing.Size(244, 21);
            this.objZalvovexTextEditorGSalarios.SoloLectura = true;
            this.objZalvovexTextEditorGSalarios.TabIndex = 8;
            // 
            // objZalvovexLabelGSalarios
            // 
            this.objZalvovexLabelGSalarios.Clave = false;
            this.objZalvovexLabelGSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGSalarios.Location = new System.Drawing.Point(138, 19);
            this.objZalvovexLabelGSalarios.ModificableDiseño = true;
            this.objZalvovexLabelGSalarios.ModificableHabilitado = true;
            this.objZalvovexLabelGSalarios.ModificableVisible = true;
            this.objZalvovexLabelGSalarios.Name = "objZalvovexLabelGSalarios";
            this.objZalvovexLabelGSalarios.ZalvovexVisible = true;
            this.objZalvovexLabelGSalarios.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelGSalarios.SoloLectura = false;
            this.objZalvovexLabelGSalarios.TabIndex = 0;
            this.objZalvovexLabelGSalarios.Text = "Gastos Salarios";
            // 
            // objZalvovexLabelGSegSocial
            // 
            this.objZalvovexLabelGSegSocial.Clave = false;
            this.objZalvovexLabelGSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGSegSocial.Location = new System.Drawing.Point(138, 48);
            this.objZalvovexLabelGSegSocial.ModificableDiseño = true;
            this.objZalvovexLabelGSegSocial.ModificableHabilitado = true;
            this.objZalvovexLabelGSegSocial.ModificableVisible = true;
            this.objZalvovexLabelGSegSocial.Name = "objZalvovexLabelGSegSocial";
            this.objZalvovexLabelGSegSocial.ZalvovexVisible = true;
            this.objZalvovexLabelGSegSocial.Size = new System.Drawing.Size(134, 14);
            this.objZalvovexLabelGSegSocial.SoloLectura = false;
            this.objZalvovexLabelGSegSocial.TabIndex = 1;
            this.objZalvovexLabelGSegSocial.Text = "Gastos Seguridad Social";
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonBorrar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonContabilizar);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(12, 558);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(695, 53);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 4;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objErrorProviderArchivo
            // 
            this.objErrorProviderArchivo.ContainerControl = this;
            // 
            // objErrorProviderEmpresa
            // 
            this.objErrorProviderEmpresa.ContainerControl = this;
            // 
            // IngresoCostosNominaBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 620);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxImputacion);
            this.Controls.Add(this.objZalvovexGroupBoxCostos);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxSeleccion);
            this.Name = "IngresoCostosNominaBoundForm";
            this.Text = "Importación de Costos de Nóminas";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormIngresoCostosNomina_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIngresoCostosNomina_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostosNomina)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegInvalidos)).EndInit();
            this.objZalvovexGroupBoxSeleccion.ResumeLayout(false);
            this.objZalvovexGroupBoxSeleccion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetExportar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorAño)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArchivo)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorProcesados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSalarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSegSocial)).EndInit();
            this.objZalvovexGroupBoxCostos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.zalvovexTabControl1.ResumeLayout(false);
            this.objZalvovexGroupBoxImputacion.ResumeLayout(false);
            this.objZalvovexGroupBoxImputacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSegSocial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSalarios)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArchivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}

using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using BrariTor;

using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas
{
	/// <summary>
	/// Constructor, teclas y métodos de apoyo de la pantalla de facturas de subcontratas: carga de
	/// los datos del proveedor y del contrato, carga de las líneas, totales, margen de tolerancia y
	/// grabación de la factura.
	/// </summary>
	public partial class FormIntroduccionFacturasSubcontratas : FormKey, IScreenId
	{
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public FormIntroduccionFacturasSubcontratas()
		{
			InitializeComponent();
			InitializeForm();
			Regionalizar.recorrerControles(this, "1200176", DatosUser.Idioma);

			this.setScreenId();
		}

		#region Teclas

		protected override bool F2()
		{
			GrabarRegistro();
			return true;
		}

		protected override bool F3()
		{
			NuevoRegistro();
			return true;
		}

		protected override bool F5()
		{
			RefrescarRegistro();
			return true;
		}

		protected override bool F9()
		{
			Recalcular();
			return true;
		}

		protected override bool F11()
		{
			EliminarRegistro();
			return true;
		}

		#endregion

		/// <summary>
		/// Graba la factura, cabecera y líneas, en una transacción: las inserta si la factura es
		/// nueva y las actualiza si ya estaba grabada. Antes recalcula el margen de tolerancia y los
		/// totales (avisando del descuadre, que se graba con la factura); con líneas fuera de margen
		/// no graba.
		/// </summary>
		private void GrabarRegistro()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			Recalcular();
			if (!objErrorProviderGridFacturasSubcontratas.GetError(objZalvovexWinGridFacturasSubcontratas).Equals(string.Empty))
			{
				return;
			}

			long lProveedor = Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			string sObra = objZalvovexTextEditorCodigoObra.Text;
			long lContrato = Convert.ToInt64(objZalvovexNumericEditorContrato.Value);
			long lPostal = Convert.ToInt64(objZalvovexTextEditorPostal.Text);
			string sTipoIva = Convert.ToString(objZalvovexComboEditorTipoIva.Value);
			string sSobre = Convert.ToString(objZalvovexComboEditorSobre.Value);
			decimal dAnticipo = Convert.ToDecimal(objZalvovexNumericEditorAnticipo.Value);
			decimal dRetencion = Convert.ToDecimal(objZalvovexNumericEditorRetencion.Value);
			DateTime dtMedicion = objZalvovexDateTimeEditorFechaAnterior.Value != null && objZalvovexDateTimeEditorFechaAnterior.Value != DBNull.Value ? objZalvovexDateTimeEditorFechaAnterior.DateTime : conEmp.SQL.NuloFecha();
			// Every line carries its invoice's advance VAT (0 on a new invoice). The screen holds no
			// IRPF data, so the IRPF code, province and percentage are stored empty.
			decimal dAnticipoIva = objZalvovexWinGridFacturasSubcontratas.Rows.Count > 0 ? Convert.ToDecimal(objZalvovexWinGridFacturasSubcontratas.Rows[0].Cells["ANTICIPOIVA"].Value) : 0;
			bool bNueva = SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) == 0;

			try
			{
				conEmp.beginTransaction();
				if (bNueva)
				{
					SubCoFac.InsertCabecera(lProveedor, sFactura, dtFecha, sObra, lContrato, objZalvovexTextEditorNif.Text, objZalvovexTextEditorNombreProveedor.Text, objZalvovexTextEditorDireccion.Text,
						lPostal, sTipoIva, objZalvovexCurrencyEditorTotal.Value, objZalvovexTextEditorFPago.Text, dAnticipo,
						G12Subco.FechaInicio(lContrato, conEmp), dRetencion, sSobre, objZalvovexTextEditorCodigoFPago.Text, objZalvovexCurrencyEditorDiferencia.Value, objZalvovexCurrencyEditorTotIva.Value,
						objZalvovexTextEditorPresupuesto.Text, dtMedicion, dAnticipoIva, string.Empty, 0, 0, conEmp);
				}
				else
				{
					SubCoFac.UpdateCabecera(lProveedor, sFactura, dtFecha, sObra, lContrato, objZalvovexTextEditorNif.Text, objZalvovexTextEditorNombreProveedor.Text, objZalvovexTextEditorDireccion.Text,
						lPostal, sTipoIva, objZalvovexCurrencyEditorTotal.Value, objZalvovexTextEditorFPago.Text, dAnticipo,
						G12Subco.FechaInicio(lContrato, conEmp), dRetencion, sSobre, objZalvovexTextEditorCodigoFPago.Text, objZalvovexCurrencyEditorDiferencia.Value, objZalvovexCurrencyEditorTotIva.Value,
						objZalvovexTextEditorPresupuesto.Text, dtMedicion, dAnticipoIva, string.Empty, 0, 0, conEmp);
				}

				foreach (UltraGridRow objFila in objZalvovexWinGridFacturasSubcontratas.Rows)
				{
					if (objFila.Cells["UNIACTUAL"].Value == DBNull.Value || objFila.Cells["PRECIO"].Value == DBNull.Value)
					{
						continue;
					}

					// The same line amounts as CalcularTotales: units to invoice by price less discount.
					decimal dPrecio = Convert.ToDecimal(objFila.Cells["PRECIO"].Value);
					decimal dDescuento = objFila.Cells["DESCUENTO"].Value == DBNull.Value ? 0 : Convert.ToDecimal(objFila.Cells["DESCUENTO"].Value);
					decimal dBase = Math.Round(Convert.ToDecimal(objFila.Cells["UNIAFACTURAR"].Value) * dPrecio * (1 - dDescuento / 100), 2);
					decimal dIva = objFila.Cells["MONTOIVA"].Value == DBNull.Value ? 0 : Convert.ToDecimal(objFila.Cells["MONTOIVA"].Value);
					if (bNueva)
					{
						SubCoFal.InsertLineas(lProveedor, sFactura, dtFecha, objFila.Cells["CAPCOD"].Value.ToString(), objFila.Cells["PARDESCOD"].Value.ToString(), objFila.Cells["TIPOSUBC"].Value.ToString(),
							sObra, lContrato, Convert.ToDecimal(objFila.Cells["UNIACTUAL"].Value), dDescuento, Convert.ToString(objFila.Cells["IVA"].Value), dBase, dPrecio, dIva, conEmp);
					}
					else
					{
						SubCoFal.UpdateLineas(lProveedor, sFactura, dtFecha, objFila.Cells["CAPCOD"].Value.ToString(), objFila.Cells["PARDESCOD"].Value.ToString(), objFila.Cells["TIPOSUBC"].Value.ToString(),
							sObra, lContrato, Convert.ToDecimal(objFila.Cells["UNIACTUAL"].Value), dDescuento, Convert.ToString(objFila.Cells["IVA"].Value), dBase, dPrecio, dIva, conEmp);
					}
				}
				conEmp.commitTransaction();
			}
			catch (Exception ex)
			{
				conEmp.rollbackTransaction();
				Log.LogException(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Deja el formulario en el estado de factura nueva: combos, grid de líneas, clave de la
		/// factura editable y botones de refresco y recálculo apagados.
		/// </summary>
		private void InitializeForm()
		{
			if (objDataSet == null)
			{
				objDataSet = new DataSet();
			}

			bValidaMargen = false;
			iVencimiento = 0;
			dTotalParcial = 0;

			if (objZalvovexComboEditorTipoIva.Items.Count == 0)
			{
				Combos.cargarComboIvaFactura(ref objZalvovexComboEditorTipoIva);
				Combos.cargarComboRetencionSobre(ref objZalvovexComboEditorSobre);
			}
			objZalvovexComboEditorTipoIva.SelectedIndex = 0;
			objZalvovexComboEditorSobre.SelectedIndex = 0;

			// The grid wrapper is built once; later loads only rebind the "Descompuestos" table.
			if (objZalvovexGridBaseClass == null)
			{
				objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridFacturasSubcontratas, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Descompuestos" });
				objZalvovexGridBaseClass.InsertarColumnaGrid("OBRCOD", Regionalizar.traducirTexto("Obra"), 60, 10, 100, 5, false, true, false, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("PRRCOD", Regionalizar.traducirTexto("Proveedor"), 60, 10, 100, 5, false, true, false, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("SUBCOCOD", Regionalizar.traducirTexto("Contrato"), 60, 10, 100, 10, false, true, false, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("CAPCOD", Regionalizar.traducirTexto("Capítulo"), 70, 10, 150, 10, false, true, true, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("PARDESCOD", Regionalizar.traducirTexto("Descompuesto"), 90, 10, 150, 10, false, true, true, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("DESCRIPCION", Regionalizar.traducirTexto("Descripción"), 180, 10, 400, 100, false, true, true, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TIPOSUBC", Regionalizar.traducirTexto("Tipo"), 60, 10, 100, 20, false, true, true, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("UNIACTUAL", Regionalizar.traducirTexto("Unid. Actuales"), 90, 10, 150, 17, false, false, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("UNIANTERIOR", Regionalizar.traducirTexto("Unid. Anteriores"), 90, 10, 150, 17, false, true, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("UNIAFACTURAR", Regionalizar.traducirTexto("Unid. a Facturar"), 90, 10, 150, 17, false, true, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("PRECIO", Regionalizar.traducirTexto("Precio"), 90, 10, 150, 17, false, true, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("DESCUENTO", Regionalizar.traducirTexto("% Dto."), 60, 10, 100, 6, false, true, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("IVA", Regionalizar.traducirTexto("IVA"), 50, 10, 100, 2, false, true, true, "Izquierda", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("MONTOIVA", Regionalizar.traducirTexto("Importe IVA"), 90, 10, 150, 17, false, true, true, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ANTICIPOBI", Regionalizar.traducirTexto("Anticipo"), 90, 10, 150, 17, false, true, false, "Derecha", 0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ANTICIPOIVA", Regionalizar.traducirTexto("IVA Anticipo"), 90, 10, 150, 17, false, true, false, "Derecha", 0);
				objZalvovexGridBaseClass.setMoneda("PRECIO", "nnnnnnnnnnnnn.nn");
				objZalvovexGridBaseClass.setMoneda("MONTOIVA", "nnnnnnnnnnnnn.nn");
				objZalvovexGridBaseClass.setDecimal("UNIACTUAL", 2);
				objZalvovexGridBaseClass.setDecimal("UNIANTERIOR", 2);
				objZalvovexGridBaseClass.setDecimal("UNIAFACTURAR", 2);
				objZalvovexGridBaseClass.IdFormulario = "1200176";
				objZalvovexWinGridFacturasSubcontratas.Tag = "1200176-1";
				objZalvovexGridBaseClass.IdGrid = objZalvovexWinGridFacturasSubcontratas.Tag.ToString();

				// The first role of the user that grants this screen sets the grid role.
				if (objCore == null)
				{
					objCore = CoreFactory.createCore();
				}
				roles = objCore.readRolesOrathorByUser(DatosUserGeneral.Nombre);
				for (int i = 0; i < roles.getSize(); i++)
				{
					RolOrathor rol = roles.getAt(i);
					if (rol.tienePermisos("1200176"))
					{
						objZalvovexGridBaseClass.IdRol = rol.Codigo;
						break;
					}
				}
			}

			// A new invoice key can be typed again, dated today unless a date is already there.
			objZalvovexTextEditorNumeroFactura.SoloLectura = false;
			objZalvovexNumericEditorCodigoProveedor.SoloLectura = false;
			objZalvovexDateTimeEditorFecha.SoloLectura = false;
			if (objZalvovexDateTimeEditorFecha.Value == null || objZalvovexDateTimeEditorFecha.Value == DBNull.Value)
			{
				objZalvovexDateTimeEditorFecha.Value = DateTime.Today;
			}

			objZalvovexButtonRefrescar.Enabled = false;
			objZalvovexButtonDarConformidad.Enabled = false;
		}

		/// <summary>
		/// Limpia todo lo que cuelga de la factura salvo su clave (número, proveedor y fecha) y los
		/// datos del proveedor: contrato, total tecleado, totales, líneas y errores.
		/// </summary>
		private void LimpiezaTotaDeCampos()
		{
			LimpiarCamposContrato();
			objZalvovexCurrencyEditorTotal.Value = 0;
			objZalvovexComboEditorTipoIva.SelectedIndex = 0;
			objZalvovexComboEditorSobre.SelectedIndex = 0;
			LimpiezaDeTotales();

			if (objDataSet != null)
			{
				objDataSet.Clear();
			}

			objZalvovexButtonDarConformidad.Enabled = false;
			LimpiarErrorProvider();
		}

		/// <summary>
		/// Limpia el contrato y todos los campos que se rellenan a partir de él.
		/// </summary>
		private void LimpiarCamposContrato()
		{
			objZalvovexNumericEditorContrato.Value = DBNull.Value;
			objZalvovexTextEditorCodigoObra.Text = string.Empty;
			objZalvovexTextEditorDescObra.Text = string.Empty;
			objZalvovexTextEditorCodigoEmpresa.Text = string.Empty;
			objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
			objZalvovexTextEditorFPago.Text = string.Empty;
			objZalvovexTextEditorDescripcionFPago.Text = string.Empty;
			objZalvovexNumericEditorAnticipo.Value = 0;
			objZalvovexNumericEditorRetencion.Value = 0;
			objZalvovexTextEditorCodigoFPago.Text = string.Empty;
			objZalvovexTextEditorFPagoRetencion.Text = string.Empty;
			objZalvovexTextEditorPresupuesto.Text = string.Empty;
			objZalvovexDateTimeEditorFechaAnterior.Value = null;

			iVencimiento = 0;
			bValidaMargen = false;
			objZalvovexButtonRefrescar.Enabled = false;
		}

		/// <summary>
		/// Bloquea el contrato de una factura ya cargada: sus líneas pertenecen a ese contrato.
		/// </summary>
		private void BloqueoDeCamposContrato()
		{
			objZalvovexNumericEditorContrato.SoloLectura = true;
			objZalvovexButtonBusquedaContrato.Enabled = false;
		}

		/// <summary>
		/// Vuelve a dejar elegir contrato (factura nueva).
		/// </summary>
		private void DesbloqueoDeCamposContrato()
		{
			objZalvovexNumericEditorContrato.SoloLectura = false;
			objZalvovexButtonBusquedaContrato.Enabled = true;
		}

		/// <summary>
		/// Quita los errores de todos los proveedores de error del formulario.
		/// </summary>
		private void LimpiarErrorProvider()
		{
			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "");
			objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "");
			objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
			objErrorProviderTotales.SetError(objZalvovexCurrencyEditorTotal, "");
			objErrorProviderFPago.SetError(objZalvovexTextEditorFPago, "");
			objErrorProvider1FPago.SetError(objZalvovexTextEditorCodigoFPago, "");
			objErrorProviderGridFacturasSubcontratas.SetError(objZalvovexWinGridFacturasSubcontratas, "");
		}

		/// <summary>
		/// Pone a cero los totales de la factura.
		/// </summary>
		private void LimpiezaDeTotales()
		{
			dTotalParcial = 0;
			objZalvovexCurrencyEditorImpFac.Value = 0;
			objZalvovexCurrencyEditorBaseImp.Value = 0;
			objZalvovexCurrencyEditorTotIva.Value = 0;
			objZalvovexCurrencyEditorTotRetGarantia.Value = 0;
			objZalvovexCurrencyEditorTotales.Value = 0;
			objZalvovexCurrencyEditorDiferencia.Value = 0;
		}

		/// <summary>
		/// Rellena los datos del proveedor a partir de su código.
		/// </summary>
		private void CamposExternosProveedor()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			long lProveedor = Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);

			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "");
			objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(lProveedor, conEmp);
			objZalvovexTextEditorNif.Text = RePro.DNI(lProveedor, conEmp);
			objZalvovexTextEditorDireccion.Text = RePro.Direccion(lProveedor, conEmp);
			long lPostal = RePro.CodigoPostal(lProveedor, conEmp);
			objZalvovexTextEditorPostal.Text = lPostal.ToString();
			objZalvovexTextEditorDescripcionProvincia.Text = CPostale.Poblacion(lPostal, conEmp);
		}

		/// <summary>
		/// Rellena los datos del contrato (obra, empresa, forma de pago, anticipo, retención y
		/// medición de producción). Con una factura ya grabada, el tipo de IVA, la retención "sobre"
		/// y la forma de pago de la retención se leen de la factura.
		/// </summary>
		private void CamposExternosContrato()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			long lContrato = Convert.ToInt64(objZalvovexNumericEditorContrato.Value);
			long lProveedor = Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;

			string sObra = G12Subco.CodigoObra(lContrato, conEmp).Trim();
			objZalvovexTextEditorCodigoObra.Text = sObra;
			objZalvovexTextEditorDescObra.Text = Obra.Descripcion(sObra, conEmp);
			objZalvovexTextEditorCodigoEmpresa.Text = Obra.Empresa(sObra, conEmp);
			objZalvovexTextEditorDescripcionEmpresa.Text = Empresa.Descripcion(objZalvovexTextEditorCodigoEmpresa.Text, conEmp);

			objZalvovexTextEditorFPago.Text = G12ProSu.CodigoFormaPago(lContrato, sObra, lProveedor, conEmp).Trim();
			objZalvovexTextEditorDescripcionFPago.Text = FPago.Descripcion(objZalvovexTextEditorFPago.Text, conEmp);
			// The retention payment terms may not fall due before the invoice's own first due date.
			iVencimiento = FPago.DiasPrimerVto(objZalvovexTextEditorFPago.Text, conEmp);

			objZalvovexNumericEditorAnticipo.Value = G12ProSu.Anticipo(lContrato, sObra, lProveedor, conEmp);
			objZalvovexNumericEditorRetencion.Value = G12ProSu.PorcRetencion(lContrato, sObra, lProveedor, conEmp);

			objZalvovexTextEditorPresupuesto.Text = ObraPres.PresuProduccion(sObra, conEmp);
			DateTime dtMedicion = MedProdu.FechaUltima(sObra, dtFecha, conEmp);
			if (dtMedicion != conEmp.SQL.NuloFecha())
			{
				objZalvovexDateTimeEditorFechaAnterior.Value = dtMedicion;
			}
			else
			{
				objZalvovexDateTimeEditorFechaAnterior.Value = null;
			}

			if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
			{
				objZalvovexComboEditorTipoIva.Value = SubCoFac.TipoIva(sFactura, lProveedor, dtFecha, conEmp).Trim();
				string sSobre = SubCoFac.RetencionSobre(sFactura, lProveedor, dtFecha, conEmp).Trim();
				if (sSobre.Equals(string.Empty))
				{
					objZalvovexComboEditorSobre.SelectedIndex = 0;
				}
				else
				{
					objZalvovexComboEditorSobre.Value = sSobre;
				}
				objZalvovexTextEditorCodigoFPago.Text = SubCoFac.FormaDePagoRetencionCod(sFactura, lProveedor, dtFecha, conEmp).Trim();
				objZalvovexTextEditorFPagoRetencion.Text = objZalvovexTextEditorCodigoFPago.Text.Equals(string.Empty) ? string.Empty : FPago.Descripcion(objZalvovexTextEditorCodigoFPago.Text, conEmp);
			}

			bValidaMargen = G12Subco.MargenesTolerancia(lContrato, conEmp);
			objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "");
		}

		/// <summary>
		/// Comprueba que se puedan cargar las líneas: proveedor, contrato y fecha informados, y una
		/// factura nueva posterior a la última factura del contrato (las unidades son acumuladas).
		/// </summary>
		/// <returns>true si hay algún error</returns>
		private bool ComprobacionesErrorRefrescar()
		{
			bool bError = false;
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			LimpiarErrorProvider();

			if (objZalvovexNumericEditorCodigoProveedor.Value == null || objZalvovexNumericEditorCodigoProveedor.Value == DBNull.Value || Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value) == 0)
			{
				objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, Regionalizar.traducirTexto("Debe indicar el proveedor"));
				bError = true;
			}

			if (objZalvovexNumericEditorContrato.Value == null || objZalvovexNumericEditorContrato.Value == DBNull.Value || Convert.ToInt64(objZalvovexNumericEditorContrato.Value) == 0)
			{
				objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, Regionalizar.traducirTexto("Debe indicar el contrato"));
				bError = true;
			}

			if (objZalvovexDateTimeEditorFecha.Value == null || objZalvovexDateTimeEditorFecha.Value == DBNull.Value)
			{
				objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, Regionalizar.traducirTexto("Debe indicar la fecha de la factura"));
				bError = true;
			}

			if (!bError)
			{
				long lProveedor = Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
				long lContrato = Convert.ToInt64(objZalvovexNumericEditorContrato.Value);
				DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;

				if (SubCoFac.ExisteFactura(objZalvovexTextEditorNumeroFactura.Text, lProveedor, dtFecha, conEmp) == 0)
				{
					DateTime dtUltima = SubCoFac.UltimaFechaFactura(objZalvovexTextEditorCodigoObra.Text, lProveedor, lContrato, conEmp);
					if (dtUltima != conEmp.SQL.NuloFecha() && dtFecha.Date <= dtUltima.Date)
					{
						objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, Regionalizar.traducirTexto("La fecha debe ser posterior a la de la última factura del contrato"));
						bError = true;
					}
				}
			}

			return bError;
		}

		/// <summary>
		/// Vuelve a cargar las líneas de la factura: las grabadas si la factura existe, si no los
		/// descompuestos del contrato con las unidades de la última medición de producción.
		/// </summary>
		private void Refrescar()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			long lProveedor = 0;
			long lContrato = 0;

			if (objZalvovexNumericEditorCodigoProveedor.Value != null && objZalvovexNumericEditorCodigoProveedor.Value != DBNull.Value)
			{
				lProveedor = Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			}
			if (objZalvovexNumericEditorContrato.Value != null && objZalvovexNumericEditorContrato.Value != DBNull.Value)
			{
				lContrato = Convert.ToInt64(objZalvovexNumericEditorContrato.Value);
			}

			// Without a contract there are no lines to show.
			if (lContrato == 0)
			{
				if (objDataSet != null)
				{
					objDataSet.Clear();
				}
				return;
			}

			bool bMedicion = objZalvovexDateTimeEditorFechaAnterior.Value != null && objZalvovexDateTimeEditorFechaAnterior.Value != DBNull.Value;
			DateTime dtMedicion = bMedicion ? objZalvovexDateTimeEditorFechaAnterior.DateTime : conEmp.SQL.NuloFecha();

			if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
			{
				objDataSet = bMedicion
					? SubCoFac.dsDescompuestosSubcontratados(sFactura, lProveedor, dtMedicion, dtFecha, conEmp)
					: SubCoFac.dsDescompuestosSubcontratadosSinMedicion(sFactura, lProveedor, dtFecha, conEmp);
			}
			else
			{
				string sObra = objZalvovexTextEditorCodigoObra.Text;
				objDataSet = bMedicion
					? G12SubPr.dsDescompuestosSubcontratados(sFactura, lContrato, sObra, lProveedor, dtMedicion, dtFecha, conEmp)
					: G12SubPr.dsDescompuestosSubcontratadosSinMedicion(lContrato, sObra, lProveedor, dtMedicion, dtFecha, conEmp);
			}

			objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
		}

		/// <summary>
		/// Con un contrato que valida márgenes, las unidades acumuladas de cada línea no pueden
		/// pasar de las contratadas más el porcentaje de incremento del contrato, ni bajar de las
		/// ya facturadas. Las líneas fuera de margen se señalan en el grid.
		/// </summary>
		private void CalcularMargenTolerancia()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			string sError = string.Empty;

			objErrorProviderGridFacturasSubcontratas.SetError(objZalvovexWinGridFacturasSubcontratas, "");

			if (objZalvovexNumericEditorContrato.Value == null || objZalvovexNumericEditorContrato.Value == DBNull.Value)
			{
				return;
			}
			long lContrato = Convert.ToInt64(objZalvovexNumericEditorContrato.Value);

			bValidaMargen = G12Subco.MargenesTolerancia(lContrato, conEmp);
			if (!bValidaMargen)
			{
				return;
			}

			decimal dIncremento = G12Subco.PorcentajeIncremento(lContrato, conEmp);

			foreach (UltraGridRow objFila in objZalvovexWinGridFacturasSubcontratas.Rows)
			{
				if (objFila.Cells["UNIACTUAL"].Value == DBNull.Value || objFila.Cells["TIPOSUBC"].Value == DBNull.Value)
				{
					continue;
				}

				Enumerados.TipoUnitario eTipo = (Enumerados.TipoUnitario)Enum.Parse(typeof(Enumerados.TipoUnitario), objFila.Cells["TIPOSUBC"].Value.ToString().Trim());
				decimal dContratadas = G12ProSu.Unidades(objFila.Cells["OBRCOD"].Value.ToString(), Convert.ToInt64(objFila.Cells["PRRCOD"].Value),
					objFila.Cells["CAPCOD"].Value.ToString(), objFila.Cells["PARDESCOD"].Value.ToString(), eTipo, conEmp);
				decimal dActual = Convert.ToDecimal(objFila.Cells["UNIACTUAL"].Value);
				decimal dAnterior = objFila.Cells["UNIANTERIOR"].Value == DBNull.Value ? 0 : Convert.ToDecimal(objFila.Cells["UNIANTERIOR"].Value);

				if (dActual > dContratadas * (1 + dIncremento))
				{
					sError += Regionalizar.traducirTexto("Las unidades superan el margen de tolerancia del contrato") + ": " + objFila.Cells["PARDESCOD"].Value.ToString().Trim() + "\n";
				}
				else if (dActual < dAnterior)
				{
					sError += Regionalizar.traducirTexto("Las unidades no pueden ser menores que las ya facturadas") + ": " + objFila.Cells["PARDESCOD"].Value.ToString().Trim() + "\n";
				}
			}

			if (!sError.Equals(string.Empty))
			{
				objErrorProviderGridFacturasSubcontratas.SetError(objZalvovexWinGridFacturasSubcontratas, sError);
			}
		}

		/// <summary>
		/// Suma las líneas del grid: unidades a facturar (actuales menos anteriores) por precio
		/// menos descuento dan la base, el IVA sale del porcentaje del tipo de cada línea; la
		/// retención por garantía es el porcentaje del contrato sobre la base. La diferencia es el
		/// importe tecleado de la factura menos el total calculado.
		/// </summary>
		private void CalcularTotales()
		{
			BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			decimal dBase = 0;
			decimal dIva = 0;

			foreach (UltraGridRow objFila in objZalvovexWinGridFacturasSubcontratas.Rows)
			{
				if (objFila.Cells["UNIACTUAL"].Value == DBNull.Value || objFila.Cells["PRECIO"].Value == DBNull.Value)
				{
					continue;
				}

				decimal dAnterior = objFila.Cells["UNIANTERIOR"].Value == DBNull.Value ? 0 : Convert.ToDecimal(objFila.Cells["UNIANTERIOR"].Value);
				decimal dUnidades = Convert.ToDecimal(objFila.Cells["UNIACTUAL"].Value) - dAnterior;
				decimal dDescuento = objFila.Cells["DESCUENTO"].Value == DBNull.Value ? 0 : Convert.ToDecimal(objFila.Cells["DESCUENTO"].Value);
				decimal dLineaBase = dUnidades * Convert.ToDecimal(objFila.Cells["PRECIO"].Value) * (1 - dDescuento / 100);
				decimal dLineaIva = 0;
				if (objFila.Cells["IVA"].Value != DBNull.Value)
				{
					dLineaIva = dLineaBase * Ivas.PorcentajeIVA(objFila.Cells["IVA"].Value.ToString().Trim(), conEmp) / 100;
				}

				objFila.Cells["UNIAFACTURAR"].Value = dUnidades;
				objFila.Cells["MONTOIVA"].Value = Math.Round(dLineaIva, 2);

				dBase += dLineaBase;
				dIva += dLineaIva;
			}

			dBase = Math.Round(dBase, 2);
			dIva = Math.Round(dIva, 2);
			decimal dRetencion = Math.Round(dBase * Convert.ToDecimal(objZalvovexNumericEditorRetencion.Value) / 100, 2);
			decimal dImporteFactura = objZalvovexCurrencyEditorTotal.Value;

			dTotalParcial = dBase;
			objZalvovexCurrencyEditorImpFac.Value = dImporteFactura;
			objZalvovexCurrencyEditorBaseImp.Value = dBase;
			objZalvovexCurrencyEditorTotIva.Value = dIva;
			objZalvovexCurrencyEditorTotRetGarantia.Value = dRetencion;
			// Same formula as the advances screen: base less retention plus VAT.
			objZalvovexCurrencyEditorTotales.Value = dBase - dRetencion + dIva;
			objZalvovexCurrencyEditorDiferencia.Value = dImporteFactura - (dBase - dRetencion + dIva);
		}
	}
}

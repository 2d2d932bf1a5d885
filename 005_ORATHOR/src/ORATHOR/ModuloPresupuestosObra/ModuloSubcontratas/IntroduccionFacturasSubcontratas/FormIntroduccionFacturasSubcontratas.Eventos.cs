using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;

using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.WinForms.Util;

using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.TiposDatos;

using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas
{
	public partial class FormIntroduccionFacturasSubcontratas : FormKey, IScreenId
	{
		/// <summary>
		/// Metodo que carga los datos desde tabla a la pantalla
		/// </summary>
		private void CargarFactura()
		{
			// Loads an existing invoice, identified by number, supplier and date, into the screen.
			// The contract comes from the invoice itself, so it is written to the contract editor
			// before the dependent fields are filled.
			long lContrato = 0;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			long lProveedor = System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;

			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			try
			{
				// ExisteFactura returns the invoice's contract number. The other callers treat a
				// result above zero as "the invoice exists", so zero means no match.
				lContrato = SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp);
				objZalvovexNumericEditorContrato.Value = lContrato;

				// Order matters here. The supplier and contract fields are filled and the contract
				// fields locked before Refrescar reloads the grid, because the grid lines belong
				// to the contract just set.
				CamposExternosProveedor();
				CamposExternosContrato();
				BloqueoDeCamposContrato();
				Refrescar();

				// A posted invoice, or one whose contract is annulled, is shown read-only. Every
				// grid row is made non-editable and conformity is switched off.
				bool bBloqueada = SubCoFac.FacturaContabilizada(sFactura, lProveedor, dtFecha, conEmp) || G12Subco.Estado(lContrato, conEmp).Equals("Anulada");
				if (bBloqueada)
				{
					foreach (UltraGridRow i in objZalvovexWinGridFacturasSubcontratas.Rows)
					{
						i.Activation = Activation.NoEdit;
					}

					objZalvovexButtonDarConformidad.Enabled = false;
				}

				// The total comes from the stored invoice rather than from the grid, so
				// CalcularTotales below can compare it with the lines.
				objZalvovexCurrencyEditorTotal.Value = SubCoFac.TotalFactura(sFactura, lProveedor, dtFecha, conEmp);


				// Conformity depends on whether the grid has rows, and stays off for a posted
				// or annulled invoice.
				if (objZalvovexWinGridFacturasSubcontratas.Rows.Count > 0)
				{
					CalcularTotales();
					objZalvovexButtonDarConformidad.Enabled = !bBloqueada;
				}
				else
				{
					objZalvovexButtonDarConformidad.Enabled = false;
				}

				// Once loaded, the three key fields are locked, so the key cannot change under the
				// loaded data. NuevoRegistro is the path that reopens the screen for a new key.
				objZalvovexTextEditorNumeroFactura.SoloLectura = true;
				objZalvovexNumericEditorCodigoProveedor.SoloLectura = true;
				objZalvovexDateTimeEditorFecha.SoloLectura = true;

				// Refresh is only offered once a contract is known.
				objZalvovexButtonRefrescar.Enabled = true;
			}
			catch (BrariTorException exGeneral)
			{
				// Errors are reported to the user in a dialog and not rethrown, so the caller
				// continues with whatever state the screen reached before the failure.
				FormException frmException = new FormException(exGeneral);
				frmException.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException frmException = new FormException(ex);
				frmException.ShowDialog();
			}

		}

		/// <summary>
		/// Metodo que se encarga de la creación de una factura nueva
		/// </summary>
		private void NuevoRegistro()
		{
			//Limpiaremos los editores
			LimpiezaTotaDeCampos();

			//Limpiaremos el editor del numero de la factura
			objZalvovexTextEditorNumeroFactura.Text = string.Empty;

			//Resesteando el editor de la diferencia de los totales
			objZalvovexCurrencyEditorDiferencia.Value = 0;

			//Dandole el foco al editor del numero de la factura
			objZalvovexTextEditorNumeroFactura.Focus();

			//Borrando el dataset en que cargamos los datos de base de datos
			objDataSet.Clear();

			//Reseteando el estado del formulario a nuevo
			InitializeForm();

			// The contract fields are unlocked again because CargarFactura locks them for a loaded
			// invoice.
			DesbloqueoDeCamposContrato();
			LimpiarErrorProvider();
		}

		/// <summary>
		/// Metodo que sirve para eliminar un registro
		/// </summary>
		private void EliminarRegistro()
		{
			// Deletes the current invoice inside a transaction. Deletion is allowed only when the
			// invoice exists, is the last one of its contract for this site and supplier, and is
			// not posted. Each refusal shows a warning and still commits.
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
			long lContrato = 0;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			long lProveedor = System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;
			string sObra = objZalvovexTextEditorCodigoObra.Text;

			try
			{
				// The transaction is begun and committed on a fresh GetConexionPrincipal call, but
				// rolled back on conEmp. This relies on GetConexionPrincipal handing back the
				// connection that conEmp holds.
				ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().beginTransaction();
				if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
				{
					// The contract number is looked up again because IsUltimaFactura and
					// DeleteFactura both need it.
					lContrato = SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp);

					// Only the last invoice of the contract may be removed, so earlier invoices
					// are never deleted out of order.
					if (SubCoFac.IsUltimaFactura(sObra, lProveedor, lContrato, dtFecha, conEmp))
					{
						// The posted check here goes by number, supplier and date, as in
						// CargarFactura.
						if (!SubCoFac.FacturaContabilizada(sFactura, lProveedor, dtFecha, conEmp))
						{
							DialogResult dr = ZalvovexMessageBox.Show("¿Desea eliminar la factura actual?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta);

							if (dr == DialogResult.Yes)
							{
								SubCoFac.DeleteFactura(lProveedor, sFactura, dtFecha, lContrato, conEmp);
								// After a delete the screen is reset to a blank new invoice, so
								// nothing keeps showing the deleted record.
								NuevoRegistro();
							}
						}
						else
						{
							ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se puede elminar una factura ya contabilizada"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
						}
					}
					else
					{
						ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se puede elminar esta factura porque no es la ultima del contrato"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
					}
				}
				else
				{
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se puede eliminar esta factura, no existe"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
				}
				ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().commitTransaction();
			}
			catch( Exception ex )
			{
				conEmp.rollbackTransaction();
                Log.LogException(ex);
				// The exception is logged, then rethrown to the caller after the rollback.
				throw ex;
			}

		}

		/// <summary>
		/// Método que sirve para el recalculo de los totales de la factura 
		/// </summary>
		private void Recalcular()
		{
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			// The tolerance margin is computed before the totals, and the difference editor is
			// read only after both. Any nonzero difference, positive or negative, triggers the
			// mismatch warning.
			CalcularMargenTolerancia();
			CalcularTotales();

			if (objZalvovexCurrencyEditorDiferencia.Value != 0)
			{
				ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El total de la factura tiene descuadre"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
			}
		}

		/// <summary>
		/// Método que se encarga de volver a cargar la información de la tabla de facturas
		/// relacionadas al presupuesto indicado 
		/// </summary>
		private void RefrescarRegistro()
		{
			// The reload happens only when ComprobacionesErrorRefrescar reports no error. The
			// grid's error message is cleared first so an old message does not stay after a
			// successful refresh.
			if (!ComprobacionesErrorRefrescar())
			{
				objErrorProviderGridFacturasSubcontratas.SetError(objZalvovexWinGridFacturasSubcontratas, "");
				Refrescar();

				//Comprobamos si el grid esta vacio
				if (objZalvovexWinGridFacturasSubcontratas.Rows.Count > 0)
				{
					objZalvovexButtonDarConformidad.Enabled = true;
				}
				else
				{
					objZalvovexButtonDarConformidad.Enabled = false;
				}

				CalcularTotales();
			}
		}

		/// <summary>
		/// Metodo que realiza la búsqueda de facturas
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonBusquedaDeFacturas_Click(object sender, System.EventArgs e)
		{
			DataTable dtblDatos = Busquedas.Facturas();

			if (dtblDatos.Rows.Count > 0)
			{
				LimpiezaDeTotales();

				// The search result row is read by position. Column 0 is the invoice number,
				// column 1 the supplier and column 2 the date. An empty result leaves the screen
				// untouched.
				objZalvovexTextEditorNumeroFactura.Value = dtblDatos.Rows[0][0];
				objZalvovexNumericEditorCodigoProveedor.Value = dtblDatos.Rows[0][1];
				objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime(dtblDatos.Rows[0][2]);

				CargarFactura();
			}
		}

		/// <summary>
		/// Metodo que realiza la búsqueda desde el numero de la factura
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexTextEditorNumeroFactura_Leave(object sender, System.EventArgs e)
		{
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			long lProveedor = 0;
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;

			if (objZalvovexNumericEditorCodigoProveedor.Value != null)
			{
				lProveedor = System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			}

			// The lookup runs only once number, supplier and date are all set. A null supplier
			// value counts as 0, meaning not entered. The date test never fails, because
			// DateTime.ToString never returns an empty string.
			if (!sFactura.Equals("") && (lProveedor != 0) && !dtFecha.ToString().Equals(""))
			{
				Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
				if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
				{
					CargarFactura();
				}
				else
				{
					// An unknown key clears the screen, but the entered number, supplier and date
					// stay so a new invoice can be typed.
					LimpiezaTotaDeCampos();
					Refrescar();
				}
			}
		}

		/// <summary>
		/// Metodo que realiza la búsqueda de proveedores
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonBusquedaProveedores_Click(object sender, System.EventArgs e)
		{
			DataTable dtblDatos = Busquedas.ProveedoresFacturas();

			if (dtblDatos.Rows.Count > 0)
			{
				// Only the supplier code is taken from the search. Column 0 of the result is the
				// code.
				objZalvovexNumericEditorCodigoProveedor.Value = dtblDatos.Rows[0][0];

				CamposExternosProveedor();
			}
		}

		/// <summary>
		/// Método que realiza la búsqueda desde el código del proveedor
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, System.EventArgs e)
		{
			long lProveedor = 0;
			bool bFactura = false;
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			if (objZalvovexNumericEditorCodigoProveedor.Value != null)
			{
				lProveedor = System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			}

			// If the full key matches an existing invoice, that invoice is loaded and the supplier
			// checks below are skipped.
			if (!sFactura.Equals("") && (lProveedor != 0) && !dtFecha.ToString().Equals(""))
			{
				if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
				{
					CargarFactura();
					bFactura = true;
				}
			}

			if (!bFactura)
			{
				if (lProveedor != 0)
				{
					// A supplier with no active contracts is not rejected. It is only flagged with
					// an error icon on the editor.
					if (RePro.ProveedorFactura(lProveedor, conEmp))
					{
						CamposExternosProveedor();
					}
					else
					{
						objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "El Proveedor no tiene contratos activos");
					}
				}
			}
		}
		
		/// <summary>
		/// Metodo que elimina el error del provider
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "");
		}

		/// <summary>
		/// Metodo que busca desde la fecha de la factura
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexDateTimeEditorFecha_Leave(object sender, System.EventArgs e)
		{
			DateTime dtFecha = objZalvovexDateTimeEditorFecha.DateTime;
			long lProveedor = 0;
			string sFactura = objZalvovexTextEditorNumeroFactura.Text;

			if (objZalvovexNumericEditorCodigoProveedor.Value != null)
			{
				lProveedor = System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value);
			}

			if (!sFactura.Equals("") && (lProveedor != 0) && !dtFecha.ToString().Equals(""))
			{
				Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();
				if (SubCoFac.ExisteFactura(sFactura, lProveedor, dtFecha, conEmp) > 0)
				{
					CargarFactura();
				}
			}
		}

		/// <summary>
		/// Método que realiza la búsqueda del Botón busquedaContratos 
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonBusquedaContrato_Click(object sender, System.EventArgs e)
		{
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "");

			// The supplier value is converted without a null check. If the supplier editor holds
			// null, Convert.ToInt64 returns 0 for that value.
			if (G12Subco.ExisteContrato(System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), conEmp))
			{
				DataTable dtblDatos = Busquedas.Contratos(System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value));

				if (dtblDatos.Rows.Count > 0)
				{
					objZalvovexNumericEditorContrato.Value = System.Convert.ToInt64(dtblDatos.Rows[0][0]);

					CamposExternosContrato();
					objZalvovexButtonRefrescar.Enabled = true;
				}
			}
			else
			{
				ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El Proveedor no tiene contratos activos"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
				objZalvovexNumericEditorCodigoProveedor.Focus();
			}
		}
		
		/// <summary>
		/// Método que llama a la función que comprueba si se encuentra el contrato
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexNumericEditorContrato_Leave(object sender, System.EventArgs e)
		{
			// Clearing the supplier also clears the contract fields. With a supplier but an empty
			// contract, nothing changes.
			if ((objZalvovexNumericEditorCodigoProveedor.Value != null) && (objZalvovexNumericEditorCodigoProveedor.Value != System.DBNull.Value))
			{
				if ((objZalvovexNumericEditorContrato.Value != null) && !System.DBNull.Value.Equals(objZalvovexNumericEditorContrato.Value))
				{
					// ContratoFactura checks that the contract belongs to the supplier. Only then
					// are the contract fields loaded and refresh enabled.
					if (G12Subco.ContratoFactura(System.Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), System.Convert.ToInt64(objZalvovexNumericEditorContrato.Value), BBDDOrathor.GetConexionPrincipal()))
					{
						//Cargamos el resto de los datos
						CamposExternosContrato();

						objZalvovexButtonRefrescar.Enabled = true;

						objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "");
					}
					else
					{
						objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "El Proveedor no tiene contratos activo");
					}
				}
			}
			else
			{
				LimpiarCamposContrato();
			}
		}

		/// <summary>
		/// Metodo que elimina el error del provider del controlador de contrato
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexNumericEditorContrato_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderContrato.SetError(objZalvovexNumericEditorContrato, "");
		}

		/// <summary>
		/// Evento que realiza la busqueda de la forma de pago de retención
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonFPagoRetencion_Click(object sender, System.EventArgs e)
		{
			DataTable dtblDatos = Busquedas.FormaDePagos();

			if (dtblDatos.Rows.Count > 0)
			{
				// Column 4 of the payment-terms search is compared with iVencimiento. The
				// retention terms are rejected when that value is below iVencimiento, matching the
				// DiasPrimerVto check in objZalvovexTextEditorCodigoFPago_Leave. Equal values are
				// accepted.
				if (System.Convert.ToInt64(dtblDatos.Rows[0][4]) < iVencimiento)
				{
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La forma de pago de retención debe ser mayor que de la factura"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
					objZalvovexTextEditorCodigoFPago.Focus();
					return;
				}

				// Column 0 of the result is the code and column 1 the description.
				objZalvovexTextEditorCodigoFPago.Text = dtblDatos.Rows[0][0].ToString();
				objZalvovexTextEditorFPagoRetencion.Text = dtblDatos.Rows[0][1].ToString();
			}
		}

		/// <summary>
		/// Evento que realiza la busqueda del codigo de forma de pago de retención
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexTextEditorCodigoFPago_Leave(object sender, System.EventArgs e)
		{
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			if (!objZalvovexTextEditorCodigoFPago.Text.Equals(""))
			{
				// The same rule applies when the retention code is typed in. On failure the
				// description is cleared but the code stays, and focus returns to the code.
				if (FPago.DiasPrimerVto(objZalvovexTextEditorCodigoFPago.Text, conEmp) < iVencimiento)
				{
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La forma de pago de retención debe ser mayor que de la factura"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
					objZalvovexTextEditorFPagoRetencion.Text = string.Empty;
					objZalvovexTextEditorCodigoFPago.Focus();
					return;
				}

				// The code is trimmed for the description lookup but not for the DiasPrimerVto
				// check above.
				objZalvovexTextEditorFPagoRetencion.Text = FPago.Descripcion(objZalvovexTextEditorCodigoFPago.Text.Trim(), conEmp);
			}
			else
			{
				objZalvovexTextEditorFPagoRetencion.Text = string.Empty;
			}
		}
		
		/// <summary>
		/// Evento click del botón de IRPF
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonIRPF_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Evento Leave del código de IRPF
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexTextEditorCodIRPF_Leave(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Evento que realiza la busqueda de la forma de pago
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonFPago_Click(object sender, System.EventArgs e)
		{
			DataTable dtblDatos = Busquedas.FormaDePagos();

			if (dtblDatos.Rows.Count > 0)
			{
				objZalvovexTextEditorFPago.Text = dtblDatos.Rows[0][0].ToString();
				objZalvovexTextEditorDescripcionFPago.Text = dtblDatos.Rows[0][1].ToString();
			}
		}

		/// <summary>
		/// Evento que realiza la busqueda del codigo de forma de pago
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexTextEditorFPago_Leave(object sender, System.EventArgs e)
		{
			Zalvovex.BasesDatos.BBDD conEmp = BBDDOrathor.GetConexionPrincipal();

			if (!objZalvovexTextEditorFPago.Text.Equals(""))
			{
				objZalvovexTextEditorDescripcionFPago.Text = FPago.Descripcion(objZalvovexTextEditorFPago.Text.Trim(), conEmp);
			}
			else
			{
				objZalvovexTextEditorDescripcionFPago.Text = string.Empty;
			}
		}

		/// <summary>
		/// Metodo que elimina el error del provider del total de la factura
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexCurrencyEditorTotal_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderTotales.SetError(objZalvovexCurrencyEditorTotal, "");
		}

		/// <summary>
		/// Método que se encarga de ejecutar el evento del grid antes de salir de la celda
		/// para recalcular el margen de tolerancia y los totales
		/// </summary>
		private void objZalvovexWinGridFacturasSubcontratas_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			// Tolerance and totals are recalculated only when leaving the UNIACTUAL cell.
			// ActiveRow is read without a null check.
			if (objZalvovexWinGridFacturasSubcontratas.ActiveRow.Cells["UNIACTUAL"].Activated)
			{
				CalcularMargenTolerancia();
				CalcularTotales();
			}
		}
		
		/// <summary>
		/// Evento Leave del grid de facturas
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexWinGridFacturasSubcontratas_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Evento click del boton darConformidad
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonDarConformidad_Click(object sender, System.EventArgs e)
		{
			F9();
		}

		/// <summary>
		/// Evento click del boton refrescar
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			F5();
		}

		/// <summary>
		/// Evento click del boton aceptar
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			F2();
		}
		
		/// <summary>
		/// Evento click del boton salir
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Evento click del boton nuevo
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonNuevo_Click(object sender, System.EventArgs e)
		{
			F3();
		}

		/// <summary>
		/// Evento click del boton eliminar 
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			F11();
		}
		
		/// <summary>
		/// Método que libera la referencia del formulario en el módulo de subcontratas
		/// </summary>
		/// <param name="sender">Objeto que realiza el evento</param>
		/// <param name="e">Vector con los parámetros del evento</param>
		private void FormIntroduccionFacturasSubcontratas_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Frees the module's reference to this screen by form name, so the subcontracts module
			// can open it again.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}

		#region IScreenId Members

		public void setScreenId()
		{
			// Appends the screen identifier to the title. Calling this more than once appends it
			// again.
			VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200176");
			this.Text += screenId;
		}
		#endregion

	}
}

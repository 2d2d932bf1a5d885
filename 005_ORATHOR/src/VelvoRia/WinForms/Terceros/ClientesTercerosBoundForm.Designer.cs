using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Terceros
{
	using Orathor = VelvoRia; // the same classes, named Orathor where this file was written
	/// <summary>
	/// Descripción breve de ClientesTercerosBoundForm.
	/// </summary>
	public partial class ClientesTercerosBoundForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		private void objZalvovexUltraGridManager_ClickCellButton(object sender, Zalvovex.WinForms.Util.GridManagedClickCellButonEventArgs e)
		{
			if (e.BaseEvent.Cell != null)
			{
				if ((e.LockingResult == Orathor.Utils.Enums.LockingResult.OK) || (e.LockingResult == Orathor.Utils.Enums.LockingResult.HasReferences))
				{
					switch (e.BaseEvent.Cell.Column.Key)
					{
						case "Empresa":
							using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm())
							{
								if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
								{
									Orathor.Core.Comunes.Empresa objEmpresa = (Orathor.Core.Comunes.Empresa)objEmpresasSearchBoundForm.getSelectedObject();
									if (objEmpresa != null)
									{
										e.BaseEvent.Cell.Value = objEmpresa.CodEmpresa;

										if (e.BaseEvent.Cell.Row.Cells.Exists("DescripcionEmpresa"))
										{
											if (e.BaseEvent.Cell.Row.Cells["DescripcionEmpresa"].Column.Hidden == false)
											{
												e.BaseEvent.Cell.Row.Cells["DescripcionEmpresa"].Value = objEmpresa.Denominacion;
											}
										}
									}
								}
							}
							break;
						case "IVA":
							using (TipoIvaSearchBoundForm objTipoIvaSearchBoundForm = new TipoIvaSearchBoundForm())
							{
								if (objTipoIvaSearchBoundForm.ShowDialog() == DialogResult.OK)
								{
									Orathor.Core.Comunes.TipoIva objTipoIva = (Orathor.Core.Comunes.TipoIva)objTipoIvaSearchBoundForm.getSelectedObject();
									if (objTipoIva != null)
									{
										e.BaseEvent.Cell.Value = objTipoIva.Codigo;
										e.BaseEvent.Cell.Row.Cells["DescripcionIva"].Value = objTipoIva.Descripcion;
									}
								}
							}
							break;
						case "FPEmpresa":
							using (FormaDePagoSearchBoundForm objFormaDePagoSearchBoundForm = new FormaDePagoSearchBoundForm())
							{
								if (objFormaDePagoSearchBoundForm.ShowDialog() == DialogResult.OK)
								{
									Orathor.Core.Comunes.FormaDePago objFormaDePago = (Orathor.Core.Comunes.FormaDePago)objFormaDePagoSearchBoundForm.getSelectedObject();
									if (objFormaDePago != null)
									{
										e.BaseEvent.Cell.Value = objFormaDePago.Codigo;
										e.BaseEvent.Cell.Row.Cells["DescripcionFPago"].Value = objFormaDePago.Descripcion;
									}
								}
							}
							break;
						case "Banco":
							using (BancoSearchBoundForm objBancoSearchBoundForm = new BancoSearchBoundForm())
							{
								if (objBancoSearchBoundForm.ShowDialog() == DialogResult.OK)
								{
									Orathor.Core.Comunes.Banco objBanco = (Orathor.Core.Comunes.Banco)objBancoSearchBoundForm.getSelectedObject();
									if (objBanco != null)
									{
										e.BaseEvent.Cell.Value = objBanco.Codigo;
									}
								}
							}
							break;
						case "Agencia":
							if (e.BaseEvent.Cell.Row.Cells["Banco"].Text.Trim() == string.Empty)
							{
								Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
									Regionalizar.traducirTexto("Para agregar una agencia bancaria debe tener un banco seleccionado."),
									Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,
									Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
								return;
							}
							using (AgenciasSearchBoundForm objAgenciasSearchBoundForm = new AgenciasSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Banco"].Value.ToString()))
							{
								if (objAgenciasSearchBoundForm.ShowDialog() == DialogResult.OK)
								{
									Orathor.Core.Comunes.Agencia objAgencia = (Orathor.Core.Comunes.Agencia)objAgenciasSearchBoundForm.getSelectedObject();
									if (objAgencia != null)
									{
										e.BaseEvent.Cell.Value = objAgencia.Agecod;
									}
								}
							}
							break;
                        case "CodDelegacion":
                            using (Zalvovex.WinForms.Util.DelegacionSearchBoundForm objDelegacionSearchBoundForm = new Zalvovex.WinForms.Util.DelegacionSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Empresa"].Value.ToString()))
                            {
                                if (objDelegacionSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
                                    Orathor.Core.Comunes.Delegacion objDelegacion = (Orathor.Core.Comunes.Delegacion)objDelegacionSearchBoundForm.getSelectedObject();
                                    if (objDelegacion != null)
                                    {
                                        e.BaseEvent.Cell.Value = objDelegacion.Codigo;
                                        e.BaseEvent.Cell.Row.Cells["DescDelegacion"].Value = objDelegacion.Descripcion;
                                    }
                                }
                            }
                            break;
                        case "CodRepres":
                            using (Zalvovex.WinForms.Util.RepresentanteSearchBoundForm objRepresentanteSearchBoundForm = new Zalvovex.WinForms.Util.RepresentanteSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Empresa"].Value.ToString()))
                            {
                                if (objRepresentanteSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
                                    Orathor.Core.Comunes.Representante objRepresentante = (Orathor.Core.Comunes.Representante)objRepresentanteSearchBoundForm.getSelectedObject();
                                    if (objRepresentante != null)
                                    {
                                        e.BaseEvent.Cell.Value = objRepresentante.Codigo;
                                        e.BaseEvent.Cell.Row.Cells["NombreRepresentante"].Value = objRepresentante.Nombre;
                                    }
                                }
                            }
                            break;
                        case "CodTarifa":
                            using (Zalvovex.WinForms.Util.TarifaSearchBoundForm objTarifaSearchBoundForm = new Zalvovex.WinForms.Util.TarifaSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Empresa"].Value.ToString()))
                            {
                                if (objTarifaSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
                                    Orathor.Core.Comunes.Tarifa objTarifa = (Orathor.Core.Comunes.Tarifa)objTarifaSearchBoundForm.getSelectedObject();
                                    if (objTarifa != null)
                                    {
                                        e.BaseEvent.Cell.Value = objTarifa.Codigo;
                                        e.BaseEvent.Cell.Row.Cells["DescripcionTarifa"].Value = objTarifa.Descripcion;
                                    }
                                }
                            }
                            break;
                        case "CodArticulo":
                            using (Zalvovex.WinForms.Util.ArticuloSearchBoundForm objArticuloSearchBoundForm = new Zalvovex.WinForms.Util.ArticuloSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Empresa"].Value.ToString()))
                            {
                                if (objArticuloSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
									Orathor.Core.ImputacionCostos.Ficheros.Articulo objArticulo = (Orathor.Core.ImputacionCostos.Ficheros.Articulo)objArticuloSearchBoundForm.getSelectedObject();
                                    if (objArticulo != null)
                                    {
                                        e.BaseEvent.Cell.Value = objArticulo.CodArticulo;
                                        e.BaseEvent.Cell.Row.Cells["Descripcion"].Value = objArticulo.Descripcion;
                                    }
                                }
                            }
                            break;

						case "CodigoPostal":
                            using (Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm objCodigoPostalSearchBoundForm = new Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm())
                            {
                                if (objCodigoPostalSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
                                    Orathor.Core.Comunes.CodigoPostal objCodigoPostal = (Orathor.Core.Comunes.CodigoPostal)objCodigoPostalSearchBoundForm.getSelectedObject();
									if (objCodigoPostal != null) objCodigoPostal = getCore().readCodigoPostal(objCodigoPostal.Id);
                                    if (objCodigoPostal != null && e.BaseEvent.Cell.Row.ListObject is Orathor.Core.Terceros.ClienteDireccionEntrega)
                                    {
                                        Orathor.Core.Terceros.ClienteDireccionEntrega objClienteDireccionEntrega = (Orathor.Core.Terceros.ClienteDireccionEntrega)e.BaseEvent.Cell.Row.ListObject;
                                        objClienteDireccionEntrega.CodigoPostal = objCodigoPostal.CodPos;
                                        objClienteDireccionEntrega.DescPoblacion = objCodigoPostal.Poblacion;

                                        Orathor.Core.Comunes.Provincia objProvincia = getCore().readProvincia(objCodigoPostal.Provincia);
                                        if (objProvincia != null)
                                        {
                                            objClienteDireccionEntrega.Provincia = objProvincia.REGIDEN;
                                            objClienteDireccionEntrega.Pais = getCore().readPais(objProvincia.PAISCOD).Nombre;
                                        }
                                        else
                                        {
                                            objClienteDireccionEntrega.Provincia =  string.Empty;
                                            objClienteDireccionEntrega.Pais = string.Empty;
                                        }
                                        objClienteDireccionEntrega.CodPostal = objCodigoPostal.Id;
										objZalvovexUltraGridManagerDireccionEntrega.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    }
                                }
                            }
                            break;
                        case "CodPostal":
                            using (Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm objCodigoPostalSearchBoundForm = new Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm())
                            {
                                if (objCodigoPostalSearchBoundForm.ShowDialog() == DialogResult.OK)
                                {
                                    Orathor.Core.Comunes.CodigoPostal objCodigoPostal = (Orathor.Core.Comunes.CodigoPostal)objCodigoPostalSearchBoundForm.getSelectedObject();
                                    if (objCodigoPostal != null) objCodigoPostal = getCore().readCodigoPostal(objCodigoPostal.Id);
									if (objCodigoPostal != null && e.BaseEvent.Cell.Row.ListObject is Orathor.Core.Terceros.ClienteCuenta)
                                    {
										Orathor.Core.Terceros.ClienteCuenta objClienteCuentaDomiciliacion = (Orathor.Core.Terceros.ClienteCuenta)e.BaseEvent.Cell.Row.ListObject;
										objClienteCuentaDomiciliacion.CodPostal = objCodigoPostal.CodPos;
										objClienteCuentaDomiciliacion.PagadorCP = objCodigoPostal.Id;
										objZalvovexUltraGridManagerDomiciliacion.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    }
                                }
                            }
                            break;
					}


				}
			}
		}

		private void objZalvovexButtonNuevoDatoFinanciero_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteFinanciero objClienteFinanciero = new Orathor.Core.Terceros.ClienteFinanciero();
				objClienteFinanciero.Codigo = objCliente.Codigo;
				objCliente.ClienteFinancieros.Add(objClienteFinanciero);
				objZalvovexWinGridFinancieros.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevoPago_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClientePago objClientePago = new Orathor.Core.Terceros.ClientePago();
				objClientePago.Codigo = objCliente.Codigo;
				objCliente.ClientePagos.Add(objClientePago);
				objZalvovexWinGridPagos.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevaDomiciliacion_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteCuenta objClienteCuentaDomiciliacion = new Orathor.Core.Terceros.ClienteCuenta();
				objClienteCuentaDomiciliacion.Codigo = objCliente.Codigo;
				objCliente.ClienteCuentas.Add(objClienteCuentaDomiciliacion);
				objZalvovexWinGridDomiciliacionBancaria.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevaCuenta_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteCuenta objClienteCuenta = new Orathor.Core.Terceros.ClienteCuenta();
				objClienteCuenta.Codigo = objCliente.Codigo;
				objCliente.ClienteCuentas.Add(objClienteCuenta);
				objZalvovexWinGridCuentas.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevoContacto_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteContacto objClienteContacto = new Orathor.Core.Terceros.ClienteContacto();
				objClienteContacto.Codigo = objCliente.Codigo;
				objCliente.ClienteContactos.Add(objClienteContacto);
				objZalvovexWinGridContactos.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevoRepresentante_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteRepresentante objClienteRepresentante = new Orathor.Core.Terceros.ClienteRepresentante();
				objClienteRepresentante.Codigo = objCliente.Codigo;
				objCliente.ClienteRepresentantes.Add(objClienteRepresentante);
				objZalvovexWinGridRepresentantes.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevaDelegacion_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteDelegacion objClienteDelegacion = new Orathor.Core.Terceros.ClienteDelegacion();
				objClienteDelegacion.Codigo = objCliente.Codigo;
				objCliente.ClienteDelegaciones.Add(objClienteDelegacion);
				objZalvovexWinGridDelegaciones.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevaTarifa_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteTarifas objClienteTarifa = new Orathor.Core.Terceros.ClienteTarifas();
				objClienteTarifa.Codigo = objCliente.Codigo;
				objClienteTarifa.FechaInicio = System.DateTime.Today;
				objClienteTarifa.FechaFin = System.DateTime.Today;
				objCliente.ClienteTarifas.Add(objClienteTarifa);
				objZalvovexWinGridTarifas.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
		}

		private void objZalvovexButtonNuevoPrecioOferta_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteOfertas objClienteOferta = new Orathor.Core.Terceros.ClienteOfertas();
				objClienteOferta.Codigo = objCliente.Codigo;
				objClienteOferta.InicioOferta = System.DateTime.Today;
				objClienteOferta.FinOferta = System.DateTime.Today;
				objCliente.ClienteOfertas.Add(objClienteOferta);
				objZalvovexWinGridPreciosOferta.Refresh();
			}
			catch (System.Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}		
		}


		private void objZalvovexButtonNuevaDireccionEntrega_Click(object sender, System.EventArgs e)
		{
			try
			{
				Orathor.Core.Terceros.ClienteDireccionEntrega objClienteDireccionEntrega = new Orathor.Core.Terceros.ClienteDireccionEntrega();
				objClienteDireccionEntrega.Codigo = objCliente.Codigo;
				objCliente.ClienteDirecciones.Add(objClienteDireccionEntrega);
				objZalvovexWinGridDireccionEntrega.Refresh();
			} 
			catch (Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
				formException.Show();
			}
        }

        private void objZalvovexButton_BuscarCodigoPostal_Click(object sender, System.EventArgs e)
        {
            using (Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm objCodigoPostalSearchBoundForm = new Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm())
            {
                if (objCodigoPostalSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.CodigoPostal objCodigoPostal = (Orathor.Core.Comunes.CodigoPostal)objCodigoPostalSearchBoundForm.getSelectedObject();
                    if (objCodigoPostal != null)
                    {
                        objZalvovexNumericEditor_CodigoPostal.Value = objCodigoPostal.Id;
                        ActualizarCodigoPostal();
                    }
                }
            }
        }

        private void objZalvovexButton_BuscarRetencion_Click(object sender, System.EventArgs e)
        {
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");

            using (Zalvovex.WinForms.Util.RetencionSearchBoundForm objRetencionSearchBoundForm = new Zalvovex.WinForms.Util.RetencionSearchBoundForm())
            {
                if (objRetencionSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.Retencion objRetencion = (Orathor.Core.Comunes.Retencion)objRetencionSearchBoundForm.getSelectedObject();
                    if (objRetencion != null)
                    {
                        objZalvovexTextEditor_CodigoRetencion.Text = objRetencion.CodRetencion;
                        objZalvovexTextEditor_DescripcionRetencion.Text = objRetencion.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscarProvinciaRetencion_Click(object sender, System.EventArgs e)
        {
            try
            {
                errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");
                if (objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals(string.Empty))
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "Debe introducir un código de retención");
                    return;
                }
                if (objZalvovexTextEditor_CodigoRetencion.Text != string.Empty && !getCore().existsRetencion(objZalvovexTextEditor_CodigoRetencion.Text))
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "El código de retención no existe o no se ha ingresado correctamente");
                    return;
                }

                using (Zalvovex.WinForms.Util.RetencionProvinciaSearchBoundForm objRetencionProvinciaSearchBoundForm = new Zalvovex.WinForms.Util.RetencionProvinciaSearchBoundForm(objZalvovexTextEditor_CodigoRetencion.Text))
                {
                    if (objRetencionProvinciaSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Orathor.Core.Comunes.RetencionProvincia objRetencionProvincia = (Orathor.Core.Comunes.RetencionProvincia)objRetencionProvinciaSearchBoundForm.getSelectedObject();
                        if (objRetencionProvincia != null)
                        {
                            objZalvovexTextEditor_ProvinciaRetencion.Text = objRetencionProvincia.Provincia;
                            objZalvovexTextEditor_DescripcionProvincia.Text = objRetencionProvincia.Poblacion;
                            objZalvovexNumericEditor_RetIrpf.Value = System.Convert.ToDecimal(objRetencionProvincia.Porcentaje);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(exception);
                formException.Show();
            }
        }

        private void objZalvovexButton_BuscarTipoIva_Click(object sender, System.EventArgs e)
        {
            using (Zalvovex.WinForms.Util.TipoIvaSearchBoundForm objTipoIvaSearchBoundForm = new Zalvovex.WinForms.Util.TipoIvaSearchBoundForm())
            {
                if (objTipoIvaSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.TipoIva objTipoIva = (Orathor.Core.Comunes.TipoIva)objTipoIvaSearchBoundForm.getSelectedObject();
                    if (objTipoIva != null)
                    {
                        objZalvovexTextEditor_TipoIva.Text = objTipoIva.Codigo;
                        objZalvovexTextEditor_DescripcionIva.Text = objTipoIva.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscarFormaPago_Click(object sender, System.EventArgs e)
        {
            using (Zalvovex.WinForms.Util.FormaDePagoSearchBoundForm objFormaDePagoSearchBoundForm = new Zalvovex.WinForms.Util.FormaDePagoSearchBoundForm())
            {
                if (objFormaDePagoSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.FormaDePago objFormaDePago = (Orathor.Core.Comunes.FormaDePago)objFormaDePagoSearchBoundForm.getSelectedObject();
                    if (objFormaDePago != null)
                    {
                        objZalvovexTextEditor_FormaPago.Text = objFormaDePago.Codigo;
                        objZalvovexTextEditorDescripcionPago.Text = objFormaDePago.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscarZona_Click(object sender, System.EventArgs e)
        {
            using (Zalvovex.WinForms.Util.ZonaSearchBoundForm objZonaSearchBoundForm = new Zalvovex.WinForms.Util.ZonaSearchBoundForm())
            {
                if (objZonaSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.Zona objZona = (Orathor.Core.Comunes.Zona)objZonaSearchBoundForm.getSelectedObject();
                    if (objZona != null)
                    {
                        objZalvovexTextEditor_CodZona.Value = objZona.Codigo.ToString();
                        objZalvovexTextEditorDescZona.Text = objZona.Denominacion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscarMoneda_Click(object sender, System.EventArgs e)
        {
            using (Zalvovex.WinForms.Util.MonedaSearchBoundForm objMonedaSearchBoundForm = new Zalvovex.WinForms.Util.MonedaSearchBoundForm(true))
            {
                if (objMonedaSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Orathor.Core.Comunes.Moneda objMoneda = (Orathor.Core.Comunes.Moneda)objMonedaSearchBoundForm.getSelectedObject();
                    if (objMoneda != null)
                    {
                        objZalvovexTextEditor_CodMoneda.Text = objMoneda.Codigo;
                        objZalvovexTextEditorDescMoneda.Text = objMoneda.Descripcion;
                    }
                }
            }
        }

		private void objZalvovexButton_BuscarPostalApoderado_Click(object sender, System.EventArgs e)
		{
			using (Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm objCodigoPostalSearchBoundForm = new Zalvovex.WinForms.Util.CodigoPostalSearchBoundForm())
			{
				if (objCodigoPostalSearchBoundForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Orathor.Core.Comunes.CodigoPostal objCodigoPostal = (Orathor.Core.Comunes.CodigoPostal)objCodigoPostalSearchBoundForm.getSelectedObject();
					if (objCodigoPostal != null)
					{
						objZalvovexNumericEditor_PostalApoderado.Value = objCodigoPostal.Id;
						objZalvovexTextEditor_PostalApoderado.Text = objCodigoPostal.CodPos;
                        objZalvovexTextEditor_PoblacionApoderado.Text = objCodigoPostal.Poblacion;
					}
					
				}
			}
		}

		private void objZalvovexTextEditor_CodigoPostal_Leave(object sender, System.EventArgs e)
		{
		}

        private void objZalvovexTextEditor_CodigoRetencion_Leave(object sender, System.EventArgs e)
        {
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");

            if (objZalvovexTextEditor_CodigoRetencion.Text.Trim() != string.Empty && !getCore().existsRetencion(objZalvovexTextEditor_CodigoRetencion.Text))
            {
                errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "El código de retención no existe o no se ha ingresado correctamente");
                return;
            }

            ActualizarRetencion();
        }

        private void objZalvovexTextEditor_ProvinciaRetencion_Leave(object sender, System.EventArgs e)
        {
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");
            errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");

            if (objZalvovexTextEditor_ProvinciaRetencion.Text != string.Empty)
            {
                if (objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals(string.Empty))
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "Debe introducir un código de retención");
                    objZalvovexTextEditor_ProvinciaRetencion.Text = string.Empty;
                    return;
                }

                Orathor.Core.Comunes.Provincia objProvincia = getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);
                if (objProvincia != null)
                {
                    if (!getCore().existsRetencionProvincia(objZalvovexTextEditor_CodigoRetencion.Text, objProvincia.REGICOD, 0))
                    {
                        errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "El código de provincia retención no existe o no se ha ingresado correctamente");
                        return;
                    }
                    ActualizarProvinciaRetencion();
                }
                else
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "El código de provincia no existe");
                }
                return;
            }
            ActualizarProvinciaRetencion();
        }

        private void objZalvovexTextEditor_TipoIva_Leave(object sender, System.EventArgs e)
        {
            ActualizarTipoIva();
        }

        private void objZalvovexTextEditor_FormaPago_Leave(object sender, System.EventArgs e)
        {
            ActualizarFormaDePago();
        }

        private void objZalvovexTextEditor_CodZona_Leave(object sender, System.EventArgs e)
        {
            ActualizarZona();
        }

        private void objZalvovexTextEditor_CodMoneda_Leave(object sender, System.EventArgs e)
        {
            ActualizarMoneda();
        }
	}
}

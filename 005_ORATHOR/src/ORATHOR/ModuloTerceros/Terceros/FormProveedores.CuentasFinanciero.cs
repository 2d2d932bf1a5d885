/*
 * Validates and edits the account lines and financial lines of a supplier form. Each set of lines
 * sits in an Infragistics grid backed by a grid helper object, alongside header editors for VAT
 * type, withholding code, province, payment method and direct-debit account. Search buttons and
 * cell buttons run lookups and take the code from column 0 of the first result row and, for header
 * fields, the description from column 1. Each comprobaciones method checks header codes on the
 * main connection, builds per-row error text for its grid, then scans for repeated company codes,
 * reporting through ErrorProviders and returning false on any error. Adding a line requires a
 * valid header code, and new rows are stamped with the supplier code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.Domiciliaciones;
using ORATHOR.Comunicacion;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.SQLOrathor;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Searchs.Generic;

namespace ORATHOR.ModuloTerceros.Terceros 
{
	public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, 
        Zalvovex.WinForms.Util.IScreenId
	{
		#region Métodos que comprueban si se ha rellenado bien la rejilla de cuentas

		/// <summary>
		/// Returns true only when the header VAT, province and withholding codes are valid, no grid
		/// row has errors and no company repeats. Each header check sets or clears its own
		/// ErrorProvider, while grid messages are gathered into one string that is set on the
		/// grid's provider at the end.
		/// </summary>
		private bool comprobacionesErrorProviderCuentas() 
		{
			string sErrores="";
			int iNumRegistro=0;
			int iNumFila=0;
			string sDatoNumerico;
			int iCountRepetidos=0;
			int iItem = 0;
			bool blCorrecto = true;
			string sCodigoIva="";
			string sCodigoRetencion="";

			// An empty VAT code fails the check below, so the account tab needs a VAT type that
			// exists in the Ivas table.
			sCodigoIva=objZalvovexTextEditor_TipoIva.Text;

			if (sCodigoIva.Equals("") || objZalvovexTextEditor_DescripcionIva.Text.Length>=0) 
			{
				if (sCodigoIva != "" && Tablas.Ivas.Existe(Convert.ToString(sCodigoIva), BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderTipoIva.SetError(objZalvovexTextEditor_DescripcionIva , "");
				}
				else
				{
					objErrorProviderTipoIva.SetError(objZalvovexTextEditor_DescripcionIva , 
						"Tipo Iva no existe o no se ha ingresado correctamente");
					blCorrecto=false;
				}
			}

			string sProvincia = objZalvovexTextEditor_ProvinciaRetencion.Text.Trim();
			// A blank province or "0" counts as none and is not checked. Otherwise the text must
			// parse as a long and exist in Provinci, so text like "AB" or an unknown number marks
			// the description editor.
			if (sProvincia != "" && sProvincia != "0")
			{
				long lProvincia;
				if (sProvincia != "" && long.TryParse(sProvincia, out lProvincia) && Tablas.Provinci.ExisteProvincia(lProvincia, BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderRetProvincia.SetError(objZalvovexTextEditor_DescripcionProvincia , "");
				}
				else
				{
					objErrorProviderRetProvincia.SetError(objZalvovexTextEditor_DescripcionProvincia , 
						"Código de Provincia no existe o no se ha ingresado correctamente");
					blCorrecto=false;
				}
			}	

			sCodigoRetencion=objZalvovexTextEditor_CodigoRetencion.Text.Trim();
			// An empty withholding code is accepted; a non-empty one must exist in Retencio.
			if (!sCodigoRetencion.Equals(""))
			{
				if (sCodigoRetencion != "" && Tablas.Retencio.ExisteRetencion(Convert.ToString(sCodigoRetencion), BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderRetencion.SetError(objZalvovexTextEditor_DescripcionRetencion , "");
				}
				else
				{
					objErrorProviderRetencion.SetError(objZalvovexTextEditor_DescripcionRetencion , 
						"No puede crear una cuenta sin retención");
					blCorrecto=false;
				}
			}


			// Row numbers in the messages are 1-based grid positions, so the third row is reported
			// as "Fila 3". Row errors found here don't change blCorrecto directly; they make the
			// result false only through the non-empty sErrores check at the end.
			for (int i = 0; i <= objZalvovexWinGridCuentas.Rows.Count - 1; i++)
			{
				UltraGridRow objUltraGridRow = objZalvovexWinGridCuentas.Rows[i];
				iNumRegistro = iNumRegistro + 1;
				// iItem records whether the "Fila n:" header was already written for this row, so
				// later errors of the same row appear under one header.
				iItem = 0;
				if ((objUltraGridRow.Cells["PrrCIEm"].Value == 
					DBNull.Value))
				{
					iItem = iItem + 1;
					sErrores = sErrores + "Fila " + Convert.ToString(iNumRegistro) + ":" + "\n";
					
					if ((objUltraGridRow.Cells["PrrCIEm"].Value == 
						DBNull.Value))
					{
						sErrores = sErrores + "   " +
                            "Columna \"Código de Empresa\": Debe introducir código de empresa\n";
					}
				}

				// The company code is checked against Empresa using the cell's displayed text.
				if ((objUltraGridRow.Cells["PrrCIEm"].Value != DBNull.Value)) 
				{
					sDatoNumerico = objUltraGridRow.Cells["PrrCIEm"].Text;

                    if (!Tablas.Empresa.Existe(Convert.ToString(sDatoNumerico),BBDDOrathor.GetConexionPrincipal()))
					{
						if (iItem == 0)
						{
							sErrores = sErrores + "Fila " + Convert.ToString(iNumRegistro) + ":" + "\n";
						}
						sErrores = sErrores + "   " + "Código Empresa" + " :" + objUltraGridRow.Cells["PrrCIEm"].Text + 
                            " código ingresado en la  " + "Columna \"Empresa\": no es valido \n";
					}
				}

				// The line's VAT column is optional: a null or blank cell is skipped, and any
				// other value must exist in Ivas.
				if ((objUltraGridRow.Cells["PrRCIVAC"].Value != 
					DBNull.Value) && (!objUltraGridRow.Cells["PrRCIVAC"].Text.Trim().Equals(""))) 
				{
					sDatoNumerico = objUltraGridRow.Cells["PrRCIVAC"].Text;

                    if (!Tablas.Ivas.Existe(Convert.ToString(sDatoNumerico),BBDDOrathor.GetConexionPrincipal()))
					{
						if (iItem == 0)
						{
							sErrores = sErrores + "Fila " + Convert.ToString(iNumRegistro) + ":" + "\n";
						}
						sErrores = sErrores + "   " + "Tipo Iva" + " :" + objUltraGridRow.Cells["PrRCIVAC"].Text + 
                            " código ingresado en la  " + "Columna \"Tipo Iva\": no es valido \n";
					}
				}
			} 

			// For each row with a company, the inner loop counts rows with the same trimmed,
			// case-insensitive company text, while iNumFila tracks the inner row's 1-based
			// position. Example with companies A, B, A: outer row 1 matches inner rows 1 and 3,
			// the count reaches 2 at row 3, so "Fila 3" is reported as the duplicate.
			foreach (UltraGridRow  objUltraGridRow in objZalvovexWinGridCuentas.Rows){
				if ((objUltraGridRow.Cells["PrrCIEm"].Value != DBNull.Value)) 
				{
					sDatoNumerico = objUltraGridRow.Cells["PrrCIEm"].Text;
					// The scan runs only while blCorrecto is true. It is skipped when a header
					// check failed, and once the first duplicate is found no later row is scanned.
					// In the A, B, A example, outer row 3 therefore does not report row 3 a second
					// time.
					if (blCorrecto)
					{
						foreach (UltraGridRow  objUltraGridRowRepetido in objZalvovexWinGridCuentas.Rows){
							iNumFila = iNumFila + 1;
							if ((objUltraGridRowRepetido.Cells["PrrCIEm"].Text.ToUpper().Trim()).Equals(sDatoNumerico.ToUpper().Trim()))
							{
								iCountRepetidos=iCountRepetidos+1;
								
								if (iCountRepetidos>1)
								{
									sErrores = sErrores + "Fila " + Convert.ToString(iNumFila) + ":" + "\n";
									sErrores = sErrores + "   " + "Columna \"Empresa \": Error Registro Duplicado \n";
									blCorrecto=false;
								}
							}
						}
					}
					// Both counters reset for each outer row, so every company's matches and
					// positions start again from zero.
					iCountRepetidos=0;
					iNumFila=0;
				}
			} 


			if (!sErrores.Equals(""))
			{
                objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas, sErrores);
				blCorrecto=false;
			}
			else
			{
                objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas, "");
			}

			return blCorrecto;
		}

		#endregion

		#region Busquedas

		private void objZalvovexButton_BuscaTipoIva_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty result table leaves the editors untouched. Otherwise row 0 supplies the
				// code and the description, both trimmed, and any earlier VAT error mark is
				// cleared.
				DataTable objDataTable= Busquedas.Ivas();
				if (objDataTable.Rows.Count > 0) 
				{
					objZalvovexTextEditor_TipoIva.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					objZalvovexTextEditor_DescripcionIva.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderTipoIva.SetError(objZalvovexTextEditor_DescripcionIva , "");
				}
			}
            catch (GarlaVan.BrariTorException ex)
            {
                // Both catch blocks show the exception in a FormException window instead of
                // letting it leave the click handler. The library exception type is caught first,
                // but it is handled the same way.
                FormException formException = new FormException(ex);
                formException.Show();
            }
            catch (Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		private void objZalvovexButton_BuscaRetencion_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataTable objDataTable= Busquedas.Retenciones();
				if (objDataTable.Rows.Count > 0) 
				{
					// Values from row 0 are taken with ToString and are not trimmed.
					objZalvovexTextEditor_CodigoRetencion.Text = objDataTable.Rows[0][0].ToString();
					objZalvovexTextEditor_DescripcionRetencion.Text = objDataTable.Rows[0][1].ToString();
				}
			}
            catch (GarlaVan.BrariTorException ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
            catch (Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		#endregion 

		#region Pestaña amortizaciones

		#region Métodos que me crean filas vacias en la rejilla de Cuentas

		private void crearFilaVaciaCuenta() 
		{
			// Creation of the empty row is delegated to the account grid helper.
			objZalvovexGridClassCuenta.CrearFilaVacia();
		}

		private void objZalvovexButtonNuevaCuenta_Click(object sender, System.EventArgs e)
		{	
			string sCodigoIva = objZalvovexTextEditor_TipoIva.Text.TrimEnd();
			// Clears the grid's earlier error text before trying to add a line.
			objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas,"");
			// Without a VAT type, a message is shown and no row is added. With a code not found in
			// Ivas, nothing is added and no message is shown.
			if (sCodigoIva.Equals(""))
			{
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar cuentas debe tener un tipo de iva seleccionado"));
                return;
            }
            if (Tablas.Ivas.Existe(Convert.ToString(sCodigoIva),BBDDOrathor.GetConexionPrincipal()))
			{
				crearFilaVaciaCuenta();
			}
		}

		#endregion


		#region Metodos relacionados con grid
		private void objZalvovexWinGridCuentas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Column keys are compared upper-cased, so "PrrCIEm" matches "PRRCIEM". The cell is
			// set only when the search returns rows, but the helper's external columns are
			// refreshed either way.
			if (e.Cell.Column.Key.ToUpper().Equals("PRRCIEM"))
			{
				DataTable objDataTable= Busquedas.Empresas();
				if (objDataTable.Rows.Count > 0)
				{
					objZalvovexWinGridCuentas.Rows[e.Cell.Row.Index].Cells["PRRCIEM"].Value = 
						Convert.ToString(objDataTable.Rows[0][0]).Trim(); 
				}
				objZalvovexGridClassCuenta.RefrescarColumnasExternas();
			}
			if (e.Cell.Column.Key.ToUpper().Equals("PRRCIVAC"))
			{
				DataTable objDataTable= Busquedas.Ivas();
				if (objDataTable.Rows.Count > 0)
				{
					objZalvovexWinGridCuentas.Rows[e.Cell.Row.Index].Cells["PRRCIVAC"].Value = 
						Convert.ToString(objDataTable.Rows[0][0]).Trim();
				}
				objZalvovexGridClassCuenta.RefrescarColumnasExternas();
			}
		}

		private void objZalvovexWinGridCuentas_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// The grid helper processes the insert first. Then the active row's PrrCod is set to
			// the supplier code from the header editor, linking the line to this supplier.
			objZalvovexGridClassCuenta.AfterRowInsert(e);
			objZalvovexWinGridCuentas.ActiveRow.Cells["PrrCod"].Value = objZalvovexTextEditorCodigoProveedor.Text;
		}
		
		private void objZalvovexTextEditor_TipoIva_Leave(object sender, System.EventArgs e)
		{
			// A non-empty VAT code refreshes the external fields through
			// ActualizarCamposExternosCuentas; an empty code clears the description so no stale
			// text remains.
			string sCodigoIva = objZalvovexTextEditor_TipoIva.Text;
			if (!sCodigoIva.Equals(""))
			{
				ActualizarCamposExternosCuentas();
			}
			else
			{
				objZalvovexTextEditor_DescripcionIva.Text = "";
			}
		}

		private void objZalvovexTextEditor_CodigoRetencion_Leave(object sender, System.EventArgs e)
		{
			string sCodigoIva = objZalvovexTextEditor_CodigoRetencion.Text;
			// Uses the same pattern as the VAT editor, but applied to the withholding code and its
			// description.
			if (!sCodigoIva.Equals(""))
			{
				ActualizarCamposExternosCuentas();
			}
			else
			{
				objZalvovexTextEditor_DescripcionRetencion.Text = "";
			}
			
		}

		private void objZalvovexWinGridCuentas_AfterExitEditMode(object sender, System.EventArgs e)
		{
            try
			{
				// Runs after any cell leaves edit mode, but acts only on the active row's PRRCIRET
				// cell, and only when it holds a value.
				if (this.objZalvovexWinGridCuentas.ActiveRow!=null)
				{
					if (this.objZalvovexWinGridCuentas.ActiveRow.Cells["PRRCIRET"].Value!=System.DBNull.Value)
					{
						string stNumero=string.Empty;
						// The integer cell value is read as hundredths, because the decimal
						// constructor with scale 2 divides it by 100. Example: 150000 becomes
						// 1500.00, which exceeds 999, so DecimalesCuentas receives the raw text
						// "150000"; 1500 becomes 15.00 and nothing happens. A value
						// Convert.ToInt32 cannot convert throws and is shown by the catch blocks.
						decimal dcNumero=new decimal(Convert.ToInt32(this.objZalvovexWinGridCuentas.ActiveRow.Cells["PRRCIRET"].Value), 0, 0, false, 2);
						decimal dcNumeroMaximo=new decimal(999);
						if (dcNumero>dcNumeroMaximo)
						{
							stNumero=this.objZalvovexWinGridCuentas.ActiveRow.Cells["PRRCIRET"].Value.ToString();
							DecimalesCuentas(stNumero);
						}
					}
				}
			}
            catch (GarlaVan.BrariTorException ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
            catch (Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
			
		}


		private void objZalvovexWinGridCuentas_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			// Refreshes the helper's external columns each time a cell is about to lose focus.
			objZalvovexGridClassCuenta.RefrescarColumnasExternas();
		}

		#endregion



		private void objZalvovexTextEditor_CodigoRetencion_ValueChanged(object sender, System.EventArgs e)
		{
			// Editing the withholding code removes any earlier error mark; the next validation
			// sets it again if the code is still wrong.
			objErrorProviderRetencion.SetError(objZalvovexTextEditor_DescripcionRetencion , "");
		}

		private void objZalvovexTextEditor_TipoIva_ValueChanged(object sender, System.EventArgs e)
		{
			// Editing the VAT code likewise clears its error mark until the next validation.
			objErrorProviderTipoIva.SetError(objZalvovexTextEditor_DescripcionIva , "");
		}
		#endregion

		#region Pestaña datos financieros

		//MÉTODOS QUE ME AÑADEN CAMPOS EXTERNOS

		private void ActualizarCamposExternosFinanciero()
		{
            // Both descriptions are looked up each time, with one query per code on the main
            // connection, so leaving the payment editor also refreshes the direct-debit
            // description.
            objZalvovexTextEditorDescripcionPago.Text = Tablas.FPago.Descripcion(Convert.ToString(objZalvovexTextEditor_FormaPago.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionDomiciliacion.Text = Tablas.Domicili.Descripcion(Convert.ToString(objZalvovexTextEditor_Domiciliacion.Text), BBDDOrathor.GetConexionPrincipal());
		}

		private void limpiarCamposExternosFinanciero() 
		{
			// Blanks both description editors and leaves the codes untouched.
			objZalvovexTextEditorDescripcionPago.Text = "";
			objZalvovexTextEditorDescripcionDomiciliacion.Text = ""; 
		}

		//MÉTODOS QUE ME COMPRUEBAN QUE LOS DATOS ESTÁN BIEN INTRODUCIDOS

		private bool comprobacionesErrorProviderFinanciero() 
		{

			// sItem collects one row's messages. Only when it is non-empty is it appended under a
			// "Fila n:" header, so rows without errors add nothing to sErrores.
			string sErrores="";
			string sItem = "";
			int iNumRegistro=0;
			string sDatoNumerico;
			int iCountRepetidos=0;
			int iNumFila=0;
			bool blCorrecto = true;

			// A blank payment method is accepted; a non-empty one must exist in FPago.
			string sCodigoPago  = objZalvovexTextEditor_FormaPago.Text;
			if (!sCodigoPago.Equals(""))
			{
                if (Tablas.FPago.Existe(Convert.ToString(sCodigoPago),BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderFormaPago.SetError(objZalvovexTextEditorDescripcionPago , "");
				}
				else
				{
					objErrorProviderFormaPago.SetError(objZalvovexTextEditorDescripcionPago , 
						"Forma de Pago no existe o no se ha ingresado correctamente" );
					blCorrecto=false;
				}
			}

			string sCodigoDomiciliacion  = objZalvovexTextEditor_Domiciliacion.Text;
			if (!sCodigoDomiciliacion.Equals(""))
			{
				// A direct-debit code must belong to the company held in sCodigoEmpresa. When it
				// does, it is read, rejected if its DC field is "**", and otherwise its error mark
				// is cleared.
				if (!getCoreFactory().existsDomiciliacionParaEmpresa(sCodigoDomiciliacion, sCodigoEmpresa))
				{
					objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , 
						"La domiciliacion no pertenece a la empresa actual.");
					blCorrecto=false;
				}
				else
				{
					Domiciliacion domiciliacion = getCoreFactory().readDomiciliacion(sCodigoDomiciliacion);
					if (domiciliacion.DC == "**")
					{
						objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , 
							"La cuenta contable de esta domiciliación tiene Digitos de Control igual a \"**\".\n");
						blCorrecto=false;
					}
					else
					{
						objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , "");
					}
				}
			}

			// Each row needs a company. The company, payment-method and direct-debit columns, when
			// filled, must exist in Empresa, FPago and Domicili. A row with both an unknown
			// company and an unknown payment method gives one "Fila n:" header followed by two
			// message lines.
			foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridFinancieros.Rows)
			{
				iNumRegistro = iNumRegistro + 1;
				sItem = "";
				if (objUltraGridRow.Cells["PrRFIEm"].Value == 
					DBNull.Value && objUltraGridRow.Cells["PrRFIEm"].Value == 
					DBNull.Value)
				{
					sItem += "  " +
                        "Columna \"Empresa\": Debe introducir una empresa obligatoriamente o borrar la fila\n";
				}

				if ((objUltraGridRow.Cells["PrRFIEm"].Value != 
					DBNull.Value) && (!objUltraGridRow.Cells["PrRFIEm"].Text.Trim().Equals("")))
				{
					sDatoNumerico = objUltraGridRow.Cells["PrRFIEm"].Text;

                    if (!Tablas.Empresa.Existe(Convert.ToString(sDatoNumerico),BBDDOrathor.GetConexionPrincipal()))
					{
						sItem = sItem + "  " + "El código " + objUltraGridRow.Cells["PrRFIEm"].Text + 
                            " ingresado en la  " + "Columna \"Empresa\" no es valido \n";
					}
				}

				if ((objUltraGridRow.Cells["PRRCIFPC"].Value != 
					DBNull.Value) && (!objUltraGridRow.Cells["PRRCIFPC"].Text.Trim().Equals("")))
				{
					sDatoNumerico = objUltraGridRow.Cells["PRRCIFPC"].Text;

                    if (!Tablas.FPago.Existe(Convert.ToString(sDatoNumerico),BBDDOrathor.GetConexionPrincipal()))
					{
						sItem = sItem + "  " + "El código " + objUltraGridRow.Cells["PRRCIFPC"].Text + 
                            " ingresado en la  " + "Columna \"Forma Pago\" no es valido \n";
					}
				}
				
				if ((objUltraGridRow.Cells["PRREDOM"].Value != 
					DBNull.Value) && (!objUltraGridRow.Cells["PRREDOM"].Text.Trim().Equals("")))
				{
					sDatoNumerico = objUltraGridRow.Cells["PRREDOM"].Text;

                    if (!Tablas.Domicili.Existe(Convert.ToString(sDatoNumerico),BBDDOrathor.GetConexionPrincipal()))
					{
						sItem = sItem + "  " + "El código " + objUltraGridRow.Cells["PRREDOM"].Text + 
                            " ingresado en la  " + "Columna \"Domiciliacion \" no es valido \n";
					}
				}

				if (!sItem.Equals(""))
				{
					sErrores += "Fila " + Convert.ToString(iNumRegistro) + ":" + "\n" + sItem;
				}
			}
			
			// Runs the same duplicate scan as the account grid, on PrRFIEm. It runs only while the
			// header checks passed and no duplicate has been found yet, and it reports the inner
			// position of the second match.
			foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridFinancieros.Rows){
				if ((objUltraGridRow.Cells["PrRFIEm"].Value != DBNull.Value)) 
				{
					sDatoNumerico = objUltraGridRow.Cells["PrRFIEm"].Text;
					if (blCorrecto)
					{
						foreach (UltraGridRow objUltraGridRowRepetido in objZalvovexWinGridFinancieros.Rows){
							iNumFila = iNumFila + 1;
							if ((objUltraGridRowRepetido.Cells["PrRFIEm"].Text.ToUpper().Trim()).Equals(sDatoNumerico.ToUpper().Trim()))
							{
								iCountRepetidos=iCountRepetidos+1;
								
								if (iCountRepetidos>1)
								{
									sErrores = sErrores + "Fila " + Convert.ToString(iNumFila) + ":" + "\n";
									sErrores = sErrores + "  " + "Columna \"Empresa \": Error Registro Duplicado \n";
									blCorrecto=false;
								}
							}
						}
					}
					iCountRepetidos=0;
					iNumFila=0;
				}
			}


			// Any row or duplicate message marks the grid and forces a false result; otherwise the
			// grid's mark is cleared.
			if (!sErrores.Equals(""))
			{
                objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, sErrores);
				blCorrecto=false;
			}
			else
			{
                objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, "");
			}

			return blCorrecto;
		}

		//MÉTODOS QUE ME BUSCAN

		private void objZalvovexWinGridFinancieros_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// One catch covers all three lookups and shows any failure in a FormException window.
			try
			{
				if (e.Cell.Column.Key.ToUpper().Equals("PRRFIEM"))
				{
					DataTable objDataTable= Busquedas.Empresas();
					if (objDataTable.Rows.Count > 0) 
					{
						objZalvovexWinGridFinancieros.Rows[e.Cell.Row.Index].Cells["PRRFIEM"].Value = 
							Convert.ToString(objDataTable.Rows[0][0]).Trim();
					}
					objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
				}

				if (e.Cell.Column.Key.ToUpper().Equals("PRRCIFPC"))
				{
					DataTable objDataTable= Busquedas.FormasDePago();
					if (objDataTable.Rows.Count > 0) 
					{
						objZalvovexWinGridFinancieros.Rows[e.Cell.Row.Index].Cells["PRRCIFPC"].Value = 
							Convert.ToString(objDataTable.Rows[0][0]).Trim();
					}
					objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
				}

				if (e.Cell.Column.Key.ToUpper().Equals("PRREDOM"))
				{
					// usar buscador de Domiciliaciones de Grid
					DataTable objDataTable= Busquedas.DomiciliacionesProveedor();
					if (objDataTable.Rows.Count > 0) 
					{
						objZalvovexWinGridFinancieros.Rows[e.Cell.Row.Index].Cells["PRREDOM"].Value = 
							Convert.ToString(objDataTable.Rows[0][0]).Trim();
					}
					objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
				}
			}
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
		}
		
		private void objZalvovexButton_BuscaFormaPago_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Mirrors the VAT search: the code and description come from row 0, trimmed, and
				// the payment error mark is cleared.
				DataTable objDataTable= Busquedas.FormasDePago();
				if (objDataTable.Rows.Count > 0) 
				{
					objZalvovexTextEditor_FormaPago.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					objZalvovexTextEditorDescripcionPago.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderFormaPago.SetError(objZalvovexTextEditorDescripcionPago , "");
				}
			}
            catch (GarlaVan.BrariTorException ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
            catch (Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		private void objZalvovexButton_BuscaDomiciliacion_Click(object sender, System.EventArgs e)
		{
			// The search dialog is filtered by sCodigoEmpresa and disposed by the using block. On
			// OK, column 0 of the selected row is read as a domiciliation. Its code goes into the
			// editor even when DC is "**"; in that case the error is shown and the description is
			// left unchanged, and comprobacionesErrorProviderFinanciero rejects the same code.
			objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , "");
			using (DomiciliacionesSearchForm form = new DomiciliacionesSearchForm(this.sCodigoEmpresa))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					try
					{
						Domiciliacion domiciliacion = this.getCoreFactory().readDomiciliacion(form.getSelectedRow()[0]);
						this.objZalvovexTextEditor_Domiciliacion.Text = domiciliacion.Codigo;
						if (domiciliacion.DC == "**")
						{
							objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , 
								"La cuenta contable de esta domiciliación tiene Digitos de Control igual a \"**\".\n");
						}
						else
						{
							objZalvovexTextEditorDescripcionDomiciliacion.Text = form.getSelectedRow()[1];
						}
					}
					catch (Exception ex)
					{
						FormException formException = new FormException(ex);
						formException.Show();
					}
				}
			}
		}


		private void objZalvovexButtonLineaDatosFinancieros_Click(object sender, EventArgs e)
		{	
			string sCodigoPago = objZalvovexTextEditor_FormaPago.Text.TrimEnd();
			// Clears earlier grid errors first. A blank payment method shows an information
			// message and stops; a code that isFormaPagoEnBBDD does not find adds nothing and
			// shows no message.
			objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, "");
			if (sCodigoPago.Equals(""))
			{
				ZalvovexMessageBox.Show(
                    Regionalizar.traducirTexto("Para anotar inicios debe tener una forma de pago seleccionada"), 
					"Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
				return;
			}
			if (Tablas.FPago.isFormaPagoEnBBDD(Convert.ToString(sCodigoPago), BBDDOrathor.GetConexionPrincipal()))
			{
				crearFilaVaciaDatosFinancieros();
			}

		}

		//MÉTODOS PARA CREAR UNA FILA VACÍA EN LA REJILLA

		private void crearFilaVaciaDatosFinancieros() 
		{
			// Creation of the empty row is delegated to the financial grid helper.
			objZalvovexGridClassFinanciero.CrearFilaVacia();
		}

		//MÉTODOS RELACIONADOS CON LA REJILLA

		private void objZalvovexWinGridFinancieros_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Unlike the account grid, no helper AfterRowInsert call is made here; only the active
			// row's PrrCod is set to the supplier code.
			objZalvovexWinGridFinancieros.ActiveRow.Cells["PrrCod"].Value = objZalvovexTextEditorCodigoProveedor.Text;
		}
		

		private void objZalvovexTextEditor_FormaPago_Leave(object sender, System.EventArgs e)
		{
			// A non-empty code refreshes both descriptions; a blank code clears only the payment
			// description.
			string sCodigoPago = objZalvovexTextEditor_FormaPago.Text;
			if (!sCodigoPago.Equals("")) 
			{
				ActualizarCamposExternosFinanciero();
			}
			else
			{
				objZalvovexTextEditorDescripcionPago.Text = "";
			}		
		}

		private void objZalvovexTextEditor_Domiciliacion_Leave(object sender, System.EventArgs e)
		{
			// The sender is cast to the editor type, so the handler needs a ZalvovexTextEditor as
			// sender. Empty text leaves everything as it is; otherwise the error mark is cleared
			// and loadDomiciliacion runs with that editor.
			if (!((WelriTor.ZalvovexTextEditor)sender).Text.Equals(string.Empty))
			{
				this.objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , "");
				this.loadDomiciliacion((WelriTor.ZalvovexTextEditor)sender);
			}
		}

		private void objZalvovexTextEditor_FormaPago_ValueChanged(object sender, System.EventArgs e)
		{
			// Editing the payment code clears its error mark until the next validation.
			objErrorProviderFormaPago.SetError(objZalvovexTextEditorDescripcionPago , "");
		}

		private void objZalvovexTextEditor_Domiciliacion_ValueChanged(object sender, System.EventArgs e)
		{
			// Editing the direct-debit code clears its error mark until the next validation.
			objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDescripcionDomiciliacion , "");
		}

		private void objZalvovexWinGridFinancieros_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			// Refreshes the financial helper's external columns before a cell loses focus.
			objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
		}



		#endregion

	}
}

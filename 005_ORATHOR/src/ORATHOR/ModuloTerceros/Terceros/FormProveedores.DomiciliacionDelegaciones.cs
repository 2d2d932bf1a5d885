/*
 * Validates and fills the proveedor form's secondary tabs: the bank direct-debit grid, the
 * delivery-address grid, the apoderado postal fields and the SRI grid. Each comprobaciones* method
 * walks its grid or editors and builds a message numbered by row. It attaches that message to an
 * ErrorProvider and returns false when any message was produced, so a caller can stop the save.
 * Cell-button, Leave and BeforeCellDeactivate handlers fill visible and hidden code columns,
 * either from the first row of a Busquedas table or by querying the postal-code table.
 * AfterRowInsert handlers stamp each new row with the proveedor code, so that code must be filled
 * in before rows are added, and the tab-change handler holds the user on the first tab while the
 * proveedor does not yet exist in the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using WelriTor;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Zalvovex.WinForms.Util;
using System.ComponentModel;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using BrariTor;
using ORATHOR.Comunicacion;

using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;

namespace ORATHOR.ModuloTerceros.Terceros
{
	public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		#region Metodos varios

		/// <summary>
		/// Runs two passes over the bank grid: per-row field and database checks, then a scan for
		/// duplicate companies. The first pass requires fields in a chain, each only once the
		/// earlier ones are filled: Empresa always, Agencia when Banco is set, DC when Banco and
		/// Agencia are set, and Cuenta when all three are set. All database lookups share the one
		/// connection taken at the start. Returns false when any message was collected or a
		/// duplicate was found.
		/// </summary>
		private bool comprobacionesErrorProviderDomiciliacionBancaria()
			{
			string strFallos = string.Empty;
			string strFallosFila = string.Empty;
			int intFila = 0;
			int intFallos = 0;
			string strEmpresa = string.Empty;

			string strBanco = string.Empty;
			string strAgencia = string.Empty;

			int intBuscaRepetido = 0;
			int intBuscaRepetidoFila = 0;
			bool bEjecuta = true;

			BBDD conn = BBDDOrathor.GetConexionPrincipal();
			
			// intFila is 1-based and counts every row, so "Fila 3" in the message is the third
			// grid row.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugr in objZalvovexWinGridDomiciliacionBancaria.Rows)
				{
				intFila = intFila + 1;
				intFallos = 0;
				strFallosFila = string.Empty;

				// A cell counts as empty when it is DBNull or its trimmed text is blank; the same
				// test is repeated below for each required column.
				if (ugr.Cells["PRRCIEM"].Value == System.DBNull.Value ||
					(ugr.Cells["PRRCIEM"].Value != System.DBNull.Value && ugr.Cells["PRRCIEM"].Text.Trim() == ""))
					{
					intFallos = intFallos + 1;
					strFallosFila = strFallosFila + "  Columna \"Empresa\": Debe introducir una empresa obligatoriamente o borrar la fila\n";
					}

				if (ugr.Cells["PRRCBANC"].Value != System.DBNull.Value && ugr.Cells["PRRCBANC"].Text.Trim() != "")
					{
					if (ugr.Cells["PRRCAGEC"].Value == System.DBNull.Value || ugr.Cells["PRRCAGEC"].Text.Trim() == "")
						{
						intFallos = intFallos + 1;
						strFallosFila = strFallosFila + "  Columna \"Agencia\": Debe introducir una agencia obligatoriamente o borrar la fila\n";
						}
					}

				if (ugr.Cells["PRRCBANC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCBANC"].Text.Trim() != "" &&
					ugr.Cells["PRRCAGEC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCAGEC"].Text.Trim() != "")
					{
					if (ugr.Cells["PRRCDC"].Value == System.DBNull.Value || (ugr.Cells["PRRCDC"].Value != System.DBNull.Value && ugr.Cells["PRRCDC"].Text.Trim() == ""))
						{
						intFallos = intFallos + 1;
						strFallosFila = strFallosFila + "  Columna \"DC\": Debe introducir un DC obligatoriamente o borrar la fila\n";
						}
					}

				if (ugr.Cells["PRRCBANC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCBANC"].Text.Trim() != "" &&
					ugr.Cells["PRRCAGEC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCAGEC"].Text.Trim() != "" &&
					ugr.Cells["PRRCDC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCDC"].Text.Trim() != "")
					{
					if (ugr.Cells["PRRCCTAB"].Value == System.DBNull.Value || (ugr.Cells["PRRCCTAB"].Value != System.DBNull.Value && ugr.Cells["PRRCCTAB"].Text.Trim() == ""))
						{
						intFallos = intFallos + 1;
						strFallosFila = strFallosFila + "  Columna \"Cuenta\": Debe introducir una cuenta obligatoriamente o borrar la fila\n";
						}
					}

				// The existence checks add message text but do not raise intFallos; the returned
				// result depends only on whether strFallos ends up non-empty.
				if (ugr.Cells["PRRCIEM"].Value != System.DBNull.Value)
					{
					strEmpresa = ugr.Cells["PRRCIEM"].Text;

					if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(System.Convert.ToString(strEmpresa),conn))
						{
						strFallosFila = strFallosFila + "   Codigo Empresa :" + ugr.Cells["PRRCIEM"].Text + " codigo ingresado en la  Columna \"Empresa\": no es valido \n";
						}
					}
				strEmpresa = string.Empty;

				if (ugr.Cells["PRRCBANC"].Value != System.DBNull.Value)
					{
					strBanco = ugr.Cells["PRRCBANC"].Text.Trim();

					if ((strBanco != "" && !VelvoRia.SQLOrathor.Tablas.Bancos.ExisteBanco(System.Convert.ToString(strBanco), conn)))
						{
						strFallosFila = strFallosFila + "   Codigo Banco :" + ugr.Cells["PRRCBANC"].Text + " codigo ingresado en la  Columna \"Banco\": no es valido \n";
						}
					}

				if (ugr.Cells["PRRCBANC"].Value != System.DBNull.Value &&
					ugr.Cells["PRRCAGEC"].Value != System.DBNull.Value)
					{
					strBanco = ugr.Cells["PRRCBANC"].Text;
					strAgencia = ugr.Cells["PRRCAGEC"].Text;

					// The agency lookup runs only when both bank and agency text are non-blank,
					// and it checks the pair together, so an agency code that exists under another
					// bank is still reported.
					if (!(strBanco.Trim().Equals("") || strAgencia.Trim().Equals("")) && !VelvoRia.SQLOrathor.Tablas.Agencias.ExisteAgencia(System.Convert.ToString(strBanco), System.Convert.ToString(strAgencia), conn))
						{
						strFallosFila = strFallosFila + "   El código " + ugr.Cells["PRRCAGEC"].Text + " en la  Columna \"Agencia\" no pertenece al banco ingresado \n";
						}
					}

                // The control-digit check runs only when all four account parts are filled, and
                // only for companies whose country code is "ES".
                if (
                    ugr.Cells["PRRCBANC"].Value != System.DBNull.Value
                    && ugr.Cells["PRRCAGEC"].Value != System.DBNull.Value
                    && ugr.Cells["PRRCDC"].Value != System.DBNull.Value
                    && ugr.Cells["PRRCCTAB"].Value != System.DBNull.Value
                    && ugr.Cells["PRRCBANC"].Text.Trim() != ""
                    && ugr.Cells["PRRCAGEC"].Text.Trim() != ""
                    && ugr.Cells["PRRCDC"].Text.Trim() != ""
                    && ugr.Cells["PRRCCTAB"].Text.Trim() != "")
                {
                    string CodEmpresa = ugr.Cells["PRRCIEM"].Text;
                    // The country is looked up from this row's company code on the same shared
                    // connection.
                    string CodPais = VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPais(CodEmpresa, conn);
                    if (CodPais.Equals("ES"))
                    {
                        long dcCalculado = VelvoRia.LogicaNegocio.FuncionesGenericas.CalcularDigitoDeControlDeCuentaBancaria(ugr.Cells["PRRCBANC"].Text, ugr.Cells["PRRCAGEC"].Text, ugr.Cells["PRRCCTAB"].Text);
                        long dcActual = -1;
                        // "**" is the marker this method writes on a mismatch. It is read as -1,
                        // which a computed digit never equals, so a marked row stays marked until
                        // the user types a new DC. Any other non-numeric text makes
                        // Convert.ToInt64 throw.
                        if (ugr.Cells["PRRCDC"].Text != "**")
                        {
                            dcActual = Convert.ToInt64(ugr.Cells["PRRCDC"].Text.Trim());
                        }

                        if (dcCalculado != dcActual)
                        {
                            // A wrong DC is flagged by overwriting the cell, not by adding message
                            // text, so on its own it does not make the method return false.
                            ugr.Cells["PRRCDC"].Value = "**";
                        }
                    }
                }
				if (strFallosFila != "")
					{
					strFallos = strFallos + "Fila " + Convert.ToString(intFila) + ":\n" + strFallosFila;
					}
				}

			// Duplicate scan: for each row with a company, count the rows whose trimmed,
			// upper-cased company text matches it. Example: companies A, B, A give, for the first
			// row, matches at positions 1 and 3, so "Fila 3" is reported. Clearing bEjecuta stops
			// every later scan, so only the first duplicate found is listed.
			foreach(UltraGridRow ugr in objZalvovexWinGridDomiciliacionBancaria.Rows)
				{
				if (ugr.Cells["PRRCIEM"].Value != System.DBNull.Value)
					{
					strEmpresa = ugr.Cells["PRRCIEM"].Text.Trim();
					if(bEjecuta)
					{
						foreach(UltraGridRow ugrRecorre in objZalvovexWinGridDomiciliacionBancaria.Rows)
						{
							intBuscaRepetidoFila++;
							// Solo puede estar dada de alta una vez cada domiciliación bancaria
							if(ugrRecorre.Cells["PRRCIEM"].Text.ToUpper().Trim()==strEmpresa.ToUpper().Trim())
							{
								intBuscaRepetido++;
								if(intBuscaRepetido>1)
								{
									strFallos=strFallos+"Fila "+Convert.ToString(intBuscaRepetidoFila)+":\n";
									strFallos+="   Columna \"Empresa \": Error Registro Duplicado \n";
									bEjecuta=false;
								}
							}
						}
					}
					// Both counters are reset for each outer row; intBuscaRepetidoFila is the
					// 1-based position inside the inner scan.
					intBuscaRepetido=0;
					intBuscaRepetidoFila=0;
				}
			}

			if (strFallos!="")
				{
				// The whole message is attached to the grid control as a whole, not to a single
				// cell.
				objErrorProviderGridDomiciliacionBancaria.SetError(objZalvovexWinGridDomiciliacionBancaria,strFallos);
				bEjecuta=false;
				}
			else
				{
				objErrorProviderGridDomiciliacionBancaria.SetError(objZalvovexWinGridDomiciliacionBancaria,"");
				}

			return bEjecuta;
			}

		/// <summary>
		/// Column buttons run lookups. Only the first row of the returned table is used, and an
		/// empty table leaves the cell unchanged. Company and bank take column 0; agency takes
		/// column 1.
		/// </summary>
		private void objZalvovexWinGridDomiciliacionBancaria_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
			{
			if (e.Cell.Column.Key.ToUpper().Equals("PRRCIEM"))
				{
				DataTable dtEmpresa = Busquedas.Empresas();

				if (dtEmpresa.Rows.Count > 0)
					{
					objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["PRRCIEM"].Value = Convert.ToString(dtEmpresa.Rows[0][0]).Trim();
					}
				objZalvovexGridSoloClassBancaria.RefrescarColumnasExternas();
				}
			if (e.Cell.Column.Key.ToUpper().Equals("PRRCBANC"))
				{
				DataTable dtBanco = Busquedas.Bancos();

				if (dtBanco.Rows.Count > 0)
					{
					objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["PRRCBANC"].Value = Convert.ToString(dtBanco.Rows[0][0]).Trim();
					}
				}
			if (e.Cell.Column.Key.ToUpper().Equals("PRRCAGEC"))
				{
				// An agency search needs the bank code, which is passed to Busquedas.Agencias;
				// with a blank bank the user is told so and no search runs.
				if (objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["PRRCBANC"].Text.Trim() == string.Empty)
					{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para adjuntar agencias bancarias debe tener un banco seleccionado."), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
					return;
					}

				DataTable dtBanco = Busquedas.Agencias(Convert.ToString(objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["PRRCBANC"].Value));

				if (dtBanco.Rows.Count > 0)
					{
					objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["PRRCAGEC"].Value = Convert.ToString(dtBanco.Rows[0][1]).Trim();
					}
				}
			}


		private void objZalvovexButtonNuevaDomiciliacion_Click(object sender, EventArgs e)
			{
			objZalvovexGridSoloClassBancaria.CrearFilaVacia();
			}
		private void objZalvovexWinGridDomiciliacionBancaria_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
			{
			// Actualiza las columnas exteriores que tiene datos
			objZalvovexGridSoloClassBancaria.RefrescarColumnasExternas();
			}
		/// <summary>
		/// Writes the proveedor code into the grid's active row, so
		/// objZalvovexTextEditorCodigoProveedor must already hold it.
		/// </summary>
		private void objZalvovexWinGridDomiciliacionBancaria_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
			{
				objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["PrRCod"].Value = objZalvovexTextEditorCodigoProveedor.Text;
			}

		/// <summary>
		/// Checks the delivery-address grid. Each row needs a code and a postal code that exists in
		/// the postal table, and codes must be unique. The last row is skipped when
		/// sonTodasCeldasVacias returns true for it, so a trailing blank row raises no errors.
		/// Returns false when any message was built.
		/// </summary>
		private bool comprobacionesErrorProviderDelegacion()
			{
			string strErrores = "";
			string strErroresFila = "";
			int intLinea = 0;

			string strCodigo = string.Empty;

			int intCosaRepetida = 0;
			int intLineaRepetida = 0;
			bool bSigue = true;

			for (int intIndex = 0; intIndex <= objZalvovexWinGridDireccionEntrega.Rows.Count - 1; intIndex++)
				{
				UltraGridRow ugr = objZalvovexWinGridDireccionEntrega.Rows[intIndex];

				if (intIndex != (objZalvovexWinGridDireccionEntrega.Rows.Count - 1) || !sonTodasCeldasVacias(ugr))
					{
					// intLinea counts only the rows that are checked; because only the last row
					// can be skipped, it still matches the row's position in the grid.
					intLinea = intLinea + 1;
					strErroresFila = "";

					if (ugr.Cells["PRRDICOD"].Value == System.DBNull.Value && ugr.Cells["PRRDICOD"].Value == System.DBNull.Value)
						{
						strErroresFila = strErroresFila + "  Columna \"Código\": Debe introducir un código obligatoriamente o borrar la fila\n";
						}

					if (ugr.Cells["CODIGOPOSTAL"].Text == "" && ugr.Cells["CODIGOPOSTAL"].Text == "")
						{
						strErroresFila = strErroresFila + "  Columna \"Código Postal\": Debe introducir un código postal obligatoriamente o borrar la fila\n";
						}

					// Each row's postal lookup asks BBDDOrathor.GetConexionPrincipal for a
					// connection instead of reusing one.
					if (ugr.Cells["CODIGOPOSTAL"].Text != "")
						{
						strCodigo = ugr.Cells["CODIGOPOSTAL"].Text.Trim();

						if (!VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strCodigo, BBDDOrathor.GetConexionPrincipal()))
							{
							strErroresFila = strErroresFila + "   Código:" + ugr.Cells["CODIGOPOSTAL"].Text + " ingresado en la  Columna \"Código Postal\" no es valido \n";
							}
						}

					if (strErroresFila != "")
						{
						strErrores = strErrores + "Fila " + Convert.ToString(intLinea) + ":\n" + strErroresFila;
						}
					}
				}

			// The duplicate scan on PRRDICOD compares trimmed, case-insensitive text and works as
			// in the bank grid: the first repeat found is reported with its position, and all
			// further scans stop.
			foreach (UltraGridRow ugr in objZalvovexWinGridDireccionEntrega.Rows)
				{
				if (ugr.Cells["PRRDICOD"].Value != System.DBNull.Value)
					{
					strCodigo = ugr.Cells["PRRDICOD"].Text;

					if (bSigue)
						{
						foreach (UltraGridRow ugrRecorre in objZalvovexWinGridDireccionEntrega.Rows)
							{
							intLineaRepetida++;
							// Un codigo y son codigos postiva no se pueden repetir
							if (ugrRecorre.Cells["PRRDICOD"].Text.ToUpper().Trim() == strCodigo.ToUpper().Trim())
								{
								intCosaRepetida++;
								if (intCosaRepetida > 1)
									{
									strErrores = strErrores + "Fila " + Convert.ToString(intLineaRepetida) + ":\n";
									strErrores += "   Columna \"Código \": Error Registro Duplicado \n";
									bSigue = false;
									}
								}
							}
						}

					intCosaRepetida = 0;
					intLineaRepetida = 0;
					}
				}

			if (!strErrores.Equals(""))
				{
				objErrorProviderGridDelegacion.SetError(objZalvovexWinGridDireccionEntrega, strErrores);
				bSigue = false;
				}
			else
				{
				objErrorProviderGridDelegacion.SetError(objZalvovexWinGridDireccionEntrega, "");
				}

			return bSigue;
			}
		private void objZalvovexButtonInsertarDireccion_Click(object sender, EventArgs e)
			{
			objZalvovexGridSoloClassDelegacion.CrearFilaVacia();
			}
		private void objZalvovexWinGridDireccionEntrega_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
			{
			if (e.Cell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
				{
				DataTable dtPostal = Busquedas.CodigosPostales();

				if (dtPostal.Rows.Count > 0)
					{
					// PRRDICPC receives column 2 of the search row, CODIGOPOSTAL column 0, and
					// Poblacion receives column 1.
					objZalvovexWinGridDireccionEntrega.Rows[e.Cell.Row.Index].Cells["PRRDICPC"].Value = Convert.ToString(dtPostal.Rows[0][2]).Trim();
					objZalvovexWinGridDireccionEntrega.Rows[e.Cell.Row.Index].Cells["CODIGOPOSTAL"].Value = Convert.ToString(dtPostal.Rows[0][0]).Trim();
					objZalvovexWinGridDireccionEntrega.Rows[e.Cell.Row.Index].Cells["Poblacion"].Value = Convert.ToString(dtPostal.Rows[0][1]).Trim();
					}
				}
			}

		//de la direccion de entrega
		private void objZalvovexWinGridDireccionEntrega_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
			{
				//al insertar fila en el grid ponemos del codigo del proveedor al vlor de la pestaña 1
				objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["PrRCod"].Value = objZalvovexTextEditorCodigoProveedor.Text;
			}

		/// <summary>
		/// Resolves a typed postal code when the CODIGOPOSTAL cell is left. If several postal
		/// records share the code, a filtered search runs and its first row supplies PrRDiCpC. With
		/// exactly one record, the code is read directly; with none, PrRDiCpC becomes 0. Every
		/// branch that sets a value then refreshes the external columns.
		/// </summary>
		private void objZalvovexWinGridDireccionEntrega_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
			{
			// ActiveCell is dereferenced here, so the handler expects a cell to be active whenever
			// it fires.
			if (objZalvovexWinGridDireccionEntrega.ActiveCell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
				{
				string registrobuscado=string.Empty;
				registrobuscado = objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CODIGOPOSTAL"].Text;
				//si reigstro no vacio busco
				if (!registrobuscado.ToString().Equals(""))
					{
					if(objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CODIGOPOSTAL"].Value != System.DBNull.Value)
					{
						if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(registrobuscado,BBDDOrathor.GetConexionPrincipal()))
						{
							// existe hay un registro como mínimo
							if(VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(registrobuscado,BBDDOrathor.GetConexionPrincipal())>1)
							{
								// hay mas de un registro
								DataTable dtPostal = Busquedas.CodigosPostales(registrobuscado);

								if (dtPostal.Rows.Count > 0)
								{
									objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["PrRDiCpC"].Value = Convert.ToString(dtPostal.Rows[0][2]).Trim();
									objZalvovexGridSoloClassDelegacion.RefrescarColumnasExternas();
								}
							}
							else
							{
								// Si hay un registro cambiamos los compos que tenemos en pantalla
								// sólo hay un registro
								//esto se utiliza para que nos ponga el cod en la base de datos
								objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["PrRDiCpC"].Value = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(registrobuscado.Trim(),BBDDOrathor.GetConexionPrincipal());
								//y con esto hacemos que nos ponga el valor externo que no haria falta pero
								// bueno...
								objZalvovexGridSoloClassDelegacion.RefrescarColumnasExternas();
							}
						}
						else
						{
							// Zero is written for an unknown code, so the row still carries a
							// numeric value; comprobacionesErrorProviderDelegacion reports the
							// unknown code when it validates the row.
							objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["PrRDiCpC"].Value = 0;
							objZalvovexGridSoloClassDelegacion.RefrescarColumnasExternas();
						}
					}
					}					
				}
			}

		#endregion

		#region Metodos tab Apoderado

		/// <summary>
		/// The postal code is mandatory only when the notary, the name or either surname is filled.
		/// A postal code that is filled and is not "0" must exist in the postal table. Example:
		/// with all four fields empty and postal "0", the method returns true without any lookup.
		/// Errors are shown on the población editor, not on the postal editor.
		/// </summary>
		private bool comprobacionesErrorProviderApoderado()
			{
			bool bSigue = true;

			string strPostal = objZalvovexTextEditorPostalApoderado.Text.Trim();

			if(objZalvovexTextEditor_Notario.Text != "" ||
				objZalvovexTextEditor_NombreApoderado.Text != "" ||
				objZalvovexTextEditor_ApellidoApoderado.Text != "" ||
				objZalvovexTextEditor_ApellidoApoderado2.Text != "")
				{
				if (strPostal.Equals(string.Empty))
					{
					objErrorProviderPostalApoderado.SetError(objZalvovexTextEditor_PoblacionApoderado, "Codigo Postal no existe o no se ha ingresado correctamente");
					bSigue = false;
					}
				}

			if (bSigue && strPostal != "" && strPostal != "0")
				{
				if (strPostal != "" && VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strPostal,BBDDOrathor.GetConexionPrincipal()))
					{
					// On success, both the postal error and the tab-level error on
					// objLabel_Posicion are cleared.
					objErrorProviderPostalApoderado.SetError(objZalvovexTextEditor_PoblacionApoderado, "");
					objErrorProviderTabApoderado.SetError(objLabel_Posicion, "");
					}
				else
					{
					objErrorProviderPostalApoderado.SetError(objZalvovexTextEditor_PoblacionApoderado, "Codigo Postal no existe o no se ha ingresado correctamente");
					bSigue = false;
					}
				}

			return bSigue;
			}

		/// <summary>
		/// Fills the visible postal code, the población and the postal-code key editors from
		/// columns 0, 1 and 2 of the first search row, then clears the postal error. Exceptions are
		/// logged and shown through the standard error message, with BrariTorException caught
		/// before the general case.
		/// </summary>
		private void objZalvovexButton_BuscarPostalApoderado_Click(object sender, EventArgs e)
			{
			try
				{
				DataTable dtPostal = Busquedas.CodigosPostales();

				if (dtPostal.Rows.Count > 0)
					{
					objZalvovexTextEditorPostalApoderado.Text = Convert.ToString(dtPostal.Rows[0][0]).Trim();
					objZalvovexTextEditor_PoblacionApoderado.Text = Convert.ToString(dtPostal.Rows[0][1]).Trim();
					objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(dtPostal.Rows[0][2]).Trim();
					objErrorProviderPostalApoderado.SetError(objZalvovexTextEditor_PoblacionApoderado, "");
					}

				}
			catch (BrariTorException exGeneral)
				{
				Log.LogException(exGeneral);
				LogicaNegocio.MensajeErrorEstandar(exGeneral);
				}
			catch (Exception ex)
				{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}


		/// <summary>
		/// Any edit clears the postal error, so it reappears only on the next validation.
		/// </summary>
		private void objZalvovexTextEditorPostalApoderado_ValueChanged(object sender, EventArgs e)
			{
			objErrorProviderPostalApoderado.SetError(objZalvovexTextEditor_PoblacionApoderado, "");
			}
		/// <summary>
		/// Resolves the code the same way as the delivery grid but on the apoderado editors.
		/// Several matches run a filtered search that overwrites all three editors. One match hands
		/// off to ActualizarCamposExternosProveedor. No match, or empty text, clears the población.
		/// </summary>
		private void objZalvovexTextEditorPostalApoderado_Leave(object sender, EventArgs e)
			{
			string registrobuscado = objZalvovexTextEditorPostalApoderado.Text;
			//si reigstro no vacio busco
			if (!registrobuscado.ToString().Equals(""))
				{
				if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(registrobuscado,BBDDOrathor.GetConexionPrincipal()))
					{
					// existe hay un registro como mínimo
					if(VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(registrobuscado,BBDDOrathor.GetConexionPrincipal())>1)
					{
						// hay mas de un registro
						DataTable dtPostal = Busquedas.CodigosPostales(registrobuscado);

						if (dtPostal.Rows.Count > 0)
						{
							//columna c.postal
							objZalvovexTextEditorPostalApoderado.Text = Convert.ToString(dtPostal.Rows[0][0]).Trim();
							//columna poblacion
							objZalvovexTextEditor_PoblacionApoderado.Text = Convert.ToString(dtPostal.Rows[0][1]).Trim();
							//columna cod postal campo codigo
							objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(dtPostal.Rows[0][2]).Trim();
						}
					}
					else
					{
						// Si hay un registro cambiamos los compos que tenemos en pantalla
						//esto se utiliza para que nos ponga el cod en la base de datos
						ActualizarCamposExternosProveedor();
					}
					}
				else
				{	
					objZalvovexTextEditor_PoblacionApoderado.Text = "";
				}
			}
			else
				{
				objZalvovexTextEditor_PoblacionApoderado.Text = "";
				}
			}

		#endregion

		#region Metodos propios pantalla 

		/// <summary>
		/// Enter (13) or Tab (9) reloads the header by key through objClassCabeceraProveedores. The
		/// non-short-circuit | evaluates both comparisons and gives the same result as || here.
		/// </summary>
		private void FormProveedores_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyValue == 13 | e.KeyValue == 9)
				{
				objClassCabeceraProveedores.RefrescarPorClave();				
				}
			}

		private void FormProveedores_Closed(object sender, EventArgs e)
			{
			}

		private void FormProveedores_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
			}

		#endregion

		#region Tab seleccionado

		/// <summary>
		/// Acts only while the proveedor code is empty, is "0" or is missing from the RePro table;
		/// otherwise a tab change does nothing. bCambioTab alternates between calls. The first call
		/// jumps back to tab 0, focuses the DNI editor and offers to confirm, and the next call
		/// only checks the NIF and resets the flag.
		/// </summary>
		private void objZalvovexTabControlProductos_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
			{
			try
				{
				// Convert.ToInt64 is reached only for non-empty text other than "0"; it throws on
				// non-numeric text, which the catch blocks below log and report.
				if (objZalvovexTextEditor_Codigo.Text.Equals("") || objZalvovexTextEditor_Codigo.Text.Equals("0") || !VelvoRia.SQLOrathor.Tablas.RePro.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text),BBDDOrathor.GetConexionPrincipal()))
					{
					/*** Me apaño este IF para que se ejecute solo una vez y no por cada grid ***/
					if (!bCambioTab)
						{
						bCambioTab = true;

						// reseteamos las pestañas compuestas (no control de error)
						// para eso hacemos clic primero en la pestaña 1
						this.objZalvovexTabControlProductos.Tabs[0].Selected= true;
						this.objZalvovexTextEditorDni.Focus();
						DialogResult SIONO = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El Proveedor aun no esta creado, si esta usted creándolo por primera vez primero debera confirmar." + "\n" + "¿Desea Confirmar ahora?"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
						// Confirmation happens only on Yes and when comprobacionesErrorProvider
						// passes. The secondary tabs are then initialised with the code now in
						// objZalvovexTextEditor_Codigo, and the header and external fields are
						// reloaded.
						if (SIONO.Equals(DialogResult.Yes) && comprobacionesErrorProvider())
							{
							objClassCabeceraProveedores.Confirmar();
							InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text));						
							llenarCabeceraLectura();
							ActualizarCamposExternos();
							}
						}
					else
						{
						//AQUI COMPROBAMOS SI HA METIDO EL NIF CORRECTO O NO
						if(!objZalvovexTextEditorDni.Text.Equals(""))
							{
							ComprobarNif(objZalvovexTextEditorDni.Text);
							}
						bCambioTab = false;
						}
					}
				}
			catch (BrariTorException exGeneral)
				{
				Log.LogException(exGeneral);
				LogicaNegocio.MensajeErrorEstandar(exGeneral);
				}
			catch (Exception ex)
				{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}

		/// <summary>
		/// On load, a DNI that is already present is checked once through ComprobarNif.
		/// </summary>
		private void FormProveedores_Load(object sender, EventArgs e)
			{
			if(!objZalvovexTextEditorDni.Text.Equals(""))
				{
				ComprobarNif(objZalvovexTextEditorDni.Text);
				}
			}

		#endregion

		#region Metodos tab SRI

		/// <summary>
		/// Checks the SRI grid: in rows that have both dates, the registration date may not be
		/// earlier than the emission date. Example: emission 10/03 with registration 05/03 gives a
		/// message for that row. Rows missing either date are not checked, and intLinea counts
		/// every row, so row numbers match the grid.
		/// </summary>
		private bool comprobacionErroresSRI()
			{
			bool bSigue = true;
			string strErrores = string.Empty;
			string strErroresFila = string.Empty;
			int intLinea = 1;
			foreach (UltraGridRow ugr in objZalvovexWinGridSRI.Rows)
				{
				strErroresFila = string.Empty;
				if (ugr.Cells["PrRSRIFReg"].Value != DBNull.Value &&
					ugr.Cells["PrRSRIFEmi"].Value != DBNull.Value)
					{				
					// DateTime.Parse reads the cell text in the current culture and throws on text
					// it cannot parse.
					DateTime fechaEmision = DateTime.Parse(ugr.Cells["PrRSRIFEmi"].Text);
					DateTime fechaRegistro = DateTime.Parse(ugr.Cells["PrRSRIFReg"].Text);

					if (fechaRegistro < fechaEmision)
						{
						strErroresFila = strErroresFila + "  Columna \"F. Registro\": Error la fecha de registro es menor que la de emisión.\n";
						}
					}
				if(strErroresFila != string.Empty)
					{
					strErrores = strErrores + "Fila " + intLinea.ToString() + ":\n" + strErroresFila;
					}
				intLinea++;
				}
			if(strErrores != string.Empty)
				{
				bSigue = false;
				// Errors are attached to objLabelSRI with the icon at the top right, not to the
				// grid.
				objErrorProviderSRI.SetIconAlignment(objLabelSRI, ErrorIconAlignment.TopRight);
				objErrorProviderSRI.SetError(objLabelSRI, strErrores);
				}
			else
				{
				objErrorProviderSRI.SetError(objLabelSRI, string.Empty);
				}
			return bSigue;
			}

		private void objZalvovexButtonNuevaLineaSRI_Click(object sender, EventArgs e)
			{
			objZalvovexGridSoloClassSRI.CrearFilaVacia();
			}

		private void objZalvovexWinGridSRI_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
			{
			// objZalvovexTextEditor_Codigo must already hold a number here. Convert.ToInt64 throws on
			// empty or non-numeric text.
			e.Row.Cells["PrRCod"].Value = Convert.ToInt64(objZalvovexTextEditor_Codigo.Text);
			// Sets the default document type and active flag for a new SRI row; the type value
			// keeps its trailing space exactly as written.
			e.Row.Cells["PrRSRITipDoc"].Value = "1 ";
			e.Row.Cells["PrRSRIAct"].Value = "S";
			}
		#endregion
		}
	}

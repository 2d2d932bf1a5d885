/*
 * Validates the reservation form and fills derived values into its editors and grids. The
 * ComprobacionErrorProviders*, ComprobacionErrorSalir, ValidarFechas and ValidarGrids methods read
 * editors or grid rows and check them against fixed ranges or against lookups on the main database
 * connection. They set an ErrorProvider message beside the control, or clear it with an empty
 * string so a stale message disappears once the value is corrected, and return false on any
 * failure. Form fields such as dPorcMinEntrada, dImporteSeñal, bFacturaAlFinal, sEstados,
 * sCodigoEmpresa and iCodigoReserva are shared inputs set elsewhere in the form.
 * CargarDatosFormaPago derives the payment amounts that the two payment checks later verify, with
 * bFacturaAlFinal sending the remainder to Fase II or Fase IV.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using WelriTor;
using AlnoTra;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using BrariTor;

using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public partial class FormReservas : Form, IScreenId
    {
        /// <summary>
        /// Checks the payment tab: minimum down payment, non-negative phase amounts, the
        /// appointment date and the hour. Every check runs even after an earlier one fails, so all
        /// wrong fields get their message in one pass.
        /// </summary>
        private bool ComprobacionErrorProvidersFormaPago()
        {
            bool bCorrecto = true;
            // Separate flag so the hour range check is skipped once the minutes are already
            // invalid, keeping the minutes message visible.
            bool bCorrectoHora = true;
            int iInicioDecimal = 0;
            string sHora = string.Empty;
            string svalor = "0", svalor2 = "0";
            decimal dSuma = 0;

            //---------------  Entrega  ---------------  
            //Entrega Valid
            dSuma = Math.Round(((UltraCurrencyEditor)objZalvovexCurrencyEditorPrecioVenta).Value * (dPorcMinEntrada / 100), 2);
            // The minimum is the sale price times dPorcMinEntrada percent, rounded to cents: a
            // price of 150000 with 10 gives 15000.00, and any entrega below that is rejected.
            if (((UltraCurrencyEditor)objZalvovexCurrencyEditorImporteEntrada).Value < (dSuma))
            {
                objErrorProviderImporteEntrada.SetError(objZalvovexCurrencyEditorImporteEntrada, "La entrega mínima definida es " + (dSuma));
                bCorrecto = false;
            }
            else
            {
                objErrorProviderImporteEntrada.SetError(objZalvovexCurrencyEditorImporteEntrada, "");
            }

            //Otras fases
            if (((UltraCurrencyEditor)objZalvovexCurrencyEditorImporteFII).Value < (0))
            {
                objErrorProviderValidaImporte1.SetError(objZalvovexCurrencyEditorImporteFII, "El importe minimo de Fase II debe ser 0");
                bCorrecto = false;
            }
            else
            {
               objErrorProviderValidaImporte1.SetError(objZalvovexCurrencyEditorImporteFII, "");
            }
            if (((UltraCurrencyEditor)objZalvovexCurrencyEditorImporteFIV).Value < (0))
            {
                objErrorProviderValidaImporte2.SetError(objZalvovexCurrencyEditorImporteFIV, "El importe minimo de Fase IV debe ser 0");
                bCorrecto = false;
            }
            else
            {
                objErrorProviderValidaImporte2.SetError(objZalvovexCurrencyEditorImporteFIV, "");
            }

            //---------------  Fecha y Hora ---------------  
            //Fecha Valid.
            if (((UltraDateTimeEditor)objZalvovexDateTimeEditorFecha).Value == null)
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "Debe introducir una Fecha de Cita");
                bCorrecto = false;
            }
            else if (Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFecha).Value) < Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaReserva).Value))
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "La Fecha de Cita no puede ser menor a la Fecha de Reserva ");
                bCorrecto = false;
            }
            else if (((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaEntrega).Value != null && Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFecha).Value) > Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaEntrega).Value))
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "La Fecha de Cita no puede ser mayor a la Fecha de Entrega ");
                bCorrecto = false;
            }
            else
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
            }
            //Hora Validt.
            sHora = Convert.ToString(((UltraNumericEditor)objZalvovexNumericEditorHora).Value);
            // The hour editor holds hours and minutes as one decimal, split at the comma or dot:
            // 9,30 gives svalor "9" and svalor2 "30". With no separator, the whole value is the
            // hour and the minutes keep "0"; an empty editor keeps both parts at "0".
            iInicioDecimal = sHora.IndexOfAny(new char[] { ',', '.' });
            if (iInicioDecimal != -1)
            {
                svalor = sHora.Substring(0, iInicioDecimal);
                svalor2 = sHora.Substring((iInicioDecimal + 1));
            }
            else if (sHora != string.Empty)
            {
                svalor = sHora;
            }
            // A single digit after the separator counts as tens of minutes, so "9,5" becomes "50"
            // and reads as 9:50, not 9:05.
            if (svalor2.Length == 1)
            {
                svalor2 += "0";
            }
            // Minutes are checked first and must fall in 0..59; "9,75" fails here.
            if (Convert.ToInt32(svalor2) >= 0 && Convert.ToInt32(svalor2) < 60)
            {
                objErrorProviderHora.SetError(objZalvovexNumericEditorHora, "");
            }
            else
            {
                objErrorProviderHora.SetError(objZalvovexNumericEditorHora, "Debe introducir una hora válida");
                bCorrecto = false;
                bCorrectoHora = false;
            }
            if (bCorrectoHora)
            {
                // Hours must fall in 0..23, so "25,00" passes the minutes check but fails here.
                if (Convert.ToInt32(svalor) >= 0 && Convert.ToInt32(svalor) <= 23)
                {
                    objErrorProviderHora.SetError(objZalvovexNumericEditorHora, "");
                }
                else
                {
                    objErrorProviderHora.SetError(objZalvovexNumericEditorHora, "Debe introducir una hora válida");
                    bCorrecto = false;
                }
            }
            return bCorrecto;
        }

        /// <summary>
        /// Checks the terminación code against the promotion's terminaciones in the database; an
        /// empty editor or a code of 0 skips the lookup and passes.
        /// </summary>
        private bool ComprobacionErrorProvidersTerminaciones()
        {
            bool bCorrecto = true;
            if ((((UltraNumericEditor)objZalvovexNumericEditorCodigoTerminacion).Value) != System.DBNull.Value
                && Convert.ToInt64(((UltraNumericEditor)objZalvovexNumericEditorCodigoTerminacion).Value) != 0)
            {
                if (Net08Terminaciones.Existe(sCodigoPromocion,
                        Convert.ToInt32(((UltraNumericEditor)objZalvovexNumericEditorCodigoTerminacion).Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderTerminacion.SetError(objZalvovexNumericEditorCodigoTerminacion, "");
                    // A valid code also clears the message on the terminaciones tab label.
                    objErrorProviderTabTerminaciones.SetError(objLabel_Posicion, "");
                }
                else
                {
                    objErrorProviderTerminacion.SetError(objZalvovexNumericEditorCodigoTerminacion, "Terminación no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            return bCorrecto;
        }

        /// <summary>
        /// Validates the extras grid: duplicate codes, missing or unknown codes and a quantity
        /// above zero. Messages are gathered into one text shown on the grid's ErrorProvider, and
        /// any message makes the result false.
        /// </summary>
        private bool ComprobacionErrorProvidersExtras()
        {
            bool bCorrecto = true;
            string svalida = string.Empty;
            string scod = string.Empty;
            int j = 0;
            int i = 0;
            int f = 0;
            // f is the 1-based row number used in the messages for the current row.
            foreach (UltraGridRow fila in objZalvovexWinGridExtras.Rows)
            {
                f++;
                scod = fila.Cells["CODIGOEXTRA"].Text;
                // The duplicate scan runs only until the first duplicate is found. The inner loop
                // counts rows with the same trimmed, case-insensitive code; from the second match
                // on, it reports that row's position j. With codes A, B, A, the scan for row 1
                // reports row 3.
                if (bCorrecto == true)
                {
                    foreach (UltraGridRow ProdF in objZalvovexWinGridExtras.Rows)
                    {
                        j++;
                        if (ProdF.Cells["CODIGOEXTRA"].Text.Trim().ToUpper() == scod.Trim().ToUpper())
                        {
                            i++;
                            if (i > 1)
                            {
                                svalida = svalida + "Fila " + j + "  Columna \"Código\": " + "Código de Extra Duplicado" + "\n";
                                bCorrecto = false;
                            }
                        }
                    }
                }
                // Reset so the next outer row counts its matches and positions from the start.
                i = 0;
                j = 0;

                if (fila.Cells["CODIGOEXTRA"].Value == System.DBNull.Value)
                {
                    svalida = svalida + "Fila " + Convert.ToString(f) + "  Columna \"" + "Código" + "\": Debe introducir un código de extra" + "\n";
                }
                else if (Net08Extras.Existe(sCodigoPromocion,
                    Convert.ToInt32(fila.Cells["CODIGOEXTRA"].Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    svalida = svalida + "Fila " + Convert.ToString(f) + "  Columna \"" + "Código" + "\": " + fila.Cells["CODIGOEXTRA"].Text + " Código Inválido" + "\n";
                }
                if (fila.Cells["CANTIDAD"].Value == System.DBNull.Value || Convert.ToInt64(fila.Cells["CANTIDAD"].Value) == 0)
                {
                    svalida = svalida + "Fila " + Convert.ToString(f) + "  Columna \"" + "Cantidad" + "\": Debe introducir un cantidad mayor a 0";
                }
            }
            // A non-empty text is the signal of failure here, so row problems that did not set
            // bCorrecto directly still make the method return false.
            if (svalida.Equals(string.Empty) == false)
            {
                objErrorProviderGridExtras.SetError(objZalvovexWinGridExtras, svalida);
                bCorrecto = false;
            }
            else
            {
                objErrorProviderGridExtras.SetError(objZalvovexWinGridExtras, "");
            }
            return bCorrecto;
        }

        /// <summary>
        /// Checks that the stored breakdown of the pending phase adds up to the amount shown before
        /// leaving the form. bFacturaAlFinal selects which phase is compared, matching where
        /// CargarDatosFormaPago put the remainder.
        /// </summary>
        private bool ComprobacionErrorSalir()
        {
            bool bCorrecto = true;
            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            if ((bFacturaAlFinal))
            {
                // With invoicing at the end, the Fase IV net total saved for this reservation and
                // company must equal the Fase IV editor.
                if (ReFas4.ImporteTotalNeto(iCodigoReserva, sCodigoEmpresa,
                    conexion) !=
                    ((UltraCurrencyEditor)objZalvovexCurrencyEditorImporteFIV).Value)
                {
                    objErrorProviderValidaImporte2.SetError(objZalvovexCurrencyEditorImporteFIV, "El desglose de la Fase IV no coincide con el Importe a desglosar");
                    // The payment-tab label also gets a message, so the error is visible from
                    // another tab.
                    objErrorProviderTabFPagos.SetError(objLabel_Posicion, "Forma Pago:" + "   " + "Existen Errores aqui verifique e ingrese datos correctos");
                    bCorrecto = false;
                }
                else
                {
                    objErrorProviderValidaImporte2.SetError(objZalvovexCurrencyEditorImporteFIV, "");
                    objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");
                }
            }
            else
            {
                // Otherwise the Fase II breakdown, read with a fixed 1 as its second argument,
                // must equal the Fase II editor.
                if (
                    Res_F2.ImporteTotalNeto(iCodigoReserva, 1,
                                            sCodigoEmpresa,
                                            conexion) !=
                    ((UltraCurrencyEditor)objZalvovexCurrencyEditorImporteFII).Value)
                {
                    objErrorProviderValidaImporte1.SetError(objZalvovexCurrencyEditorImporteFII, "El desglose de la Fase II no coincide con el Importe a desglosar");
                    objErrorProviderTabFPagos.SetError(objLabel_Posicion, "Forma Pago:" + "   " + "Existen Errores aqui verifique e ingrese datos correctos");
                    bCorrecto = false;
                }
                else
                {
                    objErrorProviderValidaImporte1.SetError(objZalvovexCurrencyEditorImporteFII, "");
                    objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");
                }
            }
            return bCorrecto;
        }

        /// <summary>
        /// Validates the end-of-validity date against the reservation and delivery dates, then the
        /// postal code when one is typed.
        /// </summary>
        private bool ValidarFechas()
        {

            bool bdatos = true;

            if (((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaFin).Value == null)
            {
                objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "Debe introducir una fecha de fin de validez");
                bdatos = false;
            }
            else
            {
                DateTime dtFechaI = ((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaFin).DateTime;
                // Converting both values to short-date text and back drops the time part, so an
                // end date on the same day as the reservation passes even if its time is earlier.
                if (DateTime.Parse(dtFechaI.ToShortDateString()) < DateTime.Parse(((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaReserva).DateTime.ToShortDateString()))
                {
                    objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "La Fecha de Fin de Validez no puede ser menor a la Fecha de Reserva ");
                    bdatos = false;
                }
                else if (((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaEntrega).Value != null)
                {
                    if (Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaFin).Value) > Convert.ToDateTime(((UltraDateTimeEditor)objZalvovexDateTimeEditorFechaEntrega).Value))
                    {
                        objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "La Fecha de Fin de Validez no puede ser mayor a la Fecha de Entrega ");
                        bdatos = false;
                    }
                    else
                    {
                        objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "");
                    }
                }
                else
                {
                    objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "");
                }
            }
            // An empty postal code is allowed; a typed one must exist as a town in the database.
            if (objZalvovexTextEditorPostal.Text.Trim() != "")
            {
                if (CPostale.ExistePoblacion(objZalvovexTextEditorPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) == true)
                {
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
                }
                else
                {
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    bdatos = false;
                }
            }
            return bdatos;
        }

        /// <summary>
        /// Validates the señales grid and the titulares grid, returning false if any rule fails.
        /// Señal rows are checked one by one; titular problems are gathered into one message on the
        /// titulares grid.
        /// </summary>
        private bool ValidarGrids()
        {
            decimal dImporte = 0;
            bool bdatos = true;
            string svalida = string.Empty;
            string scod = string.Empty;
            int j = 0;
            int i = 0;
            int f = 0;
            int iPrincipales = 0;
            int j2 = 0;
            #region Señales
            foreach (UltraGridRow ProdF in objZalvovexWinGridSeñales.Rows)
            {
                // An empty RESIMP cell counts as 0, which fails whenever a minimum señal is set.
                dImporte = ((ProdF.Cells["RESIMP"].Value).ToString() == string.Empty ?

                    0 : (decimal)ProdF.Cells["RESIMP"].Value);

                if (dImporte < dImporteSeñal)
                {
                    // The grid's message is rewritten on every row, so the text left shown comes
                    // from the last row, while bdatos stays false once any row falls short.
                    objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "La señal mínima definida es  " + dImporteSeñal);
                    bdatos = false;
                }
                else
                {
                    objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "");
                }
            }
            #endregion
            #region Titulares
            double dPUso = 0;
            double dPCom = 0;


            foreach (UltraGridRow fila in objZalvovexWinGridTitulares.Rows)
            {
                f++;
                scod = fila.Cells["RETCOD"].Text;
                // Same duplicate scan as in the extras check: it stops after the first duplicate
                // and reports the position of the repeated titular.
                if (bdatos == true)
                {
                    foreach (UltraGridRow fila2 in objZalvovexWinGridTitulares.Rows)
                    {
                        j++;
                        if (fila2.Cells["RETCOD"].Text.Trim().ToUpper() == scod.Trim().ToUpper())
                        {
                            i++;
                            if (i > 1)
                            {
                                svalida = svalida + "Fila " + j + "  Columna \"" + "Titular" + "\": Titular Duplicado" + "\n";
                                bdatos = false;
                            }
                        }
                    }
                }
                i = 0;
                j = 0;
                if (fila.Cells["RETCOD"].Value == System.DBNull.Value)
                {
                    svalida = svalida + "Fila " + Convert.ToString(f) + "  Columna \"Titular\": Debe introducir un Titular" + "\n";
                }
                else if (VelvoRia.SQLOrathor.Tablas.Clientes.Existe(fila.Cells["RETCOD"].Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    svalida = svalida + "Fila " + Convert.ToString(f) + "  Columna \"Titular\": " + fila.Cells["RETCOD"].Text + " Código Inválido" + "\n";
                }
                //para los Titulares Principales en caso de ingresar una reserva nueva o una señal
                //que el operador no modifica
                foreach (UltraGridRow fila2 in objZalvovexWinGridTitulares.Rows)
                {
                    j++;

                    if (fila2.Cells["RETTIP"].Text.Trim() == "Principal")
                    {
                        i++;

                        if (i > 1)
                        {
                            iPrincipales = iPrincipales + 1;
                            bdatos = false;
                        }
                    }
                }
                i = 0;
                j = 0;
                j2 = 0;
                // j2 counts non-principal rows. If it equals the row count, no principal exists:
                // with three rows, all "Secundario", j2 is 3.
                foreach (UltraGridRow fila2 in objZalvovexWinGridTitulares.Rows)
                {
                    j++;
                    if (fila2.Cells["RETTIP"].Text.Trim() != "Principal")
                    {
                        j2++;
                    }
                }

                i = 0;
                j = 0;


                // Sums the usage and ownership percentages of all rows; empty cells add nothing.
                if (((fila.Cells["RETPUSU"].Value) != System.DBNull.Value))
                {
                    dPUso = dPUso + double.Parse(fila.Cells["RETPUSU"].Text.Trim());
                }
                if (((fila.Cells["RETPCOM"].Value) != System.DBNull.Value))
                {
                    dPCom = dPCom + double.Parse(fila.Cells["RETPCOM"].Text.Trim());
                }
            }

            if (objZalvovexWinGridTitulares.Rows.Count > 0)
            {
                // A total of exactly 100 or exactly 0 is accepted: 60 + 40 passes, 60 + 30 does
                // not, and leaving every cell empty passes too.
                if (dPUso != 100 && dPUso != 0)
                {
                    svalida = svalida + "   " + "Columna \"%U\": La suma debe ser igual 100%," + "\n";
                }
                if (dPCom != 100 && dPCom != 0)
                {
                    svalida = svalida + "   " + "Columna \"%C\": La suma debe ser igual 100%," + "\n";
                }
                if (iPrincipales > 0)
                {
                    svalida = svalida + "   " + "Columna \"Tipo\": Existe más de un Titular Principal" + "\n";
                }
                if (j2 == objZalvovexWinGridTitulares.Rows.Count)
                {
                    svalida = svalida + "   " + "Columna \"Tipo\": Debe ingresar un Titular Principal" + "\n";
                }
                dPUso = 0; dPCom = 0;iPrincipales = 0;
                j2 = 0;
            }
            else
            {
                // An empty titulares grid is reported as a missing titular.
                svalida = svalida + "   " + "Columna \"Titular\": Debe ingresar al menos un Titular" + "\n";
            }

            if (svalida.Equals(string.Empty) == false)
            {
                objErrorProviderGridTitulares.SetError(objZalvovexWinGridTitulares, svalida);
                bdatos = false;
            }
            else
            {
                objErrorProviderGridTitulares.SetError(objZalvovexWinGridTitulares, "");
            }

            return bdatos;
            #endregion
        }

        /// <summary>
        /// Sets bExterna when the configured CIF, once decrypted, equals a fixed literal and the
        /// current company is marked external. The field is only ever set to true here, so once
        /// true it stays true on later calls.
        /// </summary>
        private bool ValidarProcesoExterno()
        {

            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            BrariTor.EncripcionHexadecimal oEncriptador = new BrariTor.EncripcionHexadecimal();
            // TieneCIF is read up to three times; null or empty skips decryption entirely.
            if (NetConfiguraciones.TieneCIF(conexion) != null && NetConfiguraciones.TieneCIF(conexion) != "")
            {
                String sCIFGenerico = oEncriptador.Desencriptar(NetConfiguraciones.TieneCIF(conexion));
                if (sCIFGenerico.Equals("0000000000001"))
                {
                    if (Empresa.Externa(sCodigoEmpresa, conexion))
                    {
                        bExterna = true;
                    }
                }
            }
            return bExterna;
        }

        /// <summary>
        /// Fills the active señales row with default values for a new señal. It needs an active
        /// row, and it uses the form's company, reservation and minimum señal amount.
        /// </summary>
        private void InsertarValoresDefectoSeñales()
        {
            objZalvovexWinGridSeñales.ActiveRow.Cells["EMIBCOD"].Value = sCodigoEmpresa.Trim();
            objZalvovexWinGridSeñales.ActiveRow.Cells["RENRO"].Value = iCodigoReserva;
            objZalvovexWinGridSeñales.ActiveRow.Cells["REREN"].Value = 1;
            // In state "A" the señal number starts at 1. Otherwise the next number comes from the
            // database for this company, reservation and renewal, and the renewal editor must hold
            // a whole number.
            if (sEstados == "A") { objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRO"].Value = 1; }
            else
            {
                objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRO"].Value = Sennales.Secuencial(sCodigoEmpresa, iCodigoReserva, Convert.ToInt64(objZalvovexTextEditorNumRenovacion.Text.Trim()), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESDOC"].Value = "-";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESFEC"].Value = FuncionesGenericas.GetFechaHoraServidor(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESTIP"].Value = "E";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Value = "N";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = dImporteSeñal;
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESAMP"].Value = "N";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = 0;
            // With IVA set to 0 just above, the total equals the minimum señal amount.
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = dImporteSeñal + Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value);
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESASTO"].Value = 0;
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESNROF"].Value = 0;
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESSERF"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBPA"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBDC"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESBIC"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESBAN"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESAGE"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESCTA"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESDC"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRTA"].Value = "";
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESFEVTO"].Value = DateTime.Parse("1/1/0001");
        }

        /// <summary>
        /// Fills town, province and country from the typed postal code. The numeric code is looked
        /// up first, and the three descriptions are then read with that number, so it must convert
        /// to Int64.
        /// </summary>
        private void DatosPostal()
        {
            objZalvovexNumericEditorPostal.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal
                                               (objZalvovexTextEditorPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditorDescripcionPostal.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Splits the active señal row's amount, read as including IVA, into base and IVA using the
        /// IVA percentage editor. With 121 at 21 %, the base is 121 / 1.21 = 100.00, IVA is 21.00
        /// and the total stays 121.
        /// </summary>
        private void CalculoNuevaSeñal()
        {
            decimal dImpSeñal = 0;
            decimal dImpSeñalB = 0;
            decimal dImpSeñalI = 0;
            decimal dImpSeñalT = 0;


            dImpSeñal = ((objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value).ToString() == string.Empty ?

                0 : Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value));

            dImpSeñalB = System.Math.Round((dImpSeñal / (1 + (Convert.ToDecimal(objZalvovexTextEditorIvaPorcentaje.Text.Trim()) / 100))), 2);
            // IVA is taken as the remainder, so base plus IVA always equals the entered amount
            // even after rounding.
            dImpSeñalI = System.Math.Round((dImpSeñal - dImpSeñalB), 2);
            dImpSeñalT = dImpSeñal;

            // RESIMP is overwritten with the base, so the gross amount survives only in RESTOT
            // after this call.
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = dImpSeñalB;
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = dImpSeñalI;
            objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = dImpSeñalT;

        }

        /// <summary>
        /// Loads the product prices and derives the payment amounts. For example, a sale price of
        /// 200000 with 20 % minimum entrega and a 120000 mortgage gives an entrega of 40000 and a
        /// remainder of 40000.
        /// </summary>
        private void CargarDatosFormaPago()
        {
            objZalvovexCurrencyEditorPrecioBase.Value = VelvoRia.SQLOrathor.Tablas.Producto.PrecioBaseReserva(sCodigoProducto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexCurrencyEditorPrecioVenta.Value = VelvoRia.SQLOrathor.Tablas.Producto.PrecioVentaReserva(sCodigoProducto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // Free amounts are the difference between the sale price and the base price.
            objZalvovexCurrencyEditorImportesLibres.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorPrecioBase.Value;
            objZalvovexCurrencyEditorImporteHipoteca.Value = VelvoRia.SQLOrathor.Tablas.Producto.ImporteHipReserva(sCodigoProducto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // The default entrega is written only for an unconfirmed reservation in state "A" with
            // a minimum percentage set; otherwise the entrega already in the editor is kept.
            if (bConfirmar == false && sEstados == "A" && dPorcMinEntrada != 0)
            {
                objZalvovexCurrencyEditorImporteEntrada.Value = Math.Round((objZalvovexCurrencyEditorPrecioVenta.Value * (dPorcMinEntrada / 100)), 2);
            }
            // The amount still to bring is the entrega minus the señales already paid.
            objZalvovexCurrencyEditorImporteTraer.Value = objZalvovexCurrencyEditorImporteEntrada.Value - objZalvovexCurrencyEditorImporteSeñales.Value;
            // The remainder after entrega and mortgage goes to exactly one phase: Fase II
            // normally, or Fase IV when invoicing at the end, with the other phase set to 0.
            if (bFacturaAlFinal == false)
            {
                objZalvovexCurrencyEditorImporteFII.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value -
                    objZalvovexCurrencyEditorImporteHipoteca.Value;
                objZalvovexCurrencyEditorImporteFIV.Value = 0;
            }
            else
            {
                objZalvovexCurrencyEditorImporteFII.Value = 0;
                objZalvovexCurrencyEditorImporteFIV.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value-
                    objZalvovexCurrencyEditorImporteHipoteca.Value;
            }
        }
    }
}

/*
 * Checks the promotion form's tabs before a save and fills lookup fields from search dialogs.
 * comprobacionErrorTab runs one check per tab area. Each check marks its own fields or grids
 * through ErrorProvider messages and returns whether it passed. The results then set or clear a
 * tab-level ErrorProvider on objLabel_Posicion, and the method returns how many tabs passed. The
 * search button handlers take the first row of a Busquedas table and copy its columns into code
 * and description editors, some then refreshing dependent fields. Both exception kinds are logged
 * and shown with the standard error message.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using ORATHOR.LogicaDeNegocio;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using Infragistics.Excel;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromociones : Form, IScreenId
    {
        #region COMPROBACIONES DE ERROR PROVIDER

        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider
        /// </summary>
        /// <returns></returns>
        private int comprobacionErrorTab()
        {
            // Counts the tabs that pass validation, so the result ranges from 0 to 6. For example,
            // if General and Notaria fail and the rest pass, the result is 4. Each tab's indicator
            // is an ErrorProvider on objLabel_Posicion, and SetError with an empty string clears
            // it.
            int iCamposObligatorios = 0;
            // The Fecha Entrega and Datos Constructivos grids share one tab indicator. This
            // counter reaches 2 only when both of their checks pass, and only then does that tab
            // add to the total.
            int iCountErrorProviderGridConstructivos = 0;
            
            // Every check runs whatever the earlier results were, so one call refreshes the field
            // and grid marks on all tabs. Stopping at the first failure would leave stale marks on
            // the later tabs.
            if (ComprobacionesErrorProviderGeneral() == true)
            {
                iCamposObligatorios++;
                objErrorProviderTabGeneral.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabGeneral.SetError(objLabel_Posicion, "General:   Existen Errores aqui verifique e ingrese datos correctos");
            }

            if (ComprobacionesErrorProviderArquitecto() == true)
            {
                iCamposObligatorios++;
                objErrorProviderTabArquitectos.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabArquitectos.SetError(objLabel_Posicion, "Arquitectos:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            if (ComprobacionesErrorProviderSuperficies() == true)
            {
                iCamposObligatorios++;
                objErrorProviderTabSuperficies.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabSuperficies.SetError(objLabel_Posicion, "Superficies Construidas:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            if (ComprobacionesErrorProviderNotaria() == true)
            {
                iCamposObligatorios++;
                objErrorProviderTabNotaria.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabNotaria.SetError(objLabel_Posicion, "Contrato/Notario:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            if (ComprobacionesErrorProviderDireccionDefinitiva() == true)
            {
                iCamposObligatorios++;
                objErrorProviderTabDireccionDefinitiva.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabDireccionDefinitiva.SetError(objLabel_Posicion, "Dir. Definitiva:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            // Both grid checks are called before their results are combined, so the constructivos
            // grid gets its marks even when the delivery-date check fails.
            if (ComprobacionesErrorProviderFechaEntrega() == true)
            {
                iCountErrorProviderGridConstructivos++;
            }
            if (ComprobacionesErrorProviderConstructivo() == true)
            {
                iCountErrorProviderGridConstructivos++;
            }
            if (iCountErrorProviderGridConstructivos == 2)
            {
                iCamposObligatorios++;
                objErrorProviderTabFechaEntrega.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderTabFechaEntrega.SetError(objLabel_Posicion, "Fecha Entrega/D. Constructivos:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            // The caller gets a count of passing tabs, not a flag, so it must compare the count
            // against the number of tabs itself.
            return iCamposObligatorios;
        }
        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab General
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderGeneral()
        {
            // Starts as true and becomes false on any failed rule. No rule returns early, so every
            // empty or unknown field gets its own message in a single pass.
            bool bStatus = true;

            // The required-field checks compare the raw Text against "", so text made only of
            // spaces passes here. The later lookups then use the trimmed value.
            if (objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
            {
                this.objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "No puede crear una Promoción sin código");
                bStatus = false;
            }
            if (objZalvovexTextEditorPromocion.Text.Equals(""))
            {
                this.objErrorProviderPromocion.SetError(objZalvovexTextEditorPromocion, "No puede crear una Promoción sin descripción");
                bStatus = false;
            }
            if (objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                this.objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "Debe ingresar una empresa obligatoriamente");
                bStatus = false;
            }

            if (objZalvovexTextEditorPostal.Text.Equals(""))
            {
                this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Debe ingresar un código postal obligatoriamente");
                bStatus = false;
            }
            if (objZalvovexTextEditorZona.Text.Equals(""))
            {
                this.objErrorProviderZona.SetError(objZalvovexTextEditorZona, "Debe ingresar una zona obligatoriamente");
                bStatus = false;
            }
            if (objZalvovexTextEditorFase.Text.Equals(""))
            {
                this.objErrorProviderFase.SetError(objZalvovexTextEditorFase, "Debe ingresar una fase obligatoriamente");
                bStatus = false;
            }
            if (objZalvovexTextEditorBanco.Text.Equals(""))
            {
                this.objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "Debe ingresar un banco obligatoriamente");
                bStatus = false;
            }
            if (objZalvovexTextEditorAgencia.Text.Equals(""))
            {
                this.objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "Debe ingresar una agencia obligatoriamente");
                bStatus = false;
            }
            // The duplicate-code lookup in Promocio runs only while bPromocion is set and the code
            // is not empty. A code that is free clears the code provider's message.
            if (bPromocion)
            {
                if (!objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
                {
                    if (VelvoRia.SQLOrathor.Tablas.Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        this.objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "Ya existe una promoción definida con es este código");
                        bStatus = false;
                    }
                    else
                    {
                        this.objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");
                    }
                }
            }
            // This check runs whatever bPromocion holds: a code already used by an Obra fails. It
            // reports through objErrorProviderExisteObra, a separate provider on the same editor,
            // so it does not overwrite the code messages set above.
            if (!objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Obra.ExistePromocion(objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderExisteObra.SetError(objZalvovexTextEditorCodigoPromocion, "Ya existe una Obra definida con esta Promoción");
                    bStatus = false;
                }
                else
                {
                    this.objErrorProviderExisteObra.SetError(objZalvovexTextEditorCodigoPromocion, "");
                }
            }
            // Existence lookups run only for non-empty fields. A match clears the field's
            // provider, and no match sets a "does not exist" message and fails the tab.
            if (!objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Empresa.Existe(objZalvovexTextEditorEmpresa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
                }
                else
                {
                    this.objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "Código de empresa no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            // A postal code of "0" is treated like an empty one: the population lookup is skipped.
            // It still passes the required check above because its text is not empty. The inner
            // repeat of the empty test is always true at this point.
            if (objZalvovexTextEditorPostal.Text.Trim() != "" && objZalvovexTextEditorPostal.Text.Trim() != "0")
            {
                if (objZalvovexTextEditorPostal.Text.Trim() != "" && VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(objZalvovexTextEditorPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
                }
                else
                {
                    this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }

            if (!objZalvovexTextEditorZona.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Zonas.Existe(objZalvovexTextEditorZona.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderZona.SetError(objZalvovexTextEditorZona, "");
                }
                else
                {
                    this.objErrorProviderZona.SetError(objZalvovexTextEditorZona, "Código de zona no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            if (!objZalvovexTextEditorFase.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Fases.Existe(objZalvovexTextEditorFase.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderFase.SetError(objZalvovexTextEditorFase, "");
                }
                else
                {
                    this.objErrorProviderFase.SetError(objZalvovexTextEditorFase, "Código de fase no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            if (!objZalvovexTextEditorBanco.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
                }
                else
                {
                    this.objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "Código de banco no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            // An empty bank gets its message again here and replaces the one set earlier on the
            // same provider and control. Otherwise the agency is looked up as a bank-plus-agency
            // pair, so an agency code is only valid under the chosen bank.
            if (objZalvovexTextEditorBanco.Text.Equals(""))
            {
                this.objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "No puede crear una agencia sin asignarle un banco");
                bStatus = false;
            }
            else
            {
                if (!VelvoRia.SQLOrathor.Tablas.Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text.Trim(), objZalvovexTextEditorAgencia.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "Código de agencia no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Arquitecto
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderArquitecto()
        {
            // sumError collects a multi-line text that becomes the grid's single error tooltip.
            // txtLineCount is the 1-based row number in the messages, and miId1 records that the
            // row's "Error en Fila" header was already written.
            bool bStatus = true;
            string sumError = "";
            string sCodigo = "";
            int txtLineCount = 0;
            int miId1 = 0;
            int iBuclewhile = 0;
            int iDuplicados = 0;

            // The first pass checks each row in turn: a null DNI gets a required message, and a
            // non-null DNI is looked up in EmPmArq. Neither case touches bStatus; only the final
            // check of sumError does.
            foreach (UltraGridRow row in objZalvovexWinGridAquitectos.Rows)
            {
                txtLineCount = txtLineCount + 1;
                miId1 = 0;
                if (row.Cells["PrArDNI"].Value == DBNull.Value)
                {
                    miId1 = miId1 + 1;
                    sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                    if (row.Cells["PrArDNI"].Value == DBNull.Value)
                    {
                        sumError = sumError + "   Error : Debe introducir un DNI" + "\n";
                    }
                }

                if (row.Cells["PrArDNI"].Value != DBNull.Value)
                {
                    // The cell's display text, trimmed, is what gets looked up, not the raw Value.
                    sCodigo = row.Cells["PrArDNI"].Text.Trim();
                    if (VelvoRia.SQLOrathor.Tablas.EmPmArq.Existe(Convert.ToString(sCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) == false)
                    {
                        // miId1 keeps the row header from being written twice when the same row
                        // already reported a missing DNI.
                        if (miId1 == 0)
                        {
                            sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                        }
                        sumError = sumError + "   Error : DNI no existe " + "\n";
                    }
                }
            }

            // The second pass finds repeated DNIs by comparing each non-null DNI with every row in
            // the grid. This is quadratic in the number of rows, and a DB lookup is not involved.
            foreach (UltraGridRow row in objZalvovexWinGridAquitectos.Rows)
            {
                if (row.Cells["PrArDNI"].Value != DBNull.Value)
                {
                    sCodigo = row.Cells["PrArDNI"].Text;
                    // Once a duplicate has been found, bStatus is false and the inner scan is
                    // skipped for all later rows, so only the first repeated value is reported.
                    // For DNIs "A", "B", "a", row 1's scan matches rows 1 and 3, reports "Fila
                    // número 3", and stops further scans.
                    if (bStatus)
                    {
                        foreach (UltraGridRow rowDentroWhile in objZalvovexWinGridAquitectos.Rows)
                        {
                            iBuclewhile = iBuclewhile + 1;
                            // The match is case-insensitive and ignores surrounding spaces,
                            // comparing Text rather than Value.
                            if (rowDentroWhile.Cells["PrArDNI"].Text.ToUpper().Trim() == sCodigo.ToUpper().Trim())
                            {
                                iDuplicados = iDuplicados + 1;
                                // The row being checked always matches itself once, so only a
                                // count above 1 means another row holds the same DNI. iBuclewhile
                                // gives that row's 1-based position in the message.
                                if (iDuplicados > 1)
                                {
                                    sumError = sumError + "   Fila número " + iBuclewhile + ":" + "\n";
                                    sumError = sumError + "   Error : Registro Duplicado " + "\n";
                                    bStatus = false;
                                }
                            }
                        }
                    }
                    // Both counters are reset after each outer row so that positions and match
                    // counts start fresh for the next DNI.
                    iDuplicados = 0;
                    iBuclewhile = 0;
                }
            }
           
            // Any collected text fails the tab, including missing or unknown DNIs found in the
            // first pass that left bStatus true until now.
            if (!sumError.Equals(""))
            {
                objErrorProviderGridArquitectos.SetError(objZalvovexWinGridAquitectos, sumError);
                bStatus = false;
            }
            else
            {
                objErrorProviderGridArquitectos.SetError(objZalvovexWinGridAquitectos, "");
            }

            return bStatus;
        }
        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Notaria
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderNotaria()
        {
            // Requires both postal codes (notaría and notario) and the domiciliación, then checks
            // that each exists. The empty checks are independent, so all three can be flagged at
            // once.
            bool bStatus = true;
            if (objZalvovexTextEditorPostalNotaria.Text.Equals(""))
            {
                this.objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "Debe ingresar un código postal obligatoriamente");
                bStatus = false;
            }

            if (objZalvovexTextEditorPostalNotario.Text.Equals(""))
            {
                this.objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "Debe ingresar un código postal obligatoriamente");
                bStatus = false;
            }
            if (objZalvovexTextEditorDomiciliacion.Text.Equals(""))
            {
                this.objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "Debe ingresar una domiciliación obligatoriamente");
                bStatus = false;
            }
            // As in the General tab, "0" skips the population lookup. A matching code clears the
            // provider; an unknown code sets the message and fails the tab.
            if (objZalvovexTextEditorPostalNotaria.Text.Trim() != "" && objZalvovexTextEditorPostalNotaria.Text.Trim() != "0")
            {
                if (objZalvovexTextEditorPostalNotaria.Text.Trim() != "" && VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(objZalvovexTextEditorPostalNotaria.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "");
                }
                else
                {
                    this.objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "Código Postal no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            // Same rule for the notario's postal code, reported on its own provider so that the
            // two codes' messages do not overwrite each other.
            if (objZalvovexTextEditorPostalNotario.Text.Trim() != "" && objZalvovexTextEditorPostalNotario.Text.Trim() != "0")
            {
                if (objZalvovexTextEditorPostalNotario.Text.Trim() != "" && VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(objZalvovexTextEditorPostalNotario.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "");
                }
                else
                {
                    this.objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "Código Postal no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }
            // The domiciliación is looked up only when entered. The empty case was already flagged
            // above.
            if (!objZalvovexTextEditorDomiciliacion.Text.Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Domicili.Existe(objZalvovexTextEditorDomiciliacion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "");
                }
                else
                {
                    this.objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "Código de domiciliación no existe o no se ha ingresado correctamente");
                    bStatus = false;
                }
            }

            return bStatus;
        }


        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Dirección Definitiva
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderDireccionDefinitiva()
        {
            // Each row's CODIGOPOSTAL text must be non-empty and must name an existing population.
            // Unlike the architects grid, repeated codes are allowed.
            string sumError = "";
            int txtLineCount = 0;
            int miId1 = 0;
            
            string sCodigo = String.Empty;
            bool bStatus = true;

            foreach (UltraGridRow row in objZalvovexWinGridDireccionDefinitiva.Rows)
            {
                txtLineCount = txtLineCount + 1;
                miId1 = 0;
                // The test uses the cell's Text, so a row is flagged when nothing is displayed,
                // whatever its underlying Value.
                if (row.Cells["CODIGOPOSTAL"].Text == "")
                {
                    miId1 = miId1 + 1;
                    sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                    if (row.Cells["CODIGOPOSTAL"].Text == "")
                    {
                        sumError = sumError + "   Error : Debe introducir un código posltal " + "\n";
                    }
                }
                if (row.Cells["CODIGOPOSTAL"].Text != "")
                {
                    sCodigo = row.Cells["CODIGOPOSTAL"].Text.Trim();
                    // Example: with row 2 empty and row 3 holding an unknown code, sumError
                    // becomes "Error en Fila 2", the required message, "Error en Fila 3", and
                    // "Código no existe", each on its own line.
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(sCodigo, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) == false)
                    {
                        if (miId1 == 0)
                        {
                            sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                        }
                        sumError = sumError + "   Error : Código no existe " + "\n";
                    }
                }
            }
            // The grid's provider gets either the whole text or an empty string, so a corrected
            // grid loses its previous mark on the next call.
            if (!sumError.Equals(""))
            {
                objErrorProviderGridDireccionDefinitiva.SetError(objZalvovexWinGridDireccionDefinitiva, sumError);
                bStatus = false;
            }
            else
            {
                objErrorProviderGridDireccionDefinitiva.SetError(objZalvovexWinGridDireccionDefinitiva, "");
            }


            return bStatus;
        }


        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Fecha Entrega
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderFechaEntrega()
        {
            // Same two-pass pattern as the architects grid. The first pass flags rows whose FecEnt
            // text is empty. The second pass reports repeated delivery dates.
            string sumError = "";
            int txtLineCount = 0;
            int miId1 = 0;
            
            string sCodigo = String.Empty;
            bool bStatus = true;
            int iBuclewhile = 0;
            int iDuplicados = 0;
            
            foreach (UltraGridRow row in objZalvovexWinGridFechaEntrega.Rows)
            {
                txtLineCount = txtLineCount + 1;
                miId1 = 0;
                if (row.Cells["FecEnt"].Text == "")
                {
                    miId1 = miId1 + 1;
                    sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                    if (row.Cells["FecEnt"].Text == "")
                    {
                        sumError = sumError + "   Error : Debe introducir una fecha de entrega " + "\n";
                    }
                }               
            }

            foreach (UltraGridRow row in objZalvovexWinGridFechaEntrega.Rows)
            {
                // Source rows are filtered on Value not being DBNull, but matches are compared on
                // display Text. Two dates that display the same text count as duplicates.
                if (row.Cells["FecEnt"].Value != DBNull.Value)
                {
                    sCodigo = row.Cells["FecEnt"].Text;
                    // After the first duplicate, bStatus is false and later rows skip the scan, so
                    // only the first repeated date is listed. Its extra occurrences are given by
                    // 1-based position.
                    if (bStatus)
                    {
                        foreach (UltraGridRow rowDentroWhile in objZalvovexWinGridFechaEntrega.Rows)
                        {
                            iBuclewhile = iBuclewhile + 1;
                            if (rowDentroWhile.Cells["FecEnt"].Text.ToUpper().Trim() == sCodigo.ToUpper().Trim())
                            {
                                iDuplicados = iDuplicados + 1;
                                if (iDuplicados > 1)
                                {
                                    // This message has no colon after the row number, unlike the
                                    // architects message.
                                    sumError = sumError + "   Fila número " + iBuclewhile + "\n";
                                    sumError = sumError + "   Error : Registro Duplicado " + "\n";
                                    bStatus = false;
                                }
                            }
                        }
                    }
                    // The counters are reset per outer row so that each date's matches are counted
                    // from zero.
                    iDuplicados = 0;
                    iBuclewhile = 0;
                }
            }

            // Missing-date messages alone also fail the tab here, because only this check reads
            // sumError.
            if (!sumError.Equals(""))
            {
                objErrorProviderGridFechaEntrega.SetError(objZalvovexWinGridFechaEntrega, sumError);
                bStatus = false;
            }
            else
            {
                objErrorProviderGridFechaEntrega.SetError(objZalvovexWinGridFechaEntrega, "");
            }

            return bStatus;
        }
        
        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Constructivo
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderConstructivo()
        {
            // Only checks that each row has a PromDCon value. There is no lookup or duplicate
            // check, and an empty grid passes.
            string sumError = "";
            int txtLineCount = 0;
            int miId1 = 0;
            
            string sCodigo = String.Empty;
            bool bStatus = true;

            foreach (UltraGridRow row in objZalvovexWinGridConstructivos.Rows)
            {
                txtLineCount = txtLineCount + 1;
                miId1 = 0;
                // DBNull is the test, so a cell holding an empty string would not be flagged here.
                if (row.Cells["PromDCon"].Value == DBNull.Value)
                {
                    miId1 = miId1 + 1;
                    sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                    if (row.Cells["PromDCon"].Value == DBNull.Value)
                    {
                        sumError = sumError + "   Error : Debe introducir datos contructivos " + "\n";
                    }
                }
            }
            // The whole list of row messages goes to the grid's provider as one tooltip, or the
            // tooltip is cleared.
            if (!sumError.Equals(""))
            {
                objErrorProviderGridConstructivos.SetError(objZalvovexWinGridConstructivos, sumError);
                bStatus = false;
            }
            else
            {             
                objErrorProviderGridConstructivos.SetError(objZalvovexWinGridConstructivos, "");
            }

            return bStatus;
        }
        
        /// <summary>
        /// Método Utilizado para Comprobar el Error Provider Tab Superficies Construidas
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProviderSuperficies()
        {
            // Checks only that each surfaces row has a POSupConc concept. An empty grid yields no
            // message and passes.
            string sumError = "";
            int txtLineCount = 0;
            int miId1 = 0;
            
            bool bStatus = true;

            foreach (UltraGridRow row in objZalvovexWinGridSuperficies.Rows)
            {
                txtLineCount = txtLineCount + 1;
                miId1 = 0;
                // As in the other grids, the row number in the message counts from 1 in grid
                // order.
                if (row.Cells["POSupConc"].Value == DBNull.Value)
                {
                    miId1 = miId1 + 1;
                    sumError = sumError + "Error en Fila " + System.Convert.ToString(txtLineCount) + "\n";
                    if (row.Cells["POSupConc"].Value == DBNull.Value)
                    {
                        sumError = sumError + "   Error : Debe introducir un concepto " + "\n";
                    }
                }
            }

            // Any flagged row fails the Superficies tab, which comprobacionErrorTab then marks on
            // objLabel_Posicion.
            if (!sumError.Equals(""))
            {
                objErrorProviderGridSuperficies.SetError(objZalvovexWinGridSuperficies, sumError);
                bStatus = false;
            }
            else
            {
                objErrorProviderGridSuperficies.SetError(objZalvovexWinGridSuperficies, "");
            }

            return bStatus;
        }
      
        #endregion

        #region BTNBUSQUEDA EVENTOS

        /// <summary>
        /// Evento para Buscar Empresa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            try
            {
                // Busquedas.Empresas returns a table. An empty table leaves both editors
                // unchanged, and a null one would throw and be caught by the general handler
                // below.
                System.Data.DataTable dtb = null;
                dtb = Busquedas.Empresas();

                if (dtb.Rows.Count > 0)
                {
                    // Column 0 holds the code and column 1 the description. Only the first row is
                    // used.
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionEmpresa.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                }

            }
            catch (BrariTorException oException)
            {
                // The BrariTorException catch must come before the general Exception catch. Both
                // paths log and show the same standard error message, so the form stays open.
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Codigo Postal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarPostal_Click(object sender, EventArgs e)
        {
            try
            {
                // The postal search table has three columns used here: code, population
                // description, and a third value copied into the numeric editor.
                DataTable dtb = null;
                dtb = Busquedas.CodigosPostales();

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostal.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                    objZalvovexNumericEditorPostal.Text = Convert.ToString(dtb.Rows[0][2]).Trim();
                    // The dependent fields are refreshed only after all three editors hold the new
                    // values, and only when a row was chosen.
                    ActualizarCamposExternosGeneral();
                }

            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Zona
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarZona_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = null;
                // Same pattern as the company search: code from column 0, description from column
                // 1.
                dtb = Busquedas.Zonas();

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorZona.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionZona.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }
        
        /// <summary>
        /// Evento para Buscar Fase
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarFase_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = null;
                // Same column layout for phases. Nothing else is refreshed after selection.
                dtb = Busquedas.Fases();

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorFase.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionFase.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Banco
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarBanco_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = null;
                // The bank table's layout differs: the code comes from column 2 and the
                // description from column 1.
                dtb = Busquedas.Banco();

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorBanco.Text = Convert.ToString(dtb.Rows[0][2]).Trim();
                    objZalvovexTextEditorDescripcionBanco.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Agencia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarAgencia_Click(object sender, EventArgs e)
        {
            // An agency search needs a bank, so it warns and returns before any lookup when the
            // bank editor is empty.
            if (objZalvovexTextEditorBanco.Text.Equals(""))
            {
                ZalvovexMessageBox.Show("Para adjuntar agencias bancarias debe tener un banco seleccionado", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                return;
            }
            // The trimmed bank code filters the agency search. In the result, column 1 is the
            // agency code and column 2 its description.
            string ssBanco = objZalvovexTextEditorBanco.Text.Trim();
            try
            {
                DataTable dtb = null;
                dtb = Busquedas.Agencias(ssBanco);

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorAgencia.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                    objZalvovexTextEditorDescripcionAgencia.Text = Convert.ToString(dtb.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Promoción
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarPromocion_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = null;
                // Only column 0, the promotion code, is copied. The rest of the form is reloaded
                // from it.
                dtb = Busquedas.Promociones();

                if (dtb.Rows.Count > 0)
                {
                    // The code is written first so that the reload steps below run against the
                    // chosen promotion. InitializeTabsSecundarios receives the trimmed code
                    // directly.
                    objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objClassCabecera.RefrescarPorClave();
                    InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    InicializeTabEstadisticos();
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                }

            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        /// <summary>
        /// Evento para Buscar Codigo Postal de Notaria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarPoblacionNotario_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = null;
                // Same postal search as the General tab, but it fills only the notario's fields
                // and then refreshes the notaría-related external fields.
                dtb = Busquedas.CodigosPostales();

                if (dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostalNotario.Text = Convert.ToString(dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorNotarioPoblacion.Text = Convert.ToString(dtb.Rows[0][1]).Trim();
                    objZalvovexNumericEditorPostalNotario.Text = Convert.ToString(dtb.Rows[0][2]).Trim();
                    ActualizarCamposExternosNotaria();
                }

            }
            catch (BrariTorException oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }
            catch (Exception oError)
            {
                Log.LogException(oError);
                LogicaNegocio.MensajeErrorEstandar(oError);
            }
        }

        #endregion
    }
}

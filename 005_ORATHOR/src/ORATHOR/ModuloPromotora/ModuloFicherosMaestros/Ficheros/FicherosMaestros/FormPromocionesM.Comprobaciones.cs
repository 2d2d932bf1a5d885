/*
 * Validates the promotion master form's notary, bank-debit and grid data against the main
 * database, and reports problems through one error provider per control. It also handles the
 * search buttons, which fill form fields from the first row of a search result. Each
 * Comprobaciones method rebuilds its error text from scratch and sets it on its error provider,
 * where an empty string clears the indicator. Each returns true only when it found no error, so
 * callers can combine the results. The search handlers share one pattern: call a Busquedas method,
 * copy columns of row 0 into text editors when rows exist, and log and then show any exception.
 * NuevoRegistro and Refrescar reset or reload the header, the grids and the derived fields.
 */
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Zalvovex;
    using GarlaVan;
    using BrariTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.WinForms.Util;
    using ORATHOR.Comunicacion;
    using ORATHOR.LogicaDeNegocio;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FormPromocionesM : Form, IScreenId
    {
        /// <summary>
        /// Checks the two postal codes and the bank-debit code in the notary section by looking
        /// each one up in the main database. A field that fails gets its error-provider message and
        /// makes the result false; a field that passes has its message cleared. All three fields
        /// are checked even after one fails, so every bad field is marked in a single pass.
        /// </summary>
        private bool ComprobacionesErrorProviderNotaria()
        {
            bool flag = true;
            // A blank or "0" postal code is treated as not entered. It is neither looked up nor
            // marked, and any earlier error on the field stays as it was.
            if ((this.objZalvovexTextEditorPostalNotaria.Text.Trim() != "") && (this.objZalvovexTextEditorPostalNotaria.Text.Trim() != "0"))
            {
                // The trimmed code goes to CPostale.ExistePoblacion on the main connection, and
                // only a code that call accepts clears the error.
                if ((this.objZalvovexTextEditorPostalNotaria.Text.Trim() != "") && CPostale.ExistePoblacion(this.objZalvovexTextEditorPostalNotaria.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostalNotaria.SetError(this.objZalvovexTextEditorPostalNotaria, "");
                }
                else
                {
                    this.objErrorProviderPostalNotaria.SetError(this.objZalvovexTextEditorPostalNotaria, "Código Postal no existe o no se ha ingresado correctamente");
                    flag = false;
                }
            }
            // The notary's own postal code follows the same rule with its own error provider, so
            // the two postal fields are reported independently.
            if ((this.objZalvovexTextEditorPostalNotario.Text.Trim() != "") && (this.objZalvovexTextEditorPostalNotario.Text.Trim() != "0"))
            {
                if ((this.objZalvovexTextEditorPostalNotario.Text.Trim() != "") && CPostale.ExistePoblacion(this.objZalvovexTextEditorPostalNotario.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostalNotario.SetError(this.objZalvovexTextEditorPostalNotario, "");
                }
                else
                {
                    this.objErrorProviderPostalNotario.SetError(this.objZalvovexTextEditorPostalNotario, "Código Postal no existe o no se ha ingresado correctamente");
                    flag = false;
                }
            }
            // Only a Text that is exactly empty skips this check. Text made only of spaces is not
            // skipped; it is trimmed and looked up as an empty code.
            if (!this.objZalvovexTextEditorDomiciliacion.Text.Equals(""))
            {
                if (Domicili.Existe(this.objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderDomiciliacion.SetError(this.objZalvovexTextEditorDomiciliacion, "");
                }
                else
                {
                    this.objErrorProviderDomiciliacion.SetError(this.objZalvovexTextEditorDomiciliacion, "Código de domiciliación no existe o no se ha ingresado correctamente");
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Walks every row of the definitive-address grid, collects one message line per problem
        /// with a 1-based row number, and puts the whole text on the grid's error provider. For
        /// example, an empty row 2 and a row 4 holding an unknown 99999 give two lines, "Fila 2 ...
        /// Debe introducir una código postal" and "Fila 4 ... 99999 Código Inválido", and the
        /// method returns false.
        /// </summary>
        private bool ComprobacionesErrorProviderDireccionDefinitiva()
        {
            bool flag = true;
            string str = "";
            string cod = "";
            int num = 0;
            foreach (UltraGridRow row in this.objZalvovexWinGridDireccionDefinitiva.Rows)
            {
                // num is the 1-based row position used in the messages, counted in the order Rows
                // is enumerated.
                num++;
                if ((row.Cells["CODIGOPOSTAL"].Text == "") && (row.Cells["CODIGOPOSTAL"].Text == ""))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Código Postal\": Debe introducir una código postal\n";
                }
                // Non-empty codes are trimmed before the lookup, but the message quotes the cell
                // text as it is shown.
                if (row.Cells["CODIGOPOSTAL"].Text != "")
                {
                    cod = row.Cells["CODIGOPOSTAL"].Text.Trim();
                    if (!CPostale.ExistePoblacion(cod, BBDDOrathor.GetConexionPrincipal()))
                    {
                        str = str + "Fila " + Convert.ToString(num) + "  Columna \"Código Postal\": " + row.Cells["CODIGOPOSTAL"].Text + " Código Inválido\n";
                    }
                }
            }
            // The result depends only on whether any message was built. An empty grid builds no
            // text, clears the indicator and returns true.
            if (!str.Equals(""))
            {
                this.objErrorProviderGridDireccionDefinitiva.SetError(this.objZalvovexWinGridDireccionDefinitiva, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridDireccionDefinitiva.SetError(this.objZalvovexWinGridDireccionDefinitiva, "");
            }
            return flag;
        }

        /// <summary>
        /// Requires a delivery date in every row of the delivery-date grid and reports repeated
        /// dates. The duplicate scan compares one row's text, upper-cased and trimmed, with every
        /// row in the grid and counts the matches. The second and later matches are reported by
        /// their row position.
        /// </summary>
        private bool ComprobacionesErrorProviderFechaEntrega()
        {
            bool flag = true;
            string str = "";
            string ent = "";
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            // flag does two jobs: it is the result, and it also gates the duplicate scan. Once any
            // row is empty or a duplicate is found, later rows are no longer scanned.
            foreach (UltraGridRow row in this.objZalvovexWinGridFechaEntrega.Rows)
            {
                num++;
                if (row.Cells["FecEnt"].Text == "")
                {
                    if (row.Cells["FecEnt"].Text == "")
                    {
                        str = str + "Fila " + Convert.ToString(num) + "  Columna \"Fecha Entrega\": Debe introducir una Fecha de Entrega\n";
                    }
                    // An empty date clears flag, which stops duplicate scanning for every later
                    // row.
                    flag = false;
                }
                else
                {
                    ent = row.Cells["FecEnt"].Text;
                    // Trace with dates A, B, A. Outer row 1 scans all rows and matches at rows 1
                    // and 3, so it reports "Fila 3 Registro Duplicado" and clears flag. Rows 2 and
                    // 3 are then skipped, so no further duplicates are reported after the first
                    // one found.
                    if (flag)
                    {
                        foreach (UltraGridRow row2 in this.objZalvovexWinGridFechaEntrega.Rows)
                        {
                            num2++;
                            if (row2.Cells["FecEnt"].Text.ToUpper().Trim() == ent.ToUpper().Trim())
                            {
                                num3++;
                                if (num3 > 1)
                                {
                                    str = str + "Fila " + num2 + "   Registro Duplicado \n";
                                    flag = false;
                                }
                            }
                        }
                    }
                    // The counters restart for each outer row. num2 counts inner rows from 1, so
                    // it gives the position of the matching row.
                    num3 = 0;
                    num2 = 0;
                }
            }
            // Any collected line makes the result false and is shown on the grid's error provider;
            // with no lines the indicator is cleared.
            if (!str.Equals(""))
            {
                this.objErrorProviderGridFechaEntrega.SetError(this.objZalvovexWinGridFechaEntrega, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridFechaEntrega.SetError(this.objZalvovexWinGridFechaEntrega, "");
            }
            return flag;
        }

        /// <summary>
        /// Marks every constructive-data row whose PromDCon value is DBNull. Any non-null value is
        /// accepted, even an empty string.
        /// </summary>
        private bool ComprobacionesErrorProviderConstructivo()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridConstructivos.Rows)
            {
                num++;
                if ((row.Cells["PromDCon"].Value == DBNull.Value) && (row.Cells["PromDCon"].Value == DBNull.Value))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Datos Constructivos\": Debe introducir Datos Constructivos\n";
                }
            }
            // Returns false when at least one row lacks data, after putting all collected lines on
            // the grid's error provider.
            if (!str.Equals(""))
            {
                this.objErrorProviderGridConstructivos.SetError(this.objZalvovexWinGridConstructivos, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridConstructivos.SetError(this.objZalvovexWinGridConstructivos, "");
            }
            return flag;
        }

        /// <summary>
        /// Applies the constructive-data rule to the POSupConc concept column of the surfaces grid:
        /// only DBNull counts as missing.
        /// </summary>
        private bool ComprobacionesErrorProviderSuperficies()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridSuperficies.Rows)
            {
                num++;
                if ((row.Cells["POSupConc"].Value == DBNull.Value) && (row.Cells["POSupConc"].Value == DBNull.Value))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Concepto\": Debe introducir un concepto\n";
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridSuperficies.SetError(this.objZalvovexWinGridSuperficies, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridSuperficies.SetError(this.objZalvovexWinGridSuperficies, "");
            }
            return flag;
        }

        /// <summary>
        /// Checks both the nature code and the description of each general-characteristics row. A
        /// row missing both yields two lines, one per column, nature first.
        /// </summary>
        private bool ComprobacionesErrorProviderCaracteristicas()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridCaracterísticasGenerales.Rows)
            {
                num++;
                if ((row.Cells["CarNatCod"].Value == DBNull.Value) || (row.Cells["CarValDsc"].Value == DBNull.Value))
                {
                    if (row.Cells["CarNatCod"].Value == DBNull.Value)
                    {
                        str = str + "Fila " + Convert.ToString(num) + "  Columna \"Naturaleza\": Debe introducir naturaleza\n";
                    }
                    if (row.Cells["CarValDsc"].Value == DBNull.Value)
                    {
                        str = str + "Fila " + Convert.ToString(num) + "  Columna \"Descripción\": Debe introducir una descripción\n";
                    }
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridCaracteristicasGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridCaracteristicasGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales, "");
            }
            return flag;
        }

        /// <summary>
        /// Validates the restrictions grid. Each row needs a PROMGRUVEN delegation, repeated
        /// delegations are reported as in the delivery-date check, and each filled delegation is
        /// looked up through GruposV_.
        /// </summary>
        private bool ComprobacionesErrorProviderRestricciones()
        {
            bool flag = true;
            string str = "";
            string col = "";
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            // As in the delivery-date check, flag gates the duplicate scan. After a missing
            // delegation or the first duplicate, later rows are not compared.
            foreach (UltraGridRow row in this.objZalvovexWinGridRestricciones.Rows)
            {
                num++;
                if (row.Cells["PROMGRUVEN"].Value == DBNull.Value)
                {
                    if (row.Cells["PROMGRUVEN"].Value == DBNull.Value)
                    {
                        str = str + "Fila " + Convert.ToString(num) + "  Columna \"Delegaciones\": Debe introducir una Delegación\n";
                    }
                    flag = false;
                }
                else
                {
                    // The comparison uses the cell's display Text, upper-cased and trimmed, so
                    // values that differ only in case or surrounding spaces count as duplicates.
                    col = row.Cells["PROMGRUVEN"].Text;
                    if (flag)
                    {
                        foreach (UltraGridRow row2 in this.objZalvovexWinGridRestricciones.Rows)
                        {
                            num2++;
                            if (row2.Cells["PROMGRUVEN"].Text.ToUpper().Trim() == col.ToUpper().Trim())
                            {
                                num3++;
                                if (num3 > 1)
                                {
                                    str = str + "Fila " + num2 + "   Registro Duplicado \n";
                                    flag = false;
                                }
                            }
                        }
                    }
                    num3 = 0;
                    num2 = 0;
                }
                // This lookup runs for every non-null row, whatever flag holds. A code is reported
                // invalid only when GruposV_.Existente returns false for it with the row's PROMCOD
                // and GruposV_.Activo also returns false. Activo is called only after Existente
                // returns false, and a true from either call lets the code pass.
                if (((row.Cells["PROMGRUVEN"].Value != DBNull.Value) && !GruposV_.Existente(row.Cells["PROMGRUVEN"].Value.ToString(), row.Cells["PROMCOD"].Value.ToString(), BBDDOrathor.GetConexionPrincipal())) && !GruposV_.Activo(row.Cells["PROMGRUVEN"].Value.ToString(), BBDDOrathor.GetConexionPrincipal()))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Delegaciones\": " + row.Cells["PROMGRUVEN"].Text + " Código Inválido\n";
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridRestricciones.SetError(this.objZalvovexWinGridRestricciones, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridRestricciones.SetError(this.objZalvovexWinGridRestricciones, "");
            }
            return flag;
        }

        /// <summary>
        /// Requires a non-blank Descripcion in every finishes row; DBNull, an empty string or only
        /// spaces all count as missing.
        /// </summary>
        private bool ComprobacionesErrorProviderTerminaciones()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridTerminacion.Rows)
            {
                num++;
                if ((row.Cells["Descripcion"].Value == DBNull.Value) || row.Cells["Descripcion"].Text.Trim().Equals(""))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Descripción\": Debe introducir una Descripción\n";
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridTerminacion.SetError(this.objZalvovexWinGridTerminacion, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridTerminacion.SetError(this.objZalvovexWinGridTerminacion, "");
            }
            return flag;
        }

        /// <summary>
        /// Applies the finishes rule for a non-blank Descripcion to the components grid, using its
        /// own error provider.
        /// </summary>
        private bool ComprobacionesErrorProviderComponentes()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridComponentes.Rows)
            {
                num++;
                if ((row.Cells["Descripcion"].Value == DBNull.Value) || row.Cells["Descripcion"].Text.Trim().Equals(""))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Descripción\": Debe introducir una Descripción\n";
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridComponentes.SetError(this.objZalvovexWinGridComponentes, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridComponentes.SetError(this.objZalvovexWinGridComponentes, "");
            }
            return flag;
        }

        /// <summary>
        /// Each extras row needs a non-blank Descripcion and a non-null Precio. Both are checked,
        /// so one row can add two lines. A price of zero is accepted, because only DBNull is
        /// rejected.
        /// </summary>
        private bool ComprobacionesErrorProviderExtras()
        {
            string str = "";
            int num = 0;
            bool flag = true;
            foreach (UltraGridRow row in this.objZalvovexWinGridExtras.Rows)
            {
                num++;
                if ((row.Cells["Descripcion"].Value == DBNull.Value) || row.Cells["Descripcion"].Text.Trim().Equals(""))
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Descripción\": Debe introducir una descripción\n";
                }
                if (row.Cells["Precio"].Value == DBNull.Value)
                {
                    str = str + "Fila " + Convert.ToString(num) + "  Columna \"Precio\": Debe introducir un valor\n";
                }
            }
            if (!str.Equals(""))
            {
                this.objErrorProviderGridExtras.SetError(this.objZalvovexWinGridExtras, str);
                flag = false;
            }
            else
            {
                this.objErrorProviderGridExtras.SetError(this.objZalvovexWinGridExtras, "");
            }
            return flag;
        }

        /// <summary>
        /// Fills the company code and description from columns 0 and 1 of the first row returned by
        /// Busquedas.Empresas. An empty table leaves both editors unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.Empresas();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorEmpresa.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionEmpresa.Text = Convert.ToString(table.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                // A BrariTorException and any other exception are handled the same way: logged,
                // then shown through the standard error message. The exception does not propagate
                // out of the click handler.
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Takes the postal code, the town description and a numeric value from columns 0 to 2 of
        /// the first result row. It then uses that numeric value to look up the province
        /// description and the country on the main connection.
        /// </summary>
        private void objZalvovexButtonBuscarPostal_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.CodigosPostales();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPostal.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(table.Rows[0][1]).Trim();
                    this.objZalvovexNumericEditorPostal.Text = Convert.ToString(table.Rows[0][2]).Trim();
                    // Convert.ToInt64 parses the numeric editor's text. If the text is not a
                    // number, the exception reaches the catch below after the three editors were
                    // already filled, so province and country keep their old values.
                    this.objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc((long) Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
                    this.objshmTextEditorPais.Text = CPostale.Pais((long) Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Zones use the same pattern: code from column 0, description from column 1.
        /// </summary>
        private void objZalvovexButtonBuscarZona_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.Zonas();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorZona.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionZona.Text = Convert.ToString(table.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Phases use the same pattern: code from column 0, description from column 1.
        /// </summary>
        private void objZalvovexButtonBuscarFase_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.Fases();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorFase.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionFase.Text = Convert.ToString(table.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Unlike the other searches, the bank code is taken from column 2 and the description from
        /// column 1 of the first result row.
        /// </summary>
        private void objZalvovexButtonBuscarBanco_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.Banco();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorBanco.Text = Convert.ToString(table.Rows[0][2]).Trim();
                    this.objZalvovexTextEditorDescripcionBanco.Text = Convert.ToString(table.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Agencies are searched for the selected bank, so an empty bank code shows a warning and
        /// skips the search. The bank code is trimmed before it is passed to Busquedas.Agencias.
        /// </summary>
        private void objZalvovexButtonBuscarAgencia_Click(object sender, EventArgs e)
        {
            if (this.objZalvovexTextEditorBanco.Text.Equals(""))
            {
                ZalvovexMessageBox.Show("Para adjuntar agencias bancarias debe tener un banco seleccionado", "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            else
            {
                string str = this.objZalvovexTextEditorBanco.Text.Trim();
                try
                {
                    DataTable table = Busquedas.Agencias(str);
                    if (table.Rows.Count > 0)
                    {
                        // The agency code comes from column 1 and its description from column 2,
                        // not from columns 0 and 1.
                        this.objZalvovexTextEditorAgencia.Text = Convert.ToString(table.Rows[0][1]).Trim();
                        this.objZalvovexTextEditorDescripcionAgencia.Text = Convert.ToString(table.Rows[0][2]).Trim();
                    }
                }
                catch (BrariTorException exception)
                {
                    Log.LogException(exception);
                    LogicaNegocio.MensajeErrorEstandar(exception);
                }
                catch (Exception exception2)
                {
                    Log.LogException(exception2);
                    LogicaNegocio.MensajeErrorEstandar(exception2);
                }
            }
        }

        /// <summary>
        /// bTodas chooses between Busquedas.Promociones and Busquedas.PromocionesUsuario for the
        /// current user's name. When a row comes back, the code is written to the editor first and
        /// the header is refreshed. Then the secondary tabs are built for that trimmed code, and
        /// the statistics, the read-only header and the derived fields are reloaded. bPromocion is
        /// cleared last.
        /// </summary>
        private void objZalvovexButtonBuscarPromocion_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table;
                if (this.bTodas)
                {
                    table = Busquedas.Promociones();
                    if (table.Rows.Count > 0)
                    {
                        this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(table.Rows[0][0]).Trim();
                        this.objClassCabecera.RefrescarPorClave();
                        this.InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        this.InicializeTabEstadisticos();
                        this.LlenarCabeceraLectura();
                        this.ActualizarCamposExternos();
                        // bPromocion is false after an existing promotion is loaded, while
                        // NuevoRegistro sets it to true.
                        this.bPromocion = false;
                    }
                }
                else
                {
                    // Same load sequence as the branch above, but the search is given
                    // DatosUserGeneral.Nombre.
                    table = Busquedas.PromocionesUsuario(DatosUserGeneral.Nombre);
                    if (table.Rows.Count > 0)
                    {
                        this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(table.Rows[0][0]).Trim();
                        this.objClassCabecera.RefrescarPorClave();
                        this.InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        this.InicializeTabEstadisticos();
                        this.LlenarCabeceraLectura();
                        this.ActualizarCamposExternos();
                        this.bPromocion = false;
                    }
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Fills the notary's postal code, town and numeric code from columns 0 to 2 of a
        /// postal-code search, then calls ActualizarCamposExternosNotaria.
        /// </summary>
        private void objZalvovexButtonBuscarPoblacionNotario_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.CodigosPostales();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPostalNotario.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorNotarioPoblacion.Text = Convert.ToString(table.Rows[0][1]).Trim();
                    this.objZalvovexNumericEditorPostalNotario.Text = Convert.ToString(table.Rows[0][2]).Trim();
                    this.ActualizarCamposExternosNotaria();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Works like the notary search but writes the notary-office postal fields. Both handlers
        /// call ActualizarCamposExternosNotaria after the editors are filled.
        /// </summary>
        private void objZalvovexButtonBuscarPostalNotaria_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.CodigosPostales();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPostalNotaria.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorPoblacionNotaria.Text = Convert.ToString(table.Rows[0][1]).Trim();
                    this.objZalvovexNumericEditorPostalNotaria.Text = Convert.ToString(table.Rows[0][2]).Trim();
                    this.ActualizarCamposExternosNotaria();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Hands the work to InsertarLogo; this handler has no try/catch of its own.
        /// </summary>
        private void objZalvovexButtonBuscarArchivo_Click(object sender, EventArgs e)
        {
            this.InsertarLogo();
        }

        /// <summary>
        /// Fills the bank-debit code and description from columns 0 and 1.
        /// ComprobacionesErrorProviderNotaria later checks this same code with Domicili.Existe.
        /// </summary>
        private void objZalvovexButtonBuscarDomiciliacion_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = Busquedas.Domiciliaciones();
                if (table.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorDomiciliacion.Text = Convert.ToString(table.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionDomiciliacion.Text = Convert.ToString(table.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception2)
            {
                Log.LogException(exception2);
                LogicaNegocio.MensajeErrorEstandar(exception2);
            }
        }

        /// <summary>
        /// Prepares the form for a new promotion. The company editor and its search button are
        /// enabled, the first tab is selected, the header, derived fields and all error indicators
        /// are cleared, and focus moves to the promotion code.
        /// </summary>
        private void NuevoRegistro()
        {
            this.objZalvovexTextEditorEmpresa.Enabled = true;
            this.objZalvovexButtonBuscarEmpresa.Enabled = true;
            this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
            this.objClassCabecera.LimpiarPantalla();
            this.LimpiarCamposExternos();
            this.LimpiarErrorProvidersFormulario();
            this.objZalvovexTextEditorCodigoPromocion.Focus();
            this.objZalvovexTextEditorLecturaPromocion.Text = string.Empty;
            this.objZalvovexDateTimeEditorFechaEntrega.Enabled = true;
            // The reception date comes from the server's date and time, read through
            // FuncionesGenericas on the main connection, not from the local clock.
            this.objZalvovexDateTimeEditorFechaRecepcion.Value = FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());
            // bPromocion is true while the form holds a new record; loading one through the
            // promotion search sets it back to false.
            this.bPromocion = true;
        }

        /// <summary>
        /// Reloads the current promotion: the header first, then each of the eleven grids, then the
        /// read-only header text, the derived fields and the statistics tab.
        /// </summary>
        private void Refrescar()
        {
            this.objClassCabecera.RefrescarPorClave();
            this.objZalvovexGridSoloClassResponsable.RefrescarGrid();
            this.objZalvovexGridSoloClassFechaEntrega.RefrescarGrid();
            this.objZalvovexGridSoloClassConstructivos.RefrescarGrid();
            this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
            this.objZalvovexGridSoloClassSuperficies.RefrescarGrid();
            this.objZalvovexGridSoloClassCaracateristicasGen.RefrescarGrid();
            this.objZalvovexGridSoloClassCaracateristicasProm.RefrescarGrid();
            this.objZalvovexGridSoloClassRestriccionesCon.RefrescarGrid();
            this.objZalvovexGridSoloClassTerminacion.RefrescarGrid();
            this.objZalvovexGridSoloClassComponentes.RefrescarGrid();
            this.objZalvovexGridSoloClassExtras.RefrescarGrid();
            this.LlenarCabeceraLectura();
            this.ActualizarCamposExternos();
            this.InicializeTabEstadisticos();
            // Error indicators are cleared after the reload so messages from an earlier validation
            // are not left on the reloaded data. MarcarDelegacionesInactivas runs last, after the
            // restrictions grid has been refreshed.
            this.LimpiarErrorProvidersFormulario();
            this.MarcarDelegacionesInactivas();
        }
    }
}

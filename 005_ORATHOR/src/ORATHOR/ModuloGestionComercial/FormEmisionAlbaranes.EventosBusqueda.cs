/*
 * Event handlers for an albarán and intercambio entry form: navigation buttons, search buttons,
 * and Leave handlers on typed codes. A search helper returns a DataTable, and only its first row
 * is used to fill the text boxes, or a record is loaded through CargarRegistroAlbaran,
 * CargarRegistroIntercambio, CargarUltimoRegistro or NuevoRegistro. The checkbox
 * objZalvovexCheckEditorVentaCliente decides whether a typed number refers to an albarán (checked)
 * or an intercambio (unchecked). The destination search writes the shared fields
 * eCentroDeNegocioDestino and objDataTableCentroNegociosDestino, and the origin search writes
 * objDataTableCentroCostosOrigen. Every handler that has a try block shows any exception in a
 * modal FormException window instead of letting it leave the event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using Infragistics.Shared;
using BasesDatos = Zalvovex.BasesDatos;

namespace ORATHOR.ModuloGestionComercial
{
    public partial class FormEmisionAlbaranes : Form, IScreenId
    {
        #region "Métodos privados"

        /// <summary>
        /// Método que recupera los datos de la pantalla
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Any failure while parsing the number or querying the database ends in the
            // FormException window below, so the click never leaves an unhandled exception.
            try
            {
                // Comprobamos que sea un número porque esta funcionalidad sólo está operativa para la búsqueda por número de albarán
                if (this.ComprobarErrorProviderNumeroAlbaran())
                {
                    BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                    // The number is converted again for each call. That is only valid because
                    // ComprobarErrorProviderNumeroAlbaran returned true; otherwise Convert.ToInt64
                    // would throw a FormatException.
                    if (this.objZalvovexCheckEditorVentaCliente.Checked)
                    {
                        // Checked means the typed number is looked up among albaranes, using the
                        // Net11MatriculaAlbaranes existence check.
                        if (Net11MatriculaAlbaranes.Existe(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()), objBBDD))
                        {
                            this.CargarRegistroAlbaran(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()));
                        }
                        else
                        {
                            // An unknown number falls back to the last record instead of starting
                            // a new one, unlike the Leave handler of the same box, which calls
                            // NuevoRegistro. For example, pressing refresh with 999 typed and no
                            // albarán 999 shows the last record.
                            this.CargarUltimoRegistro();
                        }
                    }
                    else
                    {
                        // Unchecked means the same number is looked up among intercambios, with
                        // the same fallback to the last record when it is not found.
                        if (Net11MatriculaIntercambios.Existe(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()), objBBDD))
                        {
                            this.CargarRegistroIntercambio(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()));
                        }
                        else
                        {
                            this.CargarUltimoRegistro();
                        }
                    }
                }
            }
            catch (BrariTorException exp)
            {
                // BrariTorException is caught first because the language requires a catch of a
                // derived type to come before the catch of Exception. Both branches currently show
                // the same window.
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que recupera los datos de la pantalla
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            try
            {
                // The button does nothing when the record-number box reads exactly "0" or "1". Any
                // other text, including an empty box, goes on to query the first dates of both
                // tables.
                if (!this.objZalvovexTextEditorNumeroRegistro.Text.Equals("0") && !this.objZalvovexTextEditorNumeroRegistro.Text.Equals("1"))
                {
                    BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                    // Both first dates are read before choosing, because the first record overall
                    // is whichever of the two tables started earlier.
                    DateTime dtmPrimeraFechaIntercambioRealizado = Net11MatriculaIntercambios.PrimeraFechaIntercambioRealizado(objBBDD);
                    DateTime dtmPrimeraFechaAlbaranRealizado = Net11MatriculaAlbaranes.PrimeraFechaAlbaranRealizado(objBBDD);

                    // When both dates are null no record is loaded, and the screen keeps what it
                    // was showing.
                    if (!objBBDD.IsNulo(dtmPrimeraFechaIntercambioRealizado, Type.GetType("System.DateTime")) || !objBBDD.IsNulo(dtmPrimeraFechaAlbaranRealizado, Type.GetType("System.DateTime")))
                    {
                        // Only one table has data here. A null intercambio date means the first
                        // albarán is loaded, and a null albarán date means the first intercambio
                        // is loaded.
                        if (objBBDD.IsNulo(dtmPrimeraFechaIntercambioRealizado, Type.GetType("System.DateTime")))
                        {
                            this.CargarRegistroAlbaran(Net11MatriculaAlbaranes.PrimerNumeroAlbaranRealizado(objBBDD));
                        }
                        else if (objBBDD.IsNulo(dtmPrimeraFechaAlbaranRealizado, Type.GetType("System.DateTime")))
                        {
                            this.CargarRegistroIntercambio(Net11MatriculaIntercambios.PrimerNumeroIntercambioRealizado(objBBDD));
                        }
                        else
                        {
                            // With both dates present the comparison is strict, so equal dates
                            // favour the albarán. For example, an intercambio on 3 March and an
                            // albarán on 5 March loads the intercambio, while both on 3 March
                            // loads the albarán.
                            if (dtmPrimeraFechaIntercambioRealizado < dtmPrimeraFechaAlbaranRealizado)
                            {
                                this.CargarRegistroIntercambio(Net11MatriculaIntercambios.PrimerNumeroIntercambioRealizado(objBBDD));
                            }
                            else
                            {
                                this.CargarRegistroAlbaran(Net11MatriculaAlbaranes.PrimerNumeroAlbaranRealizado(objBBDD));
                            }
                        }
                    }
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda del registro anterior de la tabla y lo carga en la pantalla
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            // Previous and next both take the current number from the text box, so it must pass
            // the numeric check; when it fails, the click has no effect.
            if (this.ComprobarErrorProviderNumeroAlbaran())
            {
                this.CargarAnteriorRegistro(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()));
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda del registro siguiente de la tabla y lo carga en la pantalla
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            if (this.ComprobarErrorProviderNumeroAlbaran())
            {
                // Mirrors the previous button, moving forward from the number currently typed.
                this.CargarSiguienteRegistro(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()));
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda del último registro de la tabla y lo carga en la pantalla
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            // CargarUltimoRegistro takes no argument, so the number in the text box plays no part
            // in this button.
            this.CargarUltimoRegistro();
        }

        /// <summary>
        /// Método que realiza la búsqueda del centro de costo origen
        /// </summary>
        private void objZalvovexButtonBusquedaCentroCosto_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search result leaves every field untouched; otherwise only the first
                // row is used.
                DataTable dtbCentroCostosOrigen = Busquedas.CentrosDeCostos();

                if (dtbCentroCostosOrigen.Rows.Count > 0)
                {
                    BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                    // A copy of the result replaces whatever an earlier origin search had stored
                    // in objDataTableCentroCostosOrigen.
                    this.objDataTableCentroCostosOrigen = dtbCentroCostosOrigen.Copy();

                    //Obtenemos el centro de costo origen
                    String strNivel1 = Convert.ToString(this.objDataTableCentroCostosOrigen.Rows[0][0]);
                    // The description joins the first four columns with single spaces, so a row
                    // A1, B2, C3, D4 shows as "A1 B2 C3 D4". Only the first column is used as the
                    // key for the company lookup.
                    this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Text = strNivel1 + " " + Convert.ToString(this.objDataTableCentroCostosOrigen.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroCostosOrigen.Rows[0][2]) + " " + Convert.ToString(this.objDataTableCentroCostosOrigen.Rows[0][3]);

                    //Obtenemos el código de la empresa de la tabla Admon1
                    String strCodigoEmpresa = Admon1.Empresa(strNivel1, objBBDD);

                    // The company code from Admon1 is shown and then reused as the key for the
                    // company description.
                    this.objZalvovexTextEditorCodigoEmpresa.Text = strCodigoEmpresa;

                    this.objZalvovexTextEditorDescripcionEmpresa.Text = Empresa.Descripcion(strCodigoEmpresa, objBBDD);

                    // Se quitan errores
                    this.objErrorProviderDescripcionCentroCosto.SetError(this.objZalvovexTextEditorDescripcionCentroCostoOrigen, "");
                    // The origin search clears the error on the destination description box as
                    // well as its own error.
                    this.objErrorProviderDescripcionCentroNegocio.SetError(this.objZalvovexTextEditorDescripcionCentroNegocioDestino, "");
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }



        /// <summary>
        /// Método que realiza la búsqueda del centro de negocio destino
        /// </summary>
        private void objZalvovexButtonBusquedaCentroNegocio_Click(object sender, EventArgs e)
        {
            try
            {
                // One connection is fetched up front and reused by every lookup in whichever
                // branch runs.
                BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                // The enum comes from the combo's selected index, so the combo items must stay in
                // the order Enumerados.ToCentroDeNegocio expects. The field is set before any
                // search runs, so it keeps the new value even when the search returns no rows.
                this.eCentroDeNegocioDestino = Enumerados.ToCentroDeNegocio(this.objZalvovexComboEditorCodigoCentroNegocioDestino.SelectedIndex);
                // Every branch follows the same steps: run a search, stop if it is empty, store a
                // copy in objDataTableCentroNegociosDestino, build the description from the first
                // row, and fill the address. A value that matches no branch leaves the screen
                // unchanged.
                if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.PR)
                {
                    // PR searches promotions of the PR, PV and CO types; the AL branch below uses
                    // the same search limited to GA.
                    DataTable dtbPromocionesCentroNegocioDestino = Busquedas.PromocionesCentroDeNegocio(new Enumerados.TipoGastoIngreso[] { Enumerados.TipoGastoIngreso.PR, Enumerados.TipoGastoIngreso.PV, Enumerados.TipoGastoIngreso.CO });
                    if (dtbPromocionesCentroNegocioDestino.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbPromocionesCentroNegocioDestino.Copy();

                        //Obtenemos el centro de negocio destino
                        String strPromocion = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        // The promotion description joins four columns, with the promotion code
                        // first.
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strPromocion + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][3]);

                        // The address is the promotion's address and its complement, joined by a
                        // space and both read with the code from the first column.
                        this.objZalvovexTextEditorDireccion.Text = Promocio.Direccion(strPromocion, objBBDD) + " " + Promocio.DireccionComplemento(strPromocion, objBBDD);
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.OB)
                {
                    DataTable dtbObrasCentroNegocioDestino = Busquedas.ObrasCentroDeNegocio();
                    if (dtbObrasCentroNegocioDestino.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbObrasCentroNegocioDestino.Copy();

                        //Obtenemos el centro de negocio destino
                        String strObra = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        // The obra description joins five columns, one more than the promotion
                        // branches.
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strObra + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][3]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][4]);

                        this.objZalvovexTextEditorDireccion.Text = Obra.Direccion(strObra, objBBDD) + " " + Obra.DireccionComplemento(strObra, objBBDD);
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.GI)
                {
                    DataTable dtbGastosDeInmovilizado = Busquedas.GastosDeInmovilizado();
                    if (dtbGastosDeInmovilizado.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbGastosDeInmovilizado.Copy();

                        //Obtenemos el centro de negocio destino
                        String strInmovilizado = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]).Trim();
                        // The first column is trimmed before use. The second column goes through
                        // Enumerados.ToTipoInmovilizado and Enumerados.ToString and appears in
                        // parentheses after the code.
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strInmovilizado + " (" + Enumerados.ToString(Enumerados.ToTipoInmovilizado(Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]))) + ")";

                        // The address shown is not read from the asset itself: the company linked
                        // to the asset code is looked up, and that company's address is used.
                        String strCodigoEmpresa = Inmovili.Empresa(strInmovilizado, objBBDD);
                        this.objZalvovexTextEditorDireccion.Text = Empresa.Direccion(strCodigoEmpresa, objBBDD) + " " + Empresa.DireccionComplemento(strCodigoEmpresa, objBBDD);
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.CC)
                {
                    DataTable dtbCentroCostosDestino = Busquedas.CentrosDeCostos();
                    if (dtbCentroCostosDestino.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbCentroCostosDestino.Copy();

                        //Obtenemos el centro de negocio destino
                        String strNivel1 = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        // The four levels are kept in separate variables because the address
                        // lookup below needs one, two, three or four of them depending on the
                        // level count.
                        String strNivel2 = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]);
                        String strNivel3 = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]);
                        String strNivel4 = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][3]);
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strNivel1 + " " + strNivel2 + " " + strNivel3 + " " + strNivel4;

                        //Obtenemos la dirección del centro de negocio destino
                        Int64 iNumNivel = Admon1.NumeroNiveles(strNivel1, objBBDD);
                        // The company address is built before the branches as the fallback. The
                        // level count read for the first-level code decides how deep the client
                        // lookup goes.
                        String strEmpresa = Admon1.Empresa(strNivel1, objBBDD);
                        String strDireccionEmpresa = Empresa.Direccion(strEmpresa, objBBDD) + " " + Empresa.DireccionComplemento(strEmpresa, objBBDD);

                        // Fewer than two levels uses the company address directly. With 2, 3 or 4
                        // levels, the client code comes from Admon2, Admon3 or Admon4 using that
                        // many level codes. A count above 4 matches no branch and leaves the
                        // address box with its previous text.
                        if (iNumNivel < 2)
                        {
                            this.objZalvovexTextEditorDireccion.Text = strDireccionEmpresa;
                        }
                        else
                            if (iNumNivel == 2)
                            {
                                Int64 iCodigoCliente = Admon2.CodigoCliente(strNivel1, strNivel2, objBBDD);
                                // A client code of zero is treated as no client at this level, so
                                // the company address is used. For example, two levels with client
                                // 0 shows the company address.
                                if (iCodigoCliente != 0)
                                {
                                    this.objZalvovexTextEditorDireccion.Text = TeCli.Direccion(iCodigoCliente, objBBDD) + " " + TeCli.DireccionComplemento(iCodigoCliente, objBBDD);
                                }
                                else
                                {
                                    this.objZalvovexTextEditorDireccion.Text = strDireccionEmpresa;
                                }
                            }
                            else
                                if (iNumNivel == 3)
                                {
                                    // Same rule with three levels: a non-zero client from Admon3
                                    // gives that client's address, and zero gives the company
                                    // address.
                                    Int64 iCodigoCliente = Admon3.CodigoCliente(strNivel1, strNivel2, strNivel3, objBBDD);
                                    if (iCodigoCliente != 0)
                                    {
                                        this.objZalvovexTextEditorDireccion.Text = TeCli.Direccion(iCodigoCliente, objBBDD) + " " + TeCli.DireccionComplemento(iCodigoCliente, objBBDD);
                                    }
                                    else
                                    {
                                        this.objZalvovexTextEditorDireccion.Text = strDireccionEmpresa;
                                    }
                                }
                                else
                                    if (iNumNivel == 4)
                                    {
                                        // Same rule with all four levels, using Admon4.
                                        Int64 iCodigoCliente = Admon4.CodigoCliente(strNivel1, strNivel2, strNivel3, strNivel4, objBBDD);
                                        if (iCodigoCliente != 0)
                                        {
                                            this.objZalvovexTextEditorDireccion.Text = TeCli.Direccion(iCodigoCliente, objBBDD) + " " + TeCli.DireccionComplemento(iCodigoCliente, objBBDD);
                                        }
                                        else
                                        {
                                            this.objZalvovexTextEditorDireccion.Text = strDireccionEmpresa;
                                        }
                                    }
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.AL)
                {
                    // AL reuses the promotion search but only with the GA type, and fills the
                    // description and address exactly like the PR branch.
                    DataTable dtbUnidadesCentroNegocioDestino = Busquedas.PromocionesCentroDeNegocio(new Enumerados.TipoGastoIngreso[] { Enumerados.TipoGastoIngreso.GA });
                    if (dtbUnidadesCentroNegocioDestino.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbUnidadesCentroNegocioDestino.Copy();

                        //Obtenemos el centro de negocio destino
                        String strPromocion = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strPromocion + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][3]);

                        this.objZalvovexTextEditorDireccion.Text = Promocio.Direccion(strPromocion, objBBDD) + " " + Promocio.DireccionComplemento(strPromocion, objBBDD);
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.GE)
                {
                    DataTable dtbGastosDeEstructura = Busquedas.GastosDeEstructura();
                    if (dtbGastosDeEstructura.Rows.Count > 0)
                    {
                        // The first column is the key passed to GEstru1.Empresa, and the
                        // description joins five columns.
                        this.objDataTableCentroNegociosDestino = dtbGastosDeEstructura.Copy();

                        //Obtenemos el centro de negocio destino
                        String strEmpresa = Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = strEmpresa + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][3]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][4]);

                        // The structure-expense key is resolved to a company code, and that
                        // company's address fills the address box.
                        String strCodigoEmpresa = GEstru1.Empresa(strEmpresa, objBBDD);

                        this.objZalvovexTextEditorDireccion.Text = Empresa.Direccion(strCodigoEmpresa, objBBDD) + " " + Empresa.DireccionComplemento(strCodigoEmpresa, objBBDD);
                    }
                }
                else if (this.eCentroDeNegocioDestino == Enumerados.CentroDeNegocio.GP)
                {
                    // Workers are searched as of the date in the date/time editor. The same date
                    // is passed to Trabaja1.Empresa below, so the company is the one valid at that
                    // moment.
                    DataTable dtbTrabajadoresCentroNegocioDestino = Busquedas.TrabajadoresCentroDeNegocio(this.objZalvovexDateTimeEditorFechaHora.DateTime);
                    if (dtbTrabajadoresCentroNegocioDestino.Rows.Count > 0)
                    {
                        this.objDataTableCentroNegociosDestino = dtbTrabajadoresCentroNegocioDestino.Copy();

                        //Obtenemos el centro de negocio destino
                        Int64 iTrabajador = Convert.ToInt64(this.objDataTableCentroNegociosDestino.Rows[0][0]);
                        // The worker code is converted to Int64 and back to text. A non-numeric
                        // first column would throw, and the error would be shown through
                        // FormException.
                        this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = Convert.ToString(iTrabajador) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][1]) + " " + Convert.ToString(this.objDataTableCentroNegociosDestino.Rows[0][2]);

                        String strEmpresa = Trabaja1.Empresa(iTrabajador, this.objZalvovexDateTimeEditorFechaHora.DateTime, objBBDD);

                        this.objZalvovexTextEditorDireccion.Text = Empresa.Direccion(strEmpresa, objBBDD) + " " + Empresa.DireccionComplemento(strEmpresa, objBBDD);
                    }
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda del cliente que realiza la pedida de material
        /// </summary>
        private void objZalvovexButtonBusquedaCliente_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first row of the client search is used; an empty result changes
                // nothing.
                DataTable dtbClientes = Busquedas.Clientes();

                if (dtbClientes.Rows.Count > 0)
                {
                    // The trimmed text of the first column is shown as the code, and the same cell
                    // converted to Int64 is used to read the full name.
                    this.objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(dtbClientes.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(dtbClientes.Rows[0][0]), BBDDOrathor.GetConexionPrincipal());
                    // Delegation and address are cleared because delegations belong to a client
                    // (DelegacionesDeUnCliente takes the client code), so values left from a
                    // previous client would no longer match.
                    this.objZalvovexTextEditorCodigoDelegacion.Text = "";
                    this.objZalvovexTextEditorDescripcionDelegacion.Text = "";
                    this.objZalvovexTextEditorDireccion.Text = "";
                    // Se quitan errores
                    this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "");
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        private void objZalvovexTextEditorCodigoCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                // Starts at 0 and is filled through the ref parameter of
                // ComprobarErrorProviderCliente.
                Int64 iCodigoCliente = 0;
                if (this.ComprobarErrorProviderCliente(ref iCodigoCliente))
                {
                    this.objZalvovexTextEditorDescripcionCliente.Text = TeCli.NombreCompleto(iCodigoCliente, BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    // An invalid client code empties the name box instead of leaving the previous
                    // client's name.
                    this.objZalvovexTextEditorDescripcionCliente.Text = "";
                }
                // These clears run whether or not the code is valid and whether or not it changed,
                // so leaving the box always empties delegation and address.
                this.objZalvovexTextEditorCodigoDelegacion.Text = "";
                this.objZalvovexTextEditorDescripcionDelegacion.Text = "";
                this.objZalvovexTextEditorDireccion.Text = "";
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda de la delegación que realiza la pedida de material
        /// </summary>
        private void objZalvovexButtonBusquedaDelegacion_Click(object sender, EventArgs e)
        {
            try
            {
                Int64 iCodigoCliente = 0;
                // A delegation search needs a valid client code first; without one, the search is
                // not run at all.
                if (this.ComprobarErrorProviderCliente(ref iCodigoCliente))
                {
                    DataTable dtbTeCliDir = Busquedas.DelegacionesDeUnCliente(iCodigoCliente);

                    if (dtbTeCliDir.Rows.Count > 0)
                    {
                        // The first column is the delegation code. It is trimmed, shown, and used
                        // as the key for the address lookups together with the client code.
                        this.objZalvovexTextEditorCodigoDelegacion.Text = Convert.ToString(dtbTeCliDir.Rows[0][0]).Trim();
                        this.objZalvovexTextEditorDescripcionDelegacion.Text = Convert.ToString(dtbTeCliDir.Rows[0][1]).Trim();

                        // The address is the delegation's address and its complement, joined by a
                        // space.
                        this.objZalvovexTextEditorDireccion.Text = TeCliDir.Direccion(iCodigoCliente, Convert.ToString(dtbTeCliDir.Rows[0][0]).Trim(), BBDDOrathor.GetConexionPrincipal()) + " " + TeCliDir.DireccionComplemento(iCodigoCliente, Convert.ToString(dtbTeCliDir.Rows[0][0]).Trim(), BBDDOrathor.GetConexionPrincipal());

                        // Only the delegation error is cleared here; the client error is left to
                        // ComprobarErrorProviderCliente.
                        this.objErrorProviderCodigoDelegacion.SetError(this.objZalvovexTextEditorCodigoDelegacion, "");
                    }
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        private void objZalvovexTextEditorCodigoDelegacion_Leave(object sender, EventArgs e)
        {
            try
            {
                Int64 iCodigoCliente = 0;
                // The single & evaluates both checks whatever the first returns, so the delegation
                // check always runs, using whatever value the client check left in iCodigoCliente.
                // Description and address are read only when both checks pass.
                if (this.ComprobarErrorProviderCliente(ref iCodigoCliente) & this.ComprobarErrorProviderDelegacion(iCodigoCliente))
                {
                    // The description and address are read with the trimmed delegation code typed
                    // by the user.
                    this.objZalvovexTextEditorDescripcionDelegacion.Text = TeCliDir.Descripcion(iCodigoCliente, this.objZalvovexTextEditorCodigoDelegacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                    this.objZalvovexTextEditorDireccion.Text = TeCliDir.Direccion(iCodigoCliente, this.objZalvovexTextEditorCodigoDelegacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) + " " + TeCliDir.DireccionComplemento(iCodigoCliente, this.objZalvovexTextEditorCodigoDelegacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda del albarán
        /// </summary>
        private void objZalvovexButtonBusquedaAlbaran_Click(object sender, EventArgs e)
        {
            try
            {
                BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                // The search returns albaranes and intercambios together, and only the first row
                // is used.
                DataTable dtbAlbarranEintercambios = Busquedas.AlbaranesEintercambiosGestionCantera();

                if (dtbAlbarranEintercambios.Rows.Count > 0)
                {
                    // The third column is compared with the exact text "Albarán". Any other value
                    // is loaded as an intercambio, and the first column is the number in both
                    // cases.
                    if (Convert.ToString(dtbAlbarranEintercambios.Rows[0][2]).Equals("Albarán"))
                    {
                        this.CargarRegistroAlbaran(Convert.ToInt64(dtbAlbarranEintercambios.Rows[0][0]));
                    }
                    else
                    {
                        this.CargarRegistroIntercambio(Convert.ToInt64(dtbAlbarranEintercambios.Rows[0][0]));
                    }
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que carga el albarán o intercambio indicado o prepara uno nuevo si no existe
        /// </summary>
        private void objZalvovexTextEditorNumeroAlbaran_Leave(object sender, EventArgs e)
        {
            try
            {
                //Si no existe error.
                if (this.ComprobarErrorProviderNumeroAlbaran())
                {
                    BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                    // The number is parsed once here, after the numeric check has passed.
                    Int64 iNumeroAlbaran = Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim());
                    // The checkbox chooses the table, as in the refresh button, but existence is
                    // checked with GAVCab and IntArt instead of the Net11Matricula classes.
                    if (this.objZalvovexCheckEditorVentaCliente.Checked)
                    {
                        // Si existe Albarán
                        if (GAVCab.Existe(iNumeroAlbaran, objBBDD))
                        {
                            this.CargarRegistroAlbaran(iNumeroAlbaran);
                        }
                        else
                        {
                            // A free number starts a new record with that number. For example,
                            // typing 1500 when albarán 1500 does not exist prepares a new albarán
                            // 1500.
                            this.NuevoRegistro(iNumeroAlbaran);
                        }
                    }
                    else
                    {
                        // Si existe Intercambio
                        if (IntArt.Existe(iNumeroAlbaran, objBBDD))
                        {
                            // An existing intercambio number loads that intercambio; a free one
                            // starts a new record, as for albaranes.
                            this.CargarRegistroIntercambio(iNumeroAlbaran);
                        }
                        else
                        {
                            this.NuevoRegistro(iNumeroAlbaran);
                        }
                    }

                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que realiza la búsqueda de la matrícula
        /// </summary>
        private void objZalvovexButtonBusquedaMatricula_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first row of the plate search is used; an empty result leaves the form
                // unchanged.
                DataTable dtbMatriculas = Busquedas.Matriculas();

                if (dtbMatriculas.Rows.Count > 0)
                {
                    BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                    // The trimmed plate text is resolved to a numeric code, which is used for the
                    // tare and passed on to NuevoRegistro.
                    String strMatricula = Convert.ToString(dtbMatriculas.Rows[0][0]).Trim();
                    Int64 iMatricula = Net11Matriculas.CodigoMatricula(strMatricula, objBBDD);

                    Net11MatriculasConductores.PrimerConductorAsociado(iMatricula, objBBDD);

                    this.objZalvovexTextEditorMatricula.Text = strMatricula;
                    // The tare shown comes from the plate code just resolved.
                    this.objZalvovexNumericEditorTara.Value = Net11Matriculas.Tara(iMatricula, objBBDD);

                    // An empty albarán box passes 0 as the number. Otherwise the text is converted
                    // directly without the numeric check, so non-numeric text throws and ends in
                    // FormException before the plate error is cleared.
                    if (this.objZalvovexTextEditorNumeroAlbaran.Text.Trim().Equals(""))
                    {
                        this.NuevoRegistro(0, iMatricula);
                    }
                    else
                    {
                        this.NuevoRegistro(Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim()), iMatricula);
                    }

                    // Se quitan errores
                    this.objErrorProviderMatricula.SetError(this.objZalvovexTextEditorMatricula, "");
                }
            }
            catch (BrariTorException exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
            catch (Exception exp)
            {
                FormException frmFormException = new FormException(exp);
                frmFormException.ShowDialog();
            }
        }

        #endregion
    }
}

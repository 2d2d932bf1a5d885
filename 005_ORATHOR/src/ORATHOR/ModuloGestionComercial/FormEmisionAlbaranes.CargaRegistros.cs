/*
 * Fills the albarán emission form from stored records and moves through them. One loader reads a
 * single exchange (intercambio) field by field through static table helpers over the main
 * connection, writes each value into an editor, and rebuilds two shared DataTable fields that hold
 * the origin and destination cost codes. The previous, next, last and new-record methods each
 * fetch a candidate date from both the exchange table and the albarán table. They load whichever
 * record is nearer in time, handing it either to CargarRegistroIntercambio or to
 * CargarRegistroAlbaran. Navigation relies on the position editor and the total-count label that
 * the exchange loader refreshes on every call.
 */
using System;
using System.Windows.Forms;
using System.Data;

using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloGestionComercial
{
    public partial class FormEmisionAlbaranes : Form , Zalvovex.WinForms.Util.IScreenId
    {

        #region Métodos Privados

        /// <summary>
        /// Loads exchange iNumeroIntercambio into the form. A positive number fills every editor
        /// from the database, and zero or a negative number calls LimpiarPantalla instead. In both
        /// cases the total-count label is recomputed at the end, so callers see an up-to-date count
        /// after any load.
        /// </summary>
        private void CargarRegistroIntercambio(Int64 iNumeroIntercambio)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // Only strictly positive exchange numbers are looked up, so 0 is the "no record" value
            // that leads to a cleared screen.
            if (iNumeroIntercambio > 0) 
            {
                Decimal dPesoNeto; long lCodigoMatricula; long lCodigoConductor; Decimal dTara;
                string sCodigoArticulo;
                string sCodigoNivel1; string sCodigoNivel2; string sCodigoNivel3; string sCodigoNivel4;
                string sCodigoCentroCostos;

                string sCodigoEmpresa;

                // The venta-cliente checkbox is forced to false with the block/unblock pair around
                // it, and NoCheckedVentaCliente is applied explicitly. Keep these four calls
                // together and in this order when changing how that checkbox is reset.
                BloquearCheckedChangedVentaCliente();
                objZalvovexCheckEditorVentaCliente.CheckedValue = false;
                NoCheckedVentaCliente();
                DesbloquearCheckedChangedVentaCliente();

                // The net weight is the units value that PrimerUnidades returns for this exchange.
                // Further down it is both shown on its own and added to the tare to give the gross
                // weight.
                dPesoNeto = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerUnidades(iNumeroIntercambio, objBBDD);

                // The vehicle and driver are read from the matricula-exchange link table. The
                // vehicle code then drives the tare lookup and the driver code drives the combo
                // selection below.
                lCodigoMatricula = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                    .CodigoMatricula(iNumeroIntercambio, objBBDD);
                lCodigoConductor = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                    .CodigoConductor(iNumeroIntercambio, objBBDD);
                // The tare belongs to the vehicle, not to the exchange, so it is looked up by
                // lCodigoMatricula and converted to decimal to match the weight editors.
                dTara = Convert.ToDecimal(VelvoRia.SQLOrathor.Tablas.Net11Matriculas.Tara(lCodigoMatricula, objBBDD));

                sCodigoArticulo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCodigoArticulo(iNumeroIntercambio, objBBDD);

                // The four origin cost-centre level codes are read one query each. Level 1 also
                // decides the company a few lines down.
                sCodigoNivel1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Origen(iNumeroIntercambio, 
                    objBBDD);
                sCodigoNivel2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Origen(iNumeroIntercambio, 
                    objBBDD);
                sCodigoNivel3 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel3Origen(iNumeroIntercambio, 
                    objBBDD);
                sCodigoNivel4 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel4Origen(iNumeroIntercambio, 
                    objBBDD);

                // A new single-row table with four string columns replaces whatever
                // objDataTableCentroCostosOrigen held from the previously loaded record, so that
                // field always reflects the record currently on screen.
                objDataTableCentroCostosOrigen = new DataTable();
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel1", Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel2", Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel3", Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel4", Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Rows.Add(new object[] { sCodigoNivel1, sCodigoNivel2, 
                        sCodigoNivel3, sCodigoNivel4 });

                // The displayed origin is the four levels joined by single spaces, for example
                // levels "10", "20", "30" and "40" show as "10 20 30 40".
                sCodigoCentroCostos = sCodigoNivel1 + " " + sCodigoNivel2 + " " + sCodigoNivel3 + " " + sCodigoNivel4;

                // The company comes from the level-1 origin cost centre. That company code is then
                // used both to describe the article and to fill the company code and description
                // editors.
                sCodigoEmpresa = VelvoRia.SQLOrathor.Tablas.Admon1.Empresa(sCodigoNivel1, objBBDD);

                // The destination business-centre type is stored in the eCentroDeNegocioDestino
                // field. It selects which of the destination branches below runs and also
                // positions the destination combo.
                eCentroDeNegocioDestino = Enumerados.ToCentroDeNegocio(VelvoRia.SQLOrathor.Tablas.IntArt1
                    .PrimerCentroDeNegocioDestino(iNumeroIntercambio, objBBDD));

                // The exchange number itself is shown in the albarán number editor, and the date
                // is read from the header table, not from the article line.
                objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(iNumeroIntercambio);
                objZalvovexDateTimeEditorFechaHora.Value = VelvoRia.SQLOrathor.Tablas.IntArt.Fecha(iNumeroIntercambio, 
                    objBBDD);
                objZalvovexTextEditorCodigoArticulo.Text = sCodigoArticulo;
                // The article description is looked up by article code together with the company
                // code, so it depends on sCodigoEmpresa being resolved first.
                objZalvovexTextEditorDescripcionArticulo.Text = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(
                    sCodigoArticulo, sCodigoEmpresa, objBBDD);
                // Gross weight is derived as net plus tare, for example a net of 12.5 and a tare
                // of 7.5 gives a gross of 20.
                objZalvovexNumericEditorPesoBruto.Value = dPesoNeto + dTara;
                objZalvovexNumericEditorTara.Value = dTara;
                // The plate text is obtained by resolving the exchange's vehicle code and then
                // reading that vehicle's registration.
                objZalvovexTextEditorMatricula.Text = VelvoRia.SQLOrathor.Tablas.Net11Matriculas.MatriculaVehiculo
                    (VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios.CodigoMatricula(iNumeroIntercambio, 
                        objBBDD), objBBDD);
                // The driver is selected by comparing each combo item's DataValue with the driver
                // code converted to a string. Items must therefore carry string values to match.
                // If none matches, the current selection is left as it was, and because the loop
                // does not stop, the last matching item wins.
                foreach (Infragistics.Win.ValueListItem obj in objZalvovexComboEditorConductor.Items)
                {
                    if (obj.DataValue.Equals(Convert.ToString(lCodigoConductor))) 
                    {
                        objZalvovexComboEditorConductor.SelectedItem = obj;
                    }
                }
                objZalvovexTextEditorObservaciones.Text = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                    .Observaciones(iNumeroIntercambio, objBBDD);
                objZalvovexNumericEditorPesoNeto.Value = dPesoNeto;
                objZalvovexTextEditorDescripcionCentroCostoOrigen.Text = sCodigoCentroCostos;
                objZalvovexTextEditorCodigoEmpresa.Text = sCodigoEmpresa;
                objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sCodigoEmpresa, 
                    objBBDD);

                // The combo index is taken from the enum's integer value, so the combo's items
                // must stay in the same order as the CentroDeNegocio values.
                objZalvovexComboEditorCodigoCentroNegocioDestino.SelectedIndex = Enumerados.ToInt(eCentroDeNegocioDestino);

                // Each destination type builds its own column layout for
                // objDataTableCentroNegociosDestino, along with a space-joined description and an
                // address. If the type matches none of these branches, that table, the description
                // and the address keep what the previous load left in them.
                if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.PR) || 
                    eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.AL))
                {
                    string sCodigoPromocio; string sCodigoPresupuesto; string sCodigoPartida; string sCodigoSubpartida;

                    // Promotion and warehouse destinations share one layout: promotion, budget,
                    // partida and subpartida. The address comes from the promotion's two address
                    // parts.
                    sCodigoPromocio = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPromocionDestino(iNumeroIntercambio, 
                        objBBDD);
                    sCodigoPresupuesto = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerPresupuestoDestino(iNumeroIntercambio, 
                        objBBDD);
                    sCodigoPartida = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPartidaDestino(iNumeroIntercambio, 
                        objBBDD);
                    sCodigoSubpartida = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraSubpartidaDestino(iNumeroIntercambio, 
                        objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoPromocion", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoPresupuesto", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoPartida", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoSubpartida", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { sCodigoPromocio, sCodigoPresupuesto, 
                        sCodigoPartida, sCodigoSubpartida });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = sCodigoPromocio + " " + 
                        sCodigoPresupuesto + " " + sCodigoPartida + " " + sCodigoSubpartida;
                    objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.Promocio.Direccion(sCodigoPromocio, 
                        objBBDD) + " " + VelvoRia.SQLOrathor.Tablas.Promocio.DireccionComplemento(sCodigoPromocio, objBBDD);
                }
                else if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.OB))
                {
                    // Works destinations carry six codes. The contract code is the only numeric
                    // one, which is why its column is typed Int64 while the others are strings.
                    string sCodigoObra; string sCodigoCapitulo; string sCodigoDescompuesto; 
                    Int64 lCodigoContrato; string sCodigoZona; string sCodigoUnitario;

                    sCodigoObra = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraObraDestino(iNumeroIntercambio, objBBDD);
                    sCodigoCapitulo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCapituloDestino(iNumeroIntercambio, objBBDD);
                    sCodigoDescompuesto = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerDescompuestoDestino(iNumeroIntercambio, 
                        objBBDD);
                    lCodigoContrato = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerContratoDestino(iNumeroIntercambio, objBBDD);
                    sCodigoZona = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraZonaDestino(iNumeroIntercambio, objBBDD);
                    sCodigoUnitario = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerUnitarioDestino(iNumeroIntercambio, 
                        objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoObra", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoCapitulo", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoDescompuesto", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoContrato", Type.GetType("System.Int64"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoZona", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoUnitario", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, 
                        lCodigoContrato, sCodigoZona, sCodigoUnitario });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = sCodigoObra + " " + sCodigoCapitulo + " " + 
                        sCodigoDescompuesto + " " + lCodigoContrato + " " + sCodigoZona + " " + sCodigoUnitario;
                    // The delivery address is the works' address followed by its complement,
                    // separated by a single space.
                    objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.Obra.Direccion(sCodigoObra, 
                        objBBDD) + " " + VelvoRia.SQLOrathor.Tablas.Obra.DireccionComplemento(sCodigoObra, objBBDD);
                }
                else if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.GI))
                {
                    // Asset destinations store the asset code and its type code. The description
                    // shows the code with the readable type name in parentheses, for example "A1
                    // (name)".
                    string sCodigoInmovilizado; string sCodigoTipoInmovilizado; string sCodigoEmpresaInmovilizado;

                    sCodigoInmovilizado = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerInmovilizadoDestino(iNumeroIntercambio, 
                        objBBDD);
                    sCodigoTipoInmovilizado = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerTipoInmovilizadoDestino
                        (iNumeroIntercambio, objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoInmovilizado", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoTipoInmovilizado", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { sCodigoInmovilizado, sCodigoTipoInmovilizado });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = sCodigoInmovilizado + " (" + Enumerados.ToString(
                        Enumerados.ToTipoInmovilizado(sCodigoTipoInmovilizado)) + ")";

                    // The address is not stored on the asset, so it is resolved through the
                    // company that owns the asset and then read from that company's record.
                    sCodigoEmpresaInmovilizado = VelvoRia.SQLOrathor.Tablas.Inmovili.Empresa(sCodigoInmovilizado, objBBDD);

                    objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodigoEmpresaInmovilizado,
                        objBBDD) + " " + VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(sCodigoEmpresaInmovilizado, 
                        objBBDD);
                }
                else if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.CC))
                {
                    // Cost-centre destinations use four level codes. The address depends on how
                    // many levels the level-1 centre defines and on whether the deepest level
                    // links to a client.
                    string sCodigoNivel1Destino; string sCodigoNivel2Destino; string sCodigoNivel3Destino; 
                    string sCodigoNivel4Destino; string sCodigoEmpresaDestino;
                    string sDireccion;
                    Int64 lNumeroNiveles;
                    Int64 lCodigoCliente;

                    sCodigoNivel1Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel2Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel3Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel3Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel4Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel4Destino(
                        iNumeroIntercambio, objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel1", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel2", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel3", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel4", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { sCodigoNivel1Destino, sCodigoNivel2Destino, 
                        sCodigoNivel3Destino, sCodigoNivel4Destino });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = sCodigoNivel1Destino + " " + sCodigoNivel2Destino + 
                        " " + sCodigoNivel3Destino + " " + sCodigoNivel4Destino;

                    // The number of levels and the company are both looked up by the level-1
                    // destination code. The company address is computed up front as the fallback
                    // for every level count.
                    lNumeroNiveles = VelvoRia.SQLOrathor.Tablas.Admon1.NumeroNiveles(sCodigoNivel1Destino, objBBDD);
                    sCodigoEmpresaDestino = VelvoRia.SQLOrathor.Tablas.Admon1.Empresa(sCodigoNivel1Destino, objBBDD);
                    sDireccion = VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodigoEmpresaDestino, objBBDD) + " " + 
                        VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(sCodigoEmpresaDestino, objBBDD);

                    // With fewer than two levels there is no client lookup and the company address
                    // is used. A count above four matches no branch, so the address editor keeps
                    // its previous text.
                    if (lNumeroNiveles < 2) 
                    {
                        objZalvovexTextEditorDireccion.Text = sDireccion;
                    }
                    else if (lNumeroNiveles == 2)
                    {
                        // At two levels the client is looked up by levels 1 and 2. A client code
                        // of 0 means no client is linked, and the company address is used instead.
                        lCodigoCliente = VelvoRia.SQLOrathor.Tablas.Admon2.CodigoCliente(sCodigoNivel1Destino, 
                            sCodigoNivel2Destino, objBBDD);

                        if (lCodigoCliente != 0) 
                        {
                            objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(lCodigoCliente, objBBDD) + 
                                " " + VelvoRia.SQLOrathor.Tablas.TeCli.DireccionComplemento(lCodigoCliente, objBBDD);
                        }
                        else 
                        {
                            objZalvovexTextEditorDireccion.Text = sDireccion;
                        }
                    }
                    else if (lNumeroNiveles == 3)
                    {
                        // At three levels the client lookup uses levels 1 to 3 against the
                        // third-level table, with the same fallback to the company address when
                        // the code is 0.
                        lCodigoCliente = VelvoRia.SQLOrathor.Tablas.Admon3.CodigoCliente(sCodigoNivel1Destino, 
                            sCodigoNivel2Destino, sCodigoNivel3Destino, objBBDD);

                        if (lCodigoCliente != 0)
                        {
                            objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(lCodigoCliente, objBBDD) + 
                                " " + VelvoRia.SQLOrathor.Tablas.TeCli.DireccionComplemento(lCodigoCliente, objBBDD);
                        }
                        else
                        {
                            objZalvovexTextEditorDireccion.Text = sDireccion;
                        }
                    }
                    else if (lNumeroNiveles == 4)
                    {
                        // At four levels all four codes identify the client in the fourth-level
                        // table, again falling back to the company address when the code is 0.
                        lCodigoCliente = VelvoRia.SQLOrathor.Tablas.Admon4.CodigoCliente(sCodigoNivel1Destino, 
                            sCodigoNivel2Destino, sCodigoNivel3Destino, sCodigoNivel4Destino, objBBDD);

                        if (lCodigoCliente != 0)
                        {
                            objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(lCodigoCliente, objBBDD) + 
                                " " + VelvoRia.SQLOrathor.Tablas.TeCli.DireccionComplemento(lCodigoCliente, objBBDD);
                        }
                        else
                        {
                            objZalvovexTextEditorDireccion.Text = sDireccion;
                        }
                    }
                }
                else if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.GE))
                {
                    // Overhead (structure expense) destinations use five level codes, one more
                    // than cost centres, so this table has a CodigoNivel5 column.
                    string sCodigoNivel1Destino; string sCodigoNivel2Destino; string sCodigoNivel3Destino; 
                    string sCodigoNivel4Destino; string sCodigoNivel5Destino; string sCodigoEmpresaDestino;

                    sCodigoNivel1Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel1Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel2Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel2Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel3Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel3Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel4Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel4Destino(
                        iNumeroIntercambio, objBBDD);
                    sCodigoNivel5Destino = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel5Destino(
                        iNumeroIntercambio, objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel1", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel2", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel3", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel4", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoNivel5", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { sCodigoNivel1Destino, sCodigoNivel2Destino, 
                        sCodigoNivel3Destino, sCodigoNivel4Destino, sCodigoNivel5Destino });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = sCodigoNivel1Destino + " " + sCodigoNivel2Destino + 
                        " " + sCodigoNivel3Destino + " " + sCodigoNivel4Destino + " " + sCodigoNivel5Destino;

                    // The company for an overhead destination is resolved from its level-1 code in
                    // the structure-expense table, not from the cost-centre table.
                    sCodigoEmpresaDestino = VelvoRia.SQLOrathor.Tablas.GEstru1.Empresa(sCodigoNivel1Destino, objBBDD);

                    objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodigoEmpresaDestino, 
                        objBBDD) + " " + VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(sCodigoEmpresaDestino, 
                        objBBDD);
                }
                else if (eCentroDeNegocioDestino.Equals(Enumerados.CentroDeNegocio.GP))
                {
                    // Personnel expense destinations store the worker, the expense code and the
                    // account. The worker code is numeric and goes into an Int64 column.
                    Int64 lCodigoTrabajador; string sCodigoGasto; string sCodigoCuenta; string sCodigoEmpresaTrabajador;

                    lCodigoTrabajador = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGPTrabajadorDestino(iNumeroIntercambio, 
                        objBBDD);
                    sCodigoGasto = VelvoRia.SQLOrathor.Tablas.IntArt1.GastoDestino(iNumeroIntercambio, objBBDD);
                    sCodigoCuenta = VelvoRia.SQLOrathor.Tablas.IntArt1.CuentaDestino(iNumeroIntercambio, objBBDD);

                    objDataTableCentroNegociosDestino = new DataTable();
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoTrabajador", Type.GetType("System.Int64"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoGasto", Type.GetType("System.String"));
                    objDataTableCentroNegociosDestino.Columns.Add("CodigoCuenta", Type.GetType("System.String"));

                    objDataTableCentroNegociosDestino.Rows.Add(new object[] { lCodigoTrabajador, sCodigoGasto, sCodigoCuenta });

                    objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = lCodigoTrabajador + " " + sCodigoGasto + " " + 
                        sCodigoCuenta;

                    // The worker's company is looked up as of the exchange date. The address
                    // therefore follows the company the worker belonged to on that date.
                    sCodigoEmpresaTrabajador = VelvoRia.SQLOrathor.Tablas.Trabaja1.Empresa(lCodigoTrabajador, 
                        VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraFechaIntercambio(iNumeroIntercambio, objBBDD), objBBDD);

                    objZalvovexTextEditorDireccion.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodigoEmpresaTrabajador, 
                        objBBDD) + " " + VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(sCodigoEmpresaTrabajador, 
                        objBBDD);
                }

                // The record's position is shown in the position editor. CargarAnteriorRegistro
                // and CargarSiguienteRegistro compare this text to decide whether moving is
                // possible.
                objZalvovexTextEditorNumeroRegistro.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                    .NumeroRegistroOcupado(iNumeroIntercambio, objBBDD));
            }
            else 
            {
                LimpiarPantalla();
            }

            // The total count is the sum of exchange and albarán records, for example 40 exchanges
            // and 25 albaranes show "65". This runs even after a cleared screen, and the
            // next-record check compares against it.
            objZalvovexLabelNumeroRegistro.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                .NumeroRegistros(objBBDD) + VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes.NumeroRegistros(objBBDD));
        }

        /// <summary>
        /// Moves to the record just before iNumeroAlbaran, searching both the exchange and albarán
        /// tables. It does nothing when the position editor shows "0" or "1". Any exception is
        /// shown in a FormException dialog and the screen stays unchanged.
        /// </summary>
        private void CargarAnteriorRegistro(Int64 iNumeroAlbaran)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            try
            {
                // The comparison is made on the editor text, so it must hold the plain number
                // exactly as written by the loaders.
                if (!objZalvovexTextEditorNumeroRegistro.Text.Equals("0") && !objZalvovexTextEditorNumeroRegistro.Text.Equals("1"))
                {
                    // The same number is passed to both previous-date queries, and each table
                    // reports its own nearest earlier date.
                    DateTime dFechaIntercambio = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                        .AnteriorFechaIntercambioRealizado(iNumeroAlbaran, objBBDD);
                    DateTime dFechaAlbaran = VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                        .AnteriorFechaAlbaranRealizado(iNumeroAlbaran, objBBDD);

                    // If both dates are null there is nothing earlier and nothing is loaded. If
                    // only one is null, the other table's record is loaded directly.
                    if (!objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")) || 
                        !objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                    {
                        if (objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")))
                            CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                                .AnteriorNumeroAlbaranRealizado(iNumeroAlbaran, objBBDD));
                        else if (objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                            CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                                .AnteriorNumeroIntercambioRealizado(iNumeroAlbaran, objBBDD));
                        else
                        {
                            // When both exist, the later date is the closer predecessor, for
                            // example an exchange at 10:00 and an albarán at 09:00 load the
                            // exchange. Equal dates load the albarán.
                            if (dFechaIntercambio > dFechaAlbaran)
                                CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                                    .AnteriorNumeroIntercambioRealizado(iNumeroAlbaran, objBBDD));
                            else
                                CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                                    .AnteriorNumeroAlbaranRealizado(iNumeroAlbaran, objBBDD));
                        }
                    }
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // Library exceptions and all other exceptions are reported the same way, through
                // the modal FormException dialog.
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
        }

        /// <summary>
        /// Moves to the record just after iNumeroAlbaran across both tables. It does nothing when
        /// the position editor already equals the total-count label, which means the last record is
        /// on screen. Errors are shown in a dialog.
        /// </summary>
        private void CargarSiguienteRegistro(Int64 iNumeroAlbaran)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            try
            {
                if (!objZalvovexTextEditorNumeroRegistro.Text.Equals(objZalvovexLabelNumeroRegistro.Text))
                {
                    // Each table returns its nearest later date for the given number. A null value
                    // means that table has nothing after it.
                    DateTime dFechaIntercambio = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                        .SiguienteFechaIntercambioRealizado(iNumeroAlbaran, objBBDD);
                    DateTime dFechaAlbaran = VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                        .SiguienteFechaAlbaranRealizado(iNumeroAlbaran, objBBDD);

                    // If both are null nothing is loaded, and if one is null the other table's
                    // next record is loaded.
                    if (!objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")) || 
                        !objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                    {
                        if (objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")))
                            CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                                .SiguienteNumeroAlbaranRealizado(iNumeroAlbaran, objBBDD));
                        else if (objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                            CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                                .SiguienteNumeroIntercambioRealizado(iNumeroAlbaran, objBBDD));
                        else
                        {
                            // When both exist, the earlier date is the closer successor, for
                            // example an exchange at 08:00 and an albarán at 09:00 load the
                            // exchange. Equal dates load the albarán.
                            if (dFechaIntercambio < dFechaAlbaran)
                                CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                                    .SiguienteNumeroIntercambioRealizado(iNumeroAlbaran, objBBDD));
                            else
                                CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                                    .SiguienteNumeroAlbaranRealizado(iNumeroAlbaran, objBBDD));
                        }
                    }
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the most recent record across both tables. The exchange is chosen only when its
        /// latest date is strictly later than the albarán's, and nothing happens if neither table
        /// has a date. Unlike the other navigation methods, the connection is obtained inside the
        /// try, so a failure to get it is also reported in the dialog.
        /// </summary>
        private void CargarUltimoRegistro()
        {

            try
            {
                Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                DateTime dFechaIntercambio = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                    .UltimaFechaIntercambioRealizado(objBBDD);
                DateTime dFechaAlbaran = VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                    .UltimaFechaAlbaranRealizado(objBBDD);

                if (!objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")) || 
                    !objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                {
                    if (objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")))
                        CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                            .UltimoNumeroAlbaranRealizado(objBBDD));
                    else if (objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                        CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                            .UltimoNumeroIntercambioRealizado(objBBDD));
                    else
                    {
                        if (dFechaIntercambio > dFechaAlbaran)
                            CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                                .UltimoNumeroIntercambioRealizado(objBBDD));
                        else
                            CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                                .UltimoNumeroAlbaranRealizado(objBBDD));
                    }
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
        }

        /// <summary>
        /// Insert button handler. It calls the one-argument NuevoRegistro with 0 and reports any
        /// exception in a FormException dialog instead of letting it reach the UI thread.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                NuevoRegistro(0);
            }
            catch (GarlaVan.BrariTorException ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objEx = new Zalvovex.WinForms.Util.FormException(ex);
                objEx.ShowDialog();
            }
        }

        /// <summary>
        /// Prepares a new albarán by copying the latest record of vehicle iCodigoMatricula from
        /// whichever table has the later date, with ties going to the albarán. It then clears the
        /// weights and sets the new number and the current time. If the vehicle has no records in
        /// either table, nothing on the form changes. There is no try/catch here, so exceptions
        /// propagate to the caller.
        /// </summary>
        private void NuevoRegistro(Int64 iNuevoNumeroAlbaran, Int64 iCodigoMatricula)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DateTime dFechaIntercambio = VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios.
                UltimaFechaIntercambioRealizado(iCodigoMatricula, objBBDD);
            DateTime dFechaAlbaran = VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes.UltimaFechaAlbaranRealizado(
                iCodigoMatricula, objBBDD);

            if (!objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")) || 
                !objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
            {
                if (objBBDD.IsNulo(dFechaIntercambio, Type.GetType("System.DateTime")))
                    CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                        .UltimoNumeroAlbaranRealizado(iCodigoMatricula, objBBDD));
                else if (objBBDD.IsNulo(dFechaAlbaran, Type.GetType("System.DateTime")))
                    CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                        .UltimoNumeroIntercambioRealizado(iCodigoMatricula, objBBDD));
                else
                {
                    if (dFechaIntercambio > dFechaAlbaran)
                        CargarRegistroIntercambio(VelvoRia.SQLOrathor.Tablas.Net11MatriculaIntercambios
                            .UltimoNumeroIntercambioRealizado(iCodigoMatricula, objBBDD));
                    else
                        CargarRegistroAlbaran(VelvoRia.SQLOrathor.Tablas.Net11MatriculaAlbaranes
                            .UltimoNumeroAlbaranRealizado(iCodigoMatricula, objBBDD));
                }

                // Both the Text and the Value of the weight editors are reset after the copied
                // record has been loaded, so the weights of the previous record are not carried
                // into the new one.
                objZalvovexNumericEditorPesoBruto.Text = "";
                objZalvovexNumericEditorPesoNeto.Text = "";
                objZalvovexNumericEditorPesoBruto.Value = 0;
                objZalvovexNumericEditorPesoNeto.Value = 0;
                // The number and date are set after loading, because the loaders write the copied
                // record's own number and date into these same editors.
                objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(iNuevoNumeroAlbaran);
                objZalvovexDateTimeEditorFechaHora.DateTime = DateTime.Now;
            }
        }

        #endregion

    }
}

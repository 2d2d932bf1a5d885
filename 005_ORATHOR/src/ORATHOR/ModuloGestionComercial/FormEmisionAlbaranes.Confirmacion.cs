/*
 * Handles the confirm click on the albarán emission screen and saves one weighing as either a
 * customer sale or an internal exchange, depending on the sale-to-customer check box. A sale
 * writes a GAVCab header, one GALBVent line and a Net11MatriculaAlbaranes row. Otherwise it writes
 * an IntArt header, one IntArt1 line and a Net11MatriculaIntercambios row. All reads and writes
 * share the main connection inside one transaction. The method relies on form state filled
 * beforehand: eCentroDeNegocioDestino, and row 0 of objDataTableCentroCostosOrigen and
 * objDataTableCentroNegociosDestino. After committing it writes the number and net weight back to
 * the form, refreshes the counters and offers printing and a new record.
 */
namespace ORATHOR.ModuloGestionComercial
{
    #region Usings

    using System;
    using System.Windows.Forms;
    using ORATHOR.Comunicacion;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using GarlaVan;
    using BrariTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.SQLOrathor;
    using VelvoRia.SQLOrathor.EstructuraLogica;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.WinForms.Util;
    using CentroDeNegocio = VelvoRia.LogicaNegocio.Enumerados.CentroDeNegocio;
    using TipoInmovilizado = VelvoRia.LogicaNegocio.Enumerados.TipoInmovilizado;

    #endregion

    /// <summary>
    /// Form para la Emision de Albaranes.
    /// </summary>
    public partial class FormEmisionAlbaranes : Form, IScreenId
    {
        #region Eventos

        /// <summary>
        /// Guarda los datos del registro.
        /// </summary>
        /// <param name="sender">Información del botón.</param>
        /// <param name="e">Tipo de evento.</param>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Nothing is read or written unless ComprobacionesErrorProvider returns true. When it
            // returns false the click ends here, with no transaction opened.
            if (ComprobacionesErrorProvider())
            {
                // Every lookup and write below receives this same connection object, so all of
                // them join the transaction begun next. The same object later commits or rolls
                // back.
                BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
                try
                {
                    // The transaction starts before any read. The number lookups, the three writes
                    // of either branch and the counters shown afterwards therefore all run inside
                    // it. Any exception raised before the commit reaches one of the catch blocks,
                    // which roll it back.
                    objConexionPrincipal.beginTransaction();

                    // Chooses between Update and Insert for all three tables of whichever branch
                    // runs. Each branch assigns it on every path. It is read again after the
                    // branch, so the registration counters are refreshed only after an insert.
                    Boolean bModificarRegistro;

                    // Zero means no number was given. Convert.ToInt64 throws on text that is not a
                    // whole number, including an empty field, and that exception lands in the
                    // general catch and rolls back.
                    Int64 InAlbaran  = Convert.ToInt64(objZalvovexTextEditorNumeroAlbaran.Text.Trim());
                    String sArtCod = objZalvovexTextEditorCodigoArticulo.Text.Trim();
                    // The article family is looked up once here. Only the exchange branch uses it,
                    // to find the origin account and the account for an OB destination.
                    String sFamilia = GArticul.Familia(sArtCod, objConexionPrincipal);                    
                    // The id of the typed matrícula, resolved through Net11Matriculas. It is
                    // stored in the complementary row of either branch and passed to NuevoRegistro
                    // at the end.
                    Int64 iIDMat = Net11Matriculas.CodigoMatricula(objZalvovexTextEditorMatricula.Text.Trim(), objConexionPrincipal);
                    // The driver id comes from the selected item's DataValue, first converted to
                    // text and then parsed as Int64.
                    Int64 iIDTra = Convert.ToInt64((Convert.ToString(objZalvovexComboEditorConductor.SelectedItem.DataValue)));
                    // Net quantity is gross weight minus tare, for example 12500 − 4300 = 8200. It
                    // becomes the quantity of the single line in either branch and is written back
                    // into the net weight editor after saving.
                    Decimal decIntAUn = Convert.ToDecimal(objZalvovexNumericEditorPesoBruto.Value) - Convert.ToDecimal(objZalvovexNumericEditorTara.Value);

                    //VENTA
                    if (objZalvovexCheckEditorVentaCliente.Checked)
                    {
                        // Zero means a new sale albarán, numbered one past GAVCab.UltimoNumero.
                        // For example, if it returns 157, the albarán gets 158.
                        if (InAlbaran == 0)
                        {
                            bModificarRegistro = false;
                            InAlbaran = GAVCab.UltimoNumero(objConexionPrincipal) + 1;
                        }
                        else
                        {
                            // A number typed by the user is only used for an update when both
                            // GAVCab and Net11MatriculaAlbaranes hold it.
                            if (GAVCab.Existe(InAlbaran, objConexionPrincipal))
                            {
                                // Both rows exist, so the header, the line and the complementary
                                // data for this number are overwritten.
                                if (Net11MatriculaAlbaranes.Existe(InAlbaran, objConexionPrincipal))
                                {
                                    bModificarRegistro = true;
                                }
                                else
                                {
                                    // The header exists but has no complementary row, so it is
                                    // left untouched and a fresh number is taken instead. For
                                    // example, if the user types 42 and the last number is 157,
                                    // the sale is saved as 158.
                                    bModificarRegistro = false;
                                    InAlbaran = GAVCab.UltimoNumero(objConexionPrincipal) + 1;
                                }
                            }
                            else
                            {
                                // No header has this number, so a new albarán is inserted under
                                // the number exactly as typed.
                                bModificarRegistro = false;
                            }
                        }

                        // The customer code is parsed as Int64. It serves as the billing id for
                        // the header and the line, and for the payment method, currency and price
                        // lookups.
                        Int64 iIDFac = Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text.Trim());
                        // The warehouse id is the default delegation of the user's company, not a
                        // value taken from the form.
                        Int64 iIDAlm = Convert.ToInt64(GDelegac.DelegacionPorDefecto(DatosUserGeneral.Empresa, objConexionPrincipal));
                        // The customer's payment method is read from its record and converted to
                        // text for the header.
                        String sIDPAC = Convert.ToString(TeCli.FormaPago(iIDFac, objConexionPrincipal));
                        String sIDCDel = objZalvovexTextEditorCodigoDelegacion.Text.Trim();                        

                        //PRECIO DE VENTA DEL ARTÍCULO
                        Decimal decAPC1 = Albaranes.PrecioVenta(sArtCod, iIDFac, sIDCDel, objZalvovexDateTimeEditorFechaHora.DateTime, objConexionPrincipal);                       
                        // Update and Insert receive identical arguments in the same order, so the
                        // two paths differ only in whether rows keyed by InAlbaran are
                        // overwritten. The line number is fixed at 1, decAPC1 is passed in two
                        // price positions, and the header's four cost-centre values come from row
                        // 0 of objDataTableCentroCostosOrigen.
                        if (bModificarRegistro)
                        {
                            //CABECERA DE ALBARÁN                            
                            GAVCab.Update(InAlbaran, objZalvovexDateTimeEditorFechaHora.DateTime, "", iIDAlm, iIDFac, sIDPAC, 0, TeCli.Moneda(iIDFac, objConexionPrincipal), 1, "", 0, "", "", sIDCDel, 0, Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][0]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][1]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][2]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][3]), objConexionPrincipal);
                            
                            //LINEAS DE ALBARÁN                            
                            GALBVent.Update(InAlbaran, 1, sArtCod, objZalvovexDateTimeEditorFechaHora.DateTime, GArticul.CuentaVentas(sArtCod, objConexionPrincipal), iIDFac, 0, decAPC1, decAPC1, 0, decIntAUn, 0, 0, objConexionPrincipal);

                            //DATOS COMPLEMENTARIOS
                            Net11MatriculaAlbaranes.Update(InAlbaran, iIDTra, iIDMat, objZalvovexTextEditorObservaciones.Text.Trim(), objConexionPrincipal);
                        }
                        else
                        {
                            //CABECERA DE ALBARÁN     
                            GAVCab.Insert(InAlbaran, objZalvovexDateTimeEditorFechaHora.DateTime, "", iIDAlm, iIDFac, sIDPAC, 0, TeCli.Moneda(iIDFac, objConexionPrincipal), 1, "", 0, "", "", sIDCDel, 0, Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][0]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][1]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][2]), Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][3]), objConexionPrincipal);

                            //LINEAS DE ALBARÁN                            
                            GALBVent.Insert(InAlbaran, 1, sArtCod, objZalvovexDateTimeEditorFechaHora.DateTime, GArticul.CuentaVentas(sArtCod, objConexionPrincipal), iIDFac, 0, decAPC1, decAPC1, 0, decIntAUn, 0, 0, objConexionPrincipal);

                            //DATOS COMPLEMENTARIOS
                            Net11MatriculaAlbaranes.Insert(InAlbaran, iIDTra, iIDMat, objZalvovexTextEditorObservaciones.Text.Trim(), objConexionPrincipal);
                        }
                    }
                    else
                    {                        
                        // Exchange numbering follows the same rules as sales, but uses
                        // IntArt.UltimoCodigo and IntArt.Existe. Because the two kinds are
                        // numbered from separate tables, the same number can exist as both a sale
                        // and an exchange.
                        if (InAlbaran == 0)
                        {
                            bModificarRegistro = false;
                            // For example, if UltimoCodigo returns 311, the new exchange is
                            // numbered 312.
                            InAlbaran = IntArt.UltimoCodigo(objConexionPrincipal) + 1;
                        }
                        else
                        {
                            // A typed number is updated in place only when both IntArt and
                            // Net11MatriculaIntercambios hold it. When IntArt holds it without a
                            // complementary row, a fresh number is taken. When IntArt does not
                            // hold it, the number is inserted as typed.
                            if (IntArt.Existe(InAlbaran, objConexionPrincipal))
                            {
                                if (Net11MatriculaIntercambios.Existe(InAlbaran, objConexionPrincipal))
                                {
                                    bModificarRegistro = true;
                                }
                                else
                                {
                                    bModificarRegistro = false;
                                    InAlbaran = IntArt.UltimoCodigo(objConexionPrincipal) + 1;
                                }
                            }
                            else
                            {
                                bModificarRegistro = false;
                            }
                        }

                        //EMPRESA TA
                        String sIDEmpTA = "";
                        // Resolves the destination's company from column 0 of the destination row,
                        // with a different lookup for each destination kind; PR and AL share
                        // Promocio. For any other kind sIDEmpTA stays empty, and that value is
                        // passed on to the account, cost-price and expense lookups below.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.PR) || this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.AL))
                        {
                            sIDEmpTA = Promocio.Empresa(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), objConexionPrincipal);
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            sIDEmpTA = Obra.Empresa(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), objConexionPrincipal);
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GI))
                        {
                            sIDEmpTA = Inmovili.Empresa(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), objConexionPrincipal);
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.CC))
                        {
                            sIDEmpTA = Admon1.Empresa(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), objConexionPrincipal);
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GE))
                        { 
                            sIDEmpTA = GEstru1.Empresa(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), objConexionPrincipal);
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GP))
                        {
                            // For GP, column 0 is parsed as Int64, and the lookup also takes the
                            // albarán date.
                            sIDEmpTA = Trabaja1.Empresa(Convert.ToInt64(objDataTableCentroNegociosDestino.Rows[0][0]), objZalvovexDateTimeEditorFechaHora.DateTime, objConexionPrincipal);
                        }

                        // The header and line objects are filled completely in memory before any
                        // of the three writes at the end of this branch.
                        IntArt objIntArt = new IntArt();
                        IntArt1 objIntArt1 = new IntArt1();

                        // The number decided above becomes the header key. The line and the
                        // complementary row copy it, so all three share the same key.
                        objIntArt.iIntCod = InAlbaran;
                        objIntArt.objDateTimeIntFec = objZalvovexDateTimeEditorFechaHora.DateTime;
                        // For OB, columns 0, 1, 3 and 2 of the destination row fill sIDObrCod,
                        // sIDCapCod, iIDDesCon and sIDDesCod. sIDTPreCod is not taken from the
                        // row; it comes from ObraPres.PresuProduccion for that sIDObrCod.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt.sIDObrCod = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                            objIntArt.sIDTPreCod = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(objIntArt.sIDObrCod, objConexionPrincipal);
                            objIntArt.sIDCapCod = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                            objIntArt.iIDDesCon = Convert.ToInt64(objDataTableCentroNegociosDestino.Rows[0][3]);
                            objIntArt.sIDDesCod = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]);
                        }                        
                        // sIntPmC is always "N" here, and the line copies it.
                        objIntArt.sIntPmC = "N";
                        // The four origin parts always come from row 0 of the origin table,
                        // whatever the destination is, just as in the sale header.
                        objIntArt.sIOAD1 = Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][0]);
                        objIntArt.sIOAD2 = Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][1]);
                        objIntArt.sIOAD3 = Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][2]);
                        objIntArt.sIOAD4 = Convert.ToString(objDataTableCentroCostosOrigen.Rows[0][3]);
                        // The four destination parts are filled only when the destination itself
                        // is a CC.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.CC))
                        {
                            objIntArt.sIDAD1 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                            objIntArt.sIDAD2 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                            objIntArt.sIDAD3 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]);
                            objIntArt.sIDAD4 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]);
                        }
                        // The origin kind is always CC's enum name. The destination kind is the
                        // ToString of eCentroDeNegocioDestino.
                        objIntArt.sIOCosto = CentroDeNegocio.CC.ToString();
                        objIntArt.sIDCosto = this.eCentroDeNegocioDestino.ToString();
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt.sIDZ1 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][4]);
                        }
                        // The origin account is found through a fallback chain, where an empty
                        // string means not found. First Admon11 by origin part 1 and family, then
                        // Admon1.CuentaCompras for that part, then the article's purchase account
                        // for the destination company.
                        objIntArt.sIOCta1 = Admon11.Cuenta(objIntArt.sIOAD1, sFamilia, objConexionPrincipal);
                        if (objIntArt.sIOCta1.Equals(""))
                        {
                            objIntArt.sIOCta1 = Admon1.CuentaCompras(objIntArt.sIOAD1, objConexionPrincipal);

                            if (objIntArt.sIOCta1.Equals(""))
                            { 
                                objIntArt.sIOCta1 = GArticul.CuentaCompras(sArtCod, sIDEmpTA, objConexionPrincipal);
                            }
                        }
                        // The destination account starts empty. Each destination kind tries its
                        // own chain below, and anything still empty is filled at the final
                        // fallback to the article's purchase account.
                        String sIDCta1 = "";
                        // For PR and AL, the subpartida-level account for the four keys is tried
                        // first. If it is empty, the account at the level above is tried, using
                        // only the first three keys.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.PR) || this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.AL))
                        {
                            sIDCta1 = PresuSub.CuentaSubpartida(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]), objConexionPrincipal);   

                            if (sIDCta1.Equals(""))
                            {
                                sIDCta1 = Presu1.CuentaContable(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]), objConexionPrincipal);
                            }
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            // For OB the chain is: the work account for the family, then the
                            // article's purchase account, then Obra.CuentaGastos.
                            sIDCta1 = ObrCtaFa.CuentaContable(objIntArt.sIDObrCod, sFamilia, objConexionPrincipal);
                            
                            if (sIDCta1.Equals(""))
                            {
                                sIDCta1 = GArticul.CuentaCompras(sArtCod, sIDEmpTA, objConexionPrincipal);

                                if (sIDCta1.Equals(""))
                                {
                                    sIDCta1 = Obra.CuentaGastos(objIntArt.sIDObrCod, objConexionPrincipal);    
                                }
                            }
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GI))
                        {
                            // For GI, column 0 of the destination row is the inmovilizado id and
                            // column 1 is parsed into TipoInmovilizado. Only types R and C resolve
                            // an account here; any other type is left for the final fallback.
                            String sIDInmo = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                            TipoInmovilizado eTipoInmo = VelvoRia.LogicaNegocio.Enumerados.ToTipoInmovilizado(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]));

                            if (eTipoInmo.Equals(TipoInmovilizado.R))
                            {
                                // For type R, the promoción, presupuesto and partida configured
                                // for reparaciones must each be non-empty to go further. With all
                                // three present, an empty subpartida selects the partida-level
                                // account, otherwise the subpartida account is used.
                                String sPromoRepaInmo = Inmovili.PromocionReparaciones(sIDInmo, objConexionPrincipal);
                                if (!sPromoRepaInmo.Equals(""))
                                {
                                    String sPresuRepaInmo = Inmovili.PresupuestoReparaciones(sIDInmo, objConexionPrincipal);
                                    if (!sPresuRepaInmo.Equals(""))
                                    {
                                        String sPartRepaInmo = Inmovili.PartidaReparaciones(sIDInmo, objConexionPrincipal);
                                        if (!sPartRepaInmo.Equals(""))
                                        {
                                            String sSubpRepaInmo = Inmovili.SubpartidaReparaciones(sIDInmo, objConexionPrincipal);
                                            if (sSubpRepaInmo.Equals(""))
                                            {
                                                sIDCta1 = Presu1.CuentaContable(sPromoRepaInmo, sPresuRepaInmo, sPartRepaInmo, objConexionPrincipal);
                                            }
                                            else
                                            {
                                                sIDCta1 = PresuSub.CuentaSubpartida(sPromoRepaInmo, sPresuRepaInmo, sPartRepaInmo, sSubpRepaInmo, objConexionPrincipal);
                                            }
                                        }
                                    }
                                }

                                // Reached when any of the configured keys was empty or the budget
                                // lookup returned nothing.
                                if (sIDCta1.Equals(""))
                                {
                                    sIDCta1 = Inmovili.CuentaReparaciones(sIDInmo, objConexionPrincipal);
                                }
                            }
                            else if (eTipoInmo.Equals(TipoInmovilizado.C))
                            {
                                // Type C follows the same chain using the Consumos lookups. Its
                                // last resort below is also Inmovili.CuentaReparaciones.
                                String sPromoRepaInmo = Inmovili.PromocionConsumos(sIDInmo, objConexionPrincipal);
                                if (!sPromoRepaInmo.Equals(""))
                                {
                                    String sPresuRepaInmo = Inmovili.PresupuestoConsumos(sIDInmo, objConexionPrincipal);
                                    if (!sPresuRepaInmo.Equals(""))
                                    {
                                        String sPartRepaInmo = Inmovili.PartidaConsumos(sIDInmo, objConexionPrincipal);
                                        if (!sPartRepaInmo.Equals(""))
                                        {
                                            String sSubpRepaInmo = Inmovili.SubpartidaConsumos(sIDInmo, objConexionPrincipal);
                                            if (sSubpRepaInmo.Equals(""))
                                            {
                                                sIDCta1 = Presu1.CuentaContable(sPromoRepaInmo, sPresuRepaInmo, sPartRepaInmo, objConexionPrincipal);
                                            }
                                            else
                                            {
                                                sIDCta1 = PresuSub.CuentaSubpartida(sPromoRepaInmo, sPresuRepaInmo, sPartRepaInmo, sSubpRepaInmo, objConexionPrincipal);
                                            }
                                        }
                                    }
                                }

                                if (sIDCta1.Equals(""))
                                {
                                    sIDCta1 = Inmovili.CuentaReparaciones(sIDInmo, objConexionPrincipal);
                                }
                            }
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.CC))
                        {
                            // A CC destination reuses the origin account resolved above, so both
                            // sides carry the same account.
                            sIDCta1 = objIntArt.sIOCta1;
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GE))
                        {
                            // The number of levels decides which GEstru table is queried and how
                            // many destination columns are passed. Two levels use columns 0–1 and
                            // five levels use columns 0–4. Any other count leaves the account
                            // empty.
                            Int64 iNumNiv = GEstru1.NumeroNiveles(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]),  objConexionPrincipal);
                            if (iNumNiv == 2)
                            {
                                sIDCta1 = GEstru2.CuentaContable(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]),  objConexionPrincipal);
                            }
                            else if (iNumNiv == 3)
                            { 
                                sIDCta1 = GEstru3.CuentaContable(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]),  objConexionPrincipal);
                            }
                            else if (iNumNiv == 4)
                            {
                                sIDCta1 = GEstru4.CuentaContable(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]),  objConexionPrincipal);
                            }
                            else if (iNumNiv == 5)
                            {
                                sIDCta1 = GEstru5.CuentaContable(Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]), Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][4]), objConexionPrincipal);
                            }
                        }
                        else if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GP))
                        {
                            // For GP the account is read directly from column 2 of the destination
                            // row, with no lookup.
                            sIDCta1 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]);
                        }
                        
                        // The final fallback covers every kind that produced no account, including
                        // destination kinds without a branch above.
                        if (sIDCta1.Equals(""))
                        {
                            sIDCta1 = GArticul.CuentaCompras(sArtCod, sIDEmpTA, objConexionPrincipal);
                        }
                        // The line copies this value further down.
                        objIntArt.sIDCta1 = sIDCta1;

                        // For GI, column 0 is stored as the inmovilizado and column 1, the same
                        // value parsed as the type above, is stored as sIDReCon.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GI))
                        {
                            objIntArt.sIDInmo = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                        }
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GI))
                        {
                            objIntArt.sIDReCon = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                        }

                        // Stores the same four keys that were used for the PR/AL account lookup.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.PR) || this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.AL))
                        {
                            objIntArt.sIDProm = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                            objIntArt.sIDPre = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                            objIntArt.sIDPar = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]);
                            objIntArt.sIDSub = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]);
                        }
                        // Both descriptions come from the form's text boxes, not from the tables.
                        objIntArt.sIODesCos = objZalvovexTextEditorDescripcionCentroCostoOrigen.Text.Trim();
                        objIntArt.sIDDesCos = objZalvovexTextEditorDescripcionCentroNegocioDestino.Text.Trim();
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GE))
                        {
                            objIntArt.sIDGE1 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][0]);
                            objIntArt.sIDGE2 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                            objIntArt.sIDGE3 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][2]);
                            objIntArt.sIDGE4 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][3]);
                            objIntArt.sIDGE5 = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][4]);
                        }
                        // For GP, column 1 is the expense code. Its description is looked up for
                        // the destination company resolved above.
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GP))
                        {
                            objIntArt.sIDCodG = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][1]);
                            objIntArt.sIDDesG = EmConfG.DescripcionGasto(sIDEmpTA, objIntArt.sIDCodG, objConexionPrincipal);
                        }
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt.sIDUCod = Convert.ToString(objDataTableCentroNegociosDestino.Rows[0][5]);
                        }
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GP))
                        {
                            // The same column 0 that resolved the GP company is stored here as an
                            // Int64.
                            objIntArt.iIDGPT = Convert.ToInt64(objDataTableCentroNegociosDestino.Rows[0][0]);
                        }                        
                                                                        
                        // Each header field is copied into its line counterpart under the same
                        // destination conditions that set it. The line adds only the article, the
                        // quantity and the cost price.
                        objIntArt1.iIntCod = objIntArt.iIntCod;                        
                        objIntArt1.sLIArtCod = sArtCod;
                        objIntArt1.decLIArtUni = decIntAUn;
                        // The cost price depends on the destination company, the article and the
                        // albarán date. The company is empty when the destination kind had no
                        // company lookup.
                        objIntArt1.decLIArtPc = Intercambios.PrecioCosto(sIDEmpTA, objIntArt1.sLIArtCod, objZalvovexDateTimeEditorFechaHora.DateTime, objConexionPrincipal);
                        // The line date is the header date, and therefore the date entered in the
                        // form.
                        objIntArt1.objDateTimeLIIntFec = objIntArt.objDateTimeIntFec;                        
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt1.sLIIDObr = objIntArt.sIDObrCod;
                            objIntArt1.sLIIDTPre = objIntArt.sIDTPreCod;
                            objIntArt1.sLIIDCap = objIntArt.sIDCapCod;                            
                            objIntArt1.iLIIDDCon = objIntArt.iIDDesCon;
                            objIntArt1.sLIIDDCod = objIntArt.sIDDesCod;
                        }                        
                        objIntArt1.sLIIntPmC = objIntArt.sIntPmC;
                        objIntArt1.sLIIOAD1 = objIntArt.sIOAD1;
                        objIntArt1.sLIIOAD2 = objIntArt.sIOAD2;
                        objIntArt1.sLIIOAD3 = objIntArt.sIOAD3;
                        objIntArt1.sLIIOAD4 = objIntArt.sIOAD4;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.CC))
                        {
                            objIntArt1.sLIIDAD1 = objIntArt.sIDAD1;
                            objIntArt1.sLIIDAD2 = objIntArt.sIDAD2;
                            objIntArt1.sLIIDAD3 = objIntArt.sIDAD3;
                            objIntArt1.sLIIDAD4 = objIntArt.sIDAD4;
                        }
                        objIntArt1.sLIIOCost = objIntArt.sIOCosto;
                        objIntArt1.sLIIDCost = objIntArt.sIDCosto;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt1.sLIIDZ1 = objIntArt.sIDZ1;
                        }
                        objIntArt1.sLIIOCta1 = objIntArt.sIOCta1;
                        objIntArt1.sLIIDCta1 = objIntArt.sIDCta1;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GI))
                        {
                            objIntArt1.sLIIDInmo = objIntArt.sIDInmo;
                        }
                        // Copied for every destination kind, but set above only for GI.
                        objIntArt1.sLIIDReCo = objIntArt.sIDReCon;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.PR) || this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.AL))
                        {
                            objIntArt1.sLIIDProm = objIntArt.sIDProm;
                            objIntArt1.sLIIDPre = objIntArt.sIDPre;
                            objIntArt1.sLIIDPar = objIntArt.sIDPar;
                            objIntArt1.sLIIDSub = objIntArt.sIDSub;
                        }
                        objIntArt1.sLIIODesC = objIntArt.sIODesCos;
                        objIntArt1.sLIIDDesC = objIntArt.sIDDesCos;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.OB))
                        {
                            objIntArt1.sLIDUCod = objIntArt.sIDUCod;
                        }
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GE))
                        {
                            objIntArt1.sLIDGE1 = objIntArt.sIDGE1;
                            objIntArt1.sLIDGE2 = objIntArt.sIDGE2;
                            objIntArt1.sLIDGE3 = objIntArt.sIDGE3;
                            objIntArt1.sLIDGE4 = objIntArt.sIDGE4;
                            objIntArt1.sLIDGE5 = objIntArt.sIDGE5;
                        }
                        // Copied for every destination kind, but set above only for GP.
                        objIntArt1.sLIDCodG = objIntArt.sIDCodG;
                        objIntArt1.sLIDDesG = objIntArt.sIDDesG;
                        if (this.eCentroDeNegocioDestino.Equals(CentroDeNegocio.GP))
                        {
                            objIntArt1.iLIDGPT = objIntArt.iIDGPT;
                        }
                                                
                        // The header, the line and the complementary row are written in that
                        // order, on the same connection and key.
                        if (bModificarRegistro)
                        {                            
                            IntArt.Update(objIntArt, objConexionPrincipal);
                            IntArt1.Update(objIntArt1, objConexionPrincipal);
                            Net11MatriculaIntercambios.Update(objIntArt.iIntCod, iIDTra, iIDMat, objZalvovexTextEditorObservaciones.Text.Trim(), objConexionPrincipal);
                        }
                        else
                        {                            
                            IntArt.Insert(objIntArt, objConexionPrincipal);
                            IntArt1.Insert(objIntArt1, objConexionPrincipal);
                            Net11MatriculaIntercambios.Insert(objIntArt.iIntCod, iIDTra, iIDMat, objZalvovexTextEditorObservaciones.Text.Trim(), objConexionPrincipal);
                        }
                    }

                    // Writing the number back shows a newly assigned number on the form. Clicking
                    // confirm again then finds it in both tables and takes the update path instead
                    // of inserting a duplicate.
                    objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(InAlbaran);
                    // Shows the computed net weight, for example 8200 for 12500 gross and 4300
                    // tare.
                    objZalvovexNumericEditorPesoNeto.Value = decIntAUn;
                    // The counters are refreshed only after an insert. The text box shows this
                    // albarán's registration position, and the label shows the sum of both tables'
                    // counts, in either order.
                    if (!bModificarRegistro)
                    {
                        if (objZalvovexCheckEditorVentaCliente.Checked)
                        {
                            objZalvovexTextEditorNumeroRegistro.Text = Convert.ToString(Net11MatriculaAlbaranes.NumeroRegistroOcupado(InAlbaran, objConexionPrincipal));
                            objZalvovexLabelNumeroRegistro.Text = Convert.ToString(Net11MatriculaAlbaranes.NumeroRegistros(objConexionPrincipal) + Net11MatriculaIntercambios.NumeroRegistros(objConexionPrincipal));
                        }
                        else
                        {
                            objZalvovexTextEditorNumeroRegistro.Text = Convert.ToString(Net11MatriculaIntercambios.NumeroRegistroOcupado(InAlbaran, objConexionPrincipal));
                            objZalvovexLabelNumeroRegistro.Text = Convert.ToString(Net11MatriculaIntercambios.NumeroRegistros(objConexionPrincipal) + Net11MatriculaAlbaranes.NumeroRegistros(objConexionPrincipal));
                        }
                    }
                    // The commit comes before both questions, so declining to print or to create a
                    // new record leaves the saved data as it is.
                    objConexionPrincipal.commitTransaction();
                    // Printing runs only if the user answers Yes.
                    if (ZalvovexMessageBox.Show("¿Desea imprimir el albarán?", "Pregunta:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question).Equals(DialogResult.Yes))
                    {
                        this.ImprimirReportAlbaran(this.ConstruirDataTableParaInforme(), true);
                    }

                    if (ZalvovexMessageBox.Show("¿Desea crear un nuevo albarán?", "Pregunta:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question).Equals(DialogResult.Yes))
                    {
                        // Starts a new record, passing zero and the matrícula id used for this
                        // save.
                        this.NuevoRegistro(0, iIDMat);
                    }
                }
                catch (BrariTorException ex)
                {
                    // Any error before the commit undoes every write of this click and shows the
                    // exception in a modal FormException. The form fields keep what the user
                    // entered.
                    objConexionPrincipal.rollbackTransaction();
                    FormException objForm = new FormException(ex);
                    objForm.ShowDialog();
                }
                catch (Exception ex)
                {
                    // Any other exception is handled in the same way: roll back, then show the
                    // exception modally.
                    objConexionPrincipal.rollbackTransaction();
                    FormException objForm = new FormException(ex);
                    objForm.ShowDialog();
                }
            }
        }
        #endregion
    }
}

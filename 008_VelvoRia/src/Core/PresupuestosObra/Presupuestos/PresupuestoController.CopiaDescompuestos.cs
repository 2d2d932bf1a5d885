/*
 * Copies a descompuesto, and every sub-descompuesto below it, into a target obra and presupuesto.
 * Each copy writes several kinds of rows: a header row, a placement row (a chapter line or a
 * parent-child link), description lines, and unit components with their own descriptions.
 * copiarDescompuesto places the top item in a chapter, then calls copiaInternaDescompuesto. It
 * then reads the source children and calls copiarSubDescompuesto for each one, and that method
 * recurses the same way through the whole tree. Each level numbers its children after the highest
 * line or order already stored under the target parent. Every level shares one Grafo, so the cycle
 * checks see the whole tree. One overload family works on Descompuesto rows read from an existing
 * obra; the other works on DescompuestoPrecios read through getInstance().
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;

using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Presupuestos.Excepciones;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence;



namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    partial class PresupuestoController : BaseController
    {
        /// <summary>
        /// Copies a top-level descompuesto into chapter sCapCod of the target obra and presupuesto.
        /// When sNuevoCodigo is non-empty, the copy is stored under that code; otherwise it keeps
        /// its own code. nroLinea is the current highest chapter line, so the copy lands one line
        /// after it. When copiaLinea is set, measurement rows are also copied for sale-type items,
        /// and the quantity is recomputed from them. Children are always copied afterwards, and
        /// they keep their own codes.
        /// </summary>
        public void copiarDescompuesto(Descompuesto descompuesto, string sObrCod, string sTPreCod, string sCapCod, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo, bool copiaLinea)
        {
            try
            {
                // Tipo "1" picks the real cost and the manual sale price. Any other Tipo picks the
                // partida cost and sale prices. The same flag later decides whether measurements
                // are copied.
                Boolean bEsDescVta = (descompuesto.Tipo == "1");
                String sCodigoDescompuestoOrigen = descompuesto.Codigo;
                

                // For example, Tipo "1" with PrecioCostoReal 10.5 makes decPrecioCompra 10.5,
                // whatever PrecioCostoPartida holds.
                decimal decPrecioCompra = (bEsDescVta ? descompuesto.PrecioCostoReal : descompuesto.PrecioCostoPartida);
                decimal decPrecioVenta = (bEsDescVta ? descompuesto.PrecioVentaManual : descompuesto.PrecioVentaPartida);


                // The root of the graph is the chapter key, prefixed with "@". A cycle found here
                // stops the copy before any row is written.
                if (descompuesto.Grafo != null)
                {
                    if (getInstance().formaCiclo(descompuesto.Grafo, "@" + sCapCod, ((sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen)))
                    {
                        throw new CicloDescompuestosException((sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                    }
                }
                


                // The header row takes the effective code and the prices rounded away from zero.
                // For example, 12.345 with iDigsPCosto 2 is stored as 12.35, where banker's
                // rounding would give 12.34.
                PardescoDataBase descoDataBase = objectToObjectDataBase2(descompuesto);
                descoDataBase.setObrCod(sObrCod);
                descoDataBase.setTPreCod(sTPreCod);
                descoDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                descoDataBase.setPardesPC2(Decimal.Round(decPrecioCompra, iDigsPCosto, MidpointRounding.AwayFromZero));
                descoDataBase.setPardesPV2(Decimal.Round(decPrecioVenta, iDigsPVenta, MidpointRounding.AwayFromZero));

                // This is an upsert. For an existing header, a blank stored Cmed value is set to
                // "N" before the update. A newly written header always gets "S".
                if (descoDataBase.exists())
                {
                    string cmed = descoDataBase.readCertificacionMedicion();
                    if (cmed.Trim().Equals(string.Empty))
                    {
                        descoDataBase.setPardesCmed("N");
                    }
                    descoDataBase.update();
                }
                else
                {
                    descoDataBase.setPardesCmed("S");
                    descoDataBase.write();
                }

                DescompDataBase descompDataBase = objectToObjectDataBase(descompuesto);
                descompDataBase.setObrCod(sObrCod);
                descompDataBase.setTpreCod(sTPreCod);
                descompDataBase.setCapCod(sCapCod);
                descompDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                descompDataBase.setPdlNum(nroLinea + 1);
                descompDataBase.setPardesUni(Decimal.Round(new Decimal(0), iDigsCant, MidpointRounding.AwayFromZero));
                descompDataBase.setPardesCost(Decimal.Round(decPrecioCompra, iDigsPCosto, MidpointRounding.AwayFromZero));
                descompDataBase.setPardesVent(Decimal.Round(decPrecioVenta, iDigsPVenta, MidpointRounding.AwayFromZero));

                // This upsert lets the same item be copied into the same chapter again without a
                // duplicate-key write.
                if (!descompDataBase.exists())
                {
                    descompDataBase.write();
                }
                else
                {
                    descompDataBase.update();
                }

                // Description lines and unit components are copied before the children, so the
                // header's content exists before its links are added.
                this.copiaInternaDescompuesto(descompuesto, sObrCod, sTPreCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
                if (bEsDescVta)
                {
                    // Only sale-type items (Tipo "1") with copiaLinea set rebuild their
                    // measurement rows and recompute the chapter-line quantity.
                    if (copiaLinea )
                    {
                        decimal medidaTotal = new Decimal(0);
                        UnidadesDataBaseContainer unidadescontainercopia = new UnidadesDataBaseContainer(dataBaseAccess);
                        // The target's measurement rows under the effective code are read and
                        // deleted first, so repeating the copy does not stack rows.
                        unidadescontainercopia.readUnidadesMedicionDescompuesto(sObrCod, sTPreCod, sCapCod, descompuesto.Contrato, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                        unidadescontainercopia.delete();
                        unidadescontainercopia.Clear();
                        // The container is cleared, then refilled from the source obra,
                        // presupuesto and chapter under the original code.
                        unidadescontainercopia.readUnidadesMedicionDescompuesto(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Capitulo, descompuesto.Contrato, sCodigoDescompuestoOrigen);
                        foreach (UnidadesDataBase bc in unidadescontainercopia)
                        {
                            // Each source row is retargeted to the destination keys and written as
                            // a new row.
                            bc.setObrCod(sObrCod);
                            bc.setTPreCod(sTPreCod);
                            bc.setCapCod(sCapCod);
                            bc.setParDesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                            bc.write();
                            decimal unidadLat = new decimal(1);
                            decimal unidadLon = new decimal(1);
                            decimal unidadAlt = new decimal(1);
                            // A zero dimension counts as 1, so missing dimensions do not zero out
                            // the product. For example, MedUni 2, Lat 3, Lon 0 and Alt 0.5 give 2
                            // × 3 × 1 × 0.5 = 3.
                            if (bc.getMedLat() != new decimal(0))
                            {
                                unidadLat = bc.getMedLat();
                            }
                            else
                            {
                                unidadLat = new decimal(1);
                            }
                            if (bc.getMedLon() != new decimal(0))
                            {
                                unidadLon = bc.getMedLon();
                            }
                            else
                            {
                                unidadLon = new decimal(1);
                            }
                            if (bc.getMedAlt() != new decimal(0))
                            {
                                unidadAlt = bc.getMedAlt();
                            }
                            else
                            {
                                unidadAlt = new decimal(1);
                            }
                            medidaTotal += (bc.getMedUni() * unidadLat * unidadLon * unidadAlt);
                        }
                        // The summed quantity is rounded to iDigsCant digits and replaces the zero
                        // written earlier. With no source rows, it stays 0.
                        descompDataBase.setPardesUni(Decimal.Round(medidaTotal, iDigsCant, MidpointRounding.AwayFromZero));
                        descompDataBase.update();
                    }
                }
                // Children are read from the source item. Numbering continues from the highest
                // order already stored under the target parent. The post-increment passes that
                // maximum first, and copiarSubDescompuesto adds 1: a maximum of 2 gives orders 3,
                // 4, and so on.
                BusinessContainer<Descompuesto> descompuestoContainer = this.readDescompuestosDeDescompuesto(descompuesto);
                long lineaSubDescompuesto = this.getMaxNroLineaSubDescompuesto(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen);
                foreach (Descompuesto subDescomp in descompuestoContainer)
                {
                    // Sharing the parent's graph lets each nested cycle check see every link added
                    // so far in this copy.
                    subDescomp.Grafo = descompuesto.Grafo;
                    // An empty sNuevoCodigo means only the top item can be renamed; every
                    // descendant keeps its own code.
                    copiarSubDescompuesto(subDescomp, sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : sCodigoDescompuestoOrigen, lineaSubDescompuesto++, iDigsCant, iDigsPCosto, iDigsPVenta, string.Empty);
                }
                descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;
            }
            catch (CicloDescompuestosException cde)
            {
                // The cycle exception passes through unwrapped, so callers can tell it apart from
                // the general errors wrapped below.
                throw cde;
            }
            catch (PersistenceException pex)
            {
                // Persistence failures and any other exception are wrapped in OrathorException,
                // with the original kept as the inner exception.
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Copies one child under parent code sParDesCoP in the target presupuesto. It writes the
        /// child's header, a parent-child link ordered at nroLinea + 1, its descriptions and units,
        /// and then recurses into the child's own children. The recursion ends at items with no
        /// children.
        /// </summary>
        public void copiarSubDescompuesto(Descompuesto descompuesto, string sObrCod, string sTPreCod, string sParDesCoP, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
            try
            {
                if (descompuesto.Grafo != null)
                {
                    // Here the graph is checked with the parent code as origin, not the chapter
                    // key.
                    if (getInstance().formaCiclo(descompuesto.Grafo, sParDesCoP, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo))
                    {
                        throw new CicloDescompuestosException(descompuesto.Codigo);
                    }
                }


                // This probe looks for the reverse link, where the child is already the parent of
                // sParDesCoP. Such a link, or a child with the same code as its parent, would
                // close a loop, so the copy stops.
                Pardesc4DataBase pardesc4DataBase = new Pardesc4DataBase(dataBaseAccess);
                pardesc4DataBase.setObrCod(sObrCod);
                pardesc4DataBase.setTPreCod(sTPreCod);
                pardesc4DataBase.setParDesCoP((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                pardesc4DataBase.setParDesCoH(sParDesCoP);
                if (pardesc4DataBase.exists() || ((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo) == sParDesCoP)
                {
                    throw new CicloDescompuestosException((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                }

                // The header prices come from the values mapped off the object and are rounded to
                // the target's digit counts. The caller's prices are not used here.
                PardescoDataBase descoDataBase = objectToObjectDataBase2(descompuesto);
                descoDataBase.setObrCod(sObrCod);
                descoDataBase.setTPreCod(sTPreCod);
                descoDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                descoDataBase.setPardesPC2(Decimal.Round(descoDataBase.getPardesPC2(), iDigsPCosto, MidpointRounding.AwayFromZero));
                descoDataBase.setPardesPV2(Decimal.Round(descoDataBase.getPardesPV2(), iDigsPVenta, MidpointRounding.AwayFromZero));

                // The Cmed handling is the same as for the top-level header: a blank stored value
                // becomes "N", and a new header gets "S".
                if (descoDataBase.exists())
                {
                    string cmed = descoDataBase.readCertificacionMedicion();
                    if (cmed.Trim().Equals(string.Empty))
                    {
                        descoDataBase.setPardesCmed("N");
                    }
                    descoDataBase.update();
                }
                else
                {
                    descoDataBase.setPardesCmed("S");
                    descoDataBase.write();
                }

                // The link row joins parent sParDesCoP to the child's effective code. int.Parse of
                // nroLinea throws when the value is outside the int range, and that failure is
                // wrapped in OrathorException below.
                Pardesc4DataBase pardesc4DataBaseaux = objectToObjectDataBase4(descompuesto);
                pardesc4DataBaseaux.setObrCod(sObrCod);
                pardesc4DataBaseaux.setTPreCod(sTPreCod);
                pardesc4DataBaseaux.setParDesCoP(sParDesCoP);
                pardesc4DataBaseaux.setParDesCoH((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                pardesc4DataBaseaux.setParDesOrden(int.Parse(nroLinea.ToString()) + 1);
                // The child's unit count on the link is rounded to iDigsCant digits, away from
                // zero.
                pardesc4DataBaseaux.setParDesUniH(Decimal.Round(pardesc4DataBaseaux.getParDesUniH(), iDigsCant, MidpointRounding.AwayFromZero));

                if (!pardesc4DataBaseaux.exists())
                {
                    pardesc4DataBaseaux.write();
                }
                else
                {
                    pardesc4DataBaseaux.update();
                }
                
                // Descriptions and units are copied between writing the link and recursing, the
                // same order used for the top-level copy.
                this.copiaInternaDescompuesto(descompuesto, sObrCod, sTPreCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);

                // Grandchildren are read from the source child. Their numbering starts after the
                // highest order under the child's effective code in the target.
                BusinessContainer<Descompuesto> descompuestoContainer = this.readDescompuestosDeDescompuesto(descompuesto);
                long lineaSubDescompuesto = this.getMaxNroLineaSubDescompuesto(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                foreach (Descompuesto subDescomp in descompuestoContainer)
                {
                    subDescomp.Grafo = descompuesto.Grafo;
                    copiarSubDescompuesto(subDescomp, sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo, lineaSubDescompuesto++, iDigsCant, iDigsPCosto, iDigsPVenta, string.Empty);
                }

                descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;
            }
            catch (CicloDescompuestosException cde)
            {
                throw cde;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Copies the description lines and unit components of a Descompuesto from its source obra
        /// and presupuesto to the target. The target description lines are deleted first. Each
        /// unit's own description lines are copied only when that unit was newly written to the
        /// target.
        /// </summary>
        private void copiaInternaDescompuesto(Descompuesto descompuesto, string sObrCod, string sTPreCod, int iDigsCant, int iDigsPCosto, int iDecimalesPVenta, string sNuevoCodigo)
        {

            Pardesc1DataBaseContainer container = new Pardesc1DataBaseContainer(dataBaseAccess);
            // The delete uses the target keys and the effective code. The read that follows uses
            // the source keys and the original code.
            container.delete(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
            container.read(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Codigo);
            // One row object is reused across iterations. Every key and field is set again before
            // each write.
            Pardesc1DataBase pardesc1Copia = new Pardesc1DataBase(dataBaseAccess);
            pardesc1Copia.setObrCod(sObrCod);
            pardesc1Copia.setTPreCod(sTPreCod);
            foreach (Pardesc1DataBase pardesc1 in container)
            {
              
                // With no new code, each line keeps the code from its source row.
                pardesc1Copia.setParDesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : pardesc1.getParDesCod());
                pardesc1Copia.setParDLNum(pardesc1.getParDLNum());
                pardesc1Copia.setParDLDes(pardesc1.getParDLDes());
                pardesc1Copia.write();
            }

            Pardesc3DataBaseContainer container3DataBaseAux = new Pardesc3DataBaseContainer(dataBaseAccess);
            // Loads the source item's unit component links. Each one drives one unit copy and one
            // link copy.
            container3DataBaseAux.readUnitarios(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Codigo);
            bool existeParUnit = false;
            foreach (Pardesc3DataBase container3aux in container3DataBaseAux)
            {
                // The unit is looked up in the source obra and presupuesto. ParDesCod is only set
                // when a new code was given.
                ParUnitDataBase parUnit = new ParUnitDataBase(dataBaseAccess);
                parUnit.setObrCod(descompuesto.Obra);
                parUnit.setTpreCod(descompuesto.Presupuesto);
                parUnit.setParUniCod(container3aux.getParUniCod());
                if (sNuevoCodigo != String.Empty)
                {
                    parUnit.setParDesCod(sNuevoCodigo);
                }
                // When the source unit is found, it is retargeted to the destination with rounded
                // prices. It is written only if no unit with that key already exists there, so
                // units already in the target keep their values.
                if (parUnit.read())
                {
                    parUnit.setObrCod(sObrCod);
                    parUnit.setTpreCod(sTPreCod);
                    parUnit.setParUniPc(Decimal.Round(parUnit.getParUniPc(), iDigsPCosto, MidpointRounding.AwayFromZero));
                    parUnit.setParUniPv(Decimal.Round(parUnit.getParUniPv(), iDecimalesPVenta, MidpointRounding.AwayFromZero));
                    existeParUnit = parUnit.exists();
                    if (!existeParUnit)
                    {
                        parUnit.write();
                    }
                }

                // The link between the item and the unit is upserted with the effective code and
                // the unit count rounded to iDigsCant digits.
                Pardesc3DataBase pardesc3copia = new Pardesc3DataBase(dataBaseAccess);
                pardesc3copia.setObrCod(sObrCod);
                pardesc3copia.setTPreCod(sTPreCod);
                pardesc3copia.setParDesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : container3aux.getParDesCod());
                pardesc3copia.setParUniCod(container3aux.getParUniCod());
                pardesc3copia.setParDUniUni(Decimal.Round(container3aux.getParDUniUni(), iDigsCant, MidpointRounding.AwayFromZero));
                if (!pardesc3copia.exists())
                {
                    pardesc3copia.write();
                }
                else
                {
                    pardesc3copia.update();
                }

                // Description lines are copied only for a unit just written in this step. The
                // target's lines are deleted first and then rewritten from the source, reusing one
                // row object.
                if (!existeParUnit)
                {
                    Parunit1DataBaseContainer contenedorAux = new Parunit1DataBaseContainer(dataBaseAccess);
                    contenedorAux.delete(sObrCod, sTPreCod, container3aux.getParUniCod());
                    contenedorAux.read(descompuesto.Obra, descompuesto.Presupuesto, container3aux.getParUniCod());
                    Parunit1DataBase parUnit1 = new Parunit1DataBase(dataBaseAccess);
                    parUnit1.setObrCod(sObrCod);
                    parUnit1.setTPreCod(sTPreCod);
                    foreach (Parunit1DataBase parUnit2 in contenedorAux)
                    {
                        parUnit1.setParUniCod(parUnit2.getParUniCod());
                        parUnit1.setParUniLNum(parUnit2.getParUniLNum());
                        parUnit1.setParUniLDes(parUnit2.getParUniLDes());

                        parUnit1.write();
                    }
                }
            }

        }
        
        /// <summary>
        /// Copies a price-database descompuesto into chapter sCapCod. It takes the prices straight
        /// from the object, and the chapter line starts with zero units. Children come from the
        /// price database by IdBaseDatos and IdDescompuesto, not from stored obra rows.
        /// </summary>
        public void copiarDescompuesto(DescompuestoPrecios descompuesto, string sObrCod, string sTPreCod, string sCapCod, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
            try
            {
                decimal decPrecioCompra = descompuesto.PrecioCompra;
                decimal decPrecioVenta = descompuesto.PrecioVenta;

                if (descompuesto.Grafo != null)
                {
                    // The graph root is the "@"-prefixed chapter key, as in the obra-based
                    // overload.
                    if (getInstance().formaCiclo(descompuesto.Grafo, "@" + sCapCod, ((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo)))
                    {
                        throw new CicloDescompuestosException((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                    }
                }

                PardescoDataBase descoDataBase = objectToObjectDataBase2(descompuesto);
                descoDataBase.setObrCod(sObrCod);
                descoDataBase.setTPreCod(sTPreCod);
                descoDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                // The header prices are rounded away from zero to the target digit counts.
                descoDataBase.setPardesPC2(Decimal.Round(decPrecioCompra, iDigsPCosto, MidpointRounding.AwayFromZero));
                descoDataBase.setPardesPV2(Decimal.Round(decPrecioVenta, iDigsPVenta, MidpointRounding.AwayFromZero));

                // The header Cmed rule is the same: a blank stored value becomes "N", and a new
                // header gets "S".
                if (descoDataBase.exists())
                {
                    string cmed = descoDataBase.readCertificacionMedicion();
                    if (cmed.Trim().Equals(string.Empty))
                    {
                        descoDataBase.setPardesCmed("N");
                    }
                    descoDataBase.update();
                }
                else
                {
                    descoDataBase.setPardesCmed("S");
                    descoDataBase.write();
                }

                DescompDataBase descompDataBase = objectToObjectDataBase(descompuesto);
                descompDataBase.setObrCod(sObrCod);
                descompDataBase.setTpreCod(sTPreCod);
                descompDataBase.setCapCod(sCapCod);
                descompDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                // The line is one past nroLinea, the units start at zero, and the copy uses the
                // same rounded prices as the header.
                descompDataBase.setPdlNum(nroLinea + 1);
                descompDataBase.setPardesUni(Decimal.Round(new Decimal(0), iDigsCant, MidpointRounding.AwayFromZero));
                descompDataBase.setPardesCost(Decimal.Round(decPrecioCompra, iDigsPCosto, MidpointRounding.AwayFromZero));
                descompDataBase.setPardesVent(Decimal.Round(decPrecioVenta, iDigsPVenta, MidpointRounding.AwayFromZero));
                // Unlike the obra-based overload, this one sets the Con and Sit fields to 1 on
                // every chapter line it writes.
                descompDataBase.setPardesCon(1);
                descompDataBase.setPardesSit(1);
                if (!descompDataBase.exists())
                {
                    descompDataBase.write();
                }
                else
                {
                    descompDataBase.update();
                }

                // Resolves to the DescompuestoPrecios overload, which rebuilds the descriptions
                // from DescripcionLarga and the units from the price database.
                this.copiaInternaDescompuesto(descompuesto, sObrCod, sTPreCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
                // Children are read by database and descompuesto id. The loop numbers them after
                // the target parent's highest order and gives each an empty new code.
                BusinessContainer<DescompuestoPrecios> descompuestoPreciosContainer = getInstance().readDescompuestosPreciosDeDescompuesto(descompuesto.IdBaseDatos, descompuesto.IdDescompuesto);
                long lineaSubDescompuesto = this.getMaxNroLineaSubDescompuesto(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                foreach (DescompuestoPrecios subDescomp in descompuestoPreciosContainer)
                {
                    subDescomp.Grafo = descompuesto.Grafo;
                    copiarSubDescompuesto(subDescomp, sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo, lineaSubDescompuesto++, iDigsCant, iDigsPCosto, iDigsPVenta, string.Empty);
                }
                descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;


            }
            catch (CicloDescompuestosException cde)
            {
                throw cde;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Copies one price-database child under sParDesCoP. It runs the same graph check,
        /// reverse-link check, header upsert and link upsert as the obra-based version, then
        /// recurses through the price database.
        /// </summary>
        public void copiarSubDescompuesto(DescompuestoPrecios descompuesto, string sObrCod, string sTPreCod, string sParDesCoP, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
            try
            {
                if (descompuesto.Grafo != null)
                {
                    if (getInstance().formaCiclo(descompuesto.Grafo, sParDesCoP, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo))
                    {
                        throw new CicloDescompuestosException((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                    }
                }

                Pardesc4DataBase pardesc4DataBase = new Pardesc4DataBase(dataBaseAccess);
                pardesc4DataBase.setObrCod(sObrCod);
                pardesc4DataBase.setTPreCod(sTPreCod);
                pardesc4DataBase.setParDesCoP((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                pardesc4DataBase.setParDesCoH(sParDesCoP);
                // A reverse link already in the target, or a child code equal to sParDesCoP,
                // raises the cycle exception.
                if (pardesc4DataBase.exists() || descompuesto.Codigo == sParDesCoP)
                {
                    throw new CicloDescompuestosException(descompuesto.Codigo);
                }

                PardescoDataBase descoDataBase = objectToObjectDataBase2(descompuesto);
                descoDataBase.setObrCod(sObrCod);
                descoDataBase.setTPreCod(sTPreCod);
                descoDataBase.setPardesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                // The header prices are taken from the mapped header and rounded to the target
                // digit counts.
                descoDataBase.setPardesPC2(Decimal.Round(descoDataBase.getPardesPC2(), iDigsPCosto, MidpointRounding.AwayFromZero));
                descoDataBase.setPardesPV2(Decimal.Round(descoDataBase.getPardesPV2(), iDigsPVenta, MidpointRounding.AwayFromZero));

                if (descoDataBase.exists())
                {
                    string cmed = descoDataBase.readCertificacionMedicion();
                    if (cmed.Trim().Equals(string.Empty))
                    {
                        descoDataBase.setPardesCmed("N");
                    }
                    descoDataBase.update();
                }
                else
                {
                    descoDataBase.setPardesCmed("S");
                    descoDataBase.write();
                }

                Pardesc4DataBase pardesc4DataBaseaux = objectToObjectDataBase4(descompuesto);
                pardesc4DataBaseaux.setObrCod(sObrCod);
                pardesc4DataBaseaux.setTPreCod(sTPreCod);
                pardesc4DataBaseaux.setParDesCoP(sParDesCoP);
                pardesc4DataBaseaux.setParDesCoH((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                // Convert.ToInt32 throws OverflowException when nroLinea is outside the int range,
                // and that failure is wrapped below. Otherwise the order is the passed maximum
                // plus 1.
                pardesc4DataBaseaux.setParDesOrden(Convert.ToInt32(nroLinea) + 1);
                pardesc4DataBaseaux.setParDesUniH(Decimal.Round(pardesc4DataBaseaux.getParDesUniH(), iDigsCant, MidpointRounding.AwayFromZero));
                if (!pardesc4DataBaseaux.exists())
                {
                    pardesc4DataBaseaux.write();
                }
                else
                {
                    pardesc4DataBaseaux.update();
                }

                this.copiaInternaDescompuesto(descompuesto, sObrCod, sTPreCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);

                // The recursion continues through the price database, and each level shares the
                // parent's graph.
                BusinessContainer<DescompuestoPrecios> descompuestoPreciosContainer = getInstance().readDescompuestosPreciosDeDescompuesto(descompuesto.IdBaseDatos, descompuesto.IdDescompuesto);
                long lineaSubDescompuesto = this.getMaxNroLineaSubDescompuesto(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                foreach (DescompuestoPrecios subDescomp in descompuestoPreciosContainer)
                {
                    subDescomp.Grafo = descompuesto.Grafo;
                    copiarSubDescompuesto(subDescomp, sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo, lineaSubDescompuesto++, iDigsCant, iDigsPCosto, iDigsPVenta, string.Empty);
                }

                descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;
            }
            catch (CicloDescompuestosException cde)
            {
                throw cde;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Rebuilds the target descriptions from DescripcionLarga, then copies each unit listed in
        /// the price database. For each unit it writes the unit row if absent and upserts the link.
        /// Description lines are added only for units written here, so existing target units keep
        /// their text.
        /// </summary>
        private void copiaInternaDescompuesto(DescompuestoPrecios descompuesto, string sObrCod, string sTPreCod, int iDigsCant, int iDigsPCosto, int iDecimalesPVenta, string sNuevoCodigo)
        {
            actualizarDescripcionGxDescompuesto(sObrCod, sTPreCod, (sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo, descompuesto.DescripcionLarga);

            BusinessContainer<UnitarioPrecios> unitarioPreciosContainer = getInstance().readUnitarioPreciosDeDescompuesto(descompuesto.IdBaseDatos, descompuesto.IdDescompuesto);
            bool existeParUnit = false;
            // existeParUnit is set for each unit before it is used, so the description step
            // follows that same unit's existence check.
            foreach (UnitarioPrecios unitario in unitarioPreciosContainer)
            {
                ParUnitDataBase parUnit = new ParUnitDataBase(dataBaseAccess);
                parUnit.setObrCod(sObrCod);
                parUnit.setTpreCod(sTPreCod);
                parUnit.setParUniCod(unitario.Codigo);
                // Unit prices are rounded to the target cost and sale digit counts before the
                // existence check. An existing unit keeps its stored prices.
                parUnit.setParUniPc(Decimal.Round(unitario.PrecioCompra, iDigsPCosto, MidpointRounding.AwayFromZero));
                parUnit.setParUniPv(Decimal.Round(unitario.PrecioVenta, iDecimalesPVenta, MidpointRounding.AwayFromZero));
                parUnit.setParUniTip(unitario.Naturaleza);
                parUnit.setParUniDes(unitario.Descripcion);
                parUnit.setDescripcion(unitario.DescripcionLarga);
                existeParUnit = parUnit.exists();
                if (!existeParUnit)
                {
                    parUnit.write();
                }

                Pardesc3DataBase pardesc3 = new Pardesc3DataBase(dataBaseAccess);
                pardesc3.setObrCod(sObrCod);
                pardesc3.setTPreCod(sTPreCod);
                pardesc3.setParDesCod((sNuevoCodigo != String.Empty) ? sNuevoCodigo : descompuesto.Codigo);
                pardesc3.setParUniCod(unitario.Codigo);
                // The link quantity is the unit's Unidades value rounded to iDigsCant digits. For
                // example, 1.0005 with 3 digits becomes 1.001.
                pardesc3.setParDUniUni(Decimal.Round(unitario.Unidades, iDigsCant, MidpointRounding.AwayFromZero));
                if (!pardesc3.exists())
                {
                    pardesc3.write();
                }
                else
                {
                    pardesc3.update();
                }

                if (!existeParUnit)
                {
                    actualizarDescripcionGxUnitario(sObrCod, sTPreCod, unitario.Codigo, unitario.DescripcionLarga);
                }
            }
        }
        /// <summary>
        /// Replaces every description line for one descompuesto. It deletes the old lines, then
        /// writes one line per token that GetDescTokens returns for the text with a limit of 60,
        /// numbered from 1. An empty token list leaves the item with no lines.
        /// </summary>
        public void actualizarDescripcionGxDescompuesto(string sObra, string sPresupuesto, string sDescompuesto, string sDesc)
        {
            try
            {
                Pardesc1DataBaseContainer pardesC1Container = new Pardesc1DataBaseContainer(dataBaseAccess);
                pardesC1Container.delete(sObra, sPresupuesto, sDescompuesto);

                // One row object is reused. The keys are set on each pass, and only the line
                // number and text change between writes.
                Pardesc1DataBase pardesc1 = new Pardesc1DataBase(dataBaseAccess);

                List<string> tokens = BrariTor.General.GetDescTokens(sDesc, 60);

                int i = 1;
                foreach (string token in tokens)
                {
                    pardesc1.setObrCod(sObra);
                    pardesc1.setTPreCod(sPresupuesto);
                    pardesc1.setParDesCod(sDescompuesto);
                    pardesc1.setParDLNum(i++);
                    pardesc1.setParDLDes(token);
                    pardesc1.write();
                }

            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// For Tipo "1", the maximum is read through the chapter line row mapped from the object.
        /// For any other Tipo, it is read through the parent-child link row.
        /// </summary>
        public long getMaxNroLineaDescompuesto(Descompuesto descomp)
        {
            try
            {
                DescompDataBase descDataBase;
                if (descomp.Tipo == "1")
                {
                    descDataBase = objectToObjectDataBase(descomp);
                    return descDataBase.getMaxNum();
                }
                else
                {
                    Pardesc4DataBase pard4DataBase = objectToObjectDataBase4(descomp);
                    return pard4DataBase.getMaxNum();
                }
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the highest line number stored in the given chapter. A copy into that chapter
        /// passes it as nroLinea, and the new line lands one after it.
        /// </summary>
        public long getMaxNroLineaDescompuesto(string sObrCod, string sTPreCod, string sCapCod)
        {
            try
            {
                DescompDataBase descDataBase = new DescompDataBase(dataBaseAccess);
                return descDataBase.getMaxNum(sObrCod, sTPreCod, sCapCod);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the highest child order stored under parent sParDesCoP. The copy loops start
        /// their post-incremented counter from this value.
        /// </summary>
        public long getMaxNroLineaSubDescompuesto(string sObrCod, string sTPreCod, string sParDesCoP)
        {
            try
            {
                Pardesc4DataBase pard4DataBase = new Pardesc4DataBase(dataBaseAccess);
                return pard4DataBase.getMaxNum(sObrCod, sTPreCod, sParDesCoP);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}

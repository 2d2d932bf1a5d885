/*
 * Works out cost totals for decomposed budget items, reads and writes master decomposition
 * records, copies a master decomposition's prices into a particular decomposition, adjusts labour
 * and machinery yields, and maps between Descompuesto objects and their persistence records. Cost
 * totals start from the stored total given by getTotalCostoDescompuesto and add a rounded
 * units-times-cost amount for each child decomposition. Methods that write open a transaction
 * through getInstance(), commit at the end, and roll back before rethrowing. Every exception is
 * rethrown as OrathorException with the original as inner exception. The private mapping overloads
 * at the end build the records that these methods read and write.
 */
using System;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Persistence.PresupuestosObra.Precios;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    internal partial class PresupuestoController : BaseController
    {
        #region MOSTRAR EN EL CARRO              **************************
        /// <summary>
        /// Total cost of a decomposition. It takes the stored total for the decomposition's own
        /// code, then, unless it is a partida, adds a rounded line amount for each child
        /// decomposition. The three digit counts set the rounding of the total, the quantities and
        /// the unit cost prices.
        /// </summary>
        public Decimal getTotalCosto(Descompuesto objDescomp, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
            Decimal sumaTotal = 0;

            // Tipo "1" objects are looked up by CodigoUnidadObra. Any other Tipo, such as the "2"
            // set when a child is mapped from a Pardesc4 link, is looked up by
            // CodigoSubdescompuesto, the child's own code.
            if (objDescomp.Tipo == "1")
            {
                sumaTotal = getTotalCostoDescompuesto(objDescomp.Obra,
                                                      objDescomp.Presupuesto,
                                                      objDescomp.CodigoUnidadObra,
                                                      iDigsTotCosto, iDigsCant, iDigsPCosto);
            }
            else
            {
                sumaTotal = getTotalCostoDescompuesto(objDescomp.Obra,
                                                      objDescomp.Presupuesto,
                                                      objDescomp.CodigoSubdescompuesto,
                                                      iDigsTotCosto, iDigsCant, iDigsPCosto);
            }

            // When EsPartida is 1, no children are read, and the result is only the stored total
            // from getTotalCostoDescompuesto.
            if (objDescomp.EsPartida != 1)
            {
                BusinessContainer<Descompuesto> lDescomp = readDescompuestosDeDescompuesto(objDescomp);
                foreach (Descompuesto ele in lDescomp)
                {
                    // Units and cost price are each rounded before they are multiplied, and the
                    // product is rounded again, all with MidpointRounding.AwayFromZero. Example
                    // with two digits for each: units 2.345 become 2.35 and price 10.125 becomes
                    // 10.13. Their product is 23.8055, which is added as 23.81.
                    sumaTotal += Decimal.Round(Decimal.Round(ele.UnidadesSubdescompuesto, iDigsCant, MidpointRounding.AwayFromZero) * Decimal.Round(ele.PrecioCostoPartida, iDigsPCosto, MidpointRounding.AwayFromZero), iDigsTotCosto, MidpointRounding.AwayFromZero);
                }

            }



            return sumaTotal;
        }

        /// <summary>
        /// Same total as the object overload, but the decomposition is given by work, budget and
        /// code strings. The code is used directly and is not chosen by Tipo.
        /// </summary>
        public Decimal getTotalCosto(string sObrCod,
                                     string sTPreCod,
                                     string sParDesCod,
                                     int iDigsTotCosto,
                                     int iDigsCant,
                                     int iDigsPCosto)
        {
            Decimal sumaTotal = 0;

            sumaTotal = getTotalCostoDescompuesto(sObrCod, sTPreCod, sParDesCod, iDigsTotCosto, iDigsCant, iDigsPCosto);
            // The record is read only to learn EsPartida and to find its children. If it is not
            // found, the result is just the stored total from the line above.
            Descompuesto objDescomp = readDescompuesto(sObrCod, sTPreCod, sParDesCod);
            if (objDescomp != null && objDescomp.EsPartida != 1)
            {
                BusinessContainer<Descompuesto> lDescomp = getInstance().readDescompuestosDeDescompuesto(objDescomp);
                foreach (Descompuesto ele in lDescomp)
                {
                     sumaTotal += Decimal.Round(Decimal.Round(ele.UnidadesSubdescompuesto, iDigsCant, MidpointRounding.AwayFromZero) * Decimal.Round(ele.PrecioCostoPartida, iDigsPCosto, MidpointRounding.AwayFromZero), iDigsTotCosto, MidpointRounding.AwayFromZero);
                }
            }

            return sumaTotal;
        }
        #endregion
        #region MDESCOM

        /// <summary>
        /// Checks whether a master decomposition record exists, keyed by master database id and
        /// decomposition code. Both catch blocks wrap the error in the same way, so callers only
        /// ever see OrathorException.
        /// </summary>
        public bool existsMdescom(string sMaeUniBDat, string sMaeDesCod)
        {
            try
            {
                MdescomDataBase mdescomDataBase = new MdescomDataBase(dataBaseAccess);
                mdescomDataBase.setMaeUniBDat(sMaeUniBDat);
                mdescomDataBase.setMaeDesCod(sMaeDesCod);
                return mdescomDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the loaded persistence record itself, not a Descompuesto. It returns null when
        /// read() finds no row for the key.
        /// </summary>
        public VelvoRia.Persistence.PresupuestosObra.Presupuestos.MdescomDataBase readMdescom(string sMaeUniBDat, string sMaeDesCod)
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Presupuestos.MdescomDataBase mdescomDataBase = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.MdescomDataBase(dataBaseAccess);
                mdescomDataBase.setMaeUniBDat(sMaeUniBDat);
                mdescomDataBase.setMaeDesCod(sMaeDesCod);

                if (!mdescomDataBase.read())
                {
                    return null;
                }

                return mdescomDataBase;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Stores a decomposition in the master table inside a transaction. The master database id
        /// comes from the work's record, through objectToObjectDataBase3. Any failure rolls the
        /// transaction back before the exception is wrapped.
        /// </summary>
        public void writeMdescom(Descompuesto descompuesto)
        {
            try
            {
                getInstance().beginTransaction();

                MdescomDataBase mdescomDataBase = objectToObjectDataBase3(descompuesto);
                mdescomDataBase.write();

                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                // Rollback happens before rethrowing, so the transaction opened above is not left
                // open.
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cost of a master decomposition, worked out from its unit lines. For each line it reads
        /// the unit price record under the same master database id. Each price and quantity is
        /// rounded, then the product is rounded, and the results are summed. No transaction is
        /// opened because this method only reads.
        /// </summary>
        public Decimal getTotalCostoMaestroDescompuesto(string sMaeUniBDat,
                                                        string sMaeDesCod,
                                                        int iDigsTotCosto,
                                                        int iDigsCant,
                                                        int iDigsPCosto)
        {
            Decimal dTotalCosto = 0;

            try
            {
                // Holds the master decomposition's unit lines. The read below fills it for the
                // given database id and decomposition code.
                MunidesDataBaseContainer mdesCont = new MunidesDataBaseContainer(dataBaseAccess);

                mdesCont.read(sMaeUniBDat, sMaeDesCod);

                foreach (MunidesDataBase mdes in mdesCont)
                {
                    // A new record object is made for each line, and its key is set from the
                    // line's unit code.
                    MunitariDataBase munit = new MunitariDataBase(dataBaseAccess);

                    munit.setMaeUniBDat(sMaeUniBDat);
                    munit.setMaeUniCod(mdes.getMaeUniCod());
                    // A line whose unit record is not found adds nothing to the total, and no
                    // error is raised.
                    if (munit.read())
                    {
                        // Example with two digits each: price 12.345 becomes 12.35 and quantity
                        // 1.005 becomes 1.01. Their product is 12.4735, which is added as 12.47.
                        dTotalCosto += Decimal.Round(Decimal.Round(munit.getMaeUniPc(), iDigsPCosto, MidpointRounding.AwayFromZero) * Decimal.Round(mdes.getMaeDUniUni(), iDigsCant, MidpointRounding.AwayFromZero), iDigsTotCosto, MidpointRounding.AwayFromZero);
                    }
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            // With no unit lines the total stays 0.
            return dTotalCosto;
        }
        #endregion
        #region *** COPIAR PRECIOS DE LA BASE DE DATOS MAESTRO AL DESCOMPUESTO PARTICULAR CON LA PARTICULARIDAD DE PASARSE POR EL GRAVÍÍÍÍSSS DE LA PLANIFICACIÓN

        /// <summary>
        /// COPIAR PRECIOS DE LA BASE DE DATOS MAESTRO AL DESCOMPUESTO PARTICULAR CON LA PARTICULARIDAD DE PASARSE POR EL GRAVÍÍÍÍSSS DE LA PLANIFICACIÓN
        /// </summary>
        /// <param name="objNodo"> Nodo con la plani de aqui.</param>
        /// <param name="descomp">  Descomposición de la otra base de datos.</param>
        public void copiarMaestro2ParticularDescompuesto(NodoPresupuesto objNodo, DescompuestoPrecios descomp)
        {
            // The work, budget and code of the target decomposition come from the node's element.
            // The source children come from the master database through descomp.IdBaseDatos and
            // descomp.IdDescompuesto.
            try
            {
                // All copies run inside one transaction, which the catch blocks roll back if any
                // step throws.
                getInstance().beginTransaction();

                // The node's element is cast to Descompuesto. Any other element type throws
                // InvalidCastException, which the generic catch rolls back and wraps.
                String sObrCod = ((Descompuesto)(objNodo.Elemento)).Obra;
                String sTPreCod = ((Descompuesto)(objNodo.Elemento)).Presupuesto;
                String sParDesCod = ((Descompuesto)(objNodo.Elemento)).Codigo;
                // Each copied subdecomposition gets a running number starting at 1. The
                // post-increment in the call passes 1, 2, 3 and so on in the order the container
                // yields them.
                Int64 nNodo = 1;

                // The parents graph is computed once for the node. It is stored on descomp and
                // then on each child before that child is copied.
                descomp.Grafo = getInstance().getGrafoPadresNodoPresupuesto(objNodo);

                BusinessContainer<DescompuestoPrecios> dpCont = getInstance().readDescompuestosPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);

                foreach (DescompuestoPrecios subdesc in dpCont)
                {
                    subdesc.Grafo = descomp.Grafo;
                    // Rounding digits for quantity, cost and sale price come from the target node,
                    // so copied values follow the target budget's precision.
                    copiarSubDescompuesto(subdesc, sObrCod, sTPreCod, sParDesCod, nNodo++, objNodo.DigitosCantidad,
                                          objNodo.DigitosPCosto, objNodo.DigitosPVenta, String.Empty);
                }


                // Unit price lines are copied after the subdecompositions. They take no running
                // number.
                BusinessContainer<UnitarioPrecios> unitCont = getInstance().readUnitarioPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);
                foreach (UnitarioPrecios unit in unitCont)
                {
                    copiarUnitario(unit, sObrCod, sTPreCod, sParDesCod, objNodo.DigitosCantidad,
                                   objNodo.DigitosPCosto, objNodo.DigitosPVenta, String.Empty);
                }

                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion
        #region USAR PARA HACER EL AJUSTES DE RENDIMIENTOS EN LA REGENTACIÓN

        /// <summary>
        /// Rescales the quantities of labour ("MAO") and machinery ("MAQ") lines when a
        /// decomposition's daily production changes, and stores the new quantities. It returns the
        /// recomputed cost rounded to iDigitosCantidad. It returns 0 if the new production is 0 or
        /// the decomposition record is not found. It returns PrecioCostoReal if the stored
        /// production is 0.
        /// </summary>
        public Decimal ajustarRendimientosDescompuesto(Descompuesto descomp, int iDigitosCantidad)
        {
            Decimal dTotal = 0;

            try
            {
                getInstance().beginTransaction();

                // The new daily production is read from the object before the record is read. This
                // keeps it apart from whatever read() loads into pardesco1.
                Decimal nPd = descomp.ProduccionDiara;
                PardescoDataBase pardesco1 = this.objectToObjectDataBase2(descomp);
                // Zero new production skips all work, which also avoids dividing by zero below.
                // The transaction is still committed.
                if (nPd != 0 && pardesco1.read())
                {
                    if (pardesco1.getPardesPd() != 0)
                    {
                        // Loads the unit lines of this decomposition by work, budget and
                        // CodigoUnidadObra.
                        Pardesc3DataBaseContainer p3Cont = new Pardesc3DataBaseContainer(dataBaseAccess);
                        p3Cont.readUnitarios(descomp.Obra, descomp.Presupuesto, descomp.CodigoUnidadObra);

                        // One unit record object is reused for every line. Its key is reset at the
                        // top of each pass, before read().
                        ParUnitDataBase paruni = new ParUnitDataBase(dataBaseAccess);
                        foreach (Pardesc3DataBase parDes3 in p3Cont)
                        {
                            paruni.setObrCod(parDes3.getObrCod());
                            paruni.setTpreCod(parDes3.getTPreCod());
                            paruni.setParUniCod(parDes3.getParUniCod());

                            if (paruni.read())
                            {
                                if (paruni.getParUniTip() == "MAO" ||
                                    paruni.getParUniTip() == "MAQ")
                                {
                                    // New quantity is stored production times old quantity divided
                                    // by new production. Example: stored 8, quantity 2, new 10
                                    // gives 1.6. At a price of 25 that adds 40.00 to the total.
                                    Decimal aux = (pardesco1.getPardesPd() * parDes3.getParDUniUni()) / nPd;
                                    dTotal += Math.Round(aux * paruni.getParUniPc(), iDigitosCantidad, MidpointRounding.AwayFromZero);
                                    // The stored quantity uses three decimals. decimal.Round with
                                    // no mode uses banker's rounding, so 1.2345 becomes 1.234. The
                                    // cost line above was worked out from the unrounded value.
                                    aux = decimal.Round(aux, 3);
                                    parDes3.setParDUniUni(aux);
                                    parDes3.update();
                                }
                                else
                                {
                                    // Other line types keep their quantity and only add their
                                    // rounded amount to the total.
                                    dTotal += Decimal.Round(parDes3.getParDUniUni() * paruni.getParUniPc(), iDigitosCantidad, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Stored production of 0 leaves the lines untouched, and the
                        // decomposition's own real cost price is used as the total.
                        dTotal = descomp.PrecioCostoReal;
                    }
                }

                getInstance().commitTransaction();

                // The summed line amounts are rounded once more to the same number of digits.
                return Decimal.Round(dTotal, iDigitosCantidad, MidpointRounding.AwayFromZero);
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion
        #region MAPEADO DE OBJECTDATABASE A OBJECT

        /// <summary>
        /// Builds a Descompuesto from its two stored rows. The first gives the budget-line fields
        /// and the second gives the description, prices, type and production fields. The result is
        /// marked UNALTERED, so it starts out as not modified.
        /// </summary>
        private Descompuesto objectDataBaseToObject(DescompDataBase descompDataBase, PardescoDataBase pardescoDataBase)
        {
            Descompuesto descompuesto = new Descompuesto();

            descompuesto.Obra = descompDataBase.getObrCod();
            descompuesto.Presupuesto = descompDataBase.getTpreCod();
            descompuesto.Capitulo = descompDataBase.getCapCod();
            descompuesto.Contrato = descompDataBase.getPardesCon();
            descompuesto.CodigoUnidadObra = descompDataBase.getPardesCod();
            descompuesto.Situacion = descompDataBase.getPardesSit();
            descompuesto.UnidadesUnidadObra = descompDataBase.getPardesUni();
            descompuesto.PrecioCostoReal = descompDataBase.getPardesCost();
            descompuesto.PrecioVentaManual = descompDataBase.getPardesVent();
            descompuesto.AccesoParticular = descompDataBase.getParPar();
            descompuesto.AccesoZonificacion = descompDataBase.getParZon();
            descompuesto.AccesoSubcontratas = descompDataBase.getParSubt();
            descompuesto.AccesoUnidadesDeMedida = descompDataBase.getParUd();
            descompuesto.AccesoPrecioCosto = descompDataBase.getParPc();
            descompuesto.UltimaLineaSubDescripcion = descompDataBase.getDsCodL();
            descompuesto.Aceptado = descompDataBase.getDsAcep();
            descompuesto.UnidadesContratadas = descompDataBase.getDsUniCon();
            descompuesto.UnidadesPendientesEjecucion = descompDataBase.getDsUniPenEj();
            descompuesto.PrecioPrevistoEnProyecto = descompDataBase.getDsPrepPro();
            descompuesto.PrecioVenta3 = descompDataBase.getDsPv3();
            descompuesto.UnidadesSubcontrataMaquinaria = descompDataBase.getDssUniMaq();
            descompuesto.UnidadesSubcontrataManoObra = descompDataBase.getDssUniMo();
            descompuesto.UnidadesSubcontrataMaterial = descompDataBase.getDssUuniMt();
            descompuesto.UnidadesSubcontrataTotal = descompDataBase.getDssUniTot();
            descompuesto.ImporteSubcontrataMaquinaria = descompDataBase.getDssImpMaq();
            descompuesto.ImporteSubcontrataMaterial = descompDataBase.getDssImpMt();
            descompuesto.ImporteSubcontrataManoObra = descompDataBase.getDssImpMo();
            descompuesto.ImporteSubcontrataTotal = descompDataBase.getDssImpTot();
            descompuesto.SubcontrataManoObra = descompDataBase.getDssUbtMo();
            descompuesto.SubcontrataMaterial = descompDataBase.getDssUbtMt();
            descompuesto.SubcontrataMaquinaria = descompDataBase.getDssUbtMq();
            descompuesto.SubcontrataTotal = descompDataBase.getDssUbtTot();
            descompuesto.NumeroDeLineasSubfile = descompDataBase.getMedNumL();
            descompuesto.PorcentajeDeRetencion = descompDataBase.getPardesPor();
            descompuesto.CodigoDeLinea = descompDataBase.getPdlNum();
            descompuesto.CodigoDePlanificacion = descompDataBase.getPardesPla();
            descompuesto.Partida = descompDataBase.getDssUbtPa();
            descompuesto.ImportePartida = descompDataBase.getDssImpPa();
            descompuesto.UnidadesPartida = descompDataBase.getDssUniPa();

            descompuesto.Descripcion = pardescoDataBase.getPardesDes();
            descompuesto.PrecioCostoPartida = pardescoDataBase.getPardesPC2();
            descompuesto.PrecioVenta = pardescoDataBase.getPardesPV();
            descompuesto.PrecioVentaPartida = pardescoDataBase.getPardesPV2();
            descompuesto.TipoDescompuesto = pardescoDataBase.getPardesTipu();
            descompuesto.EsPartida = pardescoDataBase.getPardesOPar();
            descompuesto.CertificacionPorMediciones = pardescoDataBase.getPardesCmed();
            descompuesto.NumeroDeLineasDescripcion = pardescoDataBase.getPardesNumL();
            descompuesto.PorcentajeManoObraIndirecta = pardescoDataBase.getPardesPmoi();
            descompuesto.PorcentajeTotalAbsoluto = pardescoDataBase.getPardesPmea();
            descompuesto.TieneDescripcionDeSubcontrata = pardescoDataBase.getPardesSubd();
            descompuesto.CodigoFamilia = pardescoDataBase.getFamDesCod();
            descompuesto.CodigoSubFamilia = pardescoDataBase.getFamSDesCod();
            descompuesto.Espesor = pardescoDataBase.getPardesEsp();
            descompuesto.Densidad = pardescoDataBase.getPardesDen();
            descompuesto.RutaLogotipo = pardescoDataBase.getPardesLog();
            descompuesto.ProduccionDiara = pardescoDataBase.getPardesPd();
            descompuesto.DescripcionLarga = pardescoDataBase.getDescripcion();

            // The flag is true only for the exact value "S". objectToObjectDataBase writes it back
            // as "S" or a single space.
            descompuesto.HayPadreSucontratado = descompDataBase.getDssCap() == "S";

            descompuesto.PersistenceState = PersistenceStateEnum.UNALTERED;
            return descompuesto;
        }



        /// <summary>
        /// Adds the parent-to-child link fields to the two-row mapping. Tipo is not set here,
        /// unlike the overload that maps from a decomposition row and a link row only.
        /// </summary>
        private Descompuesto objectDataBaseToObject(DescompDataBase descompDataBase, PardescoDataBase pardescoDataBase, Pardesc4DataBase pardesc4DataBase)
        {
            Descompuesto descompuesto = this.objectDataBaseToObject(descompDataBase, pardescoDataBase);
            descompuesto.CodigoPadreSubdescompuesto = pardesc4DataBase.getParDesCoP();
            descompuesto.CodigoSubdescompuesto = pardesc4DataBase.getParDesCoH();
            descompuesto.Orden = pardesc4DataBase.getParDesOrden();
            descompuesto.UnidadesSubdescompuesto = pardesc4DataBase.getParDesUniH();

            descompuesto.PersistenceState = PersistenceStateEnum.UNALTERED;
            return descompuesto;
        }



        /// <summary>
        /// Maps from the decomposition row alone. Budget-line fields such as chapter, contract and
        /// subcontract amounts keep their defaults.
        /// </summary>
        private Descompuesto objectDataBaseToObject(PardescoDataBase pardescoDataBase)
        {
            Descompuesto descompuesto = new Descompuesto();
            descompuesto.Obra = pardescoDataBase.getObrCod();
            descompuesto.Presupuesto = pardescoDataBase.getTPreCod();
            descompuesto.CodigoUnidadObra = pardescoDataBase.getPardesCod();
            descompuesto.Descripcion = pardescoDataBase.getPardesDes();
            descompuesto.PrecioCostoPartida = pardescoDataBase.getPardesPC2();
            descompuesto.PrecioVenta = pardescoDataBase.getPardesPV();
            descompuesto.PrecioVentaPartida = pardescoDataBase.getPardesPV2();
            descompuesto.TipoDescompuesto = pardescoDataBase.getPardesTipu();
            descompuesto.EsPartida = pardescoDataBase.getPardesOPar();
            descompuesto.CertificacionPorMediciones = pardescoDataBase.getPardesCmed();
            descompuesto.NumeroDeLineasDescripcion = pardescoDataBase.getPardesNumL();
            descompuesto.PorcentajeManoObraIndirecta = pardescoDataBase.getPardesPmoi();
            descompuesto.PorcentajeTotalAbsoluto = pardescoDataBase.getPardesPmea();
            descompuesto.TieneDescripcionDeSubcontrata = pardescoDataBase.getPardesSubd();
            descompuesto.CodigoFamilia = pardescoDataBase.getFamDesCod();
            descompuesto.CodigoSubFamilia = pardescoDataBase.getFamSDesCod();
            descompuesto.Espesor = pardescoDataBase.getPardesEsp();
            descompuesto.Densidad = pardescoDataBase.getPardesDen();
            descompuesto.RutaLogotipo = pardescoDataBase.getPardesLog();
            descompuesto.ProduccionDiara = pardescoDataBase.getPardesPd();
            descompuesto.DescripcionLarga = pardescoDataBase.getDescripcion();

            descompuesto.PersistenceState = PersistenceStateEnum.UNALTERED;
            return descompuesto;
        }



        /// <summary>
        /// Child decomposition built from its own row and the link row to its parent.
        /// </summary>
        private Descompuesto objectDataBaseToObject(PardescoDataBase pardescoDataBase, Pardesc4DataBase pardesc4DataBase)
        {
            Descompuesto descompuesto = this.objectDataBaseToObject(pardescoDataBase);
            descompuesto.CodigoPadreSubdescompuesto = pardesc4DataBase.getParDesCoP();
            descompuesto.CodigoSubdescompuesto = pardesc4DataBase.getParDesCoH();
            descompuesto.Orden = pardesc4DataBase.getParDesOrden();
            descompuesto.UnidadesSubdescompuesto = pardesc4DataBase.getParDesUniH();
            // Tipo "2" makes getTotalCosto and objectToObjectDataBase3 use CodigoSubdescompuesto
            // as this object's code.
            descompuesto.Tipo = "2";
            descompuesto.PersistenceState = PersistenceStateEnum.UNALTERED;
            return descompuesto;
        }



        /// <summary>
        /// Maps a master decomposition record. The master database id goes to IdBaseDatos and the
        /// master code goes to CodigoUnidadObra. No work or budget is set.
        /// </summary>
        private Descompuesto objectDataBaseToObject(MdescomDataBase mdescomDataBase)
        {
            Descompuesto descomp = new Descompuesto
                                       {
                                            IdBaseDatos = mdescomDataBase.getMaeUniBDat(),
                                            CodigoUnidadObra = mdescomDataBase.getMaeDesCod(),
                                            Descripcion = mdescomDataBase.getMaeDesDes(),
                                            PrecioCostoPartida = mdescomDataBase.getMaeDesPc2(),
                                            PrecioVenta = mdescomDataBase.getMaeDesPv(),
                                            PrecioVentaPartida = mdescomDataBase.getMaeDesPv2(),
                                            TipoDescompuesto = mdescomDataBase.getMaeDesTipU(),
                                            EsPartida = mdescomDataBase.getMaeDesOPar(),
                                            NumeroDeLineasDescripcion = mdescomDataBase.getMaeDesNumL(),
                                            PorcentajeManoObraIndirecta = mdescomDataBase.getMaeDesPMOI(),
                                            PorcentajeTotalAbsoluto = mdescomDataBase.getMaeDesPMeA(),
                                            CodigoFamilia = mdescomDataBase.getFamDesCod(),
                                            CodigoSubFamilia = mdescomDataBase.getFamSDesCod(),
                                            Espesor = mdescomDataBase.getMaeDesEsp(),
                                            Densidad = mdescomDataBase.getMaeDesDen(),
                                            RutaLogotipo = mdescomDataBase.getMaeDesLog(),
                                            ProduccionDiara = mdescomDataBase.getMaeDesPD()
                                     };
            return descomp;
        }

        #endregion
        #region MAPEADO DE OBJECT A OBJECTDATABASE

        /// <summary>
        /// Full reverse of the two-row read mapping for the budget-line row, including its key
        /// fields.
        /// </summary>
        private DescompDataBase objectToObjectDataBase(Descompuesto descompuesto)
        {
            DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);
            descompDataBase.setObrCod(descompuesto.Obra);
            descompDataBase.setTpreCod(descompuesto.Presupuesto);
            descompDataBase.setCapCod(descompuesto.Capitulo);
            descompDataBase.setPardesCon(descompuesto.Contrato);
            descompDataBase.setPardesCod(descompuesto.CodigoUnidadObra);
            descompDataBase.setPardesSit(descompuesto.Situacion);
            descompDataBase.setPardesUni(descompuesto.UnidadesUnidadObra);
            descompDataBase.setPardesCost(descompuesto.PrecioCostoReal);
            descompDataBase.setPardesVent(descompuesto.PrecioVentaManual);
            descompDataBase.setParPar(descompuesto.AccesoParticular);
            descompDataBase.setParZon(descompuesto.AccesoZonificacion);
            descompDataBase.setParSubt(descompuesto.AccesoSubcontratas);
            descompDataBase.setParUd(descompuesto.AccesoUnidadesDeMedida);
            descompDataBase.setParPc(descompuesto.AccesoPrecioCosto);
            descompDataBase.setDsCodL(descompuesto.UltimaLineaSubDescripcion);
            descompDataBase.setDsAcep(descompuesto.Aceptado);
            descompDataBase.setDsUniCon(descompuesto.UnidadesContratadas);
            descompDataBase.setDsUniPenEj(descompuesto.UnidadesPendientesEjecucion);
            descompDataBase.setDsPrepPro(descompuesto.PrecioPrevistoEnProyecto);
            descompDataBase.setDsPv3(descompuesto.PrecioVenta3);
            descompDataBase.setDssUniMaq(descompuesto.UnidadesSubcontrataMaquinaria);
            descompDataBase.setDssUniMo(descompuesto.UnidadesSubcontrataManoObra);
            descompDataBase.setDssUniMt(descompuesto.UnidadesSubcontrataMaterial);
            descompDataBase.setDssUniTot(descompuesto.UnidadesSubcontrataTotal);
            descompDataBase.setDssImpMaq(descompuesto.ImporteSubcontrataMaquinaria);
            descompDataBase.setDssImpMt(descompuesto.ImporteSubcontrataMaterial);
            descompDataBase.setDssImpMo(descompuesto.ImporteSubcontrataManoObra);
            descompDataBase.setDssImpTot(descompuesto.ImporteSubcontrataTotal);
            descompDataBase.setDssUbtMo(descompuesto.SubcontrataManoObra);
            descompDataBase.setDssUbtMt(descompuesto.SubcontrataMaterial);
            descompDataBase.setDssUbtMq(descompuesto.SubcontrataMaquinaria);
            descompDataBase.setDssUbtTot(descompuesto.SubcontrataTotal);
            descompDataBase.setMedNumL(descompuesto.NumeroDeLineasSubfile);
            descompDataBase.setPardesPor(descompuesto.PorcentajeDeRetencion);
            descompDataBase.setPdlNum(descompuesto.CodigoDeLinea);
            descompDataBase.setPardesPla(descompuesto.CodigoDePlanificacion);
            descompDataBase.setDssUbtPa(descompuesto.Partida);
            descompDataBase.setDssImpPa(descompuesto.ImportePartida);
            descompDataBase.setDssUniPa(descompuesto.UnidadesPartida);

            // Writes "S" when a parent is subcontracted, and a single space otherwise.
            descompDataBase.setDssCap(descompuesto.HayPadreSucontratado ? "S" : " ");

            return descompDataBase;
        }



        /// <summary>
        /// Only units, purchase price and sale price are set from a price-source decomposition. Key
        /// fields are left unset here.
        /// </summary>
        private DescompDataBase objectToObjectDataBase(DescompuestoPrecios descompuesto)
        {
            DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);
            descompDataBase.setPardesUni(descompuesto.Unidades);
            descompDataBase.setPardesCost(descompuesto.PrecioCompra);
            descompDataBase.setPardesVent(descompuesto.PrecioVenta);
            return descompDataBase;
        }



        /// <summary>
        /// Builds the decomposition row, keyed by work, budget and CodigoUnidadObra.
        /// ajustarRendimientosDescompuesto uses it both to read the stored row and to carry the
        /// key.
        /// </summary>
        private PardescoDataBase objectToObjectDataBase2(Descompuesto descompuesto)
        {
            PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
            pardescoDataBase.setObrCod(descompuesto.Obra);
            pardescoDataBase.setTPreCod(descompuesto.Presupuesto);
            pardescoDataBase.setPardesCod(descompuesto.CodigoUnidadObra);
            pardescoDataBase.setPardesDes(descompuesto.Descripcion);
            pardescoDataBase.setPardesPC2(descompuesto.PrecioCostoPartida);
            pardescoDataBase.setPardesPV(descompuesto.PrecioVenta);
            pardescoDataBase.setPardesPV2(descompuesto.PrecioVentaPartida);
            pardescoDataBase.setPardesTipu(descompuesto.TipoDescompuesto);
            pardescoDataBase.setPardesOPar(descompuesto.EsPartida);
            pardescoDataBase.setPardesCmed(descompuesto.CertificacionPorMediciones);
            pardescoDataBase.setPardesNumL(descompuesto.NumeroDeLineasDescripcion);
            pardescoDataBase.setPardesPmoi(descompuesto.PorcentajeManoObraIndirecta);
            pardescoDataBase.setPardesPmea(descompuesto.PorcentajeTotalAbsoluto);
            pardescoDataBase.setPardesSubd(descompuesto.TieneDescripcionDeSubcontrata);
            pardescoDataBase.setFamDesCod(descompuesto.CodigoFamilia);
            pardescoDataBase.setFamSDesCod(descompuesto.CodigoSubFamilia);
            pardescoDataBase.setPardesEsp(descompuesto.Espesor);
            pardescoDataBase.setPardesDen(descompuesto.Densidad);
            pardescoDataBase.setPardesLog(descompuesto.RutaLogotipo);
            pardescoDataBase.setPardesPd(descompuesto.ProduccionDiara);
            pardescoDataBase.setDescripcion(descompuesto.DescripcionLarga);

            return pardescoDataBase;
        }



        /// <summary>
        /// Maps the fields a price-source decomposition provides. Work and budget keys are left
        /// unset here.
        /// </summary>
        private PardescoDataBase objectToObjectDataBase2(DescompuestoPrecios descompuesto)
        {
            PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
            pardescoDataBase.setPardesCod(descompuesto.Codigo);
            pardescoDataBase.setPardesDes(descompuesto.Descripcion);
            pardescoDataBase.setPardesPC2(descompuesto.PrecioCompra);
            pardescoDataBase.setPardesPV2(descompuesto.PrecioVenta);
            pardescoDataBase.setPardesTipu(descompuesto.UnidadMedida);
            pardescoDataBase.setPardesPd(descompuesto.ProduccionDiaria);
            pardescoDataBase.setDescripcion(descompuesto.DescripcionLarga);
            pardescoDataBase.setPardesOPar(descompuesto.Partida);
            return pardescoDataBase;
        }



        /// <summary>
        /// Builds a master decomposition record. The master database id is taken from the work's
        /// record.
        /// </summary>
        private MdescomDataBase objectToObjectDataBase3(Descompuesto descompuesto)
        {
            MdescomDataBase mdescomDataBase = new MdescomDataBase(dataBaseAccess);

            VelvoRia.Persistence.PresupuestosObra.Obras.ObrasDataBase objBD = new Persistence.PresupuestosObra.Obras.ObrasDataBase(dataBaseAccess);
            objBD.setOBRCOD(descompuesto.Obra);
            // If the work is not found, the master database id is not set on the record.
            if (objBD.read())
            {
                mdescomDataBase.setMaeUniBDat(objBD.getMaeUniBDat());
            }


            // The code is chosen by Tipo in the same way as in getTotalCosto: the unit code for
            // Tipo "1", and the subdecomposition code otherwise.
            if (descompuesto.Tipo == "1")
            {
                mdescomDataBase.setMaeDesCod(descompuesto.CodigoUnidadObra);
            }
            else
            {
                mdescomDataBase.setMaeDesCod(
                    descompuesto.CodigoSubdescompuesto);
            }
            mdescomDataBase.setMaeDesDes(descompuesto.Descripcion);
            mdescomDataBase.setMaeDesPc2(descompuesto.PrecioCostoPartida);
            mdescomDataBase.setMaeDesPv(descompuesto.PrecioVenta);
            mdescomDataBase.setMaeDesPv2(descompuesto.PrecioVentaPartida);
            mdescomDataBase.setMaeDesTipU(descompuesto.TipoDescompuesto);
            mdescomDataBase.setMaeDesOPar(descompuesto.EsPartida);
            mdescomDataBase.setMaeDesNumL(descompuesto.NumeroDeLineasDescripcion);
            mdescomDataBase.setMaeDesPMOI(descompuesto.PorcentajeManoObraIndirecta);
            mdescomDataBase.setMaeDesPMeA(descompuesto.PorcentajeTotalAbsoluto);
            mdescomDataBase.setFamDesCod(descompuesto.CodigoFamilia);
            mdescomDataBase.setFamSDesCod(descompuesto.CodigoSubFamilia);
            mdescomDataBase.setMaeDesEsp(descompuesto.Espesor);
            mdescomDataBase.setMaeDesDen(descompuesto.Densidad);
            mdescomDataBase.setMaeDesLog(descompuesto.RutaLogotipo);
            mdescomDataBase.setMaeDesPD(descompuesto.ProduccionDiara);

            return mdescomDataBase;
        }



        /// <summary>
        /// Builds the link row between a parent and a child decomposition. It holds the parent
        /// code, child code, child units and order within the parent.
        /// </summary>
        private Pardesc4DataBase objectToObjectDataBase4(Descompuesto descompuesto)
        {
            Pardesc4DataBase pardesc4DataBase = new Pardesc4DataBase(dataBaseAccess);
            pardesc4DataBase.setObrCod(descompuesto.Obra);
            pardesc4DataBase.setTPreCod(descompuesto.Presupuesto);
            pardesc4DataBase.setParDesCoP(descompuesto.CodigoPadreSubdescompuesto);
            pardesc4DataBase.setParDesCoH(descompuesto.CodigoSubdescompuesto);
            pardesc4DataBase.setParDesUniH(descompuesto.UnidadesSubdescompuesto);
            pardesc4DataBase.setParDesOrden(descompuesto.Orden);
            return pardesc4DataBase;
        }



        /// <summary>
        /// From a price-source decomposition only the child code and units are set. Work, budget,
        /// parent and order are left unset here.
        /// </summary>
        private Pardesc4DataBase objectToObjectDataBase4(DescompuestoPrecios descompuesto)
        {
            Pardesc4DataBase pardesc4DataBase = new Pardesc4DataBase(dataBaseAccess);
            pardesc4DataBase.setParDesCoH(descompuesto.Codigo);
            pardesc4DataBase.setParDesUniH(descompuesto.Unidades);
            return pardesc4DataBase;
        }
        #endregion
    }
}

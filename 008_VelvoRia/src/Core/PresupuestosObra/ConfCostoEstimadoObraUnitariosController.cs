/*
 * Loads, saves, deletes and locks estimated-cost rows for the unit items of a work version, each
 * keyed by work code, version and unit id. Reads and existence checks build a persistence record,
 * set the three key fields and query it. Update, write, delete and lock begin a transaction
 * through getInstance(), roll it back in every catch block, and rewrap failures as
 * OrathorException. The version-wide read replaces each row's contracted and last-purchase costs
 * with prices looked up from needs-stock entries, purchase invoices, expenses, worker reports and
 * machinery reports before converting it. The bulk write creates rows only for needs-stock entries
 * that have no matching row yet, and saves each one through the single-object write.
 */
using System;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Uses dataBaseAccess and getInstance() from BaseController; getInstance() supplies the
    /// transaction calls and the reads from other areas used below.
    /// </summary>
    class ConfCostoEstimadoObraUnitariosController : BaseController
    {
        public ConfCostoEstimadoObraUnitariosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new object without reading or writing anything, so the caller must fill the
        /// three key fields before saving it.
        /// </summary>
        public ConfCostoEstimadoObraUnitarios createConfCostoEstimadoObraUnitarios()
        {
            return new ConfCostoEstimadoObraUnitarios();
        }

        /// <summary>
        /// Checks only by the full three-part key and builds no business object. Both persistence
        /// and other exceptions come back as OrathorException, with the original kept as the inner
        /// exception.
        /// </summary>
        public bool existsConfCostoEstimadoObraUnitarios(String obrCod, int idVersion, String idUniPar)
        {
            try
            {
                ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
                confCostoEstimadoObraUnitariosDataBase.setObrCod(obrCod);
                confCostoEstimadoObraUnitariosDataBase.setIdVersion(idVersion);
                confCostoEstimadoObraUnitariosDataBase.setIdUniPar(idUniPar);
                return confCostoEstimadoObraUnitariosDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no row matches the key. Otherwise it returns an object converted by
        /// objectDataBaseToObject, which is already marked UpToDate.
        /// </summary>
        public ConfCostoEstimadoObraUnitarios readConfCostoEstimadoObraUnitarios(String obrCod, int idVersion, String idUniPar)
        {
            try
            {
                ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
                confCostoEstimadoObraUnitariosDataBase.setObrCod(obrCod);
                confCostoEstimadoObraUnitariosDataBase.setIdVersion(idVersion);
                confCostoEstimadoObraUnitariosDataBase.setIdUniPar(idUniPar);
                if (!confCostoEstimadoObraUnitariosDataBase.read())
                    return null;

                ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios = objectDataBaseToObject(confCostoEstimadoObraUnitariosDataBase);

                return confCostoEstimadoObraUnitarios;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public bool isValidConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
        {
            return confCostoEstimadoObraUnitarios.IsValid(); // Validación genérica en la capa de negocio.
        }

        public void updateConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
        {
            // When validation fails, the method returns without beginning a transaction or
            // throwing, so the caller gets no signal from here that nothing was saved.
            if (isValidConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios))
            {
                try
                {
                    // The transaction starts before the conversion, so a failure in either the
                    // conversion or the update reaches the rollback in the catch blocks.
                    getInstance().beginTransaction();

                    ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = objectToObjectDataBase(confCostoEstimadoObraUnitarios);
                    confCostoEstimadoObraUnitariosDataBase.update();

                    getInstance().commitTransaction();

                    // The state becomes UpToDate only after the commit succeeds; if anything
                    // throws first, the object keeps its previous state.
                    confCostoEstimadoObraUnitarios.PersistenceState = PersistenceStateEnum.UpToDate;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Saves the object as an insert-or-update inside one transaction. It is skipped silently,
        /// like update, when the object is not valid.
        /// </summary>
        public void writeConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
        {
            if (isValidConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios))
            {
                try
                {
                    getInstance().beginTransaction();
                    ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = objectToObjectDataBase(confCostoEstimadoObraUnitarios);

                    // If no row exists for the key the record is inserted, otherwise it is
                    // updated, so calling this twice with the same key leaves a single row.
                    if (!existsConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios.ObrCod, confCostoEstimadoObraUnitarios.IdVersion, confCostoEstimadoObraUnitarios.IdUniPar))
                        confCostoEstimadoObraUnitariosDataBase.write();
                    else
                        confCostoEstimadoObraUnitariosDataBase.update();

                    getInstance().commitTransaction();
                    confCostoEstimadoObraUnitarios.PersistenceState = PersistenceStateEnum.UpToDate;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    // A persistence error flagged PropagateToUI is attached to the object's
                    // IdUniPar field and tagged SHOW_ERROR; any other persistence error is tagged
                    // LOG_ERROR. Non-persistence errors are rewrapped with the two-argument
                    // constructor and carry no explicit action.
                    ActionOnCatch boAction = pe.PropagateToUI ? ActionOnCatch.SHOW_ERROR : ActionOnCatch.LOG_ERROR;

                    if (pe.PropagateToUI)
                        confCostoEstimadoObraUnitarios.AddExternalError("IdUniPar", pe.Message);

                    throw new OrathorException(pe.Message, pe, boAction);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes by key in its own transaction. Persistence errors get the same SHOW_ERROR or
        /// LOG_ERROR tag as in the write, but there is no object here to attach the message to.
        /// </summary>
        public void deleteConfCostoEstimadoObraUnitarios(String obrCod, int idVersion, String idUniPar)
        {
            try
            {
                getInstance().beginTransaction();
                ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);

                confCostoEstimadoObraUnitariosDataBase.setObrCod(obrCod);
                confCostoEstimadoObraUnitariosDataBase.setIdVersion(idVersion);
                confCostoEstimadoObraUnitariosDataBase.setIdUniPar(idUniPar);

                confCostoEstimadoObraUnitariosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();

                ActionOnCatch boAction = pe.PropagateToUI ? ActionOnCatch.SHOW_ERROR : ActionOnCatch.LOG_ERROR;

                throw new OrathorException(pe.Message, pe, boAction);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Calls the key overload and marks the object deleted only if that call returned normally.
        /// When the caught exception is tagged SHOW_ERROR, its message is attached to IdUniPar
        /// before the exception is rethrown.
        /// </summary>
        public void deleteConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
        {
            try
            {
                deleteConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios.ObrCod, confCostoEstimadoObraUnitarios.IdVersion, confCostoEstimadoObraUnitarios.IdUniPar);
                confCostoEstimadoObraUnitarios.setDeleted();
            }
            catch (OrathorException oe)
            {
                if (oe.Action == ActionOnCatch.SHOW_ERROR)
                    confCostoEstimadoObraUnitarios.AddExternalError("IdUniPar", oe.Message);

                throw oe;
            }
        }

        #region Locking
        /// <summary>
        /// Begins a transaction and asks a record built from the object's current values to Lock.
        /// On success it returns OK and leaves the transaction open, so releasing the lock depends
        /// on a later commit or rollback. When Lock returns false it rolls back and reports DELETED
        /// if the key no longer exists, or CHANGED if it does.
        /// </summary>
        public LockingResult lockConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.LOCK_ERROR;
            try
            {
                getInstance().beginTransaction();
                ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = objectToObjectDataBase(confCostoEstimadoObraUnitarios);

                if (!confCostoEstimadoObraUnitariosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios.ObrCod, confCostoEstimadoObraUnitarios.IdVersion, confCostoEstimadoObraUnitarios.IdUniPar))
                        lockingResult = LockingResult.DELETED;
                    else
                        lockingResult = LockingResult.CHANGED;
                }
                else
                    lockingResult = LockingResult.OK;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains this error code is reported as
                // CHANGED instead of being thrown. Any other OrathorException is wrapped in a new
                // one.
                if (oe.Message.Contains("ORA-00054"))
                    lockingResult = LockingResult.CHANGED;
                else
                    throw new OrathorException(oe.Message, oe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }
        #endregion Locking

        #region Read Many
        /// <summary>
        /// Converts the records matched by readByDesc without any price lookups, so the contracted
        /// and last-purchase costs keep the values the records already hold, unlike the version
        /// overload below.
        /// </summary>
        public BusinessContainer<ConfCostoEstimadoObraUnitarios> readConfCostoEstimadoObraUnitarios(String searchText, int rows)
        {
            try
            {
                ConfCostoEstimadoObraUnitariosDataBaseContainer confCostoEstimadoObraUnitariosDataBaseContainer = new ConfCostoEstimadoObraUnitariosDataBaseContainer(dataBaseAccess);
                confCostoEstimadoObraUnitariosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ConfCostoEstimadoObraUnitarios> confCostoEstimadoObraUnitariosContainer = new BusinessContainer<ConfCostoEstimadoObraUnitarios>();

                foreach (ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase in confCostoEstimadoObraUnitariosDataBaseContainer)
                {
                    confCostoEstimadoObraUnitariosContainer.Add(objectDataBaseToObject(confCostoEstimadoObraUnitariosDataBase));
                }

                return confCostoEstimadoObraUnitariosContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// For each row of the given work and version, this overwrites CostoContratado and
        /// CostoUltimaCompra on the record with freshly looked-up prices before conversion. Nothing
        /// is written back, so the returned objects can differ from the stored rows. Each row costs
        /// up to six extra reads.
        /// </summary>
        public BusinessContainer<ConfCostoEstimadoObraUnitarios> readConfCostoEstimadoObraUnitarios(int idVersion, String obrCod)
        {
            try
            {
                ConfCostoEstimadoObraUnitariosDataBaseContainer confCostoEstimadoObraUnitariosDataBaseContainer = new ConfCostoEstimadoObraUnitariosDataBaseContainer(dataBaseAccess);
                confCostoEstimadoObraUnitariosDataBaseContainer.readByDesc(idVersion, obrCod);

                BusinessContainer<ConfCostoEstimadoObraUnitarios> confCostoEstimadoObraUnitariosContainer = new BusinessContainer<ConfCostoEstimadoObraUnitarios>();

                foreach (ConfCostoEstimadoObraUnitariosDataBase confCEOU in confCostoEstimadoObraUnitariosDataBaseContainer)
                {
                    confCEOU.setCostoContratado(getPrecioCostoContratado(confCEOU.getObrCod(), confCEOU.getIdUniPar(), confCEOU.getTipoUniPar()));
                    confCEOU.setCostoUltimaCompra(getPrecioUltimaCompra(confCEOU.getObrCod(), confCEOU.getIdUniPar()));
                    confCostoEstimadoObraUnitariosContainer.Add(objectDataBaseToObject(confCEOU));
                }

                return confCostoEstimadoObraUnitariosContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the price with the latest date across four sources, checked in this order:
        /// purchase invoice lines, expense entries, worker reports and machinery reports. Each loop
        /// breaks after its first element, so only the first entry of each source is compared. A
        /// later source replaces the price only when its date is strictly later, so on equal dates
        /// the earlier source wins. Example: invoice day 3 price 10, expense day 5 amount 12,
        /// worker day 4 rate 9 gives 12. With all four sources empty the result is 0.
        /// </summary>
        private decimal getPrecioUltimaCompra(string sObra, string sUnitario)
        {
            decimal decPrecio = new decimal(0);
            // Starting from MinValue means any later date from the first non-empty source sets the
            // price.
            DateTime dtFecha = DateTime.MinValue;

            //Busco en los Costos directos
            BusinessContainer<FacturaDeCompraLinea> facturaDeCompraLineaContainer = getInstance().getCostoUnitarioUltimaCompra(sObra, sUnitario);

            foreach (FacturaDeCompraLinea facturaDeCompraLinea in facturaDeCompraLineaContainer)
            {
                if (facturaDeCompraLinea.FechaFactura > dtFecha)
                {
                    decPrecio = Convert.ToDecimal(facturaDeCompraLinea.Precio);
                    dtFecha = Convert.ToDateTime(facturaDeCompraLinea.FechaFactura);
                }
                break;
            }

            //Busco en los gastos ingreso
            BusinessContainer<GastoIngreso> gastoIngresoContainer = getInstance().readGastoIngreso(sObra, sUnitario);

            foreach (GastoIngreso gastoIngreso in gastoIngresoContainer)
            {
                if (gastoIngreso.FechaGastoIngreso > dtFecha)
                {
                    decPrecio = Convert.ToDecimal(gastoIngreso.Importe);
                    dtFecha = Convert.ToDateTime(gastoIngreso.FechaGastoIngreso);
                }
                break;
            }

            //Busco en los partes de trabajo
            BusinessContainer<ParteTrabajadorOrathor> parteTrabajadorContainer = getInstance().readParteTrabajadorOrathor(sObra, sUnitario);

            // The foreach casts each element of the ParteTrabajadorOrathor container to
            // ParteTrabajador and reads its Fecha and PrecioHoraEmp.
            foreach (ParteTrabajador parteTrabajador in parteTrabajadorContainer)
            {
                if (parteTrabajador.Fecha > dtFecha)
                {
                    decPrecio = Convert.ToDecimal(parteTrabajador.PrecioHoraEmp);
                    dtFecha = Convert.ToDateTime(parteTrabajador.Fecha);
                }
                break;
            }

            //Busco en los partes de maquinaria
            BusinessContainer<ParteDeMaquinaria> parteDeMaquinariaContainer = getInstance().readParteDeMaquinaria(sObra, sUnitario);

            foreach (ParteDeMaquinaria parteMaquinaria in parteDeMaquinariaContainer)
            {
                if (parteMaquinaria.Fecha > dtFecha)
                {
                    decPrecio = Convert.ToDecimal(parteMaquinaria.PrecioHora);
                    dtFecha = Convert.ToDateTime(parteMaquinaria.Fecha);
                }
                break;
            }

            return decPrecio;
        }

        /// <summary>
        /// Reads needs-stock entries for the work, unit and type, then asks the G7ProCon container
        /// for the contracted purchase price using the first entry's AnEmpCod and AnArtCod. That
        /// price is returned at once. When there are no entries it returns 0, and the container
        /// built above goes unused.
        /// </summary>
        private decimal getPrecioCostoContratado(string sObra, string sUnitario, string sTipo)
        {
            G7ProConDataBaseContainer g7ProConDataBaseContainer = new G7ProConDataBaseContainer(dataBaseAccess);
            decimal result = new decimal(0);
            BusinessContainer<AcopiodeNecesidades> acopioDeNecesidadesContainer = getInstance().readAcopNece(sObra, sUnitario, sTipo);

            foreach (AcopiodeNecesidades accesoDeNecesidades in acopioDeNecesidadesContainer)
            {
                result = g7ProConDataBaseContainer.precioCompraContratado(sObra, accesoDeNecesidades.AnEmpCod, accesoDeNecesidades.AnArtCod);
                return result;
            }
            return result;
        }

        #endregion Read Many

        #region Keys
        /// <summary>
        /// Reads with empty search text and a row count of 0, then builds one three-string key per
        /// record: work code, version as text, and unit id. The array is sized from Count before
        /// the loop, which fills every slot in container order.
        /// </summary>
        public String[][] getKeysConfCostoEstimadoObraUnitarios()
        {
            try
            {
                ConfCostoEstimadoObraUnitariosDataBaseContainer confCostoEstimadoObraUnitariosDataBaseContainer = new ConfCostoEstimadoObraUnitariosDataBaseContainer(dataBaseAccess);
                confCostoEstimadoObraUnitariosDataBaseContainer.readByDesc(string.Empty, 0);

                String[][] keys = new String[confCostoEstimadoObraUnitariosDataBaseContainer.Count][];

                int i = 0;
                foreach (ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase in confCostoEstimadoObraUnitariosDataBaseContainer)
                {
                    String[] key = new String[3];
                    key[0] = confCostoEstimadoObraUnitariosDataBase.getObrCod();
                    key[1] = confCostoEstimadoObraUnitariosDataBase.getIdVersion().ToString();
                    key[2] = confCostoEstimadoObraUnitariosDataBase.getIdUniPar();
                    keys[i] = key;
                    i++;
                }

                return keys;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion Keys

        #region Conversion
        /// <summary>
        /// Copies the key, description, type, units, the four cost/total pairs and the comment. The
        /// result is marked UpToDate because it mirrors a record that was just read.
        /// </summary>
        private ConfCostoEstimadoObraUnitarios objectDataBaseToObject(ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase)
        {
            ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios = new ConfCostoEstimadoObraUnitarios();
            confCostoEstimadoObraUnitarios.ObrCod = confCostoEstimadoObraUnitariosDataBase.getObrCod();
            confCostoEstimadoObraUnitarios.IdVersion = confCostoEstimadoObraUnitariosDataBase.getIdVersion();
            confCostoEstimadoObraUnitarios.IdUniPar = confCostoEstimadoObraUnitariosDataBase.getIdUniPar();
            confCostoEstimadoObraUnitarios.DescUniPar = confCostoEstimadoObraUnitariosDataBase.getDescUniPar();
            confCostoEstimadoObraUnitarios.TipoUniPar = confCostoEstimadoObraUnitariosDataBase.getTipoUniPar();
            confCostoEstimadoObraUnitarios.Unidades = confCostoEstimadoObraUnitariosDataBase.getUnidades();
            confCostoEstimadoObraUnitarios.CostoPrevisto = confCostoEstimadoObraUnitariosDataBase.getCostoPrevisto();
            confCostoEstimadoObraUnitarios.CostoContratado = confCostoEstimadoObraUnitariosDataBase.getCostoContratado();
            confCostoEstimadoObraUnitarios.CostoUltimaCompra = confCostoEstimadoObraUnitariosDataBase.getCostoUltimaCompra();
            confCostoEstimadoObraUnitarios.CostoEstimado = confCostoEstimadoObraUnitariosDataBase.getCostoEstimado();
            confCostoEstimadoObraUnitarios.TotalPrevisto = confCostoEstimadoObraUnitariosDataBase.getTotalPrevisto();
            confCostoEstimadoObraUnitarios.TotalContratado = confCostoEstimadoObraUnitariosDataBase.getTotalContratado();
            confCostoEstimadoObraUnitarios.TotalUltimaCompra = confCostoEstimadoObraUnitariosDataBase.getTotalUltimaCompra();
            confCostoEstimadoObraUnitarios.TotalEstimado = confCostoEstimadoObraUnitariosDataBase.getTotalEstimado();
            confCostoEstimadoObraUnitarios.Comentario = confCostoEstimadoObraUnitariosDataBase.getComentario();
            confCostoEstimadoObraUnitarios.PersistenceState = PersistenceStateEnum.UpToDate;

            return confCostoEstimadoObraUnitarios;
        }

        /// <summary>
        /// Builds a new record bound to this controller's dataBaseAccess from the object's values
        /// without reading the database, so update, write and Lock act on exactly these values.
        /// </summary>
        private ConfCostoEstimadoObraUnitariosDataBase objectToObjectDataBase(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
        {
            ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
            confCostoEstimadoObraUnitariosDataBase.setObrCod(confCostoEstimadoObraUnitarios.ObrCod);
            confCostoEstimadoObraUnitariosDataBase.setIdVersion(confCostoEstimadoObraUnitarios.IdVersion);
            confCostoEstimadoObraUnitariosDataBase.setIdUniPar(confCostoEstimadoObraUnitarios.IdUniPar);
            confCostoEstimadoObraUnitariosDataBase.setDescUniPar(confCostoEstimadoObraUnitarios.DescUniPar);
            confCostoEstimadoObraUnitariosDataBase.setTipoUniPar(confCostoEstimadoObraUnitarios.TipoUniPar);
            confCostoEstimadoObraUnitariosDataBase.setUnidades(confCostoEstimadoObraUnitarios.Unidades);
            confCostoEstimadoObraUnitariosDataBase.setCostoPrevisto(confCostoEstimadoObraUnitarios.CostoPrevisto);
            confCostoEstimadoObraUnitariosDataBase.setCostoContratado(confCostoEstimadoObraUnitarios.CostoContratado);
            confCostoEstimadoObraUnitariosDataBase.setCostoUltimaCompra(confCostoEstimadoObraUnitarios.CostoUltimaCompra);
            confCostoEstimadoObraUnitariosDataBase.setCostoEstimado(confCostoEstimadoObraUnitarios.CostoEstimado);
            confCostoEstimadoObraUnitariosDataBase.setTotalPrevisto(confCostoEstimadoObraUnitarios.TotalPrevisto);
            confCostoEstimadoObraUnitariosDataBase.setTotalContratado(confCostoEstimadoObraUnitarios.TotalContratado);
            confCostoEstimadoObraUnitariosDataBase.setTotalUltimaCompra(confCostoEstimadoObraUnitarios.TotalUltimaCompra);
            confCostoEstimadoObraUnitariosDataBase.setTotalEstimado(confCostoEstimadoObraUnitarios.TotalEstimado);
            confCostoEstimadoObraUnitariosDataBase.setComentario(confCostoEstimadoObraUnitarios.Comentario);
            return confCostoEstimadoObraUnitariosDataBase;
        }

        /// <summary>
        /// For each needs-stock entry, this counts the existing rows for the work, version and
        /// unit: entries of type PAR use getIgualParCantidad, all others use
        /// getDiferenteParCantidad. A new row is built and saved only when the count is 0, so rows
        /// that already exist are never changed here.
        /// </summary>
        public void writeConfCostoEstimadoObraUnitarios(String obrCod, int iVersion, string tPreCod, BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer)
        {
            int iNroIgualPar = 0;
            ConfCostoEstimadoObraUnitariosDataBase objConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(this.dataBaseAccess);
            ParUnitDataBase objParUnitDataBase = new ParUnitDataBase(this.dataBaseAccess);
            PardescoDataBase objPardescoDataBase = new PardescoDataBase(this.dataBaseAccess);

            foreach (AcopiodeNecesidades objAcopioNecesidades in objAcopioNecesidadesContainer)
            {
                if (objAcopioNecesidades.TipoUniPar.Equals("PAR"))
                    iNroIgualPar = objConfCostoEstimadoObraUnitariosDataBase.getIgualParCantidad(obrCod, iVersion, objAcopioNecesidades.IdUniPar);
                else
                    iNroIgualPar = objConfCostoEstimadoObraUnitariosDataBase.getDiferenteParCantidad(obrCod, iVersion, objAcopioNecesidades.IdUniPar);

                if (iNroIgualPar == 0)
                {
                    ConfCostoEstimadoObraUnitarios confCostoEstimado = this.getInstance().createConfCostoEstimadoObraUnitarios();

                    // PAR entries take their description, type and planned cost from the Pardesco
                    // record keyed by work, tPreCod and unit id. Other entries take them from the
                    // ParUnit record, including the type that record stores. If the lookup finds
                    // nothing, these fields keep their defaults and the object is still passed on
                    // to the write.
                    if (objAcopioNecesidades.TipoUniPar.Equals("PAR"))
                    {
                        objPardescoDataBase.setObrCod(obrCod);
                        objPardescoDataBase.setTPreCod(tPreCod);
                        objPardescoDataBase.setPardesCod(objAcopioNecesidades.IdUniPar);
                        if (objPardescoDataBase.read())
                        {
                            confCostoEstimado.DescUniPar = objPardescoDataBase.getPardesDes();
                            confCostoEstimado.TipoUniPar = "PAR";
                            confCostoEstimado.CostoPrevisto = objPardescoDataBase.getPardesPC2();
                        }
                    }
                    else
                    {
                        objParUnitDataBase.setObrCod(obrCod);
                        objParUnitDataBase.setTpreCod(tPreCod);
                        objParUnitDataBase.setParDesCod(objAcopioNecesidades.IdUniPar);
                        if (objParUnitDataBase.read())
                        {
                            confCostoEstimado.DescUniPar = objParUnitDataBase.getParUniDes();
                            confCostoEstimado.TipoUniPar = objParUnitDataBase.getParUniTip();
                            confCostoEstimado.CostoPrevisto = objParUnitDataBase.getParUniPc();
                        }
                    }

                    // Example: a planned cost of 12.50 times a pending consumption of 8 gives 100,
                    // stored as TotalPrevisto. Unidades takes the same pending consumption.
                    confCostoEstimado.TotalPrevisto = confCostoEstimado.CostoPrevisto * objAcopioNecesidades.ConsumoPend;
                    confCostoEstimado.Unidades = objAcopioNecesidades.ConsumoPend;
                    confCostoEstimado.ObrCod = obrCod;
                    confCostoEstimado.IdVersion = iVersion;
                    confCostoEstimado.IdUniPar = objAcopioNecesidades.IdUniPar;

                    // Goes through the single-object write, so each new row gets its own validity
                    // check, its own transaction and the exists check before insert or update.
                    this.writeConfCostoEstimadoObraUnitarios(confCostoEstimado);
                }

                iNroIgualPar = 0;
            }
            
        }
        #endregion Conversion
    }
}

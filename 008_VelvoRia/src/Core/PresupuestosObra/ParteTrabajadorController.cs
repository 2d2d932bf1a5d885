/*
 * Maps worker timesheet lines between business objects and PartraDataBase records, and wraps each
 * database operation in a transaction that rolls back and rethrows as OrathorException on failure.
 * Three shapes share the same rows: ParteTrabajadorOrathor carries every column,
 * ParteTrabajadorBCtl only the common ones, and NodoParteTrabajador folds all rows of one date,
 * worker and cost-centre key into a single record of hour buckets, kilometres and allowance flags.
 * Saving a node rewrites that key's rows, one per non-empty bucket, each priced and converted into
 * the cost centre's currency. Reading sums rows back into nodes, and the chart methods total hours
 * per month, day or project.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core.PresupuestosObra.Precios;
#endregion

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Inherits dataBaseAccess and commonAttributes from BaseController. Every transaction call,
    /// and every read of related workers, projects, companies, categories and exchange rates, goes
    /// through getInstance(). Some public methods that open their own transaction are called from
    /// inside another method's transaction: updateNodoParteTrabajador calls
    /// deleteNodoParteTrabajador and then writeNodoParteTrabajador, and each of them begins and
    /// commits again. How getInstance() treats a begin while a transaction is open therefore
    /// governs those paths.
    /// </summary>
    internal class ParteTrabajadorController : BaseController
    {
        /// <summary>
        /// Hour-type codes are stored in the TipoHora column when TipoUnidad is TIPO_HORA. The
        /// chart methods hardcode the same four letters in their tipos lists, so a change here has
        /// to be repeated there or that series will always read zero.
        /// </summary>
        private const string HORA_NORMAL = "N";
        private const string HORA_FESTIVA = "F";
        private const string HORA_EXTRA = "E";
        private const string HORA_NOCTURNA = "O";
        /// <summary>
        /// Unit-type codes are stored in TipoUnidad. No unit code equals an hour code, which lets
        /// obtenerErrorPrecioTipoCambio use one switch for both sets. Kilometres are kept as a
        /// quantity in the Horas column. The three allowance kinds and other expenses are stored as
        /// Horas = 1 when present and are not written at all when absent.
        /// </summary>
        private const string TIPO_HORA = "HO";
        private const string TIPO_DIETA = "DI";
        private const string TIPO_MEDIA_DIETA = "MD";
        private const string TIPO_DIETA_EXT = "DE";
        private const string TIPO_OTROS_GASTOS = "OG";
        private const string TIPO_KILOMETROS = "KI";
        /// <summary>
        /// Cost-centre kinds in CentroCosto. OB rows point at a project through CodObra and the
        /// budget, chapter, breakdown, contract and unit codes that follow it. GP rows point at
        /// another worker through GPTrabajador. The kind decides both the description shown on a
        /// node and the currency the price is converted into.
        /// </summary>
        private const string TIPO_OBRA = "OB";
        private const string TIPO_TRABAJADOR = "GP";
        /// <summary>
        /// Single space written to TipoHora for every unit that is not hours. Readers compare
        /// against it exactly, so a non-hour row holding any other TipoHora value falls into no
        /// bucket when nodes are built.
        /// </summary>
        private const string VACIO = " ";
        /// <summary>
        /// Exclusive cap on the line counter in writeInternalParteTrabajadorBCtl. When getMaxId()
        /// returns 9997 the new line is 9998 and is written. When it returns 9998 the candidate
        /// 9999 is not below the cap, so the write is refused and an error naming the date is
        /// added.
        /// </summary>
        private const int TOPE = 9999;

        public ParteTrabajadorController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
            
        }

        public ParteTrabajadorOrathor createParteTrabajadorOrathor()
        {
            return new ParteTrabajadorOrathor();
        }

        /// <summary>
        /// A row is identified only by its date and line counter, so this check,
        /// existsParteTrabajadorBCtl and existsParteTrabajador all run the same lookup.
        /// </summary>
        public bool existsParteTrabajadorOrathor(DateTime fecha, int contador)
        {
            return existsParteTrabajador(fecha, contador);
        }

        public bool isValidParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
        {
            return partra.IsValid();
        }

        /// <summary>
        /// Validation comes first, and an invalid object throws without touching the database. The
        /// object is copied into a fresh PartraDataBase keyed by its Fecha and CodLinea, then
        /// updated and committed.
        /// </summary>
        public void updateParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
        {
            if (isValidParteTrabajadorOrathor(partra))
            {
                try
                {
                    getInstance().beginTransaction();
                    PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                    partraDataBase.update();
                    getInstance().commitTransaction();
                    // The state is set to Unchanged only after commit. If anything fails, the
                    // object keeps its previous state and can be saved again.
                    partra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        /// <summary>
        /// The new row's line counter is chosen inside the transaction and written back to the
        /// object, so later updates, locks and deletes address the row just created.
        /// </summary>
        public void writeParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
        {
            if (isValidParteTrabajadorOrathor(partra))
            {
                try
                {
                    getInstance().beginTransaction();
                    PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                    // The next counter is the current maximum plus one, e.g. 41 becomes 42. No
                    // TOPE limit is checked on this path; only writeInternalParteTrabajadorBCtl
                    // applies it.
                    partraDataBase.setPContLin(partraDataBase.getMaxId() + 1);
                    partraDataBase.write();
                    partra.CodLinea = partraDataBase.getPContLin();
                    getInstance().commitTransaction();
                    partra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // A persistence error marked PropagateToUI is also attached to the
                    // CodTrabajador field, so the form shows it beside that input as well as
                    // receiving the exception.
                    if (e.PropagateToUI)
                    {
                        partra.AddExternalError("CodTrabajador", e.Message);
                    }
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        public void deleteParteTrabajadorOrathor(DateTime fecha, int contador)
        {
            deleteParteTrabajador(fecha, contador);
        }

        public void deleteParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
        {
            deleteParteTrabajador((ParteTrabajador)partra);
        }

        /// <summary>
        /// Locks the row addressed by Fecha and CodLinea. On success the transaction begun here is
        /// neither committed nor rolled back in this method, so it stays open until the caller ends
        /// it. When Lock returns false the transaction is rolled back, and an existence check
        /// separates AlreadyLocked (row still present) from ObjectNotFound (row gone).
        /// </summary>
        public LockingResult lockParteTrabajadorOrathor(ParteTrabajadorOrathor partra, bool bUpdate)
        {
            LockingResult result = LockingResult.Error;

            try
            {
                getInstance().beginTransaction();

                PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                if (partraDataBase.Lock())
                {
                    result = LockingResult.Ok;
                }
                else
                {
                    getInstance().rollbackTransaction();

                    if (existsParteTrabajador(partra.Fecha, partra.CodLinea))
                    {
                        result = LockingResult.AlreadyLocked;
                    }
                    else
                    {
                        result = LockingResult.ObjectNotFound;
                    }
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                if (e.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.AlreadyLocked;
                }
                else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;
        }

        /// <summary>
        /// Returns null when no row has this date and counter. A found row is mapped with every
        /// Orathor column and marked Unchanged.
        /// </summary>
        public ParteTrabajadorOrathor readParteTrabajadorOrathor(DateTime fecha, int contador)
        {
            try
            {
                PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);
                partraDataBase.setPFech(fecha);
                partraDataBase.setPContLin(contador);
                if (!partraDataBase.read())
                {
                    return null;
                }
                else
                {
                    ParteTrabajadorOrathor partra = objectDataBaseToParteTrabajadorOrathor(partraDataBase);

                    return partra;
                }
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Each row the description lookup finds becomes a full Orathor object. With no matches the
        /// result is an empty container, not null.
        /// </summary>
        public BusinessContainer<ParteTrabajadorOrathor> readParteTrabajadorOrathor(string sObra, string sUnitario)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readByDesc(sObra, sUnitario);
                BusinessContainer<ParteTrabajadorOrathor> container = new BusinessContainer<ParteTrabajadorOrathor>();
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    container.Add(objectDataBaseToParteTrabajadorOrathor(partraDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Loads the rows for one project breakdown, date range and cost type, and maps each to a
        /// full Orathor object in the order the container yields them.
        /// </summary>
        public BusinessContainer<ParteTrabajadorOrathor> readParteTrabajadorOrathorObra(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readPartesTrabajadorObra(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
                BusinessContainer<ParteTrabajadorOrathor> container = new BusinessContainer<ParteTrabajadorOrathor>();
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    container.Add(objectDataBaseToParteTrabajadorOrathor(partraDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the total that the container computes for the project, budget, range and cost
        /// type. No try block is present here, so persistence errors reach the caller unwrapped.
        /// </summary>
        public decimal readParteTrabajadorOrathorObra(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
            return partraDataBaseContainer.readPartesTrabajadorObra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <summary>
        /// Adds hours times stored company rate over every row the second-level structure query
        /// loads. For example, rows of 8 h at 12.5 and 2 h at 20 give 100 + 40 = 140. With no rows
        /// the result is 0. Errors are not wrapped here.
        /// </summary>
        public decimal getGastoEstructN2PartesTrab(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            decimal costoTotal = 0;
            PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
            partraDataBaseContainer.readCostoEstructuraN2(codN1, codN2, fechaIni, fechaFin);
            foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
            {
                costoTotal += partraDataBase.getPHoras() * partraDataBase.getPHorPrec();
            }
            return costoTotal;
        }

        /// <summary>
        /// Copies the Orathor-only columns first and the shared columns last. The shared copy ends
        /// by setting the state to Unchanged, so a freshly read object reports no pending changes.
        /// </summary>
        private ParteTrabajadorOrathor objectDataBaseToParteTrabajadorOrathor(PartraDataBase partraDataBase)
        {
            ParteTrabajadorOrathor partra = new ParteTrabajadorOrathor();

            partra.CodPromocion = partraDataBase.getPProm();
            partra.PresupPromocion = partraDataBase.getPPre();
            partra.Partida = partraDataBase.getPPar();
            partra.SubPartida = partraDataBase.getPSub();
            partra.CodCuadrilla = partraDataBase.getPCuaCod();
            partra.CCosto1 = partraDataBase.getPAd1();
            partra.CCosto2 = partraDataBase.getPAd2();
            partra.CCosto3 = partraDataBase.getPAd3();
            partra.CCosto4 = partraDataBase.getPAd4();
            partra.CodInmovilizado = partraDataBase.getPInmCod();
            partra.CodComponente = partraDataBase.getPComCod();
            partra.CodZona = partraDataBase.getPZonCod();
            partra.FacturaEmp = partraDataBase.getPEFim();
            partra.FacturaSerie = partraDataBase.getPSFim();
            partra.FacturaNro = partraDataBase.getPNFim();
            partra.CodIntercambio = partraDataBase.getPInt();
            partra.UnidVendidas = partraDataBase.getPVUni();
            partra.PrecioVenta = partraDataBase.getPVPre();
            partra.NroLineaFactura = partraDataBase.getPLFim();
            partra.GtosEstruct1 = partraDataBase.getPGe1();
            partra.GtosEstruct2 = partraDataBase.getPGe2();
            partra.GtosEstruct3 = partraDataBase.getPGe3();
            partra.GtosEstruct4 = partraDataBase.getPGe4();
            partra.GtosEstruct5 = partraDataBase.getPGe5();
            partra.GPCategoria = partraDataBase.getPGp();
            partra.GastoCod = partraDataBase.getPCodg();
            partra.GastoDes = partraDataBase.getPDesg();
            partra.GPTrabajador = partraDataBase.getPGpt();
            partra.Liquidado = partraDataBase.getPLiquidado();
            partra.PrecioHoraTrab = partraDataBase.getPHorPrecTr();
            readCommonAttributesFromObjectDataBase(partra, partraDataBase);
            return partra;
        }

        /// <summary>
        /// Chosen by static type: this overload writes every Orathor column, while the
        /// ParteTrabajadorBCtl overload writes only the common ones. The key (Fecha, CodLinea)
        /// comes from the common part, so the returned record can be used directly for update and
        /// lock, and for write once its counter is replaced.
        /// </summary>
        private PartraDataBase objectToObjectDataBase(ParteTrabajadorOrathor partra)
        {
            PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);

            partraDataBase.setPProm(partra.CodPromocion);
            partraDataBase.setPPre(partra.PresupPromocion);
            partraDataBase.setPPar(partra.Partida);
            partraDataBase.setPSub(partra.SubPartida);
            partraDataBase.setPCuaCod(partra.CodCuadrilla);
            partraDataBase.setPAd1(partra.CCosto1);
            partraDataBase.setPAd2(partra.CCosto2);
            partraDataBase.setPAd3(partra.CCosto3);
            partraDataBase.setPAd4(partra.CCosto4);
            partraDataBase.setPInmCod(partra.CodInmovilizado);
            partraDataBase.setPComCod(partra.CodComponente);
            partraDataBase.setPZonCod(partra.CodZona);
            partraDataBase.setPEFim(partra.FacturaEmp);
            partraDataBase.setPSFim(partra.FacturaSerie);
            partraDataBase.setPNFim(partra.FacturaNro);
            partraDataBase.setPInt(partra.CodIntercambio);
            partraDataBase.setPVUni(partra.UnidVendidas);
            partraDataBase.setPVPre(partra.PrecioVenta);
            partraDataBase.setPLFim(partra.NroLineaFactura);
            partraDataBase.setPGe1(partra.GtosEstruct1);
            partraDataBase.setPGe2(partra.GtosEstruct2);
            partraDataBase.setPGe3(partra.GtosEstruct3);
            partraDataBase.setPGe4(partra.GtosEstruct4);
            partraDataBase.setPGe5(partra.GtosEstruct5);
            partraDataBase.setPGp(partra.GPCategoria);
            partraDataBase.setPCodg(partra.GastoCod);
            partraDataBase.setPDesg(partra.GastoDes);
            partraDataBase.setPGpt(partra.GPTrabajador);
            partraDataBase.setPLiquidado(partra.Liquidado);
            partraDataBase.setPHorPrecTr(partra.PrecioHoraTrab);

            writeCommonAttributesToObjectDataBase(partra, partraDataBase);
            return partraDataBase;
        }
        #region ParteTrabajadorBCtl

        public ParteTrabajadorBCtl createParteTrabajadorBCtl()
        {
            return new ParteTrabajadorBCtl();
        }

        public bool existsParteTrabajadorBCtl(DateTime fecha, int contador)
        {
            return existsParteTrabajador(fecha, contador);
        }

        public bool isValidParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            return partra.IsValid();
        }

        /// <summary>
        /// Same flow as updateParteTrabajadorOrathor, but only the common columns are copied into
        /// the record before the update.
        /// </summary>
        public void updateParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            if (isValidParteTrabajadorBCtl(partra))
            {
                try
                {
                    getInstance().beginTransaction();
                    PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                    partraDataBase.update();
                    getInstance().commitTransaction();
                    partra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        /// <summary>
        /// Validates and updates without opening a transaction or changing PersistenceState, for
        /// callers already inside one. An invalid object throws OrathorException.
        /// </summary>
        private void updateInternalParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            if (isValidParteTrabajadorBCtl(partra))
            {
                PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                partraDataBase.update();
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        /// <summary>
        /// Same flow as writeParteTrabajadorOrathor with only the common columns, including the
        /// max-plus-one counter and the UI error on CodTrabajador.
        /// </summary>
        public void writeParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            if (isValidParteTrabajadorBCtl(partra))
            {
                try
                {
                    getInstance().beginTransaction();
                    PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                    partraDataBase.setPContLin(partraDataBase.getMaxId() + 1);
                    partraDataBase.write();
                    partra.CodLinea = partraDataBase.getPContLin();
                    getInstance().commitTransaction();
                    partra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    if (e.PropagateToUI)
                    {
                        partra.AddExternalError("CodTrabajador", e.Message);
                    }
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        /// <summary>
        /// Writes one row with no transaction handling of its own. writeNodoParteTrabajador reaches
        /// this for every bucket it stores, so all rows of a node share that method's transaction.
        /// The counter is the current maximum plus one and is copied back to CodLinea.
        /// </summary>
        private void writeInternalParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            if (isValidParteTrabajadorBCtl(partra))
            {
                PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                int cont = partraDataBase.getMaxId() + 1;
                if (cont < TOPE)
                {
                    partraDataBase.setPContLin(cont);
                    partraDataBase.write();
                    partra.CodLinea = partraDataBase.getPContLin();
                }
                else
                {
                    // At the cap nothing is written. A form-level error (empty field name) naming
                    // the date is added, and an OrathorException without a message aborts the
                    // caller's transaction.
                    partra.AddExternalError(string.Empty, "Se alcanzó el numero máximo de registros para la fecha " + partra.FechaToString);
                    throw new OrathorException();
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        /// <summary>
        /// Deletes by key inside its own transaction; see deleteParteTrabajador.
        /// </summary>
        public void deleteParteTrabajadorBCtl(DateTime fecha, int contador)
        {
            deleteParteTrabajador(fecha, contador);
        }

        /// <summary>
        /// Marks the object deleted on success and attaches the error to CodTrabajador on failure,
        /// through the ParteTrabajador overload.
        /// </summary>
        public void deleteParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
        {
            deleteParteTrabajador((ParteTrabajador)partra);
        }

        /// <summary>
        /// Same locking rules as lockParteTrabajadorOrathor: success leaves the transaction open
        /// for the caller, and a failed lock is classified as AlreadyLocked or ObjectNotFound.
        /// </summary>
        public LockingResult lockParteTrabajadorBCtl(ParteTrabajadorBCtl partra, bool bUpdate)
        {
            LockingResult result = LockingResult.Error;

            try
            {
                getInstance().beginTransaction();

                PartraDataBase partraDataBase = objectToObjectDataBase(partra);
                if (partraDataBase.Lock())
                {
                    result = LockingResult.Ok;
                }
                else
                {
                    getInstance().rollbackTransaction();

                    if (existsParteTrabajador(partra.Fecha, partra.CodLinea))
                    {
                        result = LockingResult.AlreadyLocked;
                    }
                    else
                    {
                        result = LockingResult.ObjectNotFound;
                    }
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                if (e.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.AlreadyLocked;
                }
                else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;
        }

        /// <summary>
        /// Loads rows in the container's date order and maps only the common columns. Unlike the
        /// dated overload, it leaves NombreCompleto unset.
        /// </summary>
        public BusinessContainer<ParteTrabajadorBCtl> readParteTrabajadorBCtl()
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readByFecha();
                BusinessContainer<ParteTrabajadorBCtl> container = new BusinessContainer<ParteTrabajadorBCtl>();
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    container.Add(objectDataBaseToParteTrabajadorBCtl(partraDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Devuelve un BusinessContainer de ParteTrabajadorBCtl con todos los datos de la fecha indicada
        /// </summary>
        /// <param name="fecha"> Fecha a consultar </param>
        /// <returns> BusinessContainer </returns>
        public BusinessContainer<ParteTrabajadorBCtl> readParteTrabajadorBCtl(DateTime fecha)
        {
            try
            {
                // Each row triggers one worker read for its display name, so the cost grows with
                // the number of rows on the date.
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readPartesTrabajador(fecha);
                BusinessContainer<ParteTrabajadorBCtl> container = new BusinessContainer<ParteTrabajadorBCtl>();
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    ParteTrabajadorBCtl partte = objectDataBaseToParteTrabajadorBCtl(partraDataBase);
                    readExternalAtributes(partte);
                    container.Add(partte);
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reads common-column rows for the template's filters, the cost-centre selection and the
        /// row range begin..end. Each row gets the worker's name. The row range is applied by the
        /// query, before any grouping into nodes.
        /// </summary>
        private BusinessContainer<ParteTrabajadorBCtl> readParteTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCostos, int begin, int end)
        {
            // Filter used when cCostos is TD: a ready-made list of the three quoted codes OB, GP
            // and the single space.
            string centroCosto = "'OB', 'GP', ' '";
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                if (!cCostos.Equals("TD"))
                {
                    // Any other value becomes one quoted literal, with embedded single quotes
                    // doubled. For example OB becomes 'OB', and a'b becomes 'a''b'.
                    centroCosto = "'" + cCostos.Replace("'", "''") + "'";
                }

                // Every other filter value is taken from the fields of the trabajador template,
                // not from separate parameters.
                partraDataBaseContainer.readPartesTrabajadorByFechas(fechaInicio, fechaFin, trabajador.CodTrabajador,
                                                                     trabajador.GPTrabajador, trabajador.CodObra,
                                                                     trabajador.PresupObra, trabajador.CodCapitulo,
                                                                     trabajador.CodDescompuesto, trabajador.CodContrato,
                                                                     trabajador.CodUnitario, trabajador.TipoUnidad,
                                                                     trabajador.TipoHora, centroCosto, begin, end);
                BusinessContainer<ParteTrabajadorBCtl> container = new BusinessContainer<ParteTrabajadorBCtl>();
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    ParteTrabajadorBCtl partte = objectDataBaseToParteTrabajadorBCtl(partraDataBase);
                    readExternalAtributes(partte);
                    container.Add(partte);
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Never throws. A failure becomes an unsuccessful BusinessReadResult carrying a translated
        /// message, the user code and the connection string. On success only Count is filled and
        /// Objects is left empty.
        /// </summary>
        public BusinessReadResult<ParteTrabajadorBCtl> processCountParteTrabajadorBCtlAgrupado(DateTime fechaInicio,
                                                                                           DateTime fechaFin,
                                                                                           ParteTrabajadorBCtl trabajador, string cCostos)
        {
            BusinessReadResult<ParteTrabajadorBCtl> result;
            try
            {
                int count = countParteTrabajadorBCtlAgrupado(fechaInicio, fechaFin, trabajador, cCostos);

                result = new BusinessReadResult<ParteTrabajadorBCtl>
                {
                    Count = count,
                    IsSuccess = true
                };
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<ParteTrabajadorBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los partes de trabajo no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString,
                    e);
            }
            return result;
        }

        /// <summary>
        /// The grouped count is the number of entries the container holds after its grouped count
        /// query. cCostos is passed on unchanged, without the TD expansion and quoting that the
        /// private read overload applies.
        /// </summary>
        public int countParteTrabajadorBCtlAgrupado(DateTime fechaInicio, DateTime fechaFin,
                                             ParteTrabajadorBCtl trabajador, string cCostos)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);

                partraDataBaseContainer.countParteTrabajadorBCtlAgrupado(fechaInicio, fechaFin, trabajador.CodTrabajador,
                                    trabajador.GPTrabajador, trabajador.CodObra,
                                    trabajador.PresupObra, trabajador.CodCapitulo,
                                    trabajador.CodDescompuesto, trabajador.CodContrato,
                                    trabajador.CodUnitario, trabajador.TipoUnidad,
                                    trabajador.TipoHora, cCostos);
                return partraDataBaseContainer.Count;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            
        }

        /// <summary>
        /// Counts matching rows through the record's own filter query, with the same template
        /// fields as the grouped count.
        /// </summary>
        public int countParteTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin,
                                             ParteTrabajadorBCtl trabajador, string cCostos)
        {
            try
            {
                PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);

                return partraDataBase.countByFilter(fechaInicio, fechaFin, trabajador.CodTrabajador,
                                                    trabajador.GPTrabajador, trabajador.CodObra,
                                                    trabajador.PresupObra, trabajador.CodCapitulo,
                                                    trabajador.CodDescompuesto, trabajador.CodContrato,
                                                    trabajador.CodUnitario, trabajador.TipoUnidad,
                                                    trabajador.TipoHora, cCostos);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps only the common columns. readCommonAttributesFromObjectDataBase also marks the new
        /// object Unchanged.
        /// </summary>
        private ParteTrabajadorBCtl objectDataBaseToParteTrabajadorBCtl(PartraDataBase partraDataBase)
        {
            ParteTrabajadorBCtl partra = new ParteTrabajadorBCtl();

            readCommonAttributesFromObjectDataBase(partra, partraDataBase);

            return partra;
        }

        /// <summary>
        /// Writes only the common columns. Any field that exists only on the Orathor shape is left
        /// as the new PartraDataBase has it.
        /// </summary>
        private PartraDataBase objectToObjectDataBase(ParteTrabajadorBCtl partra)
        {
            PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);

            writeCommonAttributesToObjectDataBase(partra, partraDataBase);

            return partraDataBase;
        }

        #endregion ParteTrabajadorBCtl

        #region InformeHorasTrabajadorController

        /// <summary>
        /// Loads one page of report rows and adds display names in the form "name [TraOrdenM]".
        /// NombreCompleto comes from the base worker read. For GP rows, NombreGPTrabajador comes
        /// from readTrabajadorBCtl. A missing worker leaves the name unset, so a page costs one or
        /// two extra reads per row.
        /// </summary>
        public BusinessContainer<ParteTrabajadorBCtl> readInformePartesDeTrabajo(DateTime fechaInicio, DateTime fechaFin, string trabajador, string tipoUnidad, string tipoHora, string cCostos, string descCCosto, int begin, int end)
        {
            string centroCosto = string.Empty;

            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);

                partraDataBaseContainer.readInformePartesTrabajadorByFechas(fechaInicio, fechaFin, trabajador, tipoUnidad, tipoHora, cCostos, descCCosto, begin, end);

                BusinessContainer<ParteTrabajadorBCtl> container = new BusinessContainer<ParteTrabajadorBCtl>();

                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    ParteTrabajadorBCtl partra = objectDataBaseToParteTrabajadorBCtl(partraDataBase);

                    TrabajadorBCtl trab = getInstance().readTrabajadorBCtlBase(partra.CodTrabajador);
                    if (trab != null)
                    {
                        partra.NombreCompleto = trab.NombreCompleto.Trim() + " [" + trab.TraOrdenM.Trim() + "]";                        
                    }

                    if (partra.CentroCosto.Equals(TIPO_TRABAJADOR))
                    {
                        TrabajadorBCtl empleado = getInstance().readTrabajadorBCtl(partra.GPTrabajador);
                        if (empleado != null)
                        {
                            partra.NombreGPTrabajador = empleado.NombreCompleto.Trim() + " [" + empleado.TraOrdenM.Trim() + "]";
                        }
                    }
                    container.Add(partra);
                }

                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public int countInformePartesDeTrabajo(DateTime fechaInicio, DateTime fechaFin, string trabajador, string tipoUnidad, string tipoHora, string cCostos, string descCCosto)
        {
            try
            {
                // Counts by running the full report read with -1 for both bounds and taking its
                // size. It therefore performs the same per-row name lookups as the read itself.
                return readInformePartesDeTrabajo(fechaInicio, fechaFin, trabajador, tipoUnidad, tipoHora, cCostos, descCCosto, -1, -1).Count;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        //Para el BarCharts de HorasTrabajador. Últimos seis meses por tipo de hora
        public BusinessContainer<NodoDatosGrafico> readHorasTrabajadorPorTipoGrafico(int codTrabajador)
        {
            try
            {
                // The window ends on the last day of the current month.
                DateTime fechaHasta = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
                DateTime fechaAtras = DateTime.Today.AddMonths(-5);
                // The window starts on the first day of the month five months back, so six whole
                // months are covered, the current one included.
                DateTime fechaDesde = new DateTime(fechaAtras.Year, fechaAtras.Month, 1);
                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
                NodoDatosGrafico nodo = null;
                List<string> periodos = new List<string>();
                int mesIni = fechaDesde.Month;
                // Builds the six period labels "YYYY-MM". Starting in month 9 of year Y, the
                // labels are Y-09 through Y-12, then the month number passes 12, so 13 and 14
                // become 01 and 02 of year Y+1. Only one wrap can happen in six steps, which is
                // why adding one year is enough.
                for (int i = 0; i < 6; i++)
                {
                    int mes = mesIni + i;
                    if (mes > 12)
                    {
                        mes = mes - 12;
                        periodos.Add((fechaDesde.Year + 1).ToString() + "-" + mes.ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        periodos.Add(fechaDesde.Year.ToString() + "-" + mes.ToString().PadLeft(2, '0'));
                    }
                }
                
                // Series order in the chart: normal, extra, festive, night.
                List<string> tipos = new List<string>();
                tipos.Add("N");
                tipos.Add("E");
                tipos.Add("F");
                tipos.Add("O");

                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readPartesTrabajadorTipoHora(fechaDesde, fechaHasta, codTrabajador);

                //La clave del diccionario es el periodo del gráfico (meses) y el tipo de hora (N, E, F, O)
                Dictionary<string, decimal> Horas = new Dictionary<string, decimal>();

                decimal horas = 0;
                string mesElegido = string.Empty;
                string clave = string.Empty;

                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    // The key "YYYY-MM;T" uses the same zero padding as the period labels, so
                    // lookups match. Rows whose TipoHora is none of the four listed codes are
                    // summed here but never read back.
                    mesElegido = (partraDataBase.getPFech().Year).ToString() + "-" + partraDataBase.getPFech().Month.ToString().PadLeft(2, '0');
                    clave = mesElegido + ";" + partraDataBase.getPTipHor();
                    if (Horas.ContainsKey(clave))
                    {
                        Horas[clave] += partraDataBase.getPHoras();
                    }
                    else
                    {
                        Horas.Add(clave, partraDataBase.getPHoras());
                    }
                }

                // With no rows the result is empty. Otherwise it always holds 4 × 6 = 24 nodes,
                // grouped by type and then period, with missing combinations filled as 0 so every
                // series has all six months.
                if (Horas.Count > 0)
                {
                    foreach (string tipo in tipos)
                    {
                        foreach (string periodo in periodos)
                        {
                            nodo = new NodoDatosGrafico();
                            nodo.Tipo = tipo;
                            nodo.Item = periodo;
                            if (Horas.TryGetValue(periodo + ";" + tipo, out horas))
                            {
                                nodo.Valor = horas;
                            }
                            else
                            {
                                nodo.Valor = 0;
                            }
                            nodos.Add(nodo);
                        }
                        horas = 0;
                    }
                }
                return nodos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        //Para el BarCharts de HorasTrabajador. Últimos treinta días por tipo de hora
        public BusinessContainer<NodoDatosGrafico> readHorasTrabajadorPorTipoMesGrafico(int codTrabajador)
        {
            try
            {
                // Thirty days ending today inclusive: today minus 29 through today.
                DateTime fechaAtras = DateTime.Today.AddDays(-29);
                DateTime fechaHasta = DateTime.Today;
                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
                NodoDatosGrafico nodo = null;
                List<string> tipos = new List<string>();
                tipos.Add("N");
                tipos.Add("E");
                tipos.Add("F");
                tipos.Add("O");

                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readPartesTrabajadorTipoHora(fechaAtras, fechaHasta, codTrabajador);

                //La clave del diccionario es el periodo del gráfico (días) y el tipo de hora (N, E, F, O)
                Dictionary<string, decimal> Horas = new Dictionary<string, decimal>();

                decimal horas = 0;
                string mesElegido = string.Empty;
                string clave = string.Empty;

                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    // Day keys are not zero padded ("YYYY-M-D"). They match only because the node
                    // labels below are built the same unpadded way.
                    mesElegido = (partraDataBase.getPFech().Year).ToString() + "-" + (partraDataBase.getPFech().Month).ToString() + "-" + (partraDataBase.getPFech().Day).ToString();
                    clave = mesElegido + ";" + partraDataBase.getPTipHor();
                    if (Horas.ContainsKey(clave))
                    {
                        Horas[clave] += partraDataBase.getPHoras();
                    }
                    else
                    {
                        Horas.Add(clave, partraDataBase.getPHoras());
                    }
                }

                // With data present the result always holds 4 × 30 = 120 nodes, type first and
                // then day, with 0 for days without hours.
                if (Horas.Count > 0)
                {
                    foreach (string tipo in tipos)
                    {
                        for (int i = 0; i < 30; i++)
                        {
                            nodo = new NodoDatosGrafico();
                            nodo.Tipo = tipo;
                            nodo.Item = (fechaAtras.AddDays(i).Year).ToString() + "-" + (fechaAtras.AddDays(i).Month).ToString() + "-" + (fechaAtras.AddDays(i).Day).ToString();
                            if (Horas.TryGetValue(nodo.Item + ";" + tipo, out horas))
                            {
                                nodo.Valor = horas;
                            }
                            else
                            {
                                nodo.Valor = 0;
                            }
                            nodos.Add(nodo);
                        }
                        horas = 0;
                    }
                }

                return nodos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }        

        //Para el Bar Chart de Horas por obra por mes
        public BusinessContainer<NodoDatosGrafico> readHorasPorProyectoMesGrafico(int codTrabajador)
        {
            try
            {
                // Same six-month window as readHorasTrabajadorPorTipoGrafico: from the first day
                // five months back to the last day of the current month.
                DateTime fechaHasta = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
                DateTime fechaAtras = DateTime.Today.AddMonths(-5);
                DateTime fechaDesde = new DateTime(fechaAtras.Year, fechaAtras.Month, 1);
                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
                NodoDatosGrafico nodo = null;
                //Las obras que trabajó el empleado en el periodo
                List<string> obras = new List<string>();

                //La clave del diccionario es la obra y el periodo del gráfico (meses)
                Dictionary<string, decimal> Horas = new Dictionary<string, decimal>();

                decimal horas = 0;
                string descObra = string.Empty;
                ObraBCtl obra = new ObraBCtl();
                List<string> periodos = new List<string>();
                int mesIni = fechaDesde.Month;
                // Period labels here are "M;YYYY", not padded and month first, unlike the type
                // chart. Keys built from the rows must use the same form.
                for (int i = 0; i < 6; i++)
                {
                    int mes = mesIni + i;
                    if (mes > 12)
                    {
                        mes = mes - 12;
                        periodos.Add(mes.ToString() + ";" + (fechaDesde.Year + 1).ToString());
                    }
                    else
                    {
                        periodos.Add(mes.ToString() + ";" + fechaDesde.Year.ToString());
                    }
                }

                string mesElegido = string.Empty;
                string clave = string.Empty;

                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                partraDataBaseContainer.readHorasTrabajadasPorObraMes(fechaDesde, fechaHasta, codTrabajador);
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    // Projects are kept in first-seen order, and that order becomes the series
                    // order in the chart.
                    if (!obras.Contains(partraDataBase.getPObra()))
                    {
                        obras.Add(partraDataBase.getPObra());
                    }
                    mesElegido = (partraDataBase.getPFech().Month).ToString() + ";" + (partraDataBase.getPFech().Year).ToString();
                    // The key "project;M;YYYY" ends with the same text as a period label, so the
                    // lookup below can join project and period.
                    clave = partraDataBase.getPObra() + ";" + mesElegido;
                    if (Horas.ContainsKey(clave))
                    {
                        Horas[clave] += partraDataBase.getPHoras();
                    }
                    else
                    {
                        Horas.Add(clave, partraDataBase.getPHoras());
                    }                    
                }

                if (Horas.Count > 0)
                {
                    // Each project gets one series of six nodes, labelled "Descripcion [Codigo]"
                    // or, when the project cannot be read, its raw code. Months without hours are
                    // 0.
                    foreach (string o in obras)
                    {
                        obra = getInstance().readObraBCtl(o);
                        if (obra != null)
                        {
                            descObra = obra.Descripcion + " [" + obra.Codigo + "]";
                        }
                        else
                        {
                            descObra = o;
                        }

                        foreach (string periodo in periodos)
                        {
                            nodo = new NodoDatosGrafico();
                            nodo.Tipo = descObra;
                            nodo.Item = periodo;
                            if (Horas.TryGetValue(o + ";" + periodo, out horas))
                            {
                                nodo.Valor = horas;
                            }
                            else
                            {
                                nodo.Valor = 0;
                            }
                            nodos.Add(nodo);
                        }
                        horas = 0;
                    }
                }
                return nodos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }       

        #endregion InformeHorasTrabajadorController

        #region ParteTrabajadorWeb

        public NodoParteTrabajador createNodoParteTrabajador()
        {
            return new NodoParteTrabajador();
        }

        /// <summary>
        /// Always reports Ok without reading or locking anything.
        /// </summary>
        public LockingResult lockNodoParteTrabajador(NodoParteTrabajador partra, bool bUpdate)
        {
            LockingResult result = LockingResult.Ok;
            return result;
        }

        /// <summary>
        /// Never throws: failures become an unsuccessful result with a translated message. Count is
        /// the number of grouped nodes returned for this row range, not the number of rows read.
        /// </summary>
        public BusinessReadResult<NodoParteTrabajador> processReadNodosPartesTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCosto, int begin, int end)
        {
            BusinessReadResult<NodoParteTrabajador> result;
            try
            {
                BusinessContainer<NodoParteTrabajador> nodos = readNodosPartesTrabajadorBCtl(fechaInicio, fechaFin, trabajador, cCosto, begin, end);
                result = new BusinessReadResult<NodoParteTrabajador>();
                result.Count = nodos.Count;
                foreach (NodoParteTrabajador nodo in nodos)
                {
                    result.Objects.Add(nodo);
                }
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los partes de trabajo no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString,
                    e);
            }
            return result;
        }

        public BusinessContainer<NodoParteTrabajador> readNodosPartesTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCosto, int begin, int end)
        {
            BusinessContainer<NodoParteTrabajador> retorno = new BusinessContainer<NodoParteTrabajador>();
            // The first row is compared against a blank template, so the loop's first step creates
            // a node.
            ParteTrabajadorBCtl parteAnt = new ParteTrabajadorBCtl();
            BusinessContainer<ParteTrabajadorBCtl> trabajadores = readParteTrabajadorBCtl(fechaInicio, fechaFin, trabajador, cCosto, begin, end);
            NodoParteTrabajador nodo = new NodoParteTrabajador();
            foreach (ParteTrabajadorBCtl parte in trabajadores)
            {
                // Rows are merged only when they directly follow a row with the same imputation
                // key, so the query's ordering decides what ends up grouped. The node being filled
                // is already in retorno, so adding to it updates the returned entry.
                if (IgualImputacion(parteAnt, parte))
                {
                    // Each row adds to at most one bucket, chosen by its unit and hour codes. For
                    // example, HO/E with 3 in Horas adds 3 to HsExtras and nothing elsewhere.
                    nodo.HsNormales += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NORMAL) ? parte.Horas : 0;
                    nodo.HsExtras += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_EXTRA) ? parte.Horas : 0;
                    nodo.HsFestivas += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_FESTIVA) ? parte.Horas : 0;
                    nodo.HsNocturnas += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NOCTURNA) ? parte.Horas : 0;
                    nodo.Kilometros += parte.TipoUnidad.Equals(TIPO_KILOMETROS) && parte.TipoHora.Equals(VACIO) ? parte.Horas : 0;
                    // Flags only switch on: once any merged row sets one, later rows cannot clear
                    // it.
                    nodo.Dieta = parte.TipoUnidad.Equals(TIPO_DIETA) && parte.TipoHora.Equals(VACIO) ? true : nodo.Dieta;
                    nodo.MediaDieta = parte.TipoUnidad.Equals(TIPO_MEDIA_DIETA) && parte.TipoHora.Equals(VACIO) ? true : nodo.MediaDieta;
                    nodo.DietaExt = parte.TipoUnidad.Equals(TIPO_DIETA_EXT) && parte.TipoHora.Equals(VACIO) ? true : nodo.DietaExt;
                    nodo.Gastos = parte.TipoUnidad.Equals(TIPO_OTROS_GASTOS) && parte.TipoHora.Equals(VACIO) ? true : nodo.Gastos;
                    nodo.PersistenceState = PersistenceStateEnum.Unchanged;
                    parteAnt = parte;
                }
                else
                {
                    nodo = ParteTrabToNodo(parte);
                    retorno.Add(nodo);
                    parteAnt = parte;
                }
            }

            return retorno;
        }        

        /// <summary>
        /// Grouping key: date, worker, GP worker, cost-centre kind, and the project, chapter,
        /// breakdown, contract and unit codes. PresupObra, TipoUnidad and TipoHora are not part of
        /// it, which is what lets rows of different units merge into one node. Comparisons are
        /// exact, with no trimming.
        /// </summary>
        private bool IgualImputacion(ParteTrabajadorBCtl parteAnt, ParteTrabajadorBCtl parteAct)
        { 
            return parteAnt.Fecha.Equals(parteAct.Fecha) && 
                   parteAnt.CodTrabajador.Equals(parteAct.CodTrabajador) &&
                   parteAnt.GPTrabajador.Equals(parteAct.GPTrabajador) &&
                   parteAnt.CentroCosto.Equals(parteAct.CentroCosto) &&
                   parteAnt.CodObra.Equals(parteAct.CodObra) &&
                   parteAnt.CodCapitulo.Equals(parteAct.CodCapitulo) &&
                   parteAnt.CodDescompuesto.Equals(parteAct.CodDescompuesto) &&
                   parteAnt.CodContrato.Equals(parteAct.CodContrato) &&
                   parteAnt.CodUnitario.Equals(parteAct.CodUnitario);
        }

        /// <summary>
        /// Builds a node from one row, copying its key and comment, filling DescCCostos for OB and
        /// GP centres, and setting the one bucket this row represents.
        /// </summary>
        private NodoParteTrabajador ParteTrabToNodo(ParteTrabajadorBCtl parte)
        {
            NodoParteTrabajador nodo = new NodoParteTrabajador();

            nodo.Fecha = (DateTime)DateUtil.NullValueGenexus;
            // SpecifyKind labels the date as UTC without shifting its clock value.
            nodo.Fecha = DateTime.SpecifyKind(parte.Fecha, DateTimeKind.Utc);
            nodo.CodTrabajador = parte.CodTrabajador;
            nodo.Nombre = parte.NombreCompleto.Trim();
            nodo.Comentario = parte.Comentario;
            nodo.CentroCostos = parte.CentroCosto;
            nodo.GPTrabajador = parte.GPTrabajador;
            nodo.CodObra = parte.CodObra;
            nodo.PresupObra = parte.PresupObra;
            nodo.CodCapitulo = parte.CodCapitulo;
            nodo.CodDescompuesto = parte.CodDescompuesto;
            nodo.CodContrato = parte.CodContrato;
            nodo.CodUnitario = parte.CodUnitario;

            // An OB description joins six parts with spaces: the project's ObrCodM, then budget,
            // chapter, breakdown, contract and unit. If the project cannot be read, the first part
            // is empty and the text starts with a space.
            if (parte.CentroCosto.Equals(TIPO_OBRA))
            {
                //Esto es para mostrar el código genexus en la obra que se debe mostrar.                
                ObraBCtl obr = getInstance().readObraBCtlBase(parte.CodObra);
                string codObraGenexus = string.Empty;
                if (obr != null)
                {
                    codObraGenexus = obr.ObrCodM;
                }
                nodo.DescCCostos = codObraGenexus + " " + 
                                   parte.PresupObra.ToString() + " " +
                                   parte.CodCapitulo.ToString() + " " +
                                   parte.CodDescompuesto.ToString() + " " +
                                   parte.CodContrato.ToString() + " " +
                                   parte.CodUnitario;
            }

            // A GP description is the other worker's trimmed name, read only when GPTrabajador is
            // positive. For any other cost-centre kind DescCCostos is not set here.
            if (parte.CentroCosto.Equals(TIPO_TRABAJADOR))
            {
                if (parte.GPTrabajador > 0)
                {
                    TrabajadorBCtl trabajador = getInstance().readTrabajadorBCtlBase(parte.GPTrabajador);
                    if (trabajador != null)
                    {
                        nodo.DescCCostos = trabajador.NombreCompleto.Trim();
                    }
                }
            }


            // Assignments, not sums: a new node starts with only this row's quantity. Kilometres
            // come from the row's Horas column, and each flag is true only when this row is that
            // allowance.
            nodo.HsNormales = parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NORMAL) ? parte.Horas : 0;
            nodo.HsExtras = parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_EXTRA) ? parte.Horas : 0;
            nodo.HsFestivas = parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_FESTIVA) ? parte.Horas : 0;
            nodo.HsNocturnas = parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NOCTURNA) ? parte.Horas : 0;
            nodo.Kilometros = parte.TipoUnidad.Equals(TIPO_KILOMETROS) && parte.TipoHora.Equals(VACIO) ? parte.Horas : 0;
            nodo.Dieta = parte.TipoUnidad.Equals(TIPO_DIETA) && parte.TipoHora.Equals(VACIO) ? true : false;
            nodo.MediaDieta = parte.TipoUnidad.Equals(TIPO_MEDIA_DIETA) && parte.TipoHora.Equals(VACIO) ? true : false;
            nodo.DietaExt = parte.TipoUnidad.Equals(TIPO_DIETA_EXT) && parte.TipoHora.Equals(VACIO) ? true : false;
            nodo.Gastos = parte.TipoUnidad.Equals(TIPO_OTROS_GASTOS) && parte.TipoHora.Equals(VACIO) ? true : false;
            nodo.PersistenceState = PersistenceStateEnum.Unchanged;
            return nodo;
        }

        /// <summary>
        /// Copies only the key fields and comment. The unit, hour type and quantity are set per
        /// bucket by writeNodoParteTrabajador before each row is written.
        /// </summary>
        private ParteTrabajadorBCtl NodoToParteTrab(NodoParteTrabajador nodo)
        {
            ParteTrabajadorBCtl parte = new ParteTrabajadorBCtl();
            parte.Fecha = nodo.Fecha;
            parte.Comentario = nodo.Comentario;
            parte.CodTrabajador = nodo.CodTrabajador;
            parte.CentroCosto = nodo.CentroCostos;
            parte.GPTrabajador = nodo.GPTrabajador;
            parte.CodObra = nodo.CodObra;
            parte.PresupObra = nodo.PresupObra;
            parte.CodCapitulo = nodo.CodCapitulo;
            parte.CodDescompuesto = nodo.CodDescompuesto;
            parte.CodContrato = nodo.CodContrato;
            parte.CodUnitario = nodo.CodUnitario;
            return parte;
        }

        /// <summary>
        /// If any row already exists for the node's key, the node goes through the update path,
        /// which deletes and rewrites. Otherwise it is written fresh. Failures are returned as an
        /// unsuccessful result keyed by date and worker instead of being thrown.
        /// </summary>
        public BusinessResult processSaveNodoParteTrabajador(NodoParteTrabajador nodoParteTrabajador)
        {
            try
            {        
                    if (completeNodoParteTrabajador(nodoParteTrabajador) != null)
                    {
                        return processUpdateNodoParteTrabajador(nodoParteTrabajador);
                    }
                    else
                    {
                         return processWriteNodoParteTrabajador(nodoParteTrabajador);
                    }
            }
            catch (Exception e)
            {
                return BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                    {
                        new FieldValuePair(){Name = "TimesheetDate", Value = nodoParteTrabajador.Fecha.ToShortDateString()},
                        new FieldValuePair(){Name = "EmployeeId", Value = nodoParteTrabajador.CodTrabajador.ToString()}
                    },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
        }

        /// <summary>
        /// On success the result's primary key is the date (short date text) and the worker code.
        /// Failures become an unsuccessful result with a translated message.
        /// </summary>
        public BusinessResult processUpdateNodoParteTrabajador(NodoParteTrabajador nodo)
        {
            BusinessResult result;
            try
            {
                updateNodoParteTrabajador(nodo);

                result = new BusinessResult();
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString() });
                result.PrimaryKey.Add(new FieldValuePair() { Name = "EmployeeId", Value = nodo.CodTrabajador.ToString() });

                result.IsSuccess = true;
            }
            catch (InvalidObjectException e)
            {
                 result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                            {
                                new FieldValuePair(){Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString()},
                                new FieldValuePair(){Name = "EmployeeId", Value = nodo.CodTrabajador.ToString()}
                            },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
                
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                            {
                                new FieldValuePair(){Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString()},
                                new FieldValuePair(){Name = "EmployeeId", Value = nodo.CodTrabajador.ToString()}
                            },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
            return result;
        }

        /// <summary>
        /// Replaces the key's stored rows: every row matching the node key is deleted, then one row
        /// per non-empty bucket is written.
        /// </summary>
        public void updateNodoParteTrabajador(NodoParteTrabajador nodo)
        {
            if (isValidNodoParteTrabajador(nodo))
            {
                try
                {
                    ParteTrabajadorBCtl parte = new ParteTrabajadorBCtl();
                    getInstance().beginTransaction();
                    parte = NodoToParteTrab(nodo);
                    deleteNodoParteTrabajador(nodo);
                    writeNodoParteTrabajador(nodo);
                    getInstance().commitTransaction();
                }
                catch (PersistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();
                }
                catch (Exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();                    
                }
            }
            else
            {
                throw new OrathorException();                
            }
        }

        /// <summary>
        /// On success returns the same date and worker primary key as the update path. Errors are
        /// converted into a result rather than thrown.
        /// </summary>
        public BusinessResult processWriteNodoParteTrabajador(NodoParteTrabajador nodo)
        {
            BusinessResult result;
            try
            {
                writeNodoParteTrabajador(nodo);
                result = new BusinessResult();
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString() });
                result.PrimaryKey.Add(new FieldValuePair() { Name = "EmployeeId", Value = nodo.CodTrabajador.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException e)
            {
                result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                            {
                                new FieldValuePair(){Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString()},
                                new FieldValuePair(){Name = "EmployeeId", Value = nodo.CodTrabajador.ToString()}
                            },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                            {
                                new FieldValuePair(){Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString()},
                                new FieldValuePair(){Name = "EmployeeId", Value = nodo.CodTrabajador.ToString()}
                            },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
            return result;
        }        

        /// <summary>
        /// Splits one node into up to nine rows, in order: normal, extra, festive and night hours,
        /// kilometres, allowance, half allowance, foreign allowance and other expenses. Each row is
        /// priced and written only when its quantity is non-zero. The outcome decides whether the
        /// whole node commits or rolls back.
        /// </summary>
        public void writeNodoParteTrabajador(NodoParteTrabajador nodo)
        {

            if (isValidNodoParteTrabajador(nodo))
            {
                try
                {
                    bool graba = true;
                    ParteTrabajadorBCtl parte = new ParteTrabajadorBCtl();
                    // Every bucket starts as CORRECTO, so an empty bucket, which is never priced,
                    // can never contribute an error.
                    ResultadoOperacion horasN = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion horasE = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion horasF = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion horasO = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion hKM = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion hD = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion hDE = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion hMD = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    ResultadoOperacion hOG = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
                    getInstance().beginTransaction();
                    parte = NodoToParteTrab(nodo);

                    // A node flagged Deleted removes all rows for its key and, since graba stays
                    // true, commits.
                    if (nodo.PersistenceState == PersistenceStateEnum.Deleted)
                    {
                        deleteNodoParteTrabajador(nodo);
                    }
                    else
                    {

                        TrabajadorBCtl trabajador = getInstance().readTrabajadorBCtlBase(parte.CodTrabajador);
                        if (trabajador != null)
                        {
                            // Company history is loaded before pricing because hour rates are
                            // looked up from the history entry covering the row's date.
                            trabajador.Empresas = getInstance().readHistorialEmpresas(trabajador.Orden);

                            CategoriaTrabajador categoria = getInstance().readCategoriaTrabajador(trabajador.CodCategoria);

                            parte.TipoUnidad = TIPO_HORA;
                            parte.TipoHora = HORA_NORMAL;
                            parte.Horas = nodo.HsNormales;
                            if (parte.Horas > 0)
                            {
                                horasN = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                            }

                            // The row is written even when pricing returned a missing-price error.
                            // Such a row is discarded later, when graba turns false and the
                            // transaction rolls back.
                            updateNodoParteTrabajador(parte);

                            // Only an exchange-rate error stops the chain. A missing-price error
                            // lets the following buckets still be priced, so all of them can
                            // report their fields at once.
                            if (horasN.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                            {
                                parte.TipoUnidad = TIPO_HORA;
                                parte.TipoHora = HORA_EXTRA;
                                parte.Horas = nodo.HsExtras;
                                if (parte.Horas > 0)
                                {
                                    horasE = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                }

                                updateNodoParteTrabajador(parte);

                                if (horasE.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                {
                                    parte.TipoUnidad = TIPO_HORA;
                                    parte.TipoHora = HORA_FESTIVA;
                                    parte.Horas = nodo.HsFestivas;
                                    if (parte.Horas > 0)
                                    {
                                        horasF = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                    }

                                    updateNodoParteTrabajador(parte);

                                    if (horasF.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                    {
                                        parte.TipoUnidad = TIPO_HORA;
                                        parte.TipoHora = HORA_NOCTURNA;
                                        parte.Horas = nodo.HsNocturnas;
                                        if (parte.Horas > 0)
                                        {
                                            horasO = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                        }

                                        updateNodoParteTrabajador(parte);

                                        if (horasO.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                        {
                                            parte.TipoUnidad = TIPO_KILOMETROS;
                                            parte.TipoHora = VACIO;
                                            parte.Horas = nodo.Kilometros;
                                            if (parte.Horas > 0)
                                            {
                                                hKM = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                            }

                                            updateNodoParteTrabajador(parte);

                                            if (hKM.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                            {
                                                // Allowance flags become a quantity of 1 or 0. The
                                                // private updateNodoParteTrabajador writes these
                                                // units only when the quantity is exactly 1.
                                                parte.TipoUnidad = TIPO_DIETA;
                                                parte.TipoHora = VACIO;
                                                parte.Horas = nodo.Dieta ? 1 : 0;
                                                if (parte.Horas > 0)
                                                {
                                                    hD = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                                }

                                                updateNodoParteTrabajador(parte);

                                                if (hD.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                                {
                                                    parte.TipoUnidad = TIPO_MEDIA_DIETA;
                                                    parte.TipoHora = VACIO;
                                                    parte.Horas = nodo.MediaDieta ? 1 : 0;
                                                    if (parte.Horas > 0)
                                                    {
                                                        hMD = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                                    }

                                                    updateNodoParteTrabajador(parte);

                                                    if (hMD.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                                    {
                                                        parte.TipoUnidad = TIPO_DIETA_EXT;
                                                        parte.TipoHora = VACIO;
                                                        parte.Horas = nodo.DietaExt ? 1 : 0;
                                                        if (parte.Horas > 0)
                                                        {
                                                            hDE = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                                        }

                                                        updateNodoParteTrabajador(parte);

                                                        if (hDE.Tipo != ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO)
                                                        {
                                                            parte.TipoUnidad = TIPO_OTROS_GASTOS;
                                                            parte.TipoHora = VACIO;
                                                            parte.Horas = nodo.Gastos ? 1 : 0;
                                                            if (parte.Horas > 0)
                                                            {
                                                                hOG = obtenerPrecioTipoCambio(parte, trabajador, categoria);
                                                            }

                                                            updateNodoParteTrabajador(parte);
                                                            // The non-short-circuit & calls
                                                            // procesarErrorParteTrabajador for all nine results,
                                                            // so every failing bucket gets its field error. For
                                                            // example, priced normal hours combined with an
                                                            // allowance whose worker rate is 0 give false from
                                                            // hD, an error on Dieta, and a rollback.
                                                            graba = graba & procesarErrorParteTrabajador(nodo, horasN);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, horasE);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, horasO);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, horasF);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, hD);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, hMD);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, hDE);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, hOG);
                                                            graba = graba & procesarErrorParteTrabajador(nodo, hKM);
                                                        }
                                                        else
                                                        {
                                                            // When the chain stopped early, only the bucket that
                                                            // broke it is reported, because later buckets were
                                                            // never priced.
                                                            graba = procesarErrorParteTrabajador(nodo, hDE);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        graba = procesarErrorParteTrabajador(nodo, hMD);
                                                    }
                                                }
                                                else
                                                {
                                                    graba = procesarErrorParteTrabajador(nodo, hD);
                                                }
                                            }
                                            else
                                            {
                                                graba = procesarErrorParteTrabajador(nodo, hKM);
                                            }
                                        }
                                        else
                                        {
                                            graba = procesarErrorParteTrabajador(nodo, horasO);
                                        }
                                    }
                                    else
                                    {
                                        graba = procesarErrorParteTrabajador(nodo, horasF);
                                    }
                                }
                                else
                                {
                                    graba = procesarErrorParteTrabajador(nodo, horasE);
                                }
                            }
                            else
                            {
                                graba = procesarErrorParteTrabajador(nodo, horasN);
                            }
                        }
                        else
                        {
                            // A worker code that cannot be read aborts the save. The persistence
                            // exception is caught below and rethrown as OrathorException.
                            throw new PersistenceException("Objeto inválido");
                        }
                    }

                    // Both the node and its working row are marked Unchanged only after commit.
                    if (graba)
                    {
                        getInstance().commitTransaction();
                        parte.PersistenceState = PersistenceStateEnum.Unchanged;
                        nodo.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    else
                    {
                        getInstance().rollbackTransaction();
                        // The field errors added above stay on the node. The exception carries no
                        // message, so callers read the details from the node.
                        throw new OrathorException();
                    }
                }
                catch (PersistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();
                }
                catch (Exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();
                }
            }
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Turns a pricing outcome into a field error on the node and returns whether the row may
        /// be kept. Each missing-price type names its own field. An exchange-rate failure goes to
        /// the form level. Only types not listed, such as CORRECTO, return true.
        /// </summary>
        private bool procesarErrorParteTrabajador(NodoParteTrabajador nodo, ResultadoOperacion result)
        {
            string mensaje = "No hay precio establecido";
            bool bPasa = false;
            switch (result.Tipo)
            {
                case ResultadoOperacion.TipoResultado.ERROREMPTYHN:
                    // The fallback text is used only when the result carries no message.
                    nodo.AddExternalError("HsNormales", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYHE:
                    nodo.AddExternalError("HsExtras", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYHF:
                    nodo.AddExternalError("HsFestivas", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYHO:
                    nodo.AddExternalError("HsNocturnas", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYD:
                    nodo.AddExternalError("Dieta", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYMD:
                    nodo.AddExternalError("MediaDieta", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYDE:
                    nodo.AddExternalError("DietaExt", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYKM:
                    nodo.AddExternalError("Kilometros", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERROREMPTYOTRO:
                    nodo.AddExternalError("Gastos", result.Resultado.Count > 0 ? result.Resultado[0] : mensaje);
                    break;
                case ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO:
                    // An exchange-rate failure without a message still blocks the save, but adds
                    // no visible error.
                    if (result.Resultado.Count > 0 && result.Resultado.Count > 0)
                    {
                        nodo.AddExternalError(string.Empty, result.Resultado[0]);
                    }
                    break;
                default:
                    bPasa = true;
                    break;
            }
            return bPasa;
        }

        /// <summary>
        /// Clearing external errors first stops errors from an earlier attempt from blocking this
        /// one. Errors added later in writeNodoParteTrabajador survive because they are added after
        /// its own validation call.
        /// </summary>
        public bool isValidNodoParteTrabajador(NodoParteTrabajador nodo)
        {
            nodo.CleanExternalErrors();
            return nodo.IsValid();
        }

        public BusinessResult processDeleteNodoParteTrabajador(NodoParteTrabajador nodo)
        {

            // Returns the date and worker primary key on success, and a translated unsuccessful
            // result on any failure.
            BusinessResult result = new BusinessResult();
            try
            {
                deleteNodoParteTrabajador(nodo);

                result.PrimaryKey.Add(new FieldValuePair() { Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString() });
                result.PrimaryKey.Add(new FieldValuePair() { Name = "EmployeeId", Value = nodo.CodTrabajador.ToString() });
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result.IsSuccess = false;
                result = BusinessResultHelper<NodoParteTrabajador>.GetBusinessResult(
                    new List<FieldValuePair>
                            {
                                new FieldValuePair(){Name = "TimesheetDate", Value = nodo.Fecha.ToShortDateString()},
                                new FieldValuePair(){Name = "EmployeeId", Value = nodo.CodTrabajador.ToString()}
                            },
                    commonAttributes.Translator.Translate("Parte de Trabajo") + ": " + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
            return result;
        }

        /// <summary>
        /// Deletes every row matching the node key in one call, whatever its unit or hour type, so
        /// the whole node disappears at once. The two empty strings sit in the two filter slots
        /// before the cost-centre kind.
        /// </summary>
        public void deleteNodoParteTrabajador(NodoParteTrabajador nodo)
        {
            if (isValidNodoParteTrabajador(nodo))
            {
                try
                {
                    getInstance().beginTransaction();

                    PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                    ParteTrabajadorBCtl parte = new ParteTrabajadorBCtl();

                    parte = NodoToParteTrab(nodo);
                    partraDataBaseContainer.deletePartesTrabajador(parte.Fecha, parte.CodTrabajador, parte.GPTrabajador,
                                                                   parte.CodObra, parte.PresupObra,
                                                                   parte.CodCapitulo, parte.CodDescompuesto,
                                                                   parte.CodContrato, parte.CodUnitario, string.Empty, string.Empty, parte.CentroCosto);
                    
                    getInstance().commitTransaction();
                }
                catch (PersistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();
                }
                catch (Exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException();
                }     
            }
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Returns the container's raw rows as string arrays for a text search, capped at rows
        /// entries.
        /// </summary>
        public string[][] readParteTrabajadorDataByFilter(string searchText, int rows)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                string[][] result = partraDataBaseContainer.readByFilterCustomData(searchText, rows);
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps a unit or hour code to its missing-price error type and attaches a message. Hour
        /// codes get the text naming both worker and category, since both were tried. Other units
        /// get the worker-only text. A code matching no case, such as the empty string, keeps type
        /// CORRECTO but still carries the message.
        /// </summary>
        private ResultadoOperacion obtenerErrorPrecioTipoCambio(string param)
        {
            ResultadoOperacion resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
            string msg = string.Empty;
            msg = "No hay precio establecido en el Trabajador";
            switch (param)
            {
                case HORA_NORMAL:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYHN);
                    msg = "No hay precio establecido ni en Trabajador ni en la Categoría";
                    break;
                case HORA_EXTRA:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYHE);
                    msg = "No hay precio establecido ni en Trabajador ni en la Categoría";
                    break;
                case HORA_FESTIVA:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYHF);
                    msg = "No hay precio establecido ni en Trabajador ni en la Categoría";
                    break;
                case HORA_NOCTURNA:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYHO);
                    msg = "No hay precio establecido ni en Trabajador ni en la Categoría";
                    break;
                case TIPO_KILOMETROS:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYKM);
                    break;
                case TIPO_DIETA:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYD);
                    break;
                case TIPO_DIETA_EXT:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYDE);
                    break;
                case TIPO_MEDIA_DIETA:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYMD);
                    break;
                case TIPO_OTROS_GASTOS:
                    resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERROREMPTYOTRO);
                    break;
            }
            resul.addResultado(msg);
            return resul;
        }

        /// <summary>
        /// Finds the unit price for the row, then converts it from the price's currency into the
        /// cost centre's currency. The row's currency and rate fields are filled only on success.
        /// The returned result reports any missing price, missing currency or exchange-rate error.
        /// A null worker leaves the result CORRECTO with nothing priced.
        /// </summary>
        private ResultadoOperacion obtenerPrecioTipoCambio(ParteTrabajadorBCtl parte, TrabajadorBCtl trabajador,
                                                            CategoriaTrabajador categoria)
        {

            string monedaTrabajador = string.Empty;
            string monedaEmpresa = string.Empty;
            string tipoHora = string.Empty;
            string msg = string.Empty;
            ResultadoOperacion resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CORRECTO);
            decimal precioHora = 0;

            // Conversion fields are reset first so a reused row object cannot keep a previous
            // bucket's currencies or rate.
            parte.CodMonedaOrigen = string.Empty;
            parte.CodMonedaDestino = string.Empty;
            parte.ImpTipoCambio = 0;
            parte.FechaTipoCambio = new DateTime(1, 1, 1);
            parte.ImpMonedaOrigen = 0;

            if (trabajador != null)
            {
                monedaTrabajador = trabajador.Moneda;

                if (parte.TipoUnidad.Equals(TIPO_HORA))
                {
                    // Uses the first history entry whose start is on or before the row's date and
                    // whose end is unset or not before it. The loop stops at that entry even when
                    // its rate for this hour type is 0.
                    foreach (HistorialEmpresa his in trabajador.Empresas)
                    {
                        if (his.FechaAlta <= parte.Fecha)
                        {
                            // An end date of 1/1/0001 is treated as an open-ended entry.
                            if (his.FechaBaja.Equals(new DateTime(1, 1, 1)) || parte.Fecha <= his.FechaBaja)
                            {
                                tipoHora = parte.TipoHora;
                                switch (parte.TipoHora)
                                {
                                    case HORA_NORMAL:
                                        precioHora = his.CostoHorasNormales;
                                        break;
                                    case HORA_EXTRA:
                                        precioHora = his.CostoHorasExtras;
                                        break;
                                    case HORA_FESTIVA:
                                        precioHora = his.CostoHorasFestivas;
                                        break;
                                    case HORA_NOCTURNA:
                                        precioHora = his.CostoHorasNocturnas;
                                        break;
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Kilometres, allowances and other expenses use the worker's flat rates, with
                    // no history lookup.
                    tipoHora = parte.TipoUnidad;
                    switch (parte.TipoUnidad)
                    {
                        case TIPO_KILOMETROS:
                            precioHora = trabajador.CostoKilometro;
                            break;
                        case TIPO_DIETA:
                            precioHora = trabajador.CostoDieta;
                            break;
                        case TIPO_DIETA_EXT:
                            precioHora = trabajador.DietaExtranjero;
                            break;
                        case TIPO_MEDIA_DIETA:
                            precioHora = trabajador.CostoMediaDieta;
                            break;
                        case TIPO_OTROS_GASTOS:
                            precioHora = trabajador.CostoOtrosGastos;
                            break;
                    }
                }

                // A zero hour rate falls back to the worker's category. The category's currency
                // then replaces the worker's, since the price now comes from the category.
                // Non-hour units have no fallback and report a missing price.
                if (precioHora == 0)
                {
                    if (parte.TipoUnidad.Equals(TIPO_HORA))
                    {

                        if (categoria != null)
                        {
                            tipoHora = parte.TipoHora;
                            switch (parte.TipoHora)
                            {
                                case HORA_NORMAL:
                                    precioHora = categoria.PueImpNor;
                                    break;
                                case HORA_EXTRA:
                                    precioHora = categoria.PueImpEx;
                                    break;
                                case HORA_FESTIVA:
                                    precioHora = categoria.PueImpFes;
                                    break;
                                case HORA_NOCTURNA:
                                    precioHora = categoria.PueImpNoc;
                                    break;
                            }
                            monedaTrabajador = categoria.PueTraMon;
                        }
                        else
                        {
                            resul = obtenerErrorPrecioTipoCambio(tipoHora);
                        }
                    }
                    else
                    {
                        resul = obtenerErrorPrecioTipoCambio(tipoHora);
                    }
                }

                // A price found but still 0 after the fallback is reported as missing for its
                // code.
                if (resul.Tipo == ResultadoOperacion.TipoResultado.CORRECTO)
                {
                    if (precioHora > 0)
                    {
                        // Target currency: the legal currency of the project's company for OB
                        // rows, the GP worker's currency for GP rows. Any other cost-centre kind
                        // leaves it empty.
                        switch (parte.CentroCosto)
                        {
                            case (TIPO_OBRA):
                                {
                                    ObraBCtl obraV = getInstance().readObraBCtlBase(parte.CodObra);
                                    if (obraV != null)
                                    {
                                        EmpresaBCtl emp = getInstance().readEmpresaBCtlBase(obraV.Empresa);
                                        if (emp != null)
                                        {
                                            monedaEmpresa = emp.MonedaLegal;
                                        }
                                    }
                                    break;
                                }
                            case (TIPO_TRABAJADOR):
                                {
                                    TrabajadorBCtl trab = getInstance().readTrabajadorBCtlBase(parte.GPTrabajador);
                                    if(trab != null)
                                    {
                                        monedaEmpresa = trab.Moneda;
                                    }
                                    break;
                                }
                            default:
                                break;
                        }

                        // Both currencies must be non-blank. Otherwise the result is an
                        // exchange-rate error with "No hay moneda definida", which stops the
                        // bucket chain in writeNodoParteTrabajador.
                        if (!monedaEmpresa.Trim().Equals(string.Empty) && !monedaTrabajador.Trim().Equals(string.Empty))
                        {
                            var tipoCambio = getInstance().getTipoDeCambio(monedaTrabajador, monedaEmpresa, parte.Fecha);
                            if (tipoCambio.Error.Equals(string.Empty))
                            {
                                parte.CodMonedaOrigen = monedaTrabajador;
                                parte.CodMonedaDestino = monedaEmpresa;
                                parte.ImpTipoCambio = tipoCambio.Valor;
                                parte.FechaTipoCambio = tipoCambio.FechaCotizacion;
                                parte.ImpMonedaOrigen = precioHora;
                                // The company price is the origin price times the rate on the
                                // row's date. For example, 20 at a rate of 1.1 stores
                                // ImpMonedaOrigen 20 and PrecioHoraEmp 22.
                                parte.PrecioHoraEmp = precioHora * tipoCambio.Valor;
                            }
                            else
                            {
                                resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO);
                                resul.addResultado(tipoCambio.Error);
                            }
                        }
                        else
                        {
                            resul = new ResultadoOperacion(ResultadoOperacion.TipoResultado.ERRORTIPOCAMBIO);
                            resul.addResultado("No hay moneda definida");
                        }
                    }
                    else
                    {
                        resul = obtenerErrorPrecioTipoCambio(tipoHora);
                    }
                }
            }
            return resul;
        }

        /// <summary>
        /// Merges nodes sharing a key into the first one seen, summing quantities and turning flags
        /// on. Code fields are compared trimmed, while GP worker and contract are compared exactly.
        /// Each node is checked against all kept nodes, so the work grows with the square of the
        /// count.
        /// </summary>
        private void unificarNodos(ref BusinessContainer<NodoParteTrabajador> nodosAConfirmar)
        {
            BusinessContainer<NodoParteTrabajador> newNodos = new BusinessContainer<NodoParteTrabajador>();

            bool primerNodo = true;
            bool encontrado = false;
            foreach (NodoParteTrabajador nodo in nodosAConfirmar)
            {
                if (primerNodo)
                {
                    newNodos.Add(nodo);
                    primerNodo = false;
                }
                else
                {
                    encontrado = false;
                    foreach (NodoParteTrabajador newNodo in newNodos)
                    {
                        if (newNodo.Fecha.Equals(nodo.Fecha))
                        {
                            if (newNodo.CodTrabajador.Equals(nodo.CodTrabajador))
                            {
                                if (newNodo.CentroCostos.Equals(nodo.CentroCostos))
                                {
                                    if (newNodo.GPTrabajador.Equals(nodo.GPTrabajador))
                                    {
                                        if (newNodo.CodObra.Trim().Equals(nodo.CodObra.Trim()))
                                        {
                                            if (newNodo.PresupObra.Trim().Equals(nodo.PresupObra.Trim()))
                                            {
                                                if (newNodo.CodCapitulo.Trim().Equals(nodo.CodCapitulo.Trim()))
                                                {
                                                    if (newNodo.CodDescompuesto.Trim().Equals(nodo.CodDescompuesto.Trim()))
                                                    {
                                                        if (newNodo.CodContrato.Equals(nodo.CodContrato))
                                                        {
                                                            if (newNodo.CodUnitario.Trim().Equals(nodo.CodUnitario.Trim()))
                                                            {
                                                                // Only quantities and flags are combined. Comments,
                                                                // descriptions and names of the first node win.
                                                                newNodo.HsNormales += nodo.HsNormales;
                                                                newNodo.HsNocturnas += nodo.HsNocturnas;
                                                                newNodo.HsExtras += nodo.HsExtras;
                                                                newNodo.HsFestivas += nodo.HsFestivas;
                                                                newNodo.Kilometros += nodo.Kilometros;
                                                                if (nodo.Dieta)
                                                                {
                                                                    newNodo.Dieta = true;
                                                                }
                                                                if (nodo.MediaDieta)
                                                                {
                                                                    newNodo.MediaDieta = true;
                                                                }
                                                                if (nodo.DietaExt)
                                                                {
                                                                    newNodo.DietaExt = true;
                                                                }
                                                                if (nodo.Gastos)
                                                                {
                                                                    newNodo.Gastos = true;
                                                                }
                                                                encontrado = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (!encontrado)
                    {
                        newNodos.Add(nodo);
                    }
                }
            }
            // The caller's container is emptied, and the ref variable is then pointed at the new
            // container. Any other reference to the old container sees it empty.
            nodosAConfirmar.Clear();
            nodosAConfirmar = newNodos;
        }
        
        /// <summary>
        /// Writes the row only when it carries something. Allowance and expense units need exactly
        /// 1, while hours and kilometres need a positive amount. A zero or negative quantity writes
        /// nothing.
        /// </summary>
        private void updateNodoParteTrabajador(ParteTrabajadorBCtl parte)
        {
            if (parte.TipoUnidad.Equals(TIPO_DIETA) || parte.TipoUnidad.Equals(TIPO_MEDIA_DIETA) ||
                parte.TipoUnidad.Equals(TIPO_DIETA_EXT) || parte.TipoUnidad.Equals(TIPO_OTROS_GASTOS))
            {
                if (parte.Horas == 1)
                {
                    writeInternalParteTrabajadorBCtl(parte);
                }
            }
            else
            {
                if (parte.Horas > 0)
                {
                    writeInternalParteTrabajadorBCtl(parte);
                }
            }
        }

        /// <summary>
        /// Rebuilds the stored node for a key by folding all its rows. Returns null when the key
        /// has no rows, which is how processSaveNodoParteTrabajador chooses between write and
        /// update.
        /// </summary>
        public NodoParteTrabajador completeNodoParteTrabajador(NodoParteTrabajador nodo)
        { 
            try
            {
                bool primero = false;
                ParteTrabajadorBCtl parte = new ParteTrabajadorBCtl();
                parte = NodoToParteTrab(nodo);
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);

                partraDataBaseContainer.readParteTrabajadorByCustomKey(parte.Fecha, parte.GPTrabajador, parte.CodTrabajador, parte.CodObra, parte.PresupObra,
                                                                       parte.CodCapitulo, parte.CodDescompuesto, parte.CodContrato,
                                                                       parte.CodUnitario, nodo.CentroCostos);

                NodoParteTrabajador newNodo = null;
                foreach (PartraDataBase partraDataBase in partraDataBaseContainer)
                {
                    parte = objectDataBaseToParteTrabajadorBCtl(partraDataBase);
                    if (!primero)
                    {
                        // The first row builds the node, including its description lookups. Later
                        // rows only add quantities.
                        newNodo = ParteTrabToNodo(parte);
                        primero = true;
                        newNodo.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    else
                    {
                        newNodo.HsNormales += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NORMAL) ? parte.Horas : 0;
                        newNodo.HsExtras += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_EXTRA) ? parte.Horas : 0;
                        newNodo.HsFestivas += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_FESTIVA) ? parte.Horas : 0;
                        newNodo.HsNocturnas += parte.TipoUnidad.Equals(TIPO_HORA) && parte.TipoHora.Equals(HORA_NOCTURNA) ? parte.Horas : 0;
                        newNodo.Kilometros += parte.TipoUnidad.Equals(TIPO_KILOMETROS) && parte.TipoHora.Equals(VACIO) ? parte.Horas : 0;
                        // Flags are ORed so any row of that allowance turns it on.
                        newNodo.Dieta |= parte.TipoUnidad.Equals(TIPO_DIETA) && parte.TipoHora.Equals(VACIO);
                        newNodo.MediaDieta |= parte.TipoUnidad.Equals(TIPO_MEDIA_DIETA) && parte.TipoHora.Equals(VACIO);
                        newNodo.DietaExt |= parte.TipoUnidad.Equals(TIPO_DIETA_EXT) && parte.TipoHora.Equals(VACIO);
                        newNodo.Gastos |= parte.TipoUnidad.Equals(TIPO_OTROS_GASTOS) && parte.TipoHora.Equals(VACIO);
                    }
                }
                return newNodo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion ParteTrabajadorWeb


        #region ParteTrabajador

        public ParteTrabajador createParteTrabajador()
        {
            return new ParteTrabajador();
        }

        /// <summary>
        /// True when a row with this date and counter is present. Lock methods use it to tell a row
        /// held by another session from a row that no longer exists.
        /// </summary>
        public bool existsParteTrabajador(DateTime fecha, int contador)
        {
            try
            {
                PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);
                partraDataBase.setPFech(fecha);
                partraDataBase.setPContLin(contador);

                return partraDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Deletes one row by date and counter in its own transaction, rolling back and rethrowing
        /// as OrathorException on failure.
        /// </summary>
        public void deleteParteTrabajador(DateTime fecha, int contador)
        {
            try
            {
                getInstance().beginTransaction();
                PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);
                partraDataBase.setPFech(fecha);
                partraDataBase.setPContLin(contador);
                partraDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Same delete without any transaction calls, for use inside a transaction the caller
        /// already controls.
        /// </summary>
        private void deleteInternalParteTrabajador(DateTime fecha, int contador)
        {
            PartraDataBase partraDataBase = new PartraDataBase(dataBaseAccess);
            partraDataBase.setPFech(fecha);
            partraDataBase.setPContLin(contador);
            partraDataBase.delete();
        }

        /// <summary>
        /// After a successful delete the object is marked deleted. On failure the message is
        /// attached to CodTrabajador before the exception is rethrown.
        /// </summary>
        public void deleteParteTrabajador(ParteTrabajador partra)
        {
            try
            {
                deleteParteTrabajador(partra.Fecha, partra.CodLinea);
                partra.setDeleted();
            }
            catch (OrathorException e)
            {
                partra.AddExternalError("CodTrabajador", e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Fills the columns shared by every shape from the record and marks the object Unchanged.
        /// Both readers call this last, so an object straight from the database reports no pending
        /// changes.
        /// </summary>
        protected void readCommonAttributesFromObjectDataBase(ParteTrabajador partra, PartraDataBase partraDataBase)
        {
            partra.Fecha = (DateTime)DateUtil.NullValueGenexus;
            // The stored date is labelled UTC without its value being shifted, matching how
            // writeCommonAttributesToObjectDataBase stores it.
            partra.Fecha = DateTime.SpecifyKind(partraDataBase.getPFech(), DateTimeKind.Utc);
            partra.CodLinea = partraDataBase.getPContLin();
            partra.CodTrabajador = partraDataBase.getTraOrden();
            partra.Comentario = partraDataBase.getPComen();
            partra.CentroCosto = partraDataBase.getPCenCos();
            partra.CodObra = partraDataBase.getPObra();
            partra.PresupObra = partraDataBase.getPPres();
            partra.CodCapitulo = partraDataBase.getPCap();
            partra.CodDescompuesto = partraDataBase.getPDes();
            partra.CodContrato = partraDataBase.getPCon();
            partra.PrecioHoraEmp = partraDataBase.getPHorPrec();
            partra.CentroCostoDes = partraDataBase.getPCenDes();
            partra.Horas = partraDataBase.getPHoras();
            partra.TipoHora = partraDataBase.getPTipHor();
            partra.TipoUnidad = partraDataBase.getPTipUni();
            partra.CodUnitario = partraDataBase.getPUniCod();
            partra.GPTrabajador = partraDataBase.getPGpt();
            partra.CodMonedaOrigen = partraDataBase.getPMonCodO();
            partra.CodMonedaDestino = partraDataBase.getPMonCodD();
            partra.FechaTipoCambio = partraDataBase.getPFecTCambio();
            partra.ImpTipoCambio = partraDataBase.getPTCambio();
            partra.ImpMonedaOrigen = partraDataBase.getPHorPrecO();
            partra.PersistenceState = PersistenceStateEnum.Unchanged;
        }

        protected void writeCommonAttributesToObjectDataBase(ParteTrabajador partra, PartraDataBase partraDataBase)
        {
            // The date is labelled UTC before storage, so read and write keep the same clock
            // value.
            partraDataBase.setPFech(DateTime.SpecifyKind(partra.Fecha, DateTimeKind.Utc));
            partraDataBase.setPContLin(partra.CodLinea);
            partraDataBase.setTraOrden(partra.CodTrabajador);
            partraDataBase.setPComen(partra.Comentario);
            partraDataBase.setPCenCos(partra.CentroCosto);
            partraDataBase.setPObra(partra.CodObra);
            partraDataBase.setPPres(partra.PresupObra);
            partraDataBase.setPCap(partra.CodCapitulo);
            partraDataBase.setPDes(partra.CodDescompuesto);
            partraDataBase.setPCon(partra.CodContrato);
            partraDataBase.setPHorPrec(partra.PrecioHoraEmp);
            partraDataBase.setPCenDes(partra.CentroCostoDes);
            partraDataBase.setPHoras(partra.Horas);
            partraDataBase.setPTipHor(partra.TipoHora);
            partraDataBase.setPTipUni(partra.TipoUnidad);
            partraDataBase.setPUniCod(partra.CodUnitario);
            partraDataBase.setPGpt(partra.GPTrabajador);
            partraDataBase.setPMonCodO(partra.CodMonedaOrigen);
            partraDataBase.setPMonCodD(partra.CodMonedaDestino);
            partraDataBase.setPFecTCambio(partra.FechaTipoCambio);
            partraDataBase.setPTCambio(partra.ImpTipoCambio);
            partraDataBase.setPHorPrecO(partra.ImpMonedaOrigen);
        }

        /// <summary>
        /// Passes through the container's income list for the cost centre, date range and company,
        /// wrapping any error as OrathorException.
        /// </summary>
        public ArrayList getIngresosTrabajador(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                return partraDataBaseContainer.getIngresosTrabajador(codCentroCostos, fechaIni, fechaFin, empresaCC);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Devuelve la lista de partes de trabajo para los parámetros indicados.
        /// </summary>
        /// <param name="tipoCentroCostos">Indica que se trata de un CC de tipo obras(OB), empleados(GP),o de tipo TT=todos los CC </param>
        /// <param name="codCentroCostos"> Código de Centro de costos </param>
        /// <param name="fechaIni"> Fecha inicial del rango de fechas </param>
        /// <param name="fechaFin"> Fecha final del rango de fechas </param>
        /// <param name="empresaCC"> Código de empresa a la que pertenece el Centro de costos</param>
        /// <returns> ArrayList -> ArrayList de PartraDataBase </returns>
        public ArrayList getPartesTrabajadores(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                PartraDataBaseContainer partraDataBaseContainer = new PartraDataBaseContainer(dataBaseAccess);
                // TT returns rows of every cost centre for the company. Any other value filters by
                // both the kind and the code.
                if (tipoCentroCostos.Equals("TT")) //'TT'=todos los CC 
                {
                    return partraDataBaseContainer.readPartesTrabajadores(fechaIni, fechaFin, empresaCC);                    
                }
                return partraDataBaseContainer.readPartesTrabajadores(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);                    
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Fills only the worker's trimmed display name. A worker that cannot be read leaves
        /// NombreCompleto unchanged.
        /// </summary>
        private void readExternalAtributes(ParteTrabajador partra)
        {
            TrabajadorBCtl trab = getInstance().readTrabajadorBCtlBase(partra.CodTrabajador);
            if (trab != null)
            {
                partra.NombreCompleto = trab.NombreCompleto.Trim();
            }
        }

        #endregion ParteTrabajador
    }
}

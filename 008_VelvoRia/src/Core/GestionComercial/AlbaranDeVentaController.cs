/*
 * Maps delivery-note headers and their lines between business objects and database record objects,
 * and exposes reads, key lookups, filtered and paged searches, updates, writes, deletes and row
 * locks for both. Each public operation builds a fresh record object bound to the shared
 * dataBaseAccess, fills its key or all of its fields through the private mapping pairs, and calls
 * the record's own exists, read, write, update, delete or Lock method. Methods that change data on
 * their own open a transaction through getInstance(), commit on success and roll back on any
 * failure. The exceptions are writeInternalAlbaranDeVenta and writeAlbaranDeVentaLineaInternal,
 * which leave transaction handling to their caller. Every failure reaches callers as an
 * OrathorException that carries the original message and keeps the original exception as its inner
 * one.
 */
using System;
using System.Web;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.GestionComercial;
using VelvoRia.Core.Instances;

namespace VelvoRia.Core.GestionComercial
{
    /// <summary>
    /// Controller for both delivery-note headers and their lines; the header members come first,
    /// the line members after, each followed by their own private mapping pair. The two mapping
    /// pairs share names and are told apart only by parameter type.
    /// </summary>
    class AlbaranDeVentaController : BaseController
    {
        #region Constructor
        /// <summary>
        /// Both arguments go straight to the base class; dataBaseAccess is then handed to every
        /// record and container object this controller creates.
        /// </summary>
        public AlbaranDeVentaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }
        #endregion

        #region Albarán de Venta

        /// <summary>
        /// Looks up a header by its two-part key, company code plus delivery-note number, without
        /// mapping any other field. It is also used by lockAlbaranDeVenta to tell a deleted header
        /// from one that is held elsewhere.
        /// </summary>
        public bool existsAlbaranDeVenta(string codEmpresa, long nroAlbaran)
        {
            try
            {
                GavCabDataBase gavCabDataBase = new GavCabDataBase(dataBaseAccess);
                gavCabDataBase.setGAVEMP(codEmpresa);
                gavCabDataBase.setGAVNRO(nroAlbaran);
                return gavCabDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // PersistenceException and every other exception are wrapped the same way, so
                // callers only ever need to catch OrathorException.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns null when no header matches the key; otherwise it returns the mapped header with
        /// its Lineas container filled, so this is the read to use when the lines are needed too.
        /// </summary>
        public AlbaranDeVenta readAlbaranDeVenta(string codEmpresa, long nroAlbaran)
        {
            try
            {
                GavCabDataBase gavCabDataBase = new GavCabDataBase(dataBaseAccess);
                gavCabDataBase.setGAVEMP(codEmpresa);
                gavCabDataBase.setGAVNRO(nroAlbaran);
                if (!gavCabDataBase.read())
                {
                    // A missing header is reported as null rather than as an exception, so callers
                    // must check for it.
                    return null;
                }
                AlbaranDeVenta albaranDeVenta = objectDataBaseToObject(gavCabDataBase);
                BusinessContainer<AlbaranDeVentaLinea> lineas = new BusinessContainer<AlbaranDeVentaLinea>();
                // Lines are loaded by the header's own company and number, taken from the object
                // just mapped rather than from the arguments. The call goes through getInstance()
                // and replaces the empty container created on the line above.
                lineas = (getInstance().readAlbaranDeVentaLineas(albaranDeVenta));
                albaranDeVenta.Lineas = lineas;
                return albaranDeVenta;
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
        /// Returns how many headers match the search text; the matching rule is left to the
        /// container's countByFilter. This is meant to pair with
        /// readAlbaranDeVentaByFilterPagination for paged lists.
        /// </summary>
        public int countAlbaranDeVentaByFilter(string searchText)
        {
            try
            {
                GavCabDataBaseContainer gavCabDataBaseContainer = new GavCabDataBaseContainer(dataBaseAccess);
                return gavCabDataBaseContainer.countByFilter(searchText);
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
        /// Reads one page of headers matching the search text; begin and end are handed to
        /// readByFilterAndPagination as they are. Only header fields are mapped here, so the Lineas
        /// of each returned header are not loaded.
        /// </summary>
        public BusinessContainer<AlbaranDeVenta> readAlbaranDeVentaByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                GavCabDataBaseContainer gavCabDataBaseContainer = new GavCabDataBaseContainer(dataBaseAccess);
                gavCabDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlbaranDeVenta> businessContainer = new BusinessContainer<AlbaranDeVenta>();
                foreach (GavCabDataBase gavCabDataBase in gavCabDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(gavCabDataBase));
                }
                return businessContainer;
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
        /// Validation runs before any transaction is opened, so an invalid header throws an
        /// OrathorException without a message and without touching the database. Only the header
        /// row is updated; the lines in Lineas are not written.
        /// </summary>
        public void updateAlbaranDeVenta(AlbaranDeVenta albaranDeVenta)
        {
            if (isValidAlbaranDeVenta(albaranDeVenta))
            {
                try
                {
                    getInstance().beginTransaction();
                    // Every header field is copied into a new record, so the update writes the
                    // full row identified by company and number, not just the fields that changed.
                    GavCabDataBase gavCabDataBase = objectToObjectDataBase(albaranDeVenta);
                    gavCabDataBase.update();
                    getInstance().commitTransaction();
                    // The state is reset only after the commit succeeds; on any failure the object
                    // keeps its previous state so it still counts as pending.
                    albaranDeVenta.PersistenceState = PersistenceStateEnum.Unmodified;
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
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Validation is left entirely to the business object's own IsValid().
        /// </summary>
        public bool isValidAlbaranDeVenta(AlbaranDeVenta albaranDeVenta)
        {
            Boolean isValid= albaranDeVenta.IsValid();
            return isValid;
        }

        /// <summary>
        /// Writes the header row and then one row per entry in Lineas, in that order, with no
        /// validation and no transaction of its own. The caller must open and close the
        /// transaction; if a line write fails part way, the rows already written stay until that
        /// caller rolls back. PersistenceState of the header and its lines is not changed here.
        /// </summary>
        public void writeInternalAlbaranDeVenta(AlbaranDeVenta albaranDeVenta)
        {
            try
            {
                GavCabDataBase gavCabDataBase = objectToObjectDataBase(albaranDeVenta);
                gavCabDataBase.write();
                foreach (AlbaranDeVentaLinea albaranDeVentaLinea in albaranDeVenta.Lineas)
                {
                    GalbVentDataBase galbVentDataBase = objectToObjectDataBase(albaranDeVentaLinea);
                    galbVentDataBase.write();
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
        }

        /// <summary>
        /// Deletes the header row identified by company and number inside its own transaction; on
        /// failure it rolls back and rethrows wrapped.
        /// </summary>
        public void deleteAlbaranDeVenta(string codEmpresa, long nroAlbaran)
        {
            try
            {
                getInstance().beginTransaction();
                GavCabDataBase gavCabDataBase = new GavCabDataBase(dataBaseAccess);
                gavCabDataBase.setGAVEMP(codEmpresa);
                gavCabDataBase.setGAVNRO(nroAlbaran);
                gavCabDataBase.delete();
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

        /// <summary>
        /// The object is marked deleted only after the keyed delete has returned; if that delete
        /// throws, setDeleted is never reached and the object keeps its state.
        /// </summary>
        public void deleteAlbaranDeVenta(AlbaranDeVenta albaranDeVenta)
        {
            deleteAlbaranDeVenta(albaranDeVenta.CodEmpresa, albaranDeVenta.NroAlbaran);
            albaranDeVenta.setDeleted();
        }

        /// <summary>
        /// Tries to lock the header row and reports the outcome as a LockingResult instead of
        /// throwing for the ordinary cases. On a successful Lock() the transaction opened here is
        /// left open, because this method neither commits nor rolls it back. When Lock() returns
        /// false the transaction is rolled back and an existence check decides the result: for
        /// example, a header that was removed meanwhile gives LockingDeleted, while one still
        /// present gives LockingFailure.
        /// </summary>
        public LockingResult lockAlbaranDeVenta(AlbaranDeVenta albaranDeVenta, Boolean bUpdate)
        {
            // LockingSqlError is only the starting value; every path that returns normally
            // overwrites it.
            LockingResult result = LockingResult.LockingSqlError;
            try
            {
                getInstance().beginTransaction();
                // The whole header is mapped just to build a record carrying the key, since Lock()
                // works on a record object.
                GavCabDataBase gavCabDataBase = objectToObjectDataBase(albaranDeVenta);
                if (!gavCabDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, outside the failed locking
                    // transaction.
                    if (!existsAlbaranDeVenta(albaranDeVenta.CodEmpresa, albaranDeVenta.NroAlbaran))
                    {
                        result = LockingResult.LockingDeleted;
                    }
                    else
                    {
                        result = LockingResult.LockingFailure;
                    }
                }
                else
                {
                    result = LockingResult.LockingSucess;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 is turned into a plain
                // LockingFailure; any other OrathorException is wrapped again and rethrown. Such
                // an exception can come from existsAlbaranDeVenta, which wraps its own errors in
                // OrathorException.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LockingFailure;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Returns up to the requested number of headers matching the search text as business
        /// objects, using the same readByDesc query as getAlbaranDeVentaByDesc. Lines are not
        /// loaded.
        /// </summary>
        public BusinessContainer<AlbaranDeVenta> readAlbaranDeVenta(string searchText, int rows)
        {
            try
            {
                GavCabDataBaseContainer gavCabDataBaseContainer = new GavCabDataBaseContainer(dataBaseAccess);
                gavCabDataBaseContainer.readByDesc(searchText,rows);
                BusinessContainer<AlbaranDeVenta> businessContainer = new BusinessContainer<AlbaranDeVenta>();
                foreach (GavCabDataBase gavCabDataBase in gavCabDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(gavCabDataBase));
                }
                return businessContainer;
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
        /// Returns the same rows as readAlbaranDeVenta(searchText, rows), but as raw text: one
        /// array of 20 strings per header, in a fixed column order starting with company code at
        /// index 0 and delivery-note number at index 1. Callers index into these arrays by
        /// position, so the order below must not change.
        /// </summary>
        public String[][] getAlbaranDeVentaByDesc(String searchText, int rows)
        {
            try
            {
                GavCabDataBaseContainer gavCabDataBaseContainer = new GavCabDataBaseContainer(dataBaseAccess);
                gavCabDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from Count before the loop, so it relies on the
                // container yielding exactly Count records when enumerated.
                String[][] arrayColumns = new String[gavCabDataBaseContainer.Count][];
                Int32 rowIterator = 0;
                foreach (GavCabDataBase gavCabDataBase in gavCabDataBaseContainer)
                {
                    // Values that are not already strings are turned into text with ToString(), so
                    // their format follows that call's defaults; string fields are passed through
                    // as they are.
                    String[] arrayRow = { 
                        gavCabDataBase.getGAVEMP(),
                        gavCabDataBase.getGAVNRO().ToString(),
                        gavCabDataBase.getGAVFEC().ToString(),
                        gavCabDataBase.getGAVDELE(),
                        gavCabDataBase.getGAVDELC().ToString(),
                        gavCabDataBase.getGAVCLIC().ToString(),
                        gavCabDataBase.getGAVFPC(),
                        gavCabDataBase.getGAVDTO().ToString(),
                        gavCabDataBase.getGAVMONC(),
                        gavCabDataBase.getGAVULTLI().ToString(),
                        gavCabDataBase.getGAVEMPFIM(),
                        gavCabDataBase.getGAVNROFIM().ToString(),
                        gavCabDataBase.getGAVSERFIM(),
                        gavCabDataBase.getGAVESTFAC(),
                        gavCabDataBase.getGAVDIRC(),
                        gavCabDataBase.getGAVREP().ToString(),
                        gavCabDataBase.getGAVAD1(),
                        gavCabDataBase.getGAVAD2(),
                        gavCabDataBase.getGAVAD3(),
                        gavCabDataBase.getGAVAD4()
                    };
                    arrayColumns[rowIterator] = arrayRow;
                    rowIterator++;
                }
                return arrayColumns;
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
        /// Lists the key of every header as a two-string array, company code then number; for
        /// example company E1 with number 42 gives the row {"E1", "42"}.
        /// </summary>
        public String[][] getKeysAlbaranDeVenta()
        {
            try
            {
                GavCabDataBaseContainer gavCabDataBaseContainer = new GavCabDataBaseContainer(dataBaseAccess);
                // Called with an empty search text and a row count of 0; how readByDesc treats
                // those two values decides which headers end up in the list.
                gavCabDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] arrayColumns = new String[gavCabDataBaseContainer.Count][];
                Int32 rowIterator = 0;
                foreach (GavCabDataBase gavCabDataBase in gavCabDataBaseContainer)
                {
                    String[] arrayRow = { 
                        gavCabDataBase.getGAVEMP(), 
                        gavCabDataBase.getGAVNRO().ToString()
                    };
                    arrayColumns[rowIterator] = arrayRow;
                    rowIterator++;
                }
                return arrayColumns;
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

        #endregion

        #region Private Methods Albaran De Venta
        /// <summary>
        /// Copies every header column into a new business object and marks it Unmodified, because
        /// it now mirrors the database exactly. Lineas is left untouched here; readAlbaranDeVenta
        /// fills it separately.
        /// </summary>
        private AlbaranDeVenta objectDataBaseToObject(GavCabDataBase gavCabDataBase)
        {
            AlbaranDeVenta albaranDeVenta = new AlbaranDeVenta();
            albaranDeVenta.CodEmpresa = gavCabDataBase.getGAVEMP();
            albaranDeVenta.NroAlbaran = gavCabDataBase.getGAVNRO();
            albaranDeVenta.Fecha = gavCabDataBase.getGAVFEC();
            albaranDeVenta.CodEmpDelegac = gavCabDataBase.getGAVDELE();
            albaranDeVenta.CodDelegacion = gavCabDataBase.getGAVDELC();
            albaranDeVenta.CodCliente = gavCabDataBase.getGAVCLIC();
            albaranDeVenta.CodFormaPago = gavCabDataBase.getGAVFPC();
            albaranDeVenta.Descuento = gavCabDataBase.getGAVDTO();
            albaranDeVenta.CodMoneda = gavCabDataBase.getGAVMONC();
            albaranDeVenta.UltimaLinea = gavCabDataBase.getGAVULTLI();
            albaranDeVenta.CodEmpFactura = gavCabDataBase.getGAVEMPFIM();
            albaranDeVenta.NroFactura = gavCabDataBase.getGAVNROFIM();
            albaranDeVenta.SerieFactura = gavCabDataBase.getGAVSERFIM();
            albaranDeVenta.EstadoFactura = gavCabDataBase.getGAVESTFAC();
            albaranDeVenta.DirecEntregaCliente = gavCabDataBase.getGAVDIRC();
            albaranDeVenta.CodRepresentante = gavCabDataBase.getGAVREP();
            albaranDeVenta.CentroCostos1 = gavCabDataBase.getGAVAD1();
            albaranDeVenta.CentroCostos2 = gavCabDataBase.getGAVAD2();
            albaranDeVenta.CentroCostos3 = gavCabDataBase.getGAVAD3();
            albaranDeVenta.CentroCostos4 = gavCabDataBase.getGAVAD4();
            albaranDeVenta.PersistenceState = PersistenceStateEnum.Unmodified;
            return albaranDeVenta;
        }

        /// <summary>
        /// Builds a new header record bound to this controller's dataBaseAccess and fills all 20
        /// fields from the business object. Lineas and PersistenceState are not carried over, so
        /// the result only describes the header row.
        /// </summary>
        private GavCabDataBase objectToObjectDataBase(AlbaranDeVenta albaranDeVenta)
        {
            GavCabDataBase gavCabDataBase = new GavCabDataBase(dataBaseAccess);
            gavCabDataBase.setGAVEMP(albaranDeVenta.CodEmpresa);
            gavCabDataBase.setGAVNRO(albaranDeVenta.NroAlbaran);
            gavCabDataBase.setGAVFEC(albaranDeVenta.Fecha);
            gavCabDataBase.setGAVDELE(albaranDeVenta.CodEmpDelegac);
            gavCabDataBase.setGAVDELC(albaranDeVenta.CodDelegacion);
            gavCabDataBase.setGAVCLIC(albaranDeVenta.CodCliente);
            gavCabDataBase.setGAVFPC(albaranDeVenta.CodFormaPago);
            gavCabDataBase.setGAVDTO(albaranDeVenta.Descuento);
            gavCabDataBase.setGAVMONC(albaranDeVenta.CodMoneda);
            gavCabDataBase.setGAVULTLI(albaranDeVenta.UltimaLinea);
            gavCabDataBase.setGAVEMPFIM(albaranDeVenta.CodEmpFactura);
            gavCabDataBase.setGAVNROFIM(albaranDeVenta.NroFactura);
            gavCabDataBase.setGAVSERFIM(albaranDeVenta.SerieFactura);
            gavCabDataBase.setGAVESTFAC(albaranDeVenta.EstadoFactura);
            gavCabDataBase.setGAVDIRC(albaranDeVenta.DirecEntregaCliente);
            gavCabDataBase.setGAVREP(albaranDeVenta.CodRepresentante);
            gavCabDataBase.setGAVAD1(albaranDeVenta.CentroCostos1);
            gavCabDataBase.setGAVAD2(albaranDeVenta.CentroCostos2);
            gavCabDataBase.setGAVAD3(albaranDeVenta.CentroCostos3);
            gavCabDataBase.setGAVAD4(albaranDeVenta.CentroCostos4);
            return gavCabDataBase;
        }
        #endregion

        #region Albarán de Venta Linea

        /// <summary>
        /// Looks up a line by its three-part key: company code, delivery-note number and line
        /// number. lockAlbaranDeVentaLinea uses it to tell a deleted line from one that is held
        /// elsewhere.
        /// </summary>
        public Boolean existsAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea)
        {
            try
            {
                GalbVentDataBase galbVentDataBase = new GalbVentDataBase(dataBaseAccess);
                galbVentDataBase.setGAVEMP(codEmpresa);
                galbVentDataBase.setGAVNRO(nroAlbaran);
                galbVentDataBase.setGLAVNROL(nroLinea);
                return galbVentDataBase.exists();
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
        /// Returns null when no line matches the three-part key; otherwise it returns the mapped
        /// line marked Unmodified.
        /// </summary>
        public AlbaranDeVentaLinea readAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea)
        {
            try
            {
                GalbVentDataBase galbVentDataBase = new GalbVentDataBase(dataBaseAccess);
                galbVentDataBase.setGAVEMP(codEmpresa);
                galbVentDataBase.setGAVNRO(nroAlbaran);
                galbVentDataBase.setGLAVNROL(nroLinea);
                if (!galbVentDataBase.read())
                {
                    return null;
                }
                AlbaranDeVentaLinea albaranDeVentaLinea = objectDataBaseToObject(galbVentDataBase);
                return albaranDeVentaLinea;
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
        /// Reads one page of lines matching the search text through the container's readPagination;
        /// begin and end are passed through unchanged.
        /// </summary>
        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLineaByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                GalbVentDataBaseContainer galbVentDataBaseContainer = new GalbVentDataBaseContainer(dataBaseAccess);
                galbVentDataBaseContainer.readPagination(searchText, begin, end);
                BusinessContainer<AlbaranDeVentaLinea> businessContainer = new BusinessContainer<AlbaranDeVentaLinea>();
                foreach (GalbVentDataBase galbVentDataBase in galbVentDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(galbVentDataBase));
                }
                return businessContainer;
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
        /// Same pattern as updateAlbaranDeVenta: validation runs before the transaction, so an
        /// invalid line throws an OrathorException without a message and without any database work.
        /// All line fields are written to the row identified by the three-part key.
        /// </summary>
        public void updateAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            if (isValidAlbaranDeVentaLinea(albaranDeVentaLinea))
            {
                try
                {
                    getInstance().beginTransaction();
                    GalbVentDataBase galbVentDataBase = objectToObjectDataBase(albaranDeVentaLinea);
                    galbVentDataBase.update();
                    getInstance().commitTransaction();
                    // The state is reset only after a successful commit, so a failed update leaves
                    // the line still marked as pending.
                    albaranDeVentaLinea.PersistenceState = PersistenceStateEnum.Unmodified;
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
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Writes a single line with no validation and no transaction, so any transaction must be
        /// opened and closed by the caller.
        /// </summary>
        private void writeAlbaranDeVentaLineaInternal(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            try
            {
                GalbVentDataBase galbVentDataBase = objectToObjectDataBase(albaranDeVentaLinea);
                galbVentDataBase.write();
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
        /// Validates the line, then writes it in its own transaction and marks it Unmodified after
        /// the commit. An invalid line throws an OrathorException without a message before any
        /// transaction is opened.
        /// </summary>
        public void writeAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            if (isValidAlbaranDeVentaLinea(albaranDeVentaLinea))
            {
                try
                {
                    getInstance().beginTransaction();
                    GalbVentDataBase galbVentDataBase = objectToObjectDataBase(albaranDeVentaLinea);
                    galbVentDataBase.write();
                    getInstance().commitTransaction();
                    albaranDeVentaLinea.PersistenceState = PersistenceStateEnum.Unmodified;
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
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Validation is left entirely to the line's own IsValid().
        /// </summary>
        public Boolean isValidAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            return albaranDeVentaLinea.IsValid();
        }

        /// <summary>
        /// Deletes one line, identified by company, delivery-note number and line number, in its
        /// own transaction, rolling back and rethrowing wrapped on failure.
        /// </summary>
        public void deleteAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea)
        {
            try
            {
                getInstance().beginTransaction();
                GalbVentDataBase galbVentDataBase = new GalbVentDataBase(dataBaseAccess);
                galbVentDataBase.setGAVEMP(codEmpresa);
                galbVentDataBase.setGAVNRO(nroAlbaran);
                galbVentDataBase.setGLAVNROL(nroLinea);
                galbVentDataBase.delete();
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

        /// <summary>
        /// The line is marked deleted only after the keyed delete returns; an exception from that
        /// delete skips setDeleted.
        /// </summary>
        public void deleteAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            deleteAlbaranDeVentaLinea(albaranDeVentaLinea.CodEmpresa, albaranDeVentaLinea.NroAlbaran, albaranDeVentaLinea.NroLinea);
            albaranDeVentaLinea.setDeleted();
        }

        /// <summary>
        /// Same locking protocol as lockAlbaranDeVenta, applied to a single line. A successful
        /// Lock() leaves the transaction open, a false result rolls back and is classified by an
        /// existence check, and an OrathorException carrying ORA-00054 becomes LockingFailure.
        /// </summary>
        public LockingResult lockAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea, Boolean bUpdate)
        {
            LockingResult result = LockingResult.LockingSqlError;
            try
            {
                getInstance().beginTransaction();
                GalbVentDataBase galbVentDataBase = objectToObjectDataBase(albaranDeVentaLinea);
                if (!galbVentDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // Checked after the rollback: a line that no longer exists gives
                    // LockingDeleted, and one that still exists gives LockingFailure.
                    if (!existsAlbaranDeVentaLinea(albaranDeVentaLinea.CodEmpresa, albaranDeVentaLinea.NroAlbaran, albaranDeVentaLinea.NroLinea))
                    {
                        result = LockingResult.LockingDeleted;
                    }
                    else
                    {
                        result = LockingResult.LockingFailure;
                    }
                }
                else
                {
                    result = LockingResult.LockingSucess;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                // Only this message text is treated as a normal lock conflict; every other
                // OrathorException is wrapped again and rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LockingFailure;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Returns up to the requested number of lines matching the search text as business
        /// objects, using the same readByDesc query as getAlbaranDeVentaLineaByDesc.
        /// </summary>
        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLinea(string searchText, int rows)
        {
            try
            {
                GalbVentDataBaseContainer galbVentDataBaseContainer = new GalbVentDataBaseContainer(dataBaseAccess);
                galbVentDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<AlbaranDeVentaLinea> businessContainer = new BusinessContainer<AlbaranDeVentaLinea>();
                foreach (GalbVentDataBase galbVentDataBase in galbVentDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(galbVentDataBase));
                }
                return businessContainer;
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
        /// Loads every line belonging to the given header, looked up by its company code and number
        /// only. The result is an empty container, not null, when the header has no lines.
        /// readAlbaranDeVenta uses this to fill Lineas.
        /// </summary>
        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLineas(AlbaranDeVenta albaran)
        {
            // The container is created before the try block, so it already exists when the loop
            // adds to it.
            BusinessContainer<AlbaranDeVentaLinea> lineasAlbaran = new BusinessContainer<AlbaranDeVentaLinea>();
            try
            {
                GalbVentDataBaseContainer galbVentDataBaseContainer = new GalbVentDataBaseContainer(dataBaseAccess);
                galbVentDataBaseContainer.readLineasByAlbaran(albaran.CodEmpresa, albaran.NroAlbaran);

                foreach (GalbVentDataBase galbVentDataBase in galbVentDataBaseContainer)
                {
                    AlbaranDeVentaLinea lineaAlbaran = new AlbaranDeVentaLinea();
                    // Each line comes back marked Unmodified from the mapping; the object created
                    // on the line above is simply replaced.
                    lineaAlbaran = objectDataBaseToObject(galbVentDataBase);
                    lineasAlbaran.Add(lineaAlbaran);
                }
                return lineasAlbaran;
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
        /// Returns each matching line as an array of 15 strings in a fixed order: company code,
        /// delivery-note number, date, then line number at index 3, followed by the remaining line
        /// columns. Callers read these arrays by position, so the order below must not change.
        /// </summary>
        public String[][] getAlbaranDeVentaLineaByDesc(String searchText, int rows)
        {
            try
            {
                GalbVentDataBaseContainer galbVentDataBaseContainer = new GalbVentDataBaseContainer(dataBaseAccess);
                galbVentDataBaseContainer.readByDesc(searchText, rows);
                // As in the header version, the outer array is sized from Count before the loop,
                // so the container must yield exactly Count records.
                String[][] arrayColumns = new String[galbVentDataBaseContainer.Count][];
                Int32 rowIterator = 0;
                foreach (GalbVentDataBase galbVentDataBase in galbVentDataBaseContainer)
                {
                    String[] arrayRow = { 
                        galbVentDataBase.getGAVEMP(),
                        galbVentDataBase.getGAVNRO().ToString(),
                        galbVentDataBase.getGLAVFEC().ToString(),
                        galbVentDataBase.getGLAVNROL().ToString(),
                        galbVentDataBase.getGLAVARTCOD(),
                        galbVentDataBase.getGLAVCTAV(),
                        galbVentDataBase.getGLAVCLI().ToString(),
                        galbVentDataBase.getGLAVDTO().ToString(),
                        galbVentDataBase.getGLAVPCMO().ToString(),
                        galbVentDataBase.getGLAVPCPT().ToString(),
                        galbVentDataBase.getGLAVENV().ToString(),
                        galbVentDataBase.getGLAVUNI().ToString(),
                        galbVentDataBase.getGLAVULTD().ToString(),
                        galbVentDataBase.getGLAVULTDES().ToString(),
                        galbVentDataBase.getGLAVEMIBCO()
                    };
                    arrayColumns[rowIterator] = arrayRow;
                    rowIterator++;
                }
                return arrayColumns;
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

        public String[][] getKeysAlbaranDeVentaLinea()
        {
            try
            {
                GalbVentDataBaseContainer galbVentDataBaseContainer = new GalbVentDataBaseContainer(dataBaseAccess);
                // Uses the same empty search text and row count of 0 as getKeysAlbaranDeVenta, so
                // readByDesc decides which lines are included.
                galbVentDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] arrayColumns = new String[galbVentDataBaseContainer.Count][];
                Int32 rowIterator = 0;
                foreach (GalbVentDataBase galbVentDataBase in galbVentDataBaseContainer)
                {
                    String[] arrayRow = { 
                        galbVentDataBase.getGAVEMP(), 
                        galbVentDataBase.getGAVNRO().ToString(),
                        galbVentDataBase.getGLAVNROL().ToString()
                    };
                    arrayColumns[rowIterator] = arrayRow;
                    rowIterator++;
                }
                return arrayColumns;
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
        #endregion

        #region Private Methods Albaran De Venta Linea
        /// <summary>
        /// Copies every line column into a new business object and marks it Unmodified, because it
        /// now matches the stored row. GLAVEMIBCO is mapped to the Empresa property, which is
        /// separate from CodEmpresa, the key field taken from GAVEMP.
        /// </summary>
        private AlbaranDeVentaLinea objectDataBaseToObject(GalbVentDataBase galbVentDataBase)
        {
            AlbaranDeVentaLinea albaranDeVentaLinea = new AlbaranDeVentaLinea();
            albaranDeVentaLinea.CodEmpresa = galbVentDataBase.getGAVEMP();
            albaranDeVentaLinea.NroAlbaran = galbVentDataBase.getGAVNRO();
            albaranDeVentaLinea.Fecha = galbVentDataBase.getGLAVFEC();
            albaranDeVentaLinea.NroLinea = galbVentDataBase.getGLAVNROL();
            albaranDeVentaLinea.CodArticulo = galbVentDataBase.getGLAVARTCOD();
            albaranDeVentaLinea.CuentaVenta = galbVentDataBase.getGLAVCTAV();
            albaranDeVentaLinea.CodCliente = galbVentDataBase.getGLAVCLI();
            albaranDeVentaLinea.Descuento = galbVentDataBase.getGLAVDTO();
            albaranDeVentaLinea.PrecioOrigen = galbVentDataBase.getGLAVPCMO();
            albaranDeVentaLinea.PrecioBase = galbVentDataBase.getGLAVPCPT();
            albaranDeVentaLinea.Envases = galbVentDataBase.getGLAVENV();
            albaranDeVentaLinea.Unidades = galbVentDataBase.getGLAVUNI();
            albaranDeVentaLinea.UltLineaDescrip = galbVentDataBase.getGLAVULTD();
            albaranDeVentaLinea.UltLineaDesglose = galbVentDataBase.getGLAVULTDES();
            albaranDeVentaLinea.Empresa = galbVentDataBase.getGLAVEMIBCO();
            albaranDeVentaLinea.PersistenceState = PersistenceStateEnum.Unmodified;
            return albaranDeVentaLinea;
        }

        /// <summary>
        /// Builds a new line record bound to this controller's dataBaseAccess and fills all 15
        /// fields, the three key parts included, from the business object. PersistenceState is not
        /// carried over.
        /// </summary>
        private GalbVentDataBase objectToObjectDataBase(AlbaranDeVentaLinea albaranDeVentaLinea)
        {
            GalbVentDataBase galbVentDataBase = new GalbVentDataBase(dataBaseAccess);
            galbVentDataBase.setGAVEMP(albaranDeVentaLinea.CodEmpresa);
            galbVentDataBase.setGAVNRO(albaranDeVentaLinea.NroAlbaran);
            galbVentDataBase.setGLAVFEC(albaranDeVentaLinea.Fecha);
            galbVentDataBase.setGLAVNROL(albaranDeVentaLinea.NroLinea);
            galbVentDataBase.setGLAVARTCOD(albaranDeVentaLinea.CodArticulo);
            galbVentDataBase.setGLAVCTAV(albaranDeVentaLinea.CuentaVenta);
            galbVentDataBase.setGLAVCLI(albaranDeVentaLinea.CodCliente);
            galbVentDataBase.setGLAVDTO(albaranDeVentaLinea.Descuento);
            galbVentDataBase.setGLAVPCMO(albaranDeVentaLinea.PrecioOrigen);
            galbVentDataBase.setGLAVPCPT(albaranDeVentaLinea.PrecioBase);
            galbVentDataBase.setGLAVENV(albaranDeVentaLinea.Envases);
            galbVentDataBase.setGLAVUNI(albaranDeVentaLinea.Unidades);
            galbVentDataBase.setGLAVULTD(albaranDeVentaLinea.UltLineaDescrip);
            galbVentDataBase.setGLAVULTDES(albaranDeVentaLinea.UltLineaDesglose);
            galbVentDataBase.setGLAVEMIBCO(albaranDeVentaLinea.Empresa);
            return galbVentDataBase;
        }
        #endregion
    }
}

/*
 * Reads reservations (Reserva, built from Res_CabeDataBase rows) and reads, writes, deletes and
 * locks reservation lines (ReservaLinea, built from ReservasDataBase rows keyed by company code,
 * reservation number and renewal number). Reads fill a container class through dataBaseAccess.
 * Each row then becomes either a business object, through an objectDataBaseToObject overload that
 * marks it NOT_MODIFIED, or a string array whose positions are fixed. Line writes, deletes and
 * locks run inside transactions begun, committed and rolled back through getInstance(). Most
 * public methods rethrow failures as OrathorException, keeping the original as the inner
 * exception.
 */
using System;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Util;
using VelvoRia.Core.Promotora;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Promotora;


namespace VelvoRia.Core.Promotora
{
    partial class PromotoraController : BaseController
    {
        /// <summary>
        /// Loads the reservations that readByDesc selects for searchText and rows, and maps each
        /// row to a Reserva. Each Reserva comes back NOT_MODIFIED, so it starts clean. When nothing
        /// matches, the result is an empty BusinessContainer, not null.
        /// </summary>
        public BusinessContainer<Reserva> readReserva(string searchText, int rows)
        {
            try
            {
                // Each call builds its own container on the controller's shared dataBaseAccess, so
                // nothing read here is kept between calls.
                Res_CabeDataBaseContainer res_CabeDataBaseContainer = new Res_CabeDataBaseContainer(dataBaseAccess);
                res_CabeDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<Reserva> reservaContainer = new BusinessContainer<Reserva>();
                // The container is enumerated only after readByDesc has filled it, so the order of
                // results is the order readByDesc produced.
                foreach (Res_CabeDataBase res_CabeDataBase in res_CabeDataBaseContainer)
                {
                    // The compiler picks the Res_CabeDataBase overload of objectDataBaseToObject
                    // from the argument type. The ReservasDataBase overload further down builds
                    // ReservaLinea objects instead.
                    reservaContainer.Add(objectDataBaseToObject(res_CabeDataBase));

                }
                return reservaContainer;

            }
            catch (Persistence.PersistenceException exception)
            {
                // PersistenceException must be caught before the general Exception handler, or the
                // compiler rejects the unreachable clause. Both handlers produce the same
                // OrathorException and keep the original message and inner exception.
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns the same reservations as readReserva, but as a table of strings with one row per
        /// record and 12 fixed columns. Positions 0 and 1 hold the company code and reservation
        /// number, the same pair that getKeysReserva returns.
        /// </summary>
        public string[][] getReservaByDesc(string searchText, int rows)
        {
            try
            {
                Res_CabeDataBaseContainer res_CabeDataBaseContainer = new Res_CabeDataBaseContainer(dataBaseAccess);
                res_CabeDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from Count after the read, so its length equals the
                // number of rows enumerated below. An empty read gives a zero-length array rather
                // than null.
                string[][] result = new string[res_CabeDataBaseContainer.Count][];
                // indice advances once per row, so result[i] is the i-th row that the container
                // enumerates. For example, with three rows, indices 0, 1 and 2 are filled and none
                // stays null.
                int indice = 0;
                foreach (Res_CabeDataBase res_CabeDataBase in res_CabeDataBaseContainer)
                {
                    // The column order here follows the field order of the Res_CabeDataBase
                    // overload of objectDataBaseToObject. Callers index these positions directly,
                    // so inserting a column shifts every later index and changes what callers
                    // read.
                    string[] registro = new string[12];
                    // String getters are stored as returned, while numeric getters go through
                    // ToString(). If a string getter returns null, that cell is null.
                    registro[0] = res_CabeDataBase.getEMIBCOD();
                    registro[1] = res_CabeDataBase.getRENRO().ToString();
                    registro[2] = res_CabeDataBase.getRERULT().ToString();
                    registro[3] = res_CabeDataBase.getRECAAC();
                    registro[4] = res_CabeDataBase.getRECAIMP().ToString();
                    registro[5] = res_CabeDataBase.getRECAFPA();
                    registro[6] = res_CabeDataBase.getRECADO1();
                    registro[7] = res_CabeDataBase.getREASTO().ToString();
                    registro[8] = res_CabeDataBase.getREANSER();
                    registro[9] = res_CabeDataBase.getREANNRO().ToString();
                    registro[10] = res_CabeDataBase.getREUOBS().ToString();
                    registro[11] = res_CabeDataBase.getREOBSERV();
                    result[indice] = registro;
                    indice++;

                }
                return result;

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Builds a key table with two columns per row: company code at index 0 and reservation
        /// number at index 1. These are the same positions as in getReservaByDesc.
        /// </summary>
        public string[][] getKeysReserva()
        {
            try
            {
                Res_CabeDataBaseContainer res_CabeDataBaseContainer = new Res_CabeDataBaseContainer(dataBaseAccess);
                // Reuses readByDesc with an empty search text and a row count of zero instead of a
                // separate query. Which rows come back is decided entirely by how readByDesc
                // treats those two arguments.
                res_CabeDataBaseContainer.readByDesc("", 0);
                string[][] result = new string[res_CabeDataBaseContainer.Count][];
                int indice = 0;
                foreach (Res_CabeDataBase res_CabeDataBase in res_CabeDataBaseContainer)
                {
                    string[] registro = new string[2];
                    registro[0] = res_CabeDataBase.getEMIBCOD();
                    registro[1] = res_CabeDataBase.getRENRO().ToString();
                    result[indice] = registro;
                    indice++;

                }
                return result;

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Copies every Res_CabeDataBase field into the matching Reserva property, then marks the
        /// object NOT_MODIFIED. The state is set last, so a freshly loaded Reserva does not count
        /// as changed by the property assignments above.
        /// </summary>
        private Reserva objectDataBaseToObject(Res_CabeDataBase res_CabeDataBase)
        {
            Reserva reserva = new Reserva();
            reserva.CodigoEmpresa = res_CabeDataBase.getEMIBCOD();
            reserva.NumeroReserva = res_CabeDataBase.getRENRO();
            reserva.UltimaRenovacion = res_CabeDataBase.getRERULT();
            reserva.TipoAnulacionCancelacion = res_CabeDataBase.getRECAAC();
            reserva.ImporteCanceladoAnulado = res_CabeDataBase.getRECAIMP();
            reserva.FormaPagoCancelación = res_CabeDataBase.getRECAFPA();
            reserva.Domiciliacion = res_CabeDataBase.getRECADO1();
            reserva.NumeroAsto = res_CabeDataBase.getREASTO();
            reserva.SerieFactura = res_CabeDataBase.getREANSER();
            // NumerroFacturaAnulacion is the property name as declared on Reserva.
            reserva.NumerroFacturaAnulacion = res_CabeDataBase.getREANNRO();
            reserva.NumeroUltimaObservacion = res_CabeDataBase.getREUOBS();
            reserva.Observacion = res_CabeDataBase.getREOBSERV();
            reserva.PersistenceState = Core.PersistenceStateEnum.NOT_MODIFIED;
            return reserva;

        }
        /// <summary>
        /// The reverse of the mapping above: builds a new Res_CabeDataBase on dataBaseAccess and
        /// sets each field from the Reserva. PersistenceState is not carried over, and no database
        /// call is made here.
        /// </summary>
        private Res_CabeDataBase objectToObjectDataBase(Reserva reserva)
        {
            Res_CabeDataBase res_CabeDataBase = new Res_CabeDataBase(dataBaseAccess);
            res_CabeDataBase.setEMIBCOD(reserva.CodigoEmpresa);
            res_CabeDataBase.setRENRO(reserva.NumeroReserva);
            res_CabeDataBase.setRERULT(reserva.UltimaRenovacion);
            res_CabeDataBase.setRECAAC(reserva.TipoAnulacionCancelacion);
            res_CabeDataBase.setRECAIMP(reserva.ImporteCanceladoAnulado);
            res_CabeDataBase.setRECAFPA(reserva.FormaPagoCancelación);
            res_CabeDataBase.setRECADO1(reserva.Domiciliacion);
            res_CabeDataBase.setREASTO(reserva.NumeroAsto);
            res_CabeDataBase.setREANSER(reserva.SerieFactura);
            res_CabeDataBase.setREANNRO(reserva.NumerroFacturaAnulacion);
            res_CabeDataBase.setREUOBS(reserva.NumeroUltimaObservacion);
            res_CabeDataBase.setREOBSERV(reserva.Observacion);
            return res_CabeDataBase;
        }
     


        // reserva linea

        public ReservaLinea createReservaLinea() 
        {
            // Returns a blank ReservaLinea without touching the database. Nothing is stored until
            // writeReservaLinea is called with it.
            return new ReservaLinea();
        
        }

        /// <summary>
        /// Checks whether a line exists for the three-part key: company code, reservation number
        /// and renewal number. All three setters must run before exists(), because together they
        /// identify one record. lockReservaLinea also calls this to tell a deleted record from a
        /// locked one.
        /// </summary>
        public bool existsReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion)
        {
            try
            {
                ReservasDataBase reservasDataBase = new ReservasDataBase(dataBaseAccess);
                reservasDataBase.setEMIBCOD(codigoEmpresa);
                reservasDataBase.setRENRO(numeroReserva);
	            reservasDataBase.setREREN(numeroRenovacion);
                return reservasDataBase.exists();

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads a single line by its three-part key. When read() reports no row, the method
        /// returns null instead of throwing, so callers must check for null before using the
        /// result.
        /// </summary>
        public ReservaLinea readReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion)
        {
            try
            {
                ReservasDataBase reservasDataBase = new ReservasDataBase(dataBaseAccess);
                reservasDataBase.setEMIBCOD(codigoEmpresa);
                reservasDataBase.setRENRO(numeroReserva);
                reservasDataBase.setREREN(numeroRenovacion);
                if (!reservasDataBase.read())
                    return null;
                // The ReservasDataBase overload of objectDataBaseToObject maps all columns and
                // marks the line NOT_MODIFIED.
                ReservaLinea result = objectDataBaseToObject(reservasDataBase);
                return result;
                    

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Counts the lines that match searchText without loading them. A caller can use this
        /// together with readReservaLineasByFilterPagination and the same searchText.
        /// </summary>
        public int countReservaLineasByFilter(string searchText)
        {
            try
            {
                ReservasDataBaseContainer reservasDataBaseContainer = new ReservasDataBaseContainer(dataBaseAccess);
                return reservasDataBaseContainer.countByFilter(searchText);

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Loads one page of lines for searchText. begin and end go straight to
        /// readByFilterAndPagination, which decides the bounds, and each row is mapped to a
        /// ReservaLinea marked NOT_MODIFIED.
        /// </summary>
        public BusinessContainer<ReservaLinea> readReservaLineasByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ReservasDataBaseContainer reservasDataBaseContainer = new ReservasDataBaseContainer(dataBaseAccess);
                reservasDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<ReservaLinea> reservaContainer = new BusinessContainer<ReservaLinea>();
                foreach (ReservasDataBase reservasDataBase in reservasDataBaseContainer)
                {
                    reservaContainer.Add(objectDataBaseToObject(reservasDataBase));

                }
                return reservaContainer;

            }
            catch (Persistence.PersistenceException exception)
            {

                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        
        /// <summary>
        /// Saves changes to an existing line. Validation runs before any transaction is opened.
        /// When IsValid() is false, the method returns quietly: it does not throw, the database is
        /// untouched and PersistenceState is unchanged, so callers cannot tell this case from
        /// success by the return.
        /// </summary>
        public void updateReservaLinea(ReservaLinea reservas)
        {

            if (isValidReservaLinea(reservas))
            {
                try
                {
                    // The transaction is begun through getInstance() before the record is built,
                    // so the update and commit belong to that shared transaction.
                    getInstance().beginTransaction();
                    ReservasDataBase reservasDataBase = objectToObjectDataBase(reservas);

                    reservasDataBase.update();
                    getInstance().commitTransaction();
                    // The line is marked NOT_MODIFIED only after commitTransaction returns. If
                    // update or commit throws, the catch blocks roll back and the object keeps its
                    // earlier state, so it can be saved again.
                    reservas.PersistenceState = Core.PersistenceStateEnum.NOT_MODIFIED;
                }
                catch (Persistence.PersistenceException exception)
                {
                    // Rollback comes before the rethrow so the failed update leaves no open
                    // transaction. The exception is then wrapped as OrathorException.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);

                }
            }
        }


        /// <summary>
        /// Inserts a new line. It follows the same steps as updateReservaLinea (validate, begin,
        /// convert, write, commit, then mark NOT_MODIFIED) but calls write() instead of update().
        /// An invalid line is skipped without an exception.
        /// </summary>
        public void writeReservaLinea(ReservaLinea reservas)
        {
            if (isValidReservaLinea(reservas))
            {
                try
                {
                    getInstance().beginTransaction();
                    ReservasDataBase reservasDataBase = objectToObjectDataBase(reservas);

                    // If write() throws, for example because the key already exists, the catch
                    // below rolls back and the line keeps its previous PersistenceState.
                    reservasDataBase.write();
                    getInstance().commitTransaction();
                    reservas.PersistenceState = Core.PersistenceStateEnum.NOT_MODIFIED;
                }
                catch (Persistence.PersistenceException exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);

                }
            }
        }

        /// <summary>
        /// Delegates to ReservaLinea.IsValid(). Both updateReservaLinea and writeReservaLinea gate
        /// on this, so changing it changes which lines can be saved at all.
        /// </summary>
        public bool isValidReservaLinea(ReservaLinea reservas)
        {
            return reservas.IsValid();
        }


        /// <summary>
        /// Deletes a line by its three-part key inside its own transaction. The record is built
        /// from the key setters alone, so no other field has to be loaded first.
        /// </summary>
        public void deleteReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion)
        {
            try
            {
                getInstance().beginTransaction();
                ReservasDataBase reservasDataBase = new ReservasDataBase(dataBaseAccess);

                reservasDataBase.setEMIBCOD(codigoEmpresa);
                reservasDataBase.setRENRO(numeroReserva);
                reservasDataBase.setREREN(numeroRenovacion);
                reservasDataBase.delete();
                // Commit happens only after delete() returns. Any exception from delete() or
                // commit reaches a catch that rolls back before rethrowing.
                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);

            }
        }

        /// <summary>
        /// Deletes through the key overload, then marks the object deleted. setDeleted runs only if
        /// the database delete returned, so after a failure the object is not flagged as deleted.
        /// </summary>
        public void deleteReservaLinea(ReservaLinea reservas)
        {
            deleteReservaLinea(reservas.CodigoEmpresa, reservas.NumeroReserva, reservas.NumeroRenovacion);
            reservas.setDeleted();


        }
        /// <summary>
        /// Tries to lock the stored record for the given line and reports the outcome as a
        /// LockingResult instead of throwing in the expected cases. On LOCK_OK the method neither
        /// commits nor rolls back, so the transaction begun here stays open when it returns.
        /// </summary>
        public LockingResult lockReservaLinea(ReservaLinea reservas, bool bUpdate)
        {
            // Every path that returns normally overwrites this value: OK, DELETED or LOCKED from
            // the branches, or LOCKED from the OrathorException handler. The initial value only
            // gives result a definite assignment.
            LockingResult result = LockingResult.LOCK_UNKNOW_ERROR;
            try
            {
                getInstance().beginTransaction();

                // The lock record is built from the whole line, not just its key.
                ReservasDataBase reservasDataBase = objectToObjectDataBase(reservas);
                if (!reservasDataBase.Lock())
                {
                    // Rollback runs before the existence check, so existsReservaLinea queries
                    // outside the failed lock's transaction. Example: Lock() returns false and
                    // exists reports no row, giving LOCK_RECORD_DELETED. If exists finds the row,
                    // the result is LOCK_RECORD_LOCKED.
                    getInstance().rollbackTransaction();
                    if (!existsReservaLinea(reservas.CodigoEmpresa, reservas.NumeroReserva, reservas.NumeroRenovacion))
                    {
                        result = LockingResult.LOCK_RECORD_DELETED;
                    }
                    else
                    {
                        result = LockingResult.LOCK_RECORD_LOCKED;
                    }
                }
                else
                    result = LockingResult.LOCK_OK;

            }
            catch (Persistence.PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);

            }


            catch (OrathorException exception)
            {
                // An OrathorException reaches here, for example one rethrown by
                // existsReservaLinea. The transaction is rolled back, and the message is then
                // tested for the text ORA-00054.
                getInstance().rollbackTransaction();
                // Only a message containing ORA-00054 turns into LOCK_RECORD_LOCKED. Any other
                // OrathorException is wrapped again and rethrown. This handler must come before
                // catch (Exception), which would otherwise take these exceptions first.
                if (!(exception.Message.Contains("ORA-00054")))
                    throw new OrathorException(exception.Message, exception);
                else
                    result = LockingResult.LOCK_RECORD_LOCKED;
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            return result;
        }

        /// <summary>
        /// Loads lines chosen by readByDesc for searchText and rows, and maps each to a
        /// ReservaLinea marked NOT_MODIFIED. An empty read gives an empty container.
        /// </summary>
        public BusinessContainer<ReservaLinea> readReservaLineas(string searchText, int rows)
        {
            try
            {
                ReservasDataBaseContainer reservaDataBaseContainer = new ReservasDataBaseContainer(dataBaseAccess);
                reservaDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ReservaLinea> reservaContainer = new BusinessContainer<ReservaLinea>();
                foreach (ReservasDataBase reservasDataBase in reservaDataBaseContainer)
                {
                    reservaContainer.Add(objectDataBaseToObject(reservasDataBase));

                }
                return reservaContainer;

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns the same lines as readReservaLineas, but as string rows with 94 fixed columns.
        /// Positions 0 to 2 hold the three-part key, and the remaining positions follow the field
        /// order of the ReservasDataBase mapping below.
        /// </summary>
        public string[][] getReservaLineaByDesc(string searchText, int rows)
        {
            try
            {
                ReservasDataBaseContainer reservaDataBaseContainer = new ReservasDataBaseContainer(dataBaseAccess);
                reservaDataBaseContainer.readByDesc(searchText, rows);
                string[][] result = new string[reservaDataBaseContainer.Count][];
                int indice = 0;
                foreach (ReservasDataBase reservasDataBase in reservaDataBaseContainer)
                {
                    // An array of 94 holds indices 0 to 93, and 93 is CodigoTerminacion. A new
                    // column needs this size raised first; writing index 94 into this array throws
                    // IndexOutOfRangeException.
                    string[] registro = new string[94];
                    // String getters are stored as returned and can leave null cells. Numeric and
                    // other non-string getters go through ToString(), so dates and amounts come
                    // back in their default string form.
                    registro[0] = reservasDataBase.getEMIBCOD();
                    registro[1] = reservasDataBase.getRENRO().ToString();
                    registro[2] = reservasDataBase.getREREN().ToString();
                    registro[3] = reservasDataBase.getREPRCOD();
                    registro[4] = reservasDataBase.getREULTXT().ToString();
                    registro[5] = reservasDataBase.getRECIFEC().ToString();
                    registro[6] = reservasDataBase.getRENROVTONU().ToString();
                    registro[7] = reservasDataBase.getREINTFIN().ToString();
                    registro[8] = reservasDataBase.getREIVA();
                    registro[9] = reservasDataBase.getREF2ULT().ToString();
                    registro[10] = reservasDataBase.getREF2BANC();
                    registro[11] = reservasDataBase.getREF2AGEC();
                    registro[12] = reservasDataBase.getREF2CTA();
                    registro[13] = reservasDataBase.getREMODFEC().ToString();
                    registro[14] = reservasDataBase.getREF2DC();
                    registro[15] = reservasDataBase.getREULTI().ToString();
                    registro[16] = reservasDataBase.getREEST();
                    registro[17] = reservasDataBase.getREFFIN().ToString();
                    registro[18] = reservasDataBase.getREULAB1().ToString();
                    registro[19] = reservasDataBase.getREIMPIND().ToString();
                    registro[20] = reservasDataBase.getREULPRO().ToString();
                    registro[21] = reservasDataBase.getREF4IMP().ToString();
                    registro[22] = reservasDataBase.getREF4ULT().ToString();
                    registro[23] = reservasDataBase.getREF4BANC();
                    registro[24] = reservasDataBase.getREF4AGEC();
                    registro[25] = reservasDataBase.getREF4CTA();
                    registro[26] = reservasDataBase.getREF4DC();
                    registro[27] = reservasDataBase.getREULSE().ToString();
                    registro[28] = reservasDataBase.getREFREV().ToString();
                    registro[29] = reservasDataBase.getREVCOD();
                    registro[30] = reservasDataBase.getREPRPVP().ToString();
                    registro[31] = reservasDataBase.getRESCR();
                    registro[32] = reservasDataBase.getRECDIR();
                    registro[33] = reservasDataBase.getRECCP().ToString();
                    registro[34] = reservasDataBase.getRESERFCON();
                    registro[35] = reservasDataBase.getRENROFCON().ToString();
                    registro[36] = reservasDataBase.getREULCO().ToString();
                    registro[37] = reservasDataBase.getRETIPCON();
                    registro[38] = reservasDataBase.getRESERFHI();
                    registro[39] = reservasDataBase.getRENROFHI().ToString();
                    registro[40] = reservasDataBase.getRESERFF4();
                    registro[41] = reservasDataBase.getRENROFF4().ToString();
                    registro[42] = reservasDataBase.getREF4SUB().ToString();
                    registro[43] = reservasDataBase.getREF4FESC().ToString();
                    registro[44] = reservasDataBase.getREF5ULT().ToString();
                    registro[45] = reservasDataBase.getREF5BANC();
                    registro[46] = reservasDataBase.getREF5AGEC();
                    registro[47] = reservasDataBase.getREF5CTA();
                    registro[48] = reservasDataBase.getREF5DC();
                    registro[49] = reservasDataBase.getREF5FIIMP().ToString();
                    registro[50] = reservasDataBase.getREF5FIFEC().ToString();
                    registro[51] = reservasDataBase.getREF5PSUBV().ToString();
                    registro[52] = reservasDataBase.getRETIP();
                    registro[53] = reservasDataBase.getRECOTIP();
                    registro[54] = reservasDataBase.getRECILUG();
                    registro[55] = reservasDataBase.getRECIHOR().ToString();
                    registro[56] = reservasDataBase.getREF1IMP().ToString();
                    registro[57] = reservasDataBase.getREOBS();
                    registro[58] = reservasDataBase.getREAHFINI().ToString();
                    registro[59] = reservasDataBase.getREAHFFIN().ToString();
                    registro[60] = reservasDataBase.getREAHPDTO().ToString();
                    registro[61] = reservasDataBase.getREAHPPEN().ToString();
                    registro[62] = reservasDataBase.getREAHIMPDTO().ToString();
                    registro[63] = reservasDataBase.getREAHIMPPEN().ToString();
                    registro[64] = reservasDataBase.getREAHIMP().ToString();
                    registro[65] = reservasDataBase.getREINDEM().ToString();
                    registro[66] = reservasDataBase.getREULPA().ToString();
                    registro[67] = reservasDataBase.getRETIPRET();
                    registro[68] = reservasDataBase.getREPROVRET().ToString();
                    registro[69] = reservasDataBase.getREPORRET().ToString();
                    registro[70] = reservasDataBase.getRECGIBI();
                    registro[71] = reservasDataBase.getRECGCOM();
                    registro[72] = reservasDataBase.getRECGOTR();
                    registro[73] = reservasDataBase.getRESUBALQ();
                    registro[74] = reservasDataBase.getREFICO().ToString();
                    registro[75] = reservasDataBase.getREFFCO().ToString();
                    registro[76] = reservasDataBase.getREFACT();
                    registro[77] = reservasDataBase.getRETCALC();
                    registro[78] = reservasDataBase.getRENMEN().ToString();
                    registro[79] = reservasDataBase.getRETCOB();
                    registro[80] = reservasDataBase.getRECOBMEN();
                    registro[81] = reservasDataBase.getREFPALQ();
                    registro[82] = reservasDataBase.getREIVAIBI();
                    registro[83] = reservasDataBase.getREIVACOM();
                    registro[84] = reservasDataBase.getREIVAOTR();
                    registro[85] = reservasDataBase.getREIPCULTM();
                    registro[86] = reservasDataBase.getREALBAN();
                    registro[87] = reservasDataBase.getREALAGE();
                    registro[88] = reservasDataBase.getREALDC();
                    registro[89] = reservasDataBase.getREALCTA();
                    registro[90] = reservasDataBase.getRECITES().ToString();
                    registro[91] = reservasDataBase.getREANALQ().ToString();
                    registro[92] = reservasDataBase.getREGRUVEN();
                    registro[93] = reservasDataBase.getCODIGOTERMINACION().ToString();
                    // Each row is stored at the current index before indice advances, so rows keep
                    // the container's enumeration order.
                    result[indice] = registro;
                    indice++;

                }
                return result;

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Builds a key table with three columns per row: company code, reservation number and
        /// renewal number, in the same positions as getReservaLineaByDesc. A caller can pass these
        /// values to readReservaLinea, existsReservaLinea or deleteReservaLinea.
        /// </summary>
        public string[][] getKeysReservaLinea()
        {
            try
            {
                ReservasDataBaseContainer reservasDataBaseContainer = new ReservasDataBaseContainer(dataBaseAccess);
                // As in getKeysReserva, this calls readByDesc with an empty search text and zero
                // rows. The rows returned depend on how readByDesc treats those arguments.
                reservasDataBaseContainer.readByDesc("", 0);
                string[][] result = new string[reservasDataBaseContainer.Count][];
                int indice = 0;
                foreach (ReservasDataBase reservasDataBase in reservasDataBaseContainer)
                {
                    string[] registro = new string[3];
                    registro[0] = reservasDataBase.getEMIBCOD();
                    registro[1] = reservasDataBase.getRENRO().ToString();
                    registro[2] = reservasDataBase.getREREN().ToString();
                    result[indice] = registro;
                    indice++;

                }
                return result;

            }
            catch (Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Copies every ReservasDataBase column into the matching ReservaLinea property. Properties
        /// and getters are paired one to one, as in getReservaLineaByDesc. When a column is added,
        /// this mapping, the 94-column table and the record's setters all need the same field.
        /// </summary>
        private ReservaLinea objectDataBaseToObject(ReservasDataBase reservasDataBase)
        {
            ReservaLinea reservaLinea = new ReservaLinea();
            reservaLinea.CodigoEmpresa = reservasDataBase.getEMIBCOD();
            reservaLinea.NumeroReserva = reservasDataBase.getRENRO();
            reservaLinea.NumeroRenovacion = reservasDataBase.getREREN();
            reservaLinea.CodigoProducto = reservasDataBase.getREPRCOD();
            reservaLinea.UltimaLinea = reservasDataBase.getREULTXT();
            reservaLinea.FechaCita = reservasDataBase.getRECIFEC();
            reservaLinea.NumeroVtoNuevo = reservasDataBase.getRENROVTONU();
            reservaLinea.InteresFinanciamiento = reservasDataBase.getREINTFIN();
            reservaLinea.Iva = reservasDataBase.getREIVA();
            reservaLinea.UltimaRenovacionF2 = reservasDataBase.getREF2ULT();
            reservaLinea.BancoF2 = reservasDataBase.getREF2BANC();
            reservaLinea.AgenciaF2 = reservasDataBase.getREF2AGEC();
            reservaLinea.CuentaF2 = reservasDataBase.getREF2CTA();
            reservaLinea.FechaModificacion = reservasDataBase.getREMODFEC();
            reservaLinea.DigitoControlF2 = reservasDataBase.getREF2DC();
            reservaLinea.NumeroUltimoTitular = reservasDataBase.getREULTI();
            reservaLinea.EstadoReserva = reservasDataBase.getREEST();
            reservaLinea.FechaFinValidez = reservasDataBase.getREFFIN();
            reservaLinea.NumeroUltimaLineaAbono = reservasDataBase.getREULAB1();
            reservaLinea.ImporteIndemnizacion = reservasDataBase.getREIMPIND();
            reservaLinea.UltimaLineaProvision = reservasDataBase.getREULPRO();
            reservaLinea.ImporteApartirEntrega = reservasDataBase.getREF4IMP();
            reservaLinea.UltimaRenovacionF4 = reservasDataBase.getREF4ULT();
            reservaLinea.BancoF4 = reservasDataBase.getREF4BANC();
            reservaLinea.AgenciaF4 = reservasDataBase.getREF4AGEC();
            reservaLinea.CuentaF4 = reservasDataBase.getREF4CTA();
            reservaLinea.DigitoControlF4 = reservasDataBase.getREF4DC();
            reservaLinea.UltimaSenal = reservasDataBase.getREULSE();
            reservaLinea.FechaReserva = reservasDataBase.getREFREV();
            reservaLinea.Vendedor = reservasDataBase.getREVCOD();
            reservaLinea.PrecioProducto = reservasDataBase.getREPRPVP();
            reservaLinea.EstadoEscritura = reservasDataBase.getRESCR();
            reservaLinea.DireccionCorrespondencia = reservasDataBase.getRECDIR();
            reservaLinea.CPostalCorrespondencia = reservasDataBase.getRECCP();
            reservaLinea.SerieFacturaContado = reservasDataBase.getRESERFCON();
            reservaLinea.NumeroFacturaContado = reservasDataBase.getRENROFCON();
            // ReUlCo keeps the column's own letters as its property name.
            reservaLinea.ReUlCo = reservasDataBase.getREULCO();
            reservaLinea.TipoContabilizacion = reservasDataBase.getRETIPCON();
            reservaLinea.SerieFacturaHipoteca = reservasDataBase.getRESERFHI();
            reservaLinea.NumeroFacturaHipoteca = reservasDataBase.getRENROFHI();
            reservaLinea.SerieFacturaLF4 = reservasDataBase.getRESERFF4();
            reservaLinea.NumeroFacturaLF4 = reservasDataBase.getRENROFF4();
            reservaLinea.ImporteSubvenciones = reservasDataBase.getREF4SUB();
            reservaLinea.ImporteFirmaEscritura = reservasDataBase.getREF4FESC();
            reservaLinea.UltimoRecibo = reservasDataBase.getREF5ULT();
            reservaLinea.BancoF5 = reservasDataBase.getREF5BANC();
            reservaLinea.AgenciaF5 = reservasDataBase.getREF5AGEC();
            reservaLinea.CuentaF5 = reservasDataBase.getREF5CTA();
            reservaLinea.DigitoControlF5 = reservasDataBase.getREF5DC();
            reservaLinea.ImporteFianza = reservasDataBase.getREF5FIIMP();
            reservaLinea.FechaFianza = reservasDataBase.getREF5FIFEC();
            reservaLinea.PorcentajeSubvencion = reservasDataBase.getREF5PSUBV();
            reservaLinea.TipoReserva = reservasDataBase.getRETIP();
            reservaLinea.ContratoTipo = reservasDataBase.getRECOTIP();
            reservaLinea.LugarCita = reservasDataBase.getRECILUG();
            reservaLinea.HoraCita = reservasDataBase.getRECIHOR();
            reservaLinea.ImporteFirma = reservasDataBase.getREF1IMP();
            reservaLinea.Observaciones = reservasDataBase.getREOBS();
            reservaLinea.FechaInicioAnticipoHipoteca = reservasDataBase.getREAHFINI();
            reservaLinea.FechaFinAnticipoHipoteca = reservasDataBase.getREAHFFIN();
            reservaLinea.PorcDctoAnticipoHIpoteca = reservasDataBase.getREAHPDTO();
            reservaLinea.PorcPenalizacionAnticipoHIpoteca = reservasDataBase.getREAHPPEN();
            reservaLinea.ImporteDtoAnticipoHipoteca = reservasDataBase.getREAHIMPDTO();
            reservaLinea.ImportePenalizacionAnticipoHipoteca = reservasDataBase.getREAHIMPPEN();
            reservaLinea.ImporteAnticipoHipoteca = reservasDataBase.getREAHIMP();
            reservaLinea.Indemnizacion = reservasDataBase.getREINDEM();
            reservaLinea.UltimoPago = reservasDataBase.getREULPA();
            reservaLinea.TipoRetencion = reservasDataBase.getRETIPRET();
            reservaLinea.ProvinciaRetencion = reservasDataBase.getREPROVRET();
            reservaLinea.PorcentajeRetencion = reservasDataBase.getREPORRET();
            reservaLinea.SeCobraIBI = reservasDataBase.getRECGIBI();
            reservaLinea.SeCobraComunidad = reservasDataBase.getRECGCOM();
            reservaLinea.SeCobraOtros = reservasDataBase.getRECGOTR();
            reservaLinea.SeAplicaSubvencion = reservasDataBase.getRESUBALQ();
            reservaLinea.FechaInicioContrato = reservasDataBase.getREFICO();
            reservaLinea.FechaFinContrato = reservasDataBase.getREFFCO();
            reservaLinea.FechaActIPCPorcSubvencion = reservasDataBase.getREFACT();
            reservaLinea.TipoCalculoCuotasAlquiler = reservasDataBase.getRETCALC();
            reservaLinea.NumeroMensualidadesFianza = reservasDataBase.getRENMEN();
            reservaLinea.TipoCobro = reservasDataBase.getRETCOB();
            reservaLinea.CobroMensualidad = reservasDataBase.getRECOBMEN();
            reservaLinea.FormaPagoAlquiler = reservasDataBase.getREFPALQ();
            reservaLinea.SeAplicaIvaIBI = reservasDataBase.getREIVAIBI();
            reservaLinea.SeAplicaIvaCom = reservasDataBase.getREIVACOM();
            reservaLinea.SeAplicaIvaOtrosGastos = reservasDataBase.getREIVAOTR();
            reservaLinea.IPCUltimoMesActualizado = reservasDataBase.getREIPCULTM();
            reservaLinea.BancoDom = reservasDataBase.getREALBAN();
            reservaLinea.AgenciaDom = reservasDataBase.getREALAGE();
            reservaLinea.DigitoControlDom = reservasDataBase.getREALDC();
            reservaLinea.CuentaDom = reservasDataBase.getREALCTA();
            reservaLinea.FechaCitaciónFirmaEscritura = reservasDataBase.getRECITES();
            reservaLinea.FechaAnulaciónAlquiler = reservasDataBase.getREANALQ();
            reservaLinea.CodigoGrupoVendedor = reservasDataBase.getREGRUVEN();
            reservaLinea.CodigoTerminacion = reservasDataBase.getCODIGOTERMINACION();
            // Setting NOT_MODIFIED last means none of the assignments above leaves a freshly read
            // line looking changed. A line only becomes dirty through later edits by the caller.
            reservaLinea.PersistenceState = Core.PersistenceStateEnum.NOT_MODIFIED;
            return reservaLinea;
        }




    }
}

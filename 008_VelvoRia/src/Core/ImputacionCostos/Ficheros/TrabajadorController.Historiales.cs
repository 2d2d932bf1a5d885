/*
 * Stores three kinds of per-worker child records: company history (Trabaja1DataBase, keyed by
 * worker code and start date), medical history (Trabaja3DataBase, keyed by worker code and
 * TRACODL1 line) and courses (Trabaja4DataBase, keyed by worker code and TRACODL2 line). Business
 * objects become row objects through overloaded objectToObjectDataBase methods, and rows come back
 * through objectDataBaseToObject. The public write, update and delete methods each wrap one row
 * operation in a transaction from getInstance(), committing on success and rolling back on
 * failure. The Internal variants do the same operation without touching the transaction, so they
 * belong inside a transaction the caller already began. Failures are rewrapped as
 * OrathorException, and a PersistenceException's PropagateToUI flag picks ActionOnCatch.PROPAGATE
 * or ADD_EXTERNAL_ERROR, which later decides whether the message is attached to the object's
 * CodTrabajador field.
 */
#region using

using System;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using POINT = System.Drawing.Point;
using SIZE = System.Drawing.Size;
using System.Linq;

#endregion

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    internal partial class TrabajadorController : BaseController
    {
        /// <summary>
        /// Deletes one company-history row in its own transaction. Only the key fields TRAORDEN and
        /// TRAFEAL are set on the row object, so the delete is addressed by worker code plus start
        /// date and the other columns are never filled.
        /// </summary>
        public void deleteHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            try
            {
                // The transaction is opened before the row object is built so that the delete and
                // the commit form one unit; each catch below rolls it back before rethrowing.
                this.getInstance().beginTransaction();
                Trabaja1DataBase trabajador1 = new Trabaja1DataBase(dataBaseAccess);
                trabajador1.setTRAORDEN(codTrabajdor);
                trabajador1.setTRAFEAL(fechaAlta);
                trabajador1.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                // PropagateToUI true becomes PROPAGATE, which the object overload turns into a
                // field error on CodTrabajador; false becomes ADD_EXTERNAL_ERROR, and the object
                // is left without an error.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                // Non-persistence failures are wrapped without an action, so the object overload
                // attaches nothing for them either.
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Deletes by the object's own key and calls setDeleted only after the delete and commit
        /// succeeded, so a failed delete leaves the object in its previous state.
        /// </summary>
        public void deleteHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            try
            {
                deleteHistorialEmpresa(trabajador1.CodTrabajador, trabajador1.FechaAlta);
                trabajador1.setDeleted();

            }
            catch (OrathorException e)
            {
                // Only PROPAGATE errors are attached to the object, under CodTrabajador; the
                // exception is rethrown in both cases, so the caller still sees the failure.
                if (e.Action == ActionOnCatch.PROPAGATE)
                {
                    trabajador1.AddExternalError("CodTrabajador", e.Message);
                }

                throw e;
            }

        }

        /// <summary>
        /// Inserts a company-history row without opening a transaction, so the caller must already
        /// have one. An object that fails isValidHistorialEmpresa is skipped with no exception, and
        /// if a row with the same key already exists it is left unchanged rather than updated.
        /// </summary>
        private void writeHistorialEmpresaInternal(HistorialEmpresa empresa)
        {
            if (isValidHistorialEmpresa(empresa))
            {
                try
                {
                    Trabaja1DataBase trabajador1 = this.objectToObjectDataBase(empresa);

                    if (!trabajador1.exists())
                    {
                        trabajador1.write();
                    }
                }
                catch (PersistenceException e)
                {
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                    // Unlike the delete path, the write attaches the PROPAGATE message to the
                    // object itself before rethrowing.
                    if (e.PropagateToUI) empresa.AddExternalError("CodTrabajador", e.Message);
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Updates the row built from the object, with no transaction handling and no validity
        /// check. Every exception is wrapped without an ActionOnCatch, so nothing is ever attached
        /// to the object here.
        /// </summary>
        public void updateHistorialEmpresaInternal(HistorialEmpresa trabajador1)
        {
            try
            {
                Trabaja1DataBase trabajador = this.objectToObjectDataBase(trabajador1);
                trabajador.update();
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
        /// Same delete by worker code and start date as the public overload, but without begin,
        /// commit or rollback; the caller owns the transaction, and the PropagateToUI mapping is
        /// kept so the caller can still react to it.
        /// </summary>
        public void deleteHistorialEmpresaInternal(int codTrabajdor, DateTime fechaAlta)
        {
            try
            {

                Trabaja1DataBase trabajador1 = new Trabaja1DataBase(dataBaseAccess);
                trabajador1.setTRAORDEN(codTrabajdor);
                trabajador1.setTRAFEAL(fechaAlta);
                trabajador1.delete();
            }
            catch (PersistenceException e)
            {
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Begins a transaction and tries to lock the row that matches the object's key. On success
        /// it returns OK and leaves the transaction open, so the lock is held until the caller
        /// commits or rolls back. When Lock returns false the transaction is rolled back and an
        /// existence check tells NOT_FOUND apart from LOCKED.
        /// </summary>
        public LockingResult lockHistorialEmpresa(HistorialEmpresa trabajador1, bool bUpdate)
        {
            LockingResult result = LockingResult.UNKNOWN;
            try
            {
                this.getInstance().beginTransaction();

                Trabaja1DataBase trabajadorDB1 = this.objectToObjectDataBase(trabajador1);

                if (!trabajadorDB1.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    // This check runs after the rollback, so it reads outside the transaction that
                    // tried the lock.
                    if (!existsHistorialEmpresa(trabajador1.CodTrabajador, trabajador1.FechaAlta))
                    {
                        result = LockingResult.NOT_FOUND;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    result = LockingResult.OK;
                }

            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's resource-busy error for a lock requested without waiting;
                // a message containing it means another session holds the row, so it is reported
                // as LOCKED instead of thrown. Any other OrathorException is wrapped again and
                // rethrown.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                result = LockingResult.LOCKED;

            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;

        }

        /// <summary>
        /// Reads company-history rows that readByDesc matches for searchText, limited by rows, and
        /// maps each to a business object marked PERSISTENT. When nothing matches, an empty
        /// container is returned.
        /// </summary>
        public BusinessContainer<HistorialEmpresa> readHistorialEmpresa(string searchText, int rows)
        {
            try
            {
                Trabaja1DataBaseContainer trabajador1DBContainer = new Trabaja1DataBaseContainer(dataBaseAccess);
                trabajador1DBContainer.readByDesc(searchText, rows);
                BusinessContainer<HistorialEmpresa> masterContainer = new BusinessContainer<HistorialEmpresa>();


                foreach (Trabaja1DataBase i in trabajador1DBContainer)
                {
                    HistorialEmpresa tiposIVA = objectDataBaseToObject(i);
                    masterContainer.Add(tiposIVA);

                }

                return masterContainer;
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
        /// Copies every column into a new HistorialEmpresa: the TRAORDEN and TRAFEAL key, end date,
        /// company, normal and Saturday hours, the four TRAIMP cost amounts and the four TRATIMP
        /// payroll amounts. The object is marked PERSISTENT because it was read from a stored row.
        /// </summary>
        private HistorialEmpresa objectDataBaseToObject(Trabaja1DataBase trabaja1DataBase)
        {
            HistorialEmpresa historialEmpresa = new HistorialEmpresa();
            historialEmpresa.CodTrabajador = trabaja1DataBase.getTRAORDEN();
            historialEmpresa.FechaAlta = trabaja1DataBase.getTRAFEAL();
            historialEmpresa.FechaBaja = trabaja1DataBase.getTRAFEBA();
            historialEmpresa.Empresa = trabaja1DataBase.getTRAEMP();
            historialEmpresa.Horas = trabaja1DataBase.getTRAHORN();
            historialEmpresa.HorasSabado = trabaja1DataBase.getTRAHORS();
            historialEmpresa.CostoHorasNormales = trabaja1DataBase.getTRAIMPNOR();
            historialEmpresa.CostoHorasExtras = trabaja1DataBase.getTRAIMPEX();
            historialEmpresa.CostoHorasNocturnas = trabaja1DataBase.getTRAIMPNOC();
            historialEmpresa.CostoHorasFestivas = trabaja1DataBase.getTRAIMPFES();
            historialEmpresa.NominaHorasNormales = trabaja1DataBase.getTRATIMPNOR();
            historialEmpresa.NominaHorasExtras = trabaja1DataBase.getTRATIMPEX();
            historialEmpresa.NominaHorasNocturnas = trabaja1DataBase.getTRATIMPNOC();
            historialEmpresa.NominaHorasFestivas = trabaja1DataBase.getTRATIMPFES();
            historialEmpresa.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return historialEmpresa;

        }

        /// <summary>
        /// Reverse of the mapping above, field for field. It neither reads nor changes
        /// PersistenceState; the result is a new row object bound to dataBaseAccess on which
        /// callers run exists, write, update, delete or Lock.
        /// </summary>
        private Trabaja1DataBase objectToObjectDataBase(HistorialEmpresa trabajador1)
        {
            Trabaja1DataBase trabajador1DataBase = new Trabaja1DataBase(dataBaseAccess);
            trabajador1DataBase.setTRAORDEN(trabajador1.CodTrabajador);
            trabajador1DataBase.setTRAFEAL(trabajador1.FechaAlta);
            trabajador1DataBase.setTRAFEBA(trabajador1.FechaBaja);
            trabajador1DataBase.setTRAEMP(trabajador1.Empresa);
            trabajador1DataBase.setTRAHORN(trabajador1.Horas);
            trabajador1DataBase.setTRAHORS(trabajador1.HorasSabado);
            trabajador1DataBase.setTRAIMPNOR(trabajador1.CostoHorasNormales);
            trabajador1DataBase.setTRAIMPEX(trabajador1.CostoHorasExtras);
            trabajador1DataBase.setTRAIMPNOC(trabajador1.CostoHorasNocturnas);
            trabajador1DataBase.setTRAIMPFES(trabajador1.CostoHorasFestivas);
            trabajador1DataBase.setTRATIMPNOR(trabajador1.NominaHorasNormales);
            trabajador1DataBase.setTRATIMPEX(trabajador1.NominaHorasExtras);
            trabajador1DataBase.setTRATIMPNOC(trabajador1.NominaHorasNocturnas);
            trabajador1DataBase.setTRATIMPFES(trabajador1.NominaHorasFestivas);
            return trabajador1DataBase;
        }


        /// <summary>
        /// Returns a new, empty medical-history object; nothing is read or written.
        /// </summary>
        public HistorialMedico createHistorialMedico()
        {
            return new HistorialMedico();
        }

        /// <summary>
        /// Checks for a row by worker code and TRACODL1 line; lockHistorialMedico relies on this to
        /// tell NOT_FOUND from LOCKED.
        /// </summary>
        public bool existsHistorialMedico(int codTrabajador, int linea)
        {
            try
            {
                Trabaja3DataBase trabajador3DB = new Trabaja3DataBase(dataBaseAccess);
                trabajador3DB.setTRAORDEN(codTrabajador);
                trabajador3DB.setTRACODL1(linea);
                return trabajador3DB.exists();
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

        public HistorialMedico readHistorialMedico(int codTrabajador, int linea)
        {
            try
            {
                Trabaja3DataBase trabajador3DB = new Trabaja3DataBase(dataBaseAccess);
                trabajador3DB.setTRAORDEN(codTrabajador);
                trabajador3DB.setTRACODL1(linea);

                // A missing row yields null rather than an exception; a found row is mapped and
                // marked PERSISTENT.
                if (!trabajador3DB.read()) return null;

                HistorialMedico trabajador3 = objectDataBaseToObject(trabajador3DB);

                return trabajador3;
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
        /// Wraps readHistorialMedicos for callers that want a result object instead of an
        /// exception. On success Count equals the number of records read and IsSuccess is true. On
        /// any exception it returns the helper's result, built from a translated message, the user
        /// code, the connection string and the exception, and does not throw.
        /// </summary>
        public BusinessReadResult<HistorialMedico> processReadHistorialMedicos(int codTrabajdor)
        {
            BusinessReadResult<HistorialMedico> readResult = null;
            try
            {
                BusinessContainer<HistorialMedico> al = readHistorialMedicos(codTrabajdor);
                readResult = new BusinessReadResult<HistorialMedico>();
                readResult.Count = al.Count;
                foreach (HistorialMedico trabajador3 in al)
                {
                    readResult.Objects.Add(trabajador3);
                }
                readResult.IsSuccess = true;
            }
            catch(Exception e)
            {
                readResult=BusinessResultHelper<HistorialMedico>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los historiales medicos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString,e);
            }

            return readResult;

        }

        /// <summary>
        /// Reads every medical-history row of one worker through readByCodTrabajador; a worker
        /// without records yields an empty container, not null.
        /// </summary>
        public BusinessContainer<HistorialMedico> readHistorialMedicos(int codTrabajdor)
        {
            BusinessContainer<HistorialMedico> reconocimientos = new BusinessContainer<HistorialMedico>();
            try
            {
                Trabaja3DataBaseContainer trabajadores = new Trabaja3DataBaseContainer(dataBaseAccess);
                trabajadores.readByCodTrabajador(codTrabajdor);
                foreach (Trabaja3DataBase trabajador in trabajadores)
                {

                    reconocimientos.Add(objectDataBaseToObject(trabajador));
                }

                return reconocimientos;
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
        /// Validation is delegated entirely to the object's own IsValid.
        /// </summary>
        private bool isValidHistorialMedico(HistorialMedico reconocimiento)
        {
            return reconocimiento.IsValid();
        }

        /// <summary>
        /// Updates one medical-history row in its own transaction. An invalid object is skipped
        /// with no exception. PersistenceState becomes PERSISTENT only after the commit returns, so
        /// a failed commit leaves the state as it was.
        /// </summary>
        public void updateHistorialMedico(HistorialMedico trabajador3)
        {
            if (isValidHistorialMedico(trabajador3))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Trabaja3DataBase trabajador ;
                    trabajador=objectToObjectDataBase(trabajador3);
                    trabajador.update();
                    this.getInstance().commitTransaction();
                    trabajador3.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

        }

        /// <summary>
        /// Inserts in its own transaction using NroLinea exactly as the object holds it, whereas
        /// writeHistorialMedicoInternal assigns a new line first. An invalid object is skipped with
        /// no exception; a PROPAGATE failure is attached to CodTrabajador before the rethrow.
        /// </summary>
        public void writeHistorialMedico(HistorialMedico trabajador3)
        {
            if (isValidHistorialMedico(trabajador3))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Trabaja3DataBase trabajador;
                    trabajador=objectToObjectDataBase(trabajador3);
                    trabajador.write();
                    this.getInstance().commitTransaction();
                    trabajador3.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                    if(e.PropagateToUI)trabajador3.AddExternalError("CodTrabajador", e.Message);
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

        }
        /// <summary>
        /// Deletes by worker code and line in its own transaction, with the same rollback and
        /// PropagateToUI mapping as the company-history delete.
        /// </summary>
        public void deleteHistorialMedico(int codTrabajador,int linea)
        {
            try
            {
                this.getInstance().beginTransaction();

                Trabaja3DataBase trabajador3 = new Trabaja3DataBase(dataBaseAccess);
                trabajador3.setTRAORDEN(codTrabajador);
                trabajador3.setTRACODL1(linea);
                trabajador3.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Marks the object deleted only when the delete succeeded; PROPAGATE errors are attached
        /// to CodTrabajador, and the exception is rethrown either way.
        /// </summary>
        public void deleteHistorialMedico(HistorialMedico trabajador3)
        {
            try
            {
                deleteHistorialMedico(trabajador3.CodTrabajador,trabajador3.NroLinea);
                trabajador3.setDeleted();

            }
            catch (OrathorException e)
            {
                if (e.Action == ActionOnCatch.PROPAGATE)
                {
                    trabajador3.AddExternalError("CodTrabajador", e.Message);
                }

                throw e;
            }

        }

        /// <summary>
        /// Inserts without a transaction. The line number is overwritten with getHistorialMedicoSec
        /// before validation, so both the check and the row use the new line. For example, if
        /// getHistorialMedicoSec returns 4 for worker 12, the row is written with key (12, 4)
        /// whatever NroLinea held before, and NroLinea stays changed even if validation then fails.
        /// </summary>
        private void writeHistorialMedicoInternal(HistorialMedico trabajador3)
        {
            try
            {
                trabajador3.NroLinea = getHistorialMedicoSec(trabajador3.CodTrabajador);
                if (isValidHistorialMedico(trabajador3))
                {

                    Trabaja3DataBase trabajadorDB3 = this.objectToObjectDataBase(trabajador3);

                    trabajadorDB3.write();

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
        /// Updates without a transaction or validity check; exceptions are wrapped with no action,
        /// so nothing is attached to the object.
        /// </summary>
        private void updateHistorialMedicoInternal(HistorialMedico reconocimiento)
        {
            try
            {
                Trabaja3DataBase trabajador = this.objectToObjectDataBase(reconocimiento);
                trabajador.update();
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
        /// Delete by worker code and line with no transaction handling; the PropagateToUI mapping
        /// is kept for the caller.
        /// </summary>
        private void deleteHistorialMedicoInternal(int codigo, int linea)
        {
            try
            {

                Trabaja3DataBase trabajador3 = new Trabaja3DataBase(dataBaseAccess);
                trabajador3.setTRAORDEN(codigo);
                trabajador3.setTRACODL1(linea);
                trabajador3.delete();
            }
            catch (PersistenceException e)
            {
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same locking flow as lockHistorialEmpresa, keyed on worker code and NroLinea: OK keeps
        /// the transaction open with the lock held, a failed Lock rolls back and checks existence,
        /// and ORA-00054 is reported as LOCKED.
        /// </summary>
        public LockingResult lockHistorialMedico(HistorialMedico trabajador3, bool bUpdate)
        {
            LockingResult result = LockingResult.UNKNOWN;
            try
            {
                this.getInstance().beginTransaction();

                Trabaja3DataBase trabajadorDB3 = this.objectToObjectDataBase(trabajador3);

                if (!trabajadorDB3.Lock())
                {
                   this.getInstance().rollbackTransaction();

                    if (!existsHistorialMedico(trabajador3.CodTrabajador, trabajador3.NroLinea))
                    {
                        result = LockingResult.NOT_FOUND;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    result = LockingResult.OK;
                }

            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                result = LockingResult.LOCKED;

            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;

        }

        /// <summary>
        /// Search read for medical histories through readByDesc, limited by rows; each row becomes
        /// a PERSISTENT object, and no match gives an empty container.
        /// </summary>
        public BusinessContainer<HistorialMedico> readHistorialMedico(string searchText, int rows)
        {
            try
            {
                Trabaja3DataBaseContainer trabajador3DBContainer = new Trabaja3DataBaseContainer(dataBaseAccess);
                trabajador3DBContainer.readByDesc(searchText, rows);
                BusinessContainer<HistorialMedico> masterContainer = new BusinessContainer<HistorialMedico>();


                foreach (Trabaja3DataBase i in trabajador3DBContainer)
                {
                    HistorialMedico tiposIVA = objectDataBaseToObject(i);
                    masterContainer.Add(tiposIVA);

                }

                return masterContainer;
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
        /// Maps the key (TRAORDEN, TRACODL1) and the exam date, provider code, result and
        /// next-revision date, and marks the object PERSISTENT.
        /// </summary>
        private HistorialMedico objectDataBaseToObject(Trabaja3DataBase trabaja3DataBase)
        {
            HistorialMedico historialMedico = new HistorialMedico();
            historialMedico.CodTrabajador = trabaja3DataBase.getTRAORDEN();
            historialMedico.NroLinea = trabaja3DataBase.getTRACODL1();
            historialMedico.FechaReconocimiento = trabaja3DataBase.getTRAFECREC();
            historialMedico.CodProveedor = trabaja3DataBase.getTRAPRRCOD();
            historialMedico.ResulRevision = trabaja3DataBase.getTRARESULT();
            historialMedico.FechaProxRevision = trabaja3DataBase.getTRAFECPR();
            historialMedico.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return historialMedico;

        }

        /// <summary>
        /// Reverse mapping of the same six fields; PersistenceState is untouched.
        /// </summary>
        private Trabaja3DataBase objectToObjectDataBase(HistorialMedico trabajador3)
        {
            Trabaja3DataBase trabajador3DataBase = new Trabaja3DataBase(dataBaseAccess);
            trabajador3DataBase.setTRAORDEN(trabajador3.CodTrabajador);
            trabajador3DataBase.setTRACODL1(trabajador3.NroLinea);
            trabajador3DataBase.setTRAFECREC(trabajador3.FechaReconocimiento);
            trabajador3DataBase.setTRAPRRCOD(trabajador3.CodProveedor);
            trabajador3DataBase.setTRARESULT(trabajador3.ResulRevision);
            trabajador3DataBase.setTRAFECPR(trabajador3.FechaProxRevision);
            return trabajador3DataBase;
        }

        /// <summary>
        /// Returns whatever the container computes for the worker, unchanged;
        /// writeHistorialMedicoInternal uses it as the new record's line number.
        /// </summary>
        public int getHistorialMedicoSec(int codTrabajador)
        {
            try
            {
                Trabaja3DataBaseContainer trabajador3DBContainer = new Trabaja3DataBaseContainer(dataBaseAccess);
                return trabajador3DBContainer.getHistorialMedicoSec(codTrabajador);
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
        /// Returns a new, empty course object; nothing is read or written.
        /// </summary>
        public CursoTrabajador createCursoTrabajador()
        {
            return new CursoTrabajador();
        }

        /// <summary>
        /// Courses use TRACODL2 as their line column, not the TRACODL1 used by medical history; the
        /// key is worker code plus that line.
        /// </summary>
        public bool existsCursoTrabajador(int codTrabajador, int linea)
        {
            try
            {
                Trabaja4DataBase trabajador4DB = new Trabaja4DataBase(dataBaseAccess);
                trabajador4DB.setTRAORDEN(codTrabajador);
                trabajador4DB.setTRACODL2(linea);
                return trabajador4DB.exists();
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

        public CursoTrabajador readCursoTrabajador(int codTrabajador, int linea)
        {
            try
            {
                Trabaja4DataBase trabajador4DB = new Trabaja4DataBase(dataBaseAccess);
                trabajador4DB.setTRAORDEN(codTrabajador);
                trabajador4DB.setTRACODL2(linea);

                // A missing row yields null rather than an exception.
                if (!trabajador4DB.read()) return null;

                CursoTrabajador trabajador4 = objectDataBaseToObject(trabajador4DB);


                return trabajador4;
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
        /// Validation is delegated entirely to the object's own IsValid.
        /// </summary>
        private bool isValidCursoTrabajador(CursoTrabajador curso)
        {
            return curso.IsValid();
        }

        /// <summary>
        /// Updates one course row in its own transaction; an invalid object is skipped silently,
        /// and PERSISTENT is set only after the commit returns.
        /// </summary>
        public void updateCursoTrabajador(CursoTrabajador trabajador4)
        {
            if (isValidCursoTrabajador(trabajador4))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Trabaja4DataBase trabajador = objectToObjectDataBase(trabajador4);
                    trabajador.update();
                    this.getInstance().commitTransaction();
                    trabajador4.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a course in its own transaction using the caller's NroLinea; a PROPAGATE failure
        /// is attached to CodTrabajador before the rethrow.
        /// </summary>
        public void writeCursoTrabajador(CursoTrabajador trabajador4)
        {
            if (isValidCursoTrabajador(trabajador4))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Trabaja4DataBase trabajador = this.objectToObjectDataBase(trabajador4);
                    trabajador.write();
                    this.getInstance().commitTransaction();
                    trabajador4.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                    if(e.PropagateToUI)trabajador4.AddExternalError("CodTrabajador", e.Message);
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

        }

        /// <summary>
        /// Deletes one course by worker code and TRACODL2 line in its own transaction, with the
        /// same rollback and PropagateToUI mapping as the other deletes.
        /// </summary>
        public void deleteCursoTrabajador(int codTrabajador, int linea)
        {
            try
            {
                this.getInstance().beginTransaction();

                Trabaja4DataBase trabajador4 = new Trabaja4DataBase(dataBaseAccess);
                trabajador4.setTRAORDEN(codTrabajador);
                trabajador4.setTRACODL2(linea);
                trabajador4.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Marks the course deleted only after a successful delete; PROPAGATE errors are attached
        /// to CodTrabajador and the exception is rethrown.
        /// </summary>
        public void deleteCursoTrabajador(CursoTrabajador trabajador4)
        {
            try
            {
                deleteCursoTrabajador(trabajador4.CodTrabajador,trabajador4.NroLinea);
                trabajador4.setDeleted();

            }
            catch (OrathorException e)
            {
                if (e.Action == ActionOnCatch.PROPAGATE)
                {
                    trabajador4.AddExternalError("CodTrabajador", e.Message);
                }

                throw e;
            }

        }

        /// <summary>
        /// Inserts without a transaction after replacing NroLinea with getCursoTrabajadorSec for
        /// the worker, so validation and the row both see the new line, and the object keeps it
        /// even when validation fails and nothing is written.
        /// </summary>
        private void writeCursoTrabajadorInternal(CursoTrabajador trabajador4)
        {
            try
            {
                trabajador4.NroLinea = getCursoTrabajadorSec(trabajador4.CodTrabajador);
                if (isValidCursoTrabajador(trabajador4))
                {

                    Trabaja4DataBase trabajadorDB4 = this.objectToObjectDataBase(trabajador4);

                    trabajadorDB4.write();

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
        /// Updates a course row without a transaction or validity check; exceptions are wrapped
        /// without an action.
        /// </summary>
        private void updateCursoTrabajadorInternal(CursoTrabajador trabajador4)
        {
            try
            {
                Trabaja4DataBase trabajador = this.objectToObjectDataBase(trabajador4);
                trabajador.update();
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
        /// Deletes a course row without transaction handling; the PropagateToUI mapping is
        /// preserved so the caller decides how to surface the message.
        /// </summary>
        private void deleteCursoTrabajadorInternal(int codTrabajador,int linea)
        {
            try
            {

                Trabaja4DataBase trabajador4 = new Trabaja4DataBase(dataBaseAccess);
                trabajador4.setTRAORDEN(codTrabajador);
                trabajador4.setTRACODL2(linea);
                trabajador4.delete();
            }
            catch (PersistenceException e)
            {
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.ADD_EXTERNAL_ERROR;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
    }
}

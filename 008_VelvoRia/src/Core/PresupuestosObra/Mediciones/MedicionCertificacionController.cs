/*
 * Manages certificates of measured work on a construction budget at three storage levels: a header
 * per certificate (CabCertiDataBase), one measurement row per budget item (MedCertiDataBase) and
 * unit detail lines under each measurement (UniMedCeDataBase). Each level has paired mappers that
 * copy fields between the business object and its row object. Each level also has write, update
 * and delete calls that open and commit their own transaction through getInstance(). Higher-level
 * methods build whole certificates from the budget's chapter tree, from a production measurement
 * or from an earlier certificate. Others rescale quantities by percentage, roll amounts up the
 * chapter tree for display, and turn a header into a sales invoice with due dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Controller over the three certificate tables. It declares no fields of its own and uses only
    /// dataBaseAccess and commonAttributes from BaseController, so every call builds fresh row
    /// objects from its arguments and keeps nothing between calls.
    /// </summary>
    internal class MedicionCertificacionController : BaseController
    {

        public MedicionCertificacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }

        /// <summary>
        /// Returns a new, unsaved certificate object with no fields set; callers fill the key and
        /// data before writing it.
        /// </summary>
        public MedicionCertificacion createMedicionCertificacion()
        {
            return new MedicionCertificacion();
        }

        /// <summary>
        /// Checks for a header row by its three-part key: work code, budget code and certificate
        /// number. Any failure is rethrown as OrathorException with the original exception as its
        /// inner exception, so callers only need to catch that one type.
        /// </summary>
        public Boolean existsMedicionCertificacionCabecera(String obra, String presupuesto, Int32 codigo)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(this.dataBaseAccess);
                objCertiCabecera.setOBRCOD(obra);
                objCertiCabecera.setTPreCod(presupuesto);
                objCertiCabecera.setMedCerCod(codigo);

                return objCertiCabecera.exists();
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Validation is delegated entirely to the object's IsValid. The write and update methods
        /// below skip all work when this returns false: they throw nothing and record no error, so
        /// the caller must check validity itself to tell a skipped call from a saved one.
        /// </summary>
        public Boolean isValidMedicionCertificacion(MedicionCertificacion medicionCertificacion)
        {
            return medicionCertificacion.IsValid();
        }
        /// <summary>
        /// Rewrites every header column from the business object, using
        /// objectToObjectDataBaseCabecera to build the row, inside a transaction of its own.
        /// </summary>
        public void updateMedicionCertificacionCabecera(MedicionCertificacion medicionCertificacion)
        {
            if (this.isValidMedicionCertificacion(medicionCertificacion))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    CabCertiDataBase objCertiCabecera = this.objectToObjectDataBaseCabecera(medicionCertificacion);
                    objCertiCabecera.update();
                    this.getInstance().commitTransaction();

                    // Marked Written only after the commit succeeds. A failed update goes to the
                    // catch blocks first, so the object's persistence state stays as it was.
                    medicionCertificacion.PersistenceState = PersistenceStateEnum.Written;
                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }

        }

        /// <summary>
        /// Changes only the header's date, found by the object's work, budget and certificate key,
        /// leaving every other header column untouched.
        /// </summary>
        public void updateMedicionCertificacionCabeceraFecha(MedicionCertificacion medicionCertificacion)
        {
            if (this.isValidMedicionCertificacion(medicionCertificacion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    CabCertiDataBase objCertiCabecera = new CabCertiDataBase(this.dataBaseAccess);
                    objCertiCabecera.setOBRCOD(medicionCertificacion.Obra);
                    objCertiCabecera.setTPreCod(medicionCertificacion.Presupuesto);
                    objCertiCabecera.setMedCerCod(medicionCertificacion.Codigo);
                    objCertiCabecera.updateFecha(medicionCertificacion.Fecha);

                    this.getInstance().commitTransaction();

                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();

                    // The mapping is inverted on purpose: a persistence error flagged
                    // PropagateToUI becomes NotPropagateToUser, because its message is attached to
                    // the object's "Codigo" field below. It reaches the user through that field
                    // instead of through the exception.
                    ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                    if (exc.PropagateToUI)
                    {
                        medicionCertificacion.AddExternalError("Codigo", exc.Message);
                    }

                    throw new OrathorException(exc.Message, exc, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }

        }

        /// <summary>
        /// Inserts a new header row built from every field of the object. It is used both directly
        /// and by the methods that generate whole certificates.
        /// </summary>
        public void writeMedicionCertificacionCabecera(MedicionCertificacion medicionCertificacion)
        {
            if (this.isValidMedicionCertificacion(medicionCertificacion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    CabCertiDataBase objMedCertiCabecera = this.objectToObjectDataBaseCabecera(medicionCertificacion);
                    objMedCertiCabecera.write();

                    this.getInstance().commitTransaction();

                    medicionCertificacion.PersistenceState = PersistenceStateEnum.Written;
                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                    if (exc.PropagateToUI)
                    {
                        // Attaching the message to the "Codigo" field lets a form show it next to
                        // the certificate number; this happens only for errors flagged
                        // PropagateToUI.
                        medicionCertificacion.AddExternalError("Codigo", exc.Message);
                    }

                    throw new OrathorException(exc.Message, exc, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes one header row by key inside its own transaction. It removes only the header;
        /// eliminarMedicionesCertificacion is the method that clears the dependent rows first.
        /// </summary>
        public void deleteMedicionCertificacionCabecera(String obra, String presupuesto, Int32 codigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(this.dataBaseAccess);
                objCertiCabecera.setOBRCOD(obra);
                objCertiCabecera.setTPreCod(presupuesto);
                objCertiCabecera.setMedCerCod(codigo);
                objCertiCabecera.delete();

                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Object overload. It reuses the key-based delete, then marks the object deleted only if
        /// no exception occurred.
        /// </summary>
        public void deleteMedicionCertificacionCabecera(MedicionCertificacion medicionCertificacion)
        {
            try
            {
                this.deleteMedicionCertificacionCabecera(medicionCertificacion.Obra, medicionCertificacion.Presupuesto,
                                                         medicionCertificacion.Codigo);
                medicionCertificacion.setDeleted();
            }
            catch (OrathorException exc)
            {
                // An error tagged NotPropagateToUser is attached to the object's "Codigo" field
                // before the same exception is rethrown, so callers still see the failure.
                if (exc.Action == ActionOnCatch.NotPropagateToUser)
                    medicionCertificacion.AddExternalError("Codigo", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// Tries to lock one header row and reports why it could not. Lock false with no row left
        /// means RegisterNotExists, Lock false with the row present means RegisterInUse, and an
        /// Oracle busy error also means RegisterInUse. The bUpdate argument is not read.
        /// </summary>
        public LockingResult lockMedicionCertificacionCabecera(MedicionCertificacion medicionCertificacion, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.InternalError;

            try
            {
                // On success the transaction begun here is deliberately left open, not committed,
                // so the lock outlives this call; the caller must end it later with a commit or
                // rollback.
                this.getInstance().beginTransaction();

                CabCertiDataBase objCertiCabecera = this.objectToObjectDataBaseCabecera(medicionCertificacion);

                if (!objCertiCabecera.Lock())
                {
                    // The failed attempt is rolled back first, so the existence check that follows
                    // runs outside the abandoned transaction.
                    this.getInstance().rollbackTransaction();

                    if (!this.existsMedicionCertificacionCabecera(medicionCertificacion.Obra, medicionCertificacion.Presupuesto, medicionCertificacion.Codigo))
                    {
                        lockingResult = LockingResult.RegisterNotExists;
                    }
                    else
                    {
                        lockingResult = LockingResult.RegisterInUse;
                    }
                }
                else
                {
                    lockingResult = LockingResult.OK;
                }

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (OrathorException orathorEx)
            {
                this.getInstance().rollbackTransaction();

                // ORA-00054 is Oracle's "resource busy" error for a lock requested without
                // waiting. Any OrathorException carrying that code, such as one wrapped by the
                // existence check, is treated as "row in use" and not rethrown.
                if (!orathorEx.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(orathorEx.Message, orathorEx);
                }

                lockingResult = LockingResult.RegisterInUse;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }
        /// <summary>
        /// Reads one header by key. It returns null when no row matches, and otherwise a business
        /// object already marked Written by the mapper.
        /// </summary>
        public MedicionCertificacion readMedicionCertificacionCabecera(String obra, String presupuesto, int codigo)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(dataBaseAccess);
                objCertiCabecera.setOBRCOD(obra);
                objCertiCabecera.setTPreCod(presupuesto);
                objCertiCabecera.setMedCerCod(codigo);

                if (!objCertiCabecera.read())
                {
                    return null;
                }
                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(objCertiCabecera);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Text search over headers; searchText and the row limit are passed unchanged to
        /// readByDesc, and each row found is mapped in the order the container yields them.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionCertificacionCabecera(String searchText, Int32 rows)
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readByDesc(searchText, rows);
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objCertiCabecera));
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Wraps readMedicionCertificacionCabByObra for callers that expect a result object, not
        /// exceptions. On success Count equals the number of headers and IsSuccess is true.
        /// </summary>
        public BusinessReadResult<MedicionCertificacion> processReadCertificacionesDeProyecto(String projectId)
        {
            BusinessReadResult<MedicionCertificacion> readResult = null;
            try
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionCertificacionCabByObra(projectId);
                readResult = new BusinessReadResult<MedicionCertificacion>();
                readResult.Count = medicionCollection.Count;
                foreach (MedicionCertificacion medicion in medicionCollection)
                {
                    readResult.Objects.Add(medicion);
                }
                readResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // Any failure is turned into a failed BusinessReadResult built by the helper from
                // a translated message, the user code, the connection string and the exception.
                // Nothing is thrown to the caller.
                readResult = BusinessResultHelper<MedicionCertificacion>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Las certificaciones de proyecto no pudieron leerse, ocurrió un error interno"),
                    this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return readResult;
        }
        /// <summary>
        /// Returns every header stored for one work code, across all its budgets, mapped to
        /// business objects.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionCertificacionCabByObra(String obra)
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readByObra(obra);
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objCertiCabecera));
                }
                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Finds the latest certificate of a project's cost-control budget and returns it in a
        /// result object. A missing certificate is still a success with no objects.
        /// </summary>
        public BusinessReadResult<MedicionCertificacion> processReadUltimaMedicionCertificacion(String projectId)
        {
            BusinessReadResult<MedicionCertificacion> readResult = null;
            try
            {
                String codigoPresupuesto = String.Empty;
                BusinessContainer<Presupuesto> presupuestoCollection = this.getInstance().readPresupuestosByObra(projectId);
                // Takes the first budget of the work whose ObrTPreCos flag is set. If none has it,
                // codigoPresupuesto stays String.Empty and is passed on as is.
                foreach (Presupuesto objPresupuesto in presupuestoCollection)
                {
                    if (objPresupuesto.ObrTPreCos)
                    {
                        codigoPresupuesto = objPresupuesto.TPreCod;
                        break;
                    }
                }
                MedicionCertificacion medicionCertificacion = this.getUltimaMedicionCertificacionCabecera(projectId, codigoPresupuesto);
                readResult = new BusinessReadResult<MedicionCertificacion>();
                readResult.IsSuccess = true;

                // Count and Objects are filled only when a header was found; IsSuccess is already
                // true either way.
                if (medicionCertificacion != null)
                {
                    readResult.Count = 1;
                    readResult.Objects.Add(medicionCertificacion);
                }
            }
            catch (Exception ex)
            {
                readResult = BusinessResultHelper<MedicionCertificacion>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("La certificación de proyecto no pudo leerse, ocurrió un error interno"),
                    this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return readResult;
        }
        /// <summary>
        /// Returns null when no certificate is found for the budget.
        /// </summary>
        public MedicionCertificacion getUltimaMedicionCertificacionCabecera(String sObra, String sPresupuesto)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(dataBaseAccess);
                // readUltimaMedicionCertificacion both runs the query and loads the row object in
                // place, so the same object is mapped right after when it returns true.
                if (!objCertiCabecera.readUltimaMedicionCertificacion(sObra, sPresupuesto))
                {
                    return null;
                }

                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(objCertiCabecera);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Asks the row object to load the certificate before fechaIn for this work and budget,
        /// then maps whatever that row object then holds.
        /// </summary>
        public MedicionCertificacion getAnteriorMedicionCertificacion(String sObra, String sPresupuesto, DateTime fechaIn)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(dataBaseAccess);
                objCertiCabecera.readAnteriorMedicionCertificacion(sObra, sPresupuesto, fechaIn);

                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(objCertiCabecera);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Same as the overload above, with codCertifAnterior also passed to the row query.
        /// </summary>
        public MedicionCertificacion getAnteriorMedicionCertificacion(String sObra, String sPresupuesto, DateTime fechaIn, Int32 codCertifAnterior)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(dataBaseAccess);
                objCertiCabecera.readAnteriorMedicionCertificacion(sObra, sPresupuesto, fechaIn, codCertifAnterior);

                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(objCertiCabecera);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }

        /// <summary>
        /// The total is computed by readTotalMediciones for the date range fechaIni to fechaFin;
        /// this method only wraps its exceptions.
        /// </summary>
        public Decimal getTotalMedicionesCertificacion(String sObra, String sPresupuesto, DateTime fechaIni, DateTime fechaFin)
        {
            try
            {
                CabCertiDataBase objCertiCabecera = new CabCertiDataBase(dataBaseAccess);
                return objCertiCabecera.readTotalMediciones(sObra, sPresupuesto, fechaIni, fechaFin);
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }


        }
        /// <summary>
        /// Returns one string array per header of the work and budget, each holding work code,
        /// budget code, certificate number and date, in that order.
        /// </summary>
        public String[][] getMedicionCertificacionCabeceraByObra(String sObra, String sPresupuesto)
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readByObraPresupuesto(sObra, sPresupuesto);
                // The outer array is sized from the container's Count before iterating, and count
                // is the next free slot; the two must match for every slot to be filled.
                String[][] stringCollection = new String[objCertiCabeceraContainer.Count][];
                Int32 count = 0;
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    String[] stringEntity = new String[4];
                    stringEntity[0] = objCertiCabecera.getOBRCOD();
                    stringEntity[1] = objCertiCabecera.getTPreCod();
                    stringEntity[2] = objCertiCabecera.getMedCerCod().ToString();
                    // ToShortDateString follows the current thread culture, so the same date can
                    // appear as day/month or month/day depending on the caller's settings.
                    stringEntity[3] = objCertiCabecera.getMedCerFech().ToShortDateString();
                    stringCollection[count] = stringEntity;
                    count++;
                }
                return stringCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Same four-column layout as the per-work version, but rows come from the text search with
        /// a row limit passed through.
        /// </summary>
        public String[][] getMedicionCertificacionCabeceraByDesc(String searchText, Int32 rows)
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);
                objCertiCabeceraContainer.readByDesc(searchText, rows);
                String[][] stringCollection = new String[objCertiCabeceraContainer.Count][];
                Int32 count = 0;
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    String[] stringEntity = new String[4];
                    stringEntity[0] = objCertiCabecera.getOBRCOD();
                    stringEntity[1] = objCertiCabecera.getTPreCod();
                    stringEntity[2] = objCertiCabecera.getMedCerCod().ToString();
                    stringEntity[3] = objCertiCabecera.getMedCerFech().ToShortDateString();
                    stringCollection[count] = stringEntity;
                    count++;
                }
                return stringCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds key triples (work, budget, certificate number) for each header that readByDesc
        /// returns when called with an empty search and zero as the row argument.
        /// </summary>
        public String[][] getKeysMedicionCertificacionCabecera()
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readByDesc(String.Empty, 0);
                String[][] stringCollection = new String[objCertiCabeceraContainer.Count][];
                Int32 count = 0;
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    String[] stringEntity = new String[3];
                    stringEntity[0] = objCertiCabecera.getOBRCOD();
                    stringEntity[1] = objCertiCabecera.getTPreCod();
                    stringEntity[2] = objCertiCabecera.getMedCerCod().ToString();

                    stringCollection[count] = stringEntity;
                    count++;
                }
                return stringCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies every header column into a new business object. Linea and the item-level fields
        /// are not set here, since a header row has none. The object is marked Written so later
        /// saves treat it as an existing row.
        /// </summary>
        private MedicionCertificacion objectDataBaseToObject(CabCertiDataBase cabCertiDataBase)
        {
            MedicionCertificacion medicionCert = new MedicionCertificacion();
            medicionCert.Obra = cabCertiDataBase.getOBRCOD();
            medicionCert.Presupuesto = cabCertiDataBase.getTPreCod();
            medicionCert.Codigo = cabCertiDataBase.getMedCerCod();
            medicionCert.UltimaLineaSubfile = cabCertiDataBase.getFinCerNumL();
            medicionCert.IVA = cabCertiDataBase.getFinCerIvaL();
            medicionCert.PorcentajeIVA = cabCertiDataBase.getFinCerIvaP();
            medicionCert.LineaIVA = cabCertiDataBase.getFinCIvaLin();
            medicionCert.ImporteIVABase = cabCertiDataBase.getFinCerIvaB();
            medicionCert.IVATotal = cabCertiDataBase.getFinCerIvaT();
            medicionCert.Fecha = cabCertiDataBase.getMedCerFech();
            medicionCert.UltimaLineaCert = cabCertiDataBase.getMedCerNumL();
            medicionCert.Retencion = cabCertiDataBase.getFinCerRetL();
            medicionCert.LineaRetencion = cabCertiDataBase.getFinCRetLin();
            medicionCert.ImporteRetencion = cabCertiDataBase.getFinCerRetT();
            medicionCert.UltimaLinea = cabCertiDataBase.getFCerNumL();
            medicionCert.EmpresaAsiento = cabCertiDataBase.getMAsiEmp();
            medicionCert.EjercicioAsiento = cabCertiDataBase.getMAsiEje();
            medicionCert.NumeroAsiento = cabCertiDataBase.getMAsiNro();
            medicionCert.SerieFactura = cabCertiDataBase.getMSerFac();
            medicionCert.NumeroFactura = cabCertiDataBase.getMNroFac();
            medicionCert.EmpresaFacturaExceso = cabCertiDataBase.getFinCerEE();
            medicionCert.SerieFacturaExceso = cabCertiDataBase.getFinCerSE();
            medicionCert.NumeroFacturaExceso = cabCertiDataBase.getFinCerNE();
            medicionCert.EmpresaFacturaReformado = cabCertiDataBase.getFinCerER();
            medicionCert.SerieFacturaReformado = cabCertiDataBase.getFinCerSR();
            medicionCert.NúmeroFacturaReformado = cabCertiDataBase.getFinCerNR();
            medicionCert.EmpresaAsientoExceso = cabCertiDataBase.getFinCerEAE();
            medicionCert.EjercicioAsientoExceso = cabCertiDataBase.getFinCerEjAE();
            medicionCert.NumeroAsientoExceso = cabCertiDataBase.getFinCerNAE();
            medicionCert.EmpresaAsientoReformado = cabCertiDataBase.getFinCerEAR();
            medicionCert.EjercicioAsientoReformado = cabCertiDataBase.getFinCerEjAR();
            medicionCert.NumeroAsientoReformado = cabCertiDataBase.getFinCerNAR();
            medicionCert.ImporteRetencionReformado = cabCertiDataBase.getFinCeRetTR();
            medicionCert.BaseImponibleReformado = cabCertiDataBase.getFinCeIvaBR();
            medicionCert.ImporteIVAReformado = cabCertiDataBase.getFinCeIvaTR();
            medicionCert.ImporteRetencionExceso = cabCertiDataBase.getFinCeRetTE();
            medicionCert.BaseImponibleExceso = cabCertiDataBase.getFinCeIvaBE();
            medicionCert.ImporteIVAExceso = cabCertiDataBase.getFinCeIvaTE();
            medicionCert.IvaCodigo = cabCertiDataBase.getFinCeIvaCo();
            medicionCert.Observacion = cabCertiDataBase.getFinCeObs();

            // Marking the object Written tells the rest of the program it mirrors a stored row,
            // not a new one.
            medicionCert.PersistenceState = PersistenceStateEnum.Written;
            return medicionCert;
        }

        /// <summary>
        /// Inverse of the header mapper: builds a row object carrying the key and all header
        /// columns, ready for write, update or Lock.
        /// </summary>
        private CabCertiDataBase objectToObjectDataBaseCabecera(MedicionCertificacion medicionCertificacion)
        {
            CabCertiDataBase objMedCertiCabeceraDB = new CabCertiDataBase(dataBaseAccess);
            objMedCertiCabeceraDB.setOBRCOD(medicionCertificacion.Obra);
            objMedCertiCabeceraDB.setTPreCod(medicionCertificacion.Presupuesto);
            objMedCertiCabeceraDB.setMedCerCod(medicionCertificacion.Codigo);
            objMedCertiCabeceraDB.setFinCerNumL(medicionCertificacion.UltimaLineaSubfile);
            objMedCertiCabeceraDB.setFinCerIvaL(medicionCertificacion.IVA);
            objMedCertiCabeceraDB.setFinCerIvaP(medicionCertificacion.PorcentajeIVA);
            objMedCertiCabeceraDB.setFinCIvaLin(medicionCertificacion.LineaIVA);
            objMedCertiCabeceraDB.setFinCerIvaB(medicionCertificacion.ImporteIVABase);
            objMedCertiCabeceraDB.setFinCerIvaT(medicionCertificacion.IVATotal);
            objMedCertiCabeceraDB.setMedCerFech(medicionCertificacion.Fecha);
            objMedCertiCabeceraDB.setMedCerNumL(medicionCertificacion.UltimaLineaCert);
            objMedCertiCabeceraDB.setFinCerRetL(medicionCertificacion.Retencion);
            objMedCertiCabeceraDB.setFinCRetLin(medicionCertificacion.LineaRetencion);
            objMedCertiCabeceraDB.setFinCerRetT(medicionCertificacion.ImporteRetencion);
            objMedCertiCabeceraDB.setFCerNumL(medicionCertificacion.UltimaLinea);
            objMedCertiCabeceraDB.setMAsiEmp(medicionCertificacion.EmpresaAsiento);
            objMedCertiCabeceraDB.setMAsiEje(medicionCertificacion.EjercicioAsiento);
            objMedCertiCabeceraDB.setMAsiNro(medicionCertificacion.NumeroAsiento);
            objMedCertiCabeceraDB.setMSerFac(medicionCertificacion.SerieFactura);
            objMedCertiCabeceraDB.setMNroFac(medicionCertificacion.NumeroFactura);
            objMedCertiCabeceraDB.setFinCerEE(medicionCertificacion.EmpresaFacturaExceso);
            objMedCertiCabeceraDB.setFinCerSE(medicionCertificacion.SerieFacturaExceso);
            objMedCertiCabeceraDB.setFinCerNE(medicionCertificacion.NumeroFacturaExceso);
            objMedCertiCabeceraDB.setFinCerER(medicionCertificacion.EmpresaFacturaReformado);
            objMedCertiCabeceraDB.setFinCerSR(medicionCertificacion.SerieFacturaReformado);
            objMedCertiCabeceraDB.setFinCerNR(medicionCertificacion.NúmeroFacturaReformado);
            objMedCertiCabeceraDB.setFinCerEAE(medicionCertificacion.EmpresaAsientoExceso);
            objMedCertiCabeceraDB.setFinCerEjAE(medicionCertificacion.EjercicioAsientoExceso);
            objMedCertiCabeceraDB.setFinCerNAE(medicionCertificacion.NumeroAsientoExceso);
            objMedCertiCabeceraDB.setFinCerEAR(medicionCertificacion.EmpresaAsientoReformado);
            objMedCertiCabeceraDB.setFinCerEjAR(medicionCertificacion.EjercicioAsientoReformado);
            objMedCertiCabeceraDB.setFinCerNAR(medicionCertificacion.NumeroAsientoReformado);
            objMedCertiCabeceraDB.setFinCeRetTR(medicionCertificacion.ImporteRetencionReformado);
            objMedCertiCabeceraDB.setFinCeIvaBR(medicionCertificacion.BaseImponibleReformado);
            objMedCertiCabeceraDB.setFinCeIvaTR(medicionCertificacion.ImporteIVAReformado);
            objMedCertiCabeceraDB.setFinCeRetTE(medicionCertificacion.ImporteRetencionExceso);
            objMedCertiCabeceraDB.setFinCeIvaBE(medicionCertificacion.BaseImponibleExceso);
            objMedCertiCabeceraDB.setFinCeIvaTE(medicionCertificacion.ImporteIVAExceso);
            objMedCertiCabeceraDB.setFinCeIvaCo(medicionCertificacion.IvaCodigo);
            objMedCertiCabeceraDB.setFinCeObs(medicionCertificacion.Observacion);

            return objMedCertiCabeceraDB;
        }

        /// <summary>
        /// Existence check for one measurement row, whose key adds the line number to the
        /// certificate key.
        /// </summary>
        public Boolean existsMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 linea)
        {
            try
            {
                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
                medCertiDataBase.setOBRCOD(obra);
                medCertiDataBase.setTPreCod(presupuesto);
                medCertiDataBase.setMedCerCod(codigo);
                medCertiDataBase.setMedCerLNum(linea);

                return medCertiDataBase.exists();
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads one measurement row by its four-part key, returning null when absent. The
        /// item-level enrichment, such as description and projected quantity, is not done here.
        /// </summary>
        public MedicionCertificacion readMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 linea)
        {
            try
            {
                MedCertiDataBase medicionCertificacionDataBase = new MedCertiDataBase(this.dataBaseAccess);
                medicionCertificacionDataBase.setOBRCOD(obra);
                medicionCertificacionDataBase.setTPreCod(presupuesto);
                medicionCertificacionDataBase.setMedCerCod(codigo);
                medicionCertificacionDataBase.setMedCerLNum(linea);

                if (!medicionCertificacionDataBase.read())
                {
                    return null;
                }
                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(medicionCertificacionDataBase);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Rewrites a measurement row from the object in its own transaction. Like the header
        /// update, it does nothing when IsValid is false.
        /// </summary>
        public void updateMedicionCertificacion(MedicionCertificacion medCerti)
        {
            if (this.isValidMedicionCertificacion(medCerti))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    MedCertiDataBase medCertiDataBase = this.objectToObjectDataBaseMedicion(medCerti);
                    medCertiDataBase.update();

                    this.getInstance().commitTransaction();


                    medCerti.PersistenceState = PersistenceStateEnum.Written;


                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Inserts a measurement row. A persistence error flagged PropagateToUI is also attached to
        /// the object's "Codigo" field before being rethrown.
        /// </summary>
        public void writeMedicionCertificacion(MedicionCertificacion medCerti)
        {
            if (this.isValidMedicionCertificacion(medCerti))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    MedCertiDataBase medCertiDataBase = this.objectToObjectDataBaseMedicion(medCerti);
                    medCertiDataBase.write();

                    this.getInstance().commitTransaction();
                    medCerti.PersistenceState = PersistenceStateEnum.Written;

                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                    if (exc.PropagateToUI)
                    {
                        medCerti.AddExternalError("Codigo", exc.Message);
                    }

                    throw new OrathorException(exc.Message, exc, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }

        }

        /// <summary>
        /// Deletes one measurement row by its four-part key; its unit lines are not touched here.
        /// </summary>
        public void deleteMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 linea)
        {
            try
            {
                this.getInstance().beginTransaction();

                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
                medCertiDataBase.setOBRCOD(obra);
                medCertiDataBase.setTPreCod(presupuesto);
                medCertiDataBase.setMedCerCod(codigo);
                medCertiDataBase.setMedCerLNum(linea);

                medCertiDataBase.delete();

                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Removes every measurement row of one certificate in a single deleteAll call.
        /// </summary>
        public void deleteMedicionCertificacion(String obra, String presupuesto, Int32 codigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);

                medCertiDataBase.deleteAll(obra, presupuesto, codigo);

                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Object overload; uses the object's Linea as the fourth key part and marks the object
        /// deleted only on success.
        /// </summary>
        public void deleteMedicionCertificacion(MedicionCertificacion medCerti)
        {
            try
            {
                this.deleteMedicionCertificacion(medCerti.Obra, medCerti.Presupuesto, medCerti.Codigo, medCerti.Linea);
                medCerti.setDeleted();
            }
            catch (OrathorException exc)
            {
                if (exc.Action == ActionOnCatch.NotPropagateToUser)
                    medCerti.AddExternalError("Codigo", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// Same lock protocol as the header lock, applied to a measurement row: on success the
        /// transaction stays open for the caller to end.
        /// </summary>
        public LockingResult lockMedicionCertificacion(MedicionCertificacion medCerti, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.InternalError;

            try
            {
                this.getInstance().beginTransaction();


                MedCertiDataBase medCertiDataBase = this.objectToObjectDataBaseMedicion(medCerti);

                if (!medCertiDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    // Runs after the rollback, so a missing row is reported as RegisterNotExists
                    // and any other refusal as RegisterInUse.
                    if (!this.existsMedicionCertificacion(medCerti.Obra, medCerti.Presupuesto, medCerti.Codigo, medCerti.Linea))
                    {
                        lockingResult = LockingResult.RegisterNotExists;
                    }
                    else
                    {
                        lockingResult = LockingResult.RegisterInUse;
                    }
                }
                else
                {
                    lockingResult = LockingResult.OK;
                }

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (OrathorException orathorEx)
            {
                this.getInstance().rollbackTransaction();

                // An OrathorException carrying Oracle's ORA-00054 resource-busy code is read as
                // "row in use"; any other message is rethrown wrapped.
                if (!orathorEx.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(orathorEx.Message, orathorEx);
                }

                lockingResult = LockingResult.RegisterInUse;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }
        /// <summary>
        /// Text search over measurement rows, mapped without the description or percentage
        /// enrichment done by readMedicionesCertificacion.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionCertificacion(String searchText, Int32 rows)
        {
            try
            {
                MedCertiDataBaseContainer objMedCertiDataBaseContainer = new MedCertiDataBaseContainer(this.dataBaseAccess);

                objMedCertiDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                foreach (MedCertiDataBase objMedCertiDataBase in objMedCertiDataBaseContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objMedCertiDataBase));
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds four-part keys (work, budget, certificate, line) from the rows readByDesc returns
        /// for an empty search and zero as the row argument.
        /// </summary>
        public String[][] getKeysMedicionCertificacion()
        {
            try
            {
                MedCertiDataBaseContainer medCertiDataBaseContainer = new MedCertiDataBaseContainer(this.dataBaseAccess);

                medCertiDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] stringCollection = new String[medCertiDataBaseContainer.Count][];
                Int32 count = 0;
                foreach (MedCertiDataBase medCertiDataBase in medCertiDataBaseContainer)
                {
                    String[] stringEntity = new String[4];
                    stringEntity[0] = medCertiDataBase.getOBRCOD();
                    stringEntity[1] = medCertiDataBase.getTPreCod();
                    stringEntity[2] = medCertiDataBase.getMedCerCod().ToString();
                    stringEntity[3] = medCertiDataBase.getMedCerLNum().ToString();

                    stringCollection[count] = stringEntity;
                    count++;
                }
                return stringCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks for a measurement row of a certificate by chapter and item code rather than by
        /// line number. Callers use it to ask whether an earlier certificate covered the same item.
        /// </summary>
        public Boolean existsMedicionCertificacion(String sObra, String sPresupuesto, Int32 iCodCertificacion, String sCapitulo, String sDescompuesto)
        {
            try
            {
                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
                return medCertiDataBase.existsByCapituloDescomp(sObra, sPresupuesto, iCodCertificacion, sCapitulo, sDescompuesto);
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads every measurement row of one certificate and enriches each from its budget item.
        /// It also recomputes the certified percentage in memory; unlike the single-item read
        /// further down, it never writes that percentage back.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionesCertificacion(String sObra, String sPresupuesto, Int32 iCodCerti)
        {
            try
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                MedCertiDataBaseContainer objMedCertiDataBaseContainer = new MedCertiDataBaseContainer(this.dataBaseAccess);

                objMedCertiDataBaseContainer.readMedicionesCertificacion(sObra, sPresupuesto, iCodCerti);
                foreach (MedCertiDataBase objMedCertiDataBase in objMedCertiDataBaseContainer)
                {
                    MedicionCertificacion objMedicion = this.objectDataBaseToObject(objMedCertiDataBase);
                    // The item is looked up by work, budget, chapter, contract and item code; when
                    // found, its description, projected units and unit type overwrite the matching
                    // fields.
                    Descompuesto objDescompuesto = this.getInstance().readDescompuesto(sObra, sPresupuesto, objMedicion.Capitulo, objMedicion.Contrato, objMedicion.Descompuesto);
                    if (objDescompuesto != null)
                    {
                        objMedicion.Descripcion = objDescompuesto.Descripcion;
                        objMedicion.MedidasProyectadas = objDescompuesto.Unidades;
                        objMedicion.UnidadMedida = objDescompuesto.TipoDescompuesto;
                    }

                    if (objMedicion.MedidasProyectadas != 0)
                    {
                        // Percentage certified against projected units, multiplied before
                        // dividing. For example 30 certified of 120 projected gives 30 × 100 / 120
                        // = 25.
                        Decimal porcentaje = objMedicion.MedidasCertificadas * 100 / objMedicion.MedidasProyectadas;
                        if (objMedicion.MedidasPorcentaje != porcentaje)
                        {
                            // Results of 10000 or more are replaced by 0; for example 150
                            // certified against 1 projected would give 15000, so 0 is stored.
                            if (porcentaje < 10000)
                            {
                                objMedicion.MedidasPorcentaje = porcentaje;
                            }
                            else
                            {
                                objMedicion.MedidasPorcentaje = 0;
                            }
                        }
                    }
                    else
                    {
                        // With no projected units, or no matching item, the percentage is forced
                        // to 0, which also avoids a division by zero.
                        objMedicion.MedidasPorcentaje = 0;
                    }
                    medicionCollection.Add(objMedicion);
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the certificate headers of one work and budget, mapped with the header mapper;
        /// despite the name, no measurement rows are read.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionesCertificacion(String sObra, String sPresupuesto)
        {
            try
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readByObraPresupuesto(sObra, sPresupuesto);
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objCertiCabecera));
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// One page of headers for a work and budget filtered by searchText; begin and end are
        /// passed straight to the paginated query.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionCertificacionPagination(String sObra, String sPresupuesto, String searchText, Int32 begin, Int32 end)
        {
            try
            {
                CabCertiDataBaseContainer objCertiCabeceraContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objCertiCabeceraContainer.readCabCertiSearchPagination(sObra, sPresupuesto, searchText, begin, end);
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                foreach (CabCertiDataBase objCertiCabecera in objCertiCabeceraContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objCertiCabecera));
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts headers matching a filter. This is the one read here with no try block, so errors
        /// from the count pass through without being wrapped.
        /// </summary>
        public Int32 countMedicionCertificacion(String sObra, String sTPreCod, String filtro)
        {
            CabCertiDataBase objCertiCabecera = new CabCertiDataBase(this.dataBaseAccess);
            return objCertiCabecera.countCabCertiByFilter(sObra, sTPreCod, filtro);
        }

        /// <summary>
        /// Loads the measurement of one item in one certificate and fills in related figures: item
        /// data, percentage, the quantity certified in the previous certificate and the quantity
        /// produced. It can also write: a changed percentage is saved through
        /// updateMedicionCertificacion.
        /// </summary>
        public MedicionCertificacion readMedicionCertificacion(String sObra, String sPresupuesto, String sCapitulo, String sDescomp, Int32 iContrato, Int32 iCodCertif, DateTime fecha)
        {
            try
            {
                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
                // The row is loaded by chapter and item code, not by line number, for the
                // certificate iCodCertif.
                medCertiDataBase.readByDescompuesto(sObra, sPresupuesto, sCapitulo, sDescomp, iCodCertif);
                MedicionCertificacion objMedCerti = this.objectDataBaseToObject(medCertiDataBase);

                Descompuesto objDescompuesto = this.getInstance().readDescompuesto(sObra, sPresupuesto, sCapitulo, iContrato, sDescomp);
                if (objDescompuesto != null)
                {
                    objMedCerti.Descripcion = objDescompuesto.Descripcion;
                    objMedCerti.MedidasProyectadas = objDescompuesto.Unidades;
                    objMedCerti.UnidadMedida = objDescompuesto.TipoDescompuesto;
                }

                // Percentage rules match the list read above: certified × 100 / projected,
                // replaced by 0 at 10000 or more, or with no projected units.
                if (objMedCerti.MedidasProyectadas != 0)
                {
                    Decimal porcentaje = objMedCerti.MedidasCertificadas * 100 / objMedCerti.MedidasProyectadas;
                    if (objMedCerti.MedidasPorcentaje != porcentaje)
                    {
                        if (porcentaje < 10000)
                        {
                            objMedCerti.MedidasPorcentaje = porcentaje;
                        }
                        else
                        {
                            objMedCerti.MedidasPorcentaje = 0;
                        }
                        // Saved only when the recomputed value differs from the stored one.
                        // Reading a certificate for display can therefore update its rows, each in
                        // its own transaction.
                        this.updateMedicionCertificacion(objMedCerti);
                    }
                }
                else
                {
                    objMedCerti.MedidasPorcentaje = 0;
                }

                // The previous certificate is taken to be the one numbered iCodCertif - 1. For
                // certificate 5 the quantity comes from certificate 4, and it is 0 when that
                // certificate has no row for this item.
                if (this.existsMedicionCertificacion(sObra, sPresupuesto, iCodCertif - 1, sCapitulo, sDescomp))
                {
                    // The same row object is reused for the lookup; the current certificate's
                    // values were already copied into objMedCerti, so overwriting it here loses
                    // nothing.
                    medCertiDataBase.readByDescompuesto(sObra, sPresupuesto, sCapitulo, sDescomp, iCodCertif - 1);
                    objMedCerti.MedidasCertificadasAnterior = medCertiDataBase.getMedCerMed();
                }
                else
                {
                    objMedCerti.MedidasCertificadasAnterior = 0;
                }

                // Produced quantity comes from the production measurement returned for fecha. When
                // none is returned, MedidasProducidas keeps whatever the new object started with.
                MedicionProduccion objMedProduccion = this.getInstance().getUltimaMedicionProduccionByFecha(sObra, sPresupuesto, fecha);
                if (objMedProduccion != null)
                {
                    // The item-level production read runs only if a production header exists for
                    // that production date and the measurement has both a chapter and an item
                    // code; otherwise produced is set to 0.
                    if (this.getInstance().existsMedicionProduccionCab(sObra, sPresupuesto, objMedProduccion.Fecha) && objMedCerti.Capitulo != null && objMedCerti.Descompuesto != null)
                    {
                        objMedProduccion = this.getInstance().readMedicionProduccion(sObra, sPresupuesto, objMedCerti.Capitulo, objMedCerti.Descompuesto, objMedCerti.Contrato, objMedProduccion.Fecha);
                        objMedCerti.MedidasProducidas = objMedProduccion.MedidasProducidas;
                    }
                    else
                    {
                        objMedCerti.MedidasProducidas = 0;
                    }
                }

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the measurements of one chapter in a certificate, enriched like the single-item
        /// read, plus the previous certificate's quantity. Measurements whose budget item can no
        /// longer be found are left out of the result.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionesCertificacionByCapitulo(String sObra, String sPresupuesto, Int32 iCodCertif, String sCapitulo)
        {
            try
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                MedCertiDataBaseContainer objMedCertiDataBaseContainer = new MedCertiDataBaseContainer(this.dataBaseAccess);

                objMedCertiDataBaseContainer.readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCertif, sCapitulo);
                foreach (MedCertiDataBase objMedCertiDataBase in objMedCertiDataBaseContainer)
                {
                    MedicionCertificacion objMedicion = this.objectDataBaseToObject(objMedCertiDataBase);
                    Descompuesto objDescompuesto = this.getInstance().readDescompuesto(sObra, sPresupuesto, sCapitulo, objMedicion.Contrato, objMedicion.Descompuesto);
                    if (objDescompuesto != null)
                    {
                        objMedicion.Descripcion = objDescompuesto.Descripcion;
                        objMedicion.MedidasProyectadas = objDescompuesto.Unidades;
                        objMedicion.UnidadMedida = objDescompuesto.TipoDescompuesto;

                        // Previous quantity again comes from certificate iCodCertif - 1, matched
                        // by chapter and item code, defaulting to 0.
                        if (this.existsMedicionCertificacion(sObra, sPresupuesto, iCodCertif - 1, sCapitulo, objMedicion.Descompuesto))
                        {
                            // Reuses the enumerated row object for the previous-certificate read;
                            // the current values were mapped into objMedicion just above.
                            objMedCertiDataBase.readByDescompuesto(sObra, sPresupuesto, sCapitulo, objMedicion.Descompuesto, iCodCertif - 1);
                            objMedicion.MedidasCertificadasAnterior = objMedCertiDataBase.getMedCerMed();
                        }
                        else
                        {
                            objMedicion.MedidasCertificadasAnterior = 0;
                        }
                        // Added only inside the found-item branch, so this list can be shorter
                        // than the stored rows of the chapter.
                        medicionCollection.Add(objMedicion);
                    }
                }

                return medicionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Highest measurement line number stored for the certificate. Callers add 1 to get the
        /// next free line.
        /// </summary>
        public Int32 getLastNumeroMedicionCertificacion(String sObra, String sPresupuesto, Int32 iCodCert)
        {
            try
            {
                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
                return medCertiDataBase.readNumeroLineaMax(sObra, sPresupuesto, iCodCert);
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates a whole certificate from a production measurement date: one header, then one
        /// measurement per production item, then one unit line per production detail line. Each row
        /// goes through the single-row write methods, so each is validated and committed
        /// separately.
        /// </summary>
        public void writeMedicionesCertificacionByProduccion(String sObra, String sPresupuesto, Int32 iCodCertificacion, DateTime fechaMedProd, DateTime fechaMedCer)
        {
            try
            {
                BusinessContainer<MedicionProduccion> medProduccionCollection = this.getInstance().readMedicionesProduccion(sObra, sPresupuesto, fechaMedProd);

                MedicionCertificacion objCabecera = new MedicionCertificacion();
                objCabecera.Obra = sObra;
                objCabecera.Presupuesto = sPresupuesto;
                objCabecera.Codigo = iCodCertificacion;
                objCabecera.Fecha = fechaMedCer;
                // The header records how many measurement lines follow, one per production item.
                objCabecera.UltimaLineaCert = medProduccionCollection.Count;
                this.writeMedicionCertificacionCabecera(objCabecera);

                foreach (MedicionProduccion objMedProduccion in medProduccionCollection)
                {
                    MedicionCertificacion objMedicion = new MedicionCertificacion();
                    // Detail lines are fetched per production item, by its line number, before the
                    // measurement is written, because their count is stored in
                    // UltimaLineaUnidades.
                    BusinessContainer<LineaMedicionProduccion> lineasProduccion = this.getInstance().readLineasMedicionProduccion(sObra, sPresupuesto, fechaMedProd, objMedProduccion.LineaNumero);
                    Int32 iCounter = 1;

                    objMedicion.Obra = sObra;
                    objMedicion.Presupuesto = sPresupuesto;
                    objMedicion.Codigo = iCodCertificacion;
                    // The production line number is reused as the certificate's line number, so
                    // unit lines link to it through LineaDescomp.
                    objMedicion.Linea = objMedProduccion.LineaNumero;
                    objMedicion.Capitulo = objMedProduccion.Capitulo;
                    objMedicion.Descompuesto = objMedProduccion.Descompuesto;
                    objMedicion.Contrato = objMedProduccion.Contrato;
                    objMedicion.MedidasCertificadas = objMedProduccion.MedidasProducidas;
                    objMedicion.UltimaLineaUnidades = lineasProduccion.Count;

                    if (objMedProduccion.MedidasProyectadas != 0)
                    {
                        // Here the division comes before the multiplication: 45 certified of 180
                        // projected gives 45 / 180 × 100 = 25. No 10000 cap is applied on this
                        // path.
                        objMedicion.MedidasPorcentaje = objMedicion.MedidasCertificadas / objMedProduccion.MedidasProyectadas * 100;
                    }
                    else
                    {
                        objMedicion.MedidasPorcentaje = 0;
                    }
                    this.writeMedicionCertificacion(objMedicion);

                    foreach (LineaMedicionProduccion objLineaProduccion in lineasProduccion)
                    {
                        LineaMedicionCertificacion linea = new LineaMedicionCertificacion();
                        linea.Obra = sObra;
                        linea.Presupuesto = sPresupuesto;
                        linea.Codigo = iCodCertificacion;
                        linea.LineaDescomp = objMedProduccion.LineaNumero;
                        // Unit lines are renumbered from 1 within each measurement, independent of
                        // the production detail numbering.
                        linea.Linea = iCounter;
                        linea.Descripcion = objLineaProduccion.Descripcion;
                        linea.Unidades = objLineaProduccion.Unidades;
                        linea.Altura = objLineaProduccion.Altura;
                        linea.Latitud = objLineaProduccion.Latitud;
                        linea.Longitud = objLineaProduccion.Longitud;
                        this.writeLineaMedicionCertificacion(linea);
                        iCounter++;
                    }
                }
            }
            catch (OrathorException orathorEx)
            {
                // OrathorException from the inner writes is passed on as is, so it is not wrapped
                // a second time by the general catch.
                throw orathorEx;
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates a new certificate listing every item in the budget's chapter tree, with unit
        /// lines copied from each item's measurement units. No quantities or percentages are set.
        /// </summary>
        public void writeNewMedicionesCertificacion(String sObra, String sPresupuesto, Int32 iCodCertificacion, DateTime fecha)
        {
            try
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = this.getNewMedicionCertificacion(sObra, sPresupuesto, iCodCertificacion, fecha);
                // The header is written from the first collected item, which
                // getNewMedicionCertificacion has stamped with the certificate number, date and
                // item count. The budget must have at least one item for this element to exist.
                this.writeMedicionCertificacionCabecera(medicionCollection[0]);

                foreach (MedicionCertificacion objMedicion in medicionCollection)
                {
                    BusinessContainer<Unidad> unidades = this.getInstance().readUnidades(sObra, sPresupuesto, objMedicion.Capitulo, objMedicion.Contrato, objMedicion.Descompuesto);
                    Int32 iCounter = 1;
                    // Unit count is set before the measurement is written so the stored row
                    // records how many unit lines follow.
                    objMedicion.UltimaLineaUnidades = unidades.Count;
                    this.writeMedicionCertificacion(objMedicion);

                    foreach (Unidad objUnidad in unidades)
                    {
                        LineaMedicionCertificacion linea = new LineaMedicionCertificacion();
                        linea.Obra = sObra;
                        linea.Presupuesto = sPresupuesto;
                        linea.Codigo = iCodCertificacion;
                        // Each unit line points to its measurement by the line number assigned in
                        // getNewMedicionCertificacion, and units are numbered 1, 2, 3… under it.
                        linea.LineaDescomp = objMedicion.Linea;
                        linea.Linea = iCounter;
                        linea.Descripcion = objUnidad.MedDes;
                        linea.Altura = objUnidad.MedAlt;
                        linea.Latitud = objUnidad.MedLat;
                        linea.Longitud = objUnidad.MedLon;
                        this.writeLineaMedicionCertificacion(linea);
                        iCounter++;
                    }
                }
            }
            catch (OrathorException orathorEx)
            {
                throw orathorEx;
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies certificate iCodCertiBase into a new certificate iCodCerti with the given date:
        /// header, all measurements and all their unit lines.
        /// </summary>
        public void writeMedicionesCertificacionByCertificacion(String sObra, String sPresupuesto, Int32 iCodCerti, DateTime fecha, Int32 iCodCertiBase)
        {
            try
            {
                // Measurements are read through readMedicionesCertificacion, so the copies carry
                // the enriched, recomputed percentage, not necessarily the stored one.
                BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionesCertificacion(sObra, sPresupuesto, iCodCertiBase);

                MedicionCertificacion objCabecera = new MedicionCertificacion();
                objCabecera.Obra = sObra;
                objCabecera.Presupuesto = sPresupuesto;
                objCabecera.Codigo = iCodCerti;
                objCabecera.Fecha = fecha;
                objCabecera.UltimaLineaCert = medicionCollection.Count;
                this.writeMedicionCertificacionCabecera(objCabecera);

                foreach (MedicionCertificacion objMedicion in medicionCollection)
                {
                    // Lines are read while objMedicion still has its base certificate number in
                    // hand; the next step rewrites Codigo, so this order matters.
                    BusinessContainer<LineaMedicionCertificacion> lineas = this.readLineasMedicionCertificacion(sObra, sPresupuesto, iCodCertiBase, objMedicion.Linea);
                    // Changing only Codigo keeps the same line numbers, so the copy mirrors the
                    // base certificate row for row.
                    objMedicion.Codigo = iCodCerti;
                    this.writeMedicionCertificacion(objMedicion);

                    foreach (LineaMedicionCertificacion objLin in lineas)
                    {
                        // Unit lines keep their LineaDescomp and Linea and change only the
                        // certificate number.
                        objLin.Codigo = iCodCerti;
                        this.writeLineaMedicionCertificacion(objLin);
                    }
                }
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Collects a fresh measurement object for every item of the budget, chapter by chapter,
        /// and numbers them. Nothing is written here.
        /// </summary>
        private BusinessContainer<MedicionCertificacion> getNewMedicionCertificacion(String sObra, String sPresupuesto, Int32 iCodCertificacion, DateTime fecha)
        {
            BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
            Int32 iLinea = 1;

            // Top-level chapters are walked in the order readCapitulos returns them, and each adds
            // its whole subtree to the shared collection.
            BusinessContainer<Capitulo> capCol = this.getInstance().readCapitulos(sObra, sPresupuesto);
            foreach (Capitulo objC in capCol)
            {
                this.getMedicionesCertificacionInternal(sObra, sPresupuesto, objC.Codigo, medicionCollection);
            }

            // Lines are numbered 1..n in collection order. For chapter 01 with sub-chapter 0101,
            // the items of 0101 come before those of 01 itself, because sub-chapters are visited
            // first.
            foreach (MedicionCertificacion objMedicion in medicionCollection)
            {
                objMedicion.Codigo = iCodCertificacion;
                objMedicion.Fecha = fecha;
                objMedicion.Linea = iLinea;
                // Every object gets the same total count, so whichever one is used for the header
                // carries it.
                objMedicion.UltimaLineaCert = medicionCollection.Count;
                iLinea++;
            }

            return medicionCollection;
        }

        /// <summary>
        /// Depth-first walk of one chapter that appends to the caller's collection. Sub-chapters
        /// are recursed before the chapter's own items are added.
        /// </summary>
        private void getMedicionesCertificacionInternal(String sObra, String sPresupuesto, String sCapitulo, BusinessContainer<MedicionCertificacion> medicion)
        {
            this.getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            this.getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);

            // Recursion ends at chapters for which readSubCapitulos returns nothing.
            BusinessContainer<Capitulo> capCol = this.getInstance().readSubCapitulos(sObra, sPresupuesto, sCapitulo);
            foreach (Capitulo objC in capCol)
            {
                this.getMedicionesCertificacionInternal(sObra, sPresupuesto, objC.Codigo, medicion);
            }

            BusinessContainer<Descompuesto> descomCol = this.getInstance().readDescompuestosDeCapitulo(sObra, sPresupuesto, sCapitulo);
            foreach (Descompuesto objD in descomCol)
            {
                MedicionCertificacion objMedicion = new MedicionCertificacion();
                objMedicion.Obra = sObra;
                objMedicion.Presupuesto = sPresupuesto;
                objMedicion.Capitulo = objD.Capitulo;
                objMedicion.Descompuesto = objD.Codigo;
                objMedicion.Contrato = objD.Contrato;
                // The item's sale price is kept on the measurement so later amount calculations do
                // not need the item again.
                objMedicion.PCDescompuesto = objD.PrecioVentaPartida;
                medicion.Add(objMedicion);
            }
        }

        /// <summary>
        /// Sets a measurement to a target percentage and rescales its unit lines to match, then
        /// saves it. Lines whose Descripcion is exactly "#++" or "#+" are never changed.
        /// </summary>
        public void ajusteMedicionCertificacionByPorcentaje(MedicionCertificacion objMedCerti, Decimal porcentajeActual)
        {
            Decimal porcentajeAnterior = 0;
            // Decimal places for quantities come from the budget and are used for every rounding
            // below.
            Int32 iDecimales = this.getInstance().getDecimalesCantidadPresupuesto(objMedCerti.Obra, objMedCerti.Presupuesto);

            // The earlier percentage drives the rescale factor: MedidasPorcentajeAnterior rounded
            // to 2 places when non-zero, else the current percentage read before it is overwritten
            // on the next line.
            if (objMedCerti.MedidasPorcentajeAnterior != 0)
            {
                porcentajeAnterior = Math.Round(objMedCerti.MedidasPorcentajeAnterior, 2);
            }
            else
            {
                porcentajeAnterior = objMedCerti.MedidasPorcentaje;
            }

            objMedCerti.MedidasPorcentaje = porcentajeActual;
            // New certified quantity from the target. For example 40 % of 250 projected units at 2
            // decimals gives 100.00.
            objMedCerti.MedidasCertificadas = Math.Round(porcentajeActual / 100 * objMedCerti.MedidasProyectadas, iDecimales);

            BusinessContainer<LineaMedicionCertificacion> lineas = this.readLineasMedicionCertificacion(objMedCerti.Obra, objMedCerti.Presupuesto, objMedCerti.Codigo, objMedCerti.Linea);

            // With no unit lines, a single line holding the whole certified quantity is created
            // and numbered 1.
            if (lineas.Count == 0)
            {
                this.insertarLineaMedicionCertificacion(objMedCerti.Obra, objMedCerti.Presupuesto, objMedCerti.Codigo, objMedCerti.Linea, objMedCerti.MedidasCertificadas);
                objMedCerti.UltimaLinea = 1;
            }
            else if (lineas.Count == 1)
            {
                // A single ordinary line simply takes the new quantity with its dimensions zeroed,
                // so units alone carry the amount.
                if (lineas[0].Descripcion != "#++" && lineas[0].Descripcion != "#+")
                {
                    lineas[0].Unidades = objMedCerti.MedidasCertificadas;
                    lineas[0].Latitud = 0;
                    lineas[0].Altura = 0;
                    lineas[0].Longitud = 0;
                    this.updateLineaMedicionCertificacion(lineas[0]);
                }
                objMedCerti.UltimaLinea = 1;
            }
            else if (lineas.Count > 1)
            {
                Decimal factor = 0;
                Decimal totalLineas = 0;

                // Scale factor for several lines: new over old percentage, rounded to 6 places.
                // Going from 20 % to 40 % gives 2, so a 3.5 unit line becomes 7.
                if (porcentajeAnterior != 0)
                {
                    factor = Math.Round(porcentajeActual / porcentajeAnterior, 6);
                }
                else
                {
                    // With no earlier percentage the factor becomes target/100 + 1; for a 40 %
                    // target every line is multiplied by 1.4.
                    factor = Math.Round(porcentajeActual / 100, 6) + 1;
                }

                foreach (LineaMedicionCertificacion objLin in lineas)
                {
                    if (objLin.Descripcion != "#++" && objLin.Descripcion != "#+")
                    {
                        objLin.Unidades = Math.Round(objLin.Unidades * factor, iDecimales);
                        // The running total sums each line's Cantidad, rounded to the budget's
                        // decimals, after its units were scaled; marker lines are not counted.
                        totalLineas += Math.Round(objLin.Cantidad, iDecimales);
                        this.updateLineaMedicionCertificacion(objLin);
                    }
                }
                objMedCerti.UltimaLinea = lineas.Count;

                // Whatever rounding leaves over goes into an extra line. If 100.00 is certified
                // and the lines total 99.98, a line of 0.02 units is appended.
                Decimal diferencia = Math.Round(objMedCerti.MedidasCertificadas - totalLineas, iDecimales);
                if (totalLineas != objMedCerti.MedidasCertificadas && diferencia != 0)
                {
                    LineaMedicionCertificacion lineaAjuste = new LineaMedicionCertificacion();
                    lineaAjuste.Obra = objMedCerti.Obra;
                    lineaAjuste.Presupuesto = objMedCerti.Presupuesto;
                    lineaAjuste.Codigo = objMedCerti.Codigo;
                    lineaAjuste.LineaDescomp = objMedCerti.Linea;
                    // The adjustment line is numbered after the existing lines, for example 4 when
                    // there were 3.
                    lineaAjuste.Linea = lineas.Count + 1;
                    lineaAjuste.Unidades = diferencia;
                    lineaAjuste.Altura = 0;
                    lineaAjuste.Latitud = 0;
                    lineaAjuste.Longitud = 0;
                    this.writeLineaMedicionCertificacion(lineaAjuste);
                    objMedCerti.UltimaLinea = lineas.Count + 1;
                }
            }

            // Saved last, so the stored row gets the new percentage, the quantity and the
            // UltimaLinea set by whichever branch ran.
            this.updateMedicionCertificacion(objMedCerti);
        }

        /// <summary>
        /// Applies the same target percentage to every measurement of the certificate, one by one,
        /// each with its own saves.
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentaje(String sObra, String sPresupuesto, Int32 iCodCerti, Decimal porcentaje)
        {
            BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionesCertificacion(sObra, sPresupuesto, iCodCerti);
            foreach (MedicionCertificacion objMedicion in medicionCollection)
            {
                this.ajusteMedicionCertificacionByPorcentaje(objMedicion, porcentaje);
            }
        }

        /// <summary>
        /// Applies the target percentage only to measurements of the given chapter whose budget
        /// item still exists, as filtered by readMedicionesCertificacionByCapitulo.
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentajeNivelActual(String sObra, String sPresupuesto, Int32 iCodCerti, Decimal porcentaje, String sCapitulo)
        {
            BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCerti, sCapitulo);
            foreach (MedicionCertificacion objMedicion in medicionCollection)
            {
                this.ajusteMedicionCertificacionByPorcentaje(objMedicion, porcentaje);
            }
        }

        /// <summary>
        /// First adjusts the chapter itself, then every chapter returned by
        /// readSubCapitulosDeCapitulo. The given chapter is adjusted only once, by the first call.
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentajeNivelActualeInferiores(String sObra, String sPresupuesto, Int32 iCodCerti, Decimal porcentaje, String sCapitulo)
        {
            this.ajusteMedicionesCertificacionByPorcentajeNivelActual(sObra, sPresupuesto, iCodCerti, porcentaje, sCapitulo);

            BusinessContainer<Capitulo> capCol = this.getInstance().readSubCapitulosDeCapitulo(sObra, sPresupuesto, sCapitulo);
            foreach (Capitulo objC in capCol)
            {
                BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCerti, objC.Codigo);
                foreach (MedicionCertificacion objMedicion in medicionCollection)
                {
                    this.ajusteMedicionCertificacionByPorcentaje(objMedicion, porcentaje);
                }
            }
        }

        /// <summary>
        /// Brings a certificate in line with its budget's current items. Measurements whose item
        /// has gone are deleted with their unit lines, and items not yet present are appended with
        /// their unit lines.
        /// </summary>
        public void sincronizarMedicionCertificacionConPresupuesto(String sObra, String sPresupuesto, Int32 iCodCert, DateTime fecha)
        {
            BusinessContainer<MedicionCertificacion> medicionCollection = this.readMedicionesCertificacion(sObra, sPresupuesto, iCodCert);
            foreach (MedicionCertificacion objMedicion in medicionCollection)
            {
                // An item is considered gone when work, budget, chapter and item code no longer
                // match an existing budget item.
                if (!this.getInstance().existsDescomp(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Capitulo, objMedicion.Descompuesto))
                {
                    LineaMedicionCertificacion objLineas = new LineaMedicionCertificacion();
                    objLineas.Obra = objMedicion.Obra;
                    objLineas.Presupuesto = objMedicion.Presupuesto;
                    objLineas.LineaDescomp = objMedicion.Linea;
                    objLineas.Codigo = objMedicion.Codigo;
                    // Unit lines are deleted before their measurement row, matching the
                    // child-before-parent order used when a whole certificate is removed.
                    this.deleteLineasMedicionCertificacion(objLineas);
                    this.deleteMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea);
                }
            }

            medicionCollection.Clear();
            // The candidate list is rebuilt from the budget tree; the numbers and date it assigns
            // are used only as defaults below.
            medicionCollection = this.getNewMedicionCertificacion(sObra, sPresupuesto, iCodCert, fecha);

            foreach (MedicionCertificacion objMedicion in medicionCollection)
            {
                // Items already present in the certificate are matched by chapter and item code
                // and skipped, so existing measurements keep their quantities.
                if (!this.existsMedicionCertificacion(sObra, sPresupuesto, iCodCert, objMedicion.Capitulo, objMedicion.Descompuesto))
                {
                    BusinessContainer<Unidad> unidades = this.getInstance().readUnidades(sObra, sPresupuesto, objMedicion.Capitulo, objMedicion.Contrato, objMedicion.Descompuesto);
                    Int32 iCounter = 1;
                    objMedicion.UltimaLineaUnidades = unidades.Count;
                    objMedicion.Linea = this.getLastNumeroMedicionCertificacion(sObra, sPresupuesto, iCodCert) + 1;
                    this.writeMedicionCertificacion(objMedicion);

                    foreach (Unidad objUnidad in unidades)
                    {
                        LineaMedicionCertificacion linea = new LineaMedicionCertificacion();
                        linea.Obra = sObra;
                        linea.Presupuesto = sPresupuesto;
                        linea.Codigo = iCodCert;
                        linea.LineaDescomp = objMedicion.Linea;
                        linea.Linea = iCounter;
                        linea.Descripcion = objUnidad.MedDes;
                        linea.Altura = objUnidad.MedAlt;
                        linea.Latitud = objUnidad.MedLat;
                        linea.Longitud = objUnidad.MedLon;
                        this.writeLineaMedicionCertificacion(linea);
                        iCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a measurement row into a business object: key, chapter, contract, item code,
        /// percentage, certified quantity, unit count and item price. Description and projected
        /// units are not stored in this row and stay unset until a read method adds them.
        /// </summary>
        private MedicionCertificacion objectDataBaseToObject(MedCertiDataBase medCertiDataBase)
        {
            MedicionCertificacion medicionCert = new MedicionCertificacion();
            medicionCert.Obra = medCertiDataBase.getOBRCOD();
            medicionCert.Presupuesto = medCertiDataBase.getTPreCod();
            medicionCert.Codigo = medCertiDataBase.getMedCerCod();
            medicionCert.Linea = medCertiDataBase.getMedCerLNum();
            medicionCert.Capitulo = medCertiDataBase.getMedCerCapC();
            medicionCert.Contrato = medCertiDataBase.getMCerDesCon();
            medicionCert.Descompuesto = medCertiDataBase.getMedCerDesC();
            medicionCert.MedidasPorcentaje = medCertiDataBase.getMedCerPorc();
            medicionCert.MedidasCertificadas = medCertiDataBase.getMedCerMed();
            medicionCert.UltimaLineaUnidades = medCertiDataBase.getMedCNumL();
            medicionCert.PCDescompuesto = medCertiDataBase.getMedCerDesP();

            medicionCert.PersistenceState = PersistenceStateEnum.Written;
            return medicionCert;
        }

        /// <summary>
        /// Builds a measurement row object from the business object's key and stored fields, ready
        /// for write, update or Lock.
        /// </summary>
        private MedCertiDataBase objectToObjectDataBaseMedicion(MedicionCertificacion medCerti)
        {
            MedCertiDataBase medCertiDataBase = new MedCertiDataBase(this.dataBaseAccess);
            medCertiDataBase.setOBRCOD(medCerti.Obra);
            medCertiDataBase.setTPreCod(medCerti.Presupuesto);
            medCertiDataBase.setMedCerCod(medCerti.Codigo);
            medCertiDataBase.setMedCerLNum(medCerti.Linea);
            medCertiDataBase.setMedCerCapC(medCerti.Capitulo);
            medCertiDataBase.setMCerDesCon(medCerti.Contrato);
            medCertiDataBase.setMedCerDesC(medCerti.Descompuesto);
            medCertiDataBase.setMedCerPorc(medCerti.MedidasPorcentaje);
            medCertiDataBase.setMedCerMed(medCerti.MedidasCertificadas);
            medCertiDataBase.setMedCNumL(medCerti.UltimaLineaUnidades);
            medCertiDataBase.setMedCerDesP(medCerti.PCDescompuesto);


            return medCertiDataBase;
        }

        /// <summary>
        /// Returns the chapter nodes used to show a certificate's amounts, as built by
        /// generarFromMedicionCertificacion; any exception is rethrown as OrathorException.
        /// </summary>
        public BusinessContainer<CapituloFacturacionCertif> getCapitulosCertificacion(String obra, String presupuesto, Int32 certificacion, String codCapitulo, Decimal importeTotal)
        {
            BusinessContainer<CapituloFacturacionCertif> listaCapituloFacturacionCertif = new BusinessContainer<CapituloFacturacionCertif>();
            try
            {
                this.readMedicionCertificacionCabecera(obra, presupuesto, certificacion);

                listaCapituloFacturacionCertif = this.generarFromMedicionCertificacion(obra, presupuesto, certificacion, codCapitulo, importeTotal);

                return listaCapituloFacturacionCertif;

            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }

        }

        /// <summary>
        /// Builds one level of the amounts tree for a certificate. An empty codCapitulo returns the
        /// single "Obra" root; "-1" returns the top chapters; any other code returns the
        /// sub-chapters of that chapter.
        /// </summary>
        private BusinessContainer<CapituloFacturacionCertif> generarFromMedicionCertificacion(String obra, String presupuesto, Int32 certificacion, String codCapitulo, Decimal importeTotal)
        {
            String Descripcion;
            // The work record supplies the root node's caption, built as its description followed
            // by ObrCodM in square brackets.
            ObraBCtl objObraBCtl = this.getInstance().readObraBCtlBase(obra);

            String textoDescripcionObra = ((Obra)objObraBCtl).Descripcion + " [" + ((Obra)objObraBCtl).ObrCodM + "]";

            BusinessContainer<CapituloFacturacionCertif> retorno = new BusinessContainer<CapituloFacturacionCertif>();

            Dictionary<String, Decimal> totalesOrigen = new Dictionary<String, Decimal>();
            Dictionary<String, Decimal> totalesAnterior = new Dictionary<String, Decimal>();
            Dictionary<String, Decimal> totalesActual = new Dictionary<String, Decimal>();

            // "-1" is the key of the whole-work total in each of the three totals maps, and is
            // also the parent code given to top-level chapters.
            totalesOrigen.Add("-1", 0);
            totalesAnterior.Add("-1", 0);
            totalesActual.Add("-1", 0);

            BusinessContainer<CapituloFacturacionCertif> capituloCollectionAuxTemp = new BusinessContainer<CapituloFacturacionCertif>();

            BusinessContainer<CapituloFacturacionCertif> capColMain = new BusinessContainer<CapituloFacturacionCertif>();

            CapituloFacturacionCertif crRaiz = null;

            MedicionCertificacion objMedCerti = this.readMedicionCertificacionCabecera(obra, presupuesto, certificacion);

            if (codCapitulo == String.Empty || codCapitulo == "-1")
            {
                BusinessContainer<Capitulo> capCol = this.getInstance().readCapitulos(obra, presupuesto);
                foreach (Capitulo objC in capCol)
                {
                    totalesOrigen.Add(objC.Codigo, 0);
                    totalesAnterior.Add(objC.Codigo, 0);
                    totalesActual.Add(objC.Codigo, 0);
                    Descripcion = objC.Descripcion + " [" + objC.Codigo + "]";
                    // The recursion fills the three totals maps for this chapter's subtree; its
                    // returned nodes are used here only to set HasHijos.
                    capituloCollectionAuxTemp = this.crearNodosRecursivo(objMedCerti, objC.Codigo, totalesOrigen, totalesAnterior, totalesActual, importeTotal);
                    // For top-level chapters every percentage uses importeTotal as its base, so a
                    // chapter of 250 under a total of 1000 shows 25.
                    CapituloFacturacionCertif crTemp = this.createCapituloFacturacionCertif(objC.Codigo, "-1", "Capitulo", Descripcion, totalesOrigen[objC.Codigo], totalesAnterior[objC.Codigo], totalesActual[objC.Codigo], importeTotal);
                    crTemp.HasHijos = capituloCollectionAuxTemp.Count > 0;
                    // Each chapter node's Nivel is raised by one from the value the node was
                    // created with.
                    crTemp.Nivel = crTemp.Nivel + 1;
                    // Chapter totals are added to the whole-work totals only after the recursion
                    // has finished filling them.
                    totalesOrigen["-1"] = totalesOrigen["-1"] + totalesOrigen[objC.Codigo];
                    totalesAnterior["-1"] = totalesAnterior["-1"] + totalesAnterior[objC.Codigo];
                    totalesActual["-1"] = totalesActual["-1"] + totalesActual[objC.Codigo];
                    capColMain.Add(crTemp);
                }
                if (codCapitulo == String.Empty)
                {
                    // The root's percentage base is its own current amount, so
                    // createCapituloFacturacionCertif gives it 100 whether that amount is zero or
                    // not.
                    crRaiz = this.createCapituloFacturacionCertif("-1", "0", "Obra", textoDescripcionObra, totalesOrigen["-1"], totalesAnterior["-1"], totalesActual["-1"], totalesActual["-1"]);
                    crRaiz.HasHijos = capCol.Count > 0;
                    retorno.Add(crRaiz);
                }
                else
                {
                    retorno = capColMain;
                }
            }
            else
            {
                // A specific chapter needs only its own totals keys; its sub-chapters add theirs
                // during the recursion.
                Capitulo objCap = this.getInstance().readCapitulo(obra, presupuesto, codCapitulo);
                totalesOrigen.Add(objCap.Codigo, 0);
                totalesAnterior.Add(objCap.Codigo, 0);
                totalesActual.Add(objCap.Codigo, 0);
                retorno = this.crearNodosRecursivo(objMedCerti, objCap.Codigo, totalesOrigen, totalesAnterior, totalesActual, importeTotal);
            }

            return retorno;
        }

        /// <summary>
        /// Recursively creates the nodes under one chapter and accumulates three amounts per
        /// chapter code: origin (certified to date), previous and current. Sub-chapter totals are
        /// added to the parent, then the parent's own items are added.
        /// </summary>
        private BusinessContainer<CapituloFacturacionCertif> crearNodosRecursivo(MedicionCertificacion objMedCerti, String sCapitulo, Dictionary<String, Decimal> totalesOrigen, Dictionary<String, Decimal> totalesAnterior, Dictionary<String, Decimal> totalesActual, Decimal value)
        {
            CapituloFacturacionCertif crTemp;
            BusinessContainer<Capitulo> capituloCollection = this.getInstance().readSubCapitulos(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo);

            BusinessContainer<CapituloFacturacionCertif> capituloCollectionAuxTemp = new BusinessContainer<CapituloFacturacionCertif>();
            BusinessContainer<CapituloFacturacionCertif> capColMain = new BusinessContainer<CapituloFacturacionCertif>();

            String Descripcion;
            foreach (Capitulo objC in capituloCollection)
            {
                // Dictionary.Add throws if a chapter code is already present, so chapter codes
                // must be unique across the whole tree being built.
                totalesOrigen.Add(objC.Codigo, 0);
                totalesAnterior.Add(objC.Codigo, 0);
                totalesActual.Add(objC.Codigo, 0);
                capituloCollectionAuxTemp = this.crearNodosRecursivo(objMedCerti, objC.Codigo, totalesOrigen, totalesAnterior, totalesActual, value);
                // Sub-chapter totals are complete when the recursion returns, so they can be added
                // to this chapter's totals right away.
                totalesOrigen[sCapitulo] = totalesOrigen[sCapitulo] + totalesOrigen[objC.Codigo];
                totalesAnterior[sCapitulo] = totalesAnterior[sCapitulo] + totalesAnterior[objC.Codigo];
                totalesActual[sCapitulo] = totalesActual[sCapitulo] + totalesActual[objC.Codigo];

                Descripcion = objC.Descripcion + " [" + objC.Codigo + "]";

                crTemp = this.createCapituloFacturacionCertif(objC.Codigo, sCapitulo, "Capitulo", Descripcion, totalesOrigen[objC.Codigo], totalesAnterior[objC.Codigo], totalesActual[objC.Codigo], value);

                // Unlike the top level, nested nodes keep their children, so the nodes returned
                // here form a full subtree.
                crTemp.Hijos = capituloCollectionAuxTemp;
                crTemp.HasHijos = crTemp.Hijos.Count > 0;

                crTemp.Nivel = crTemp.Nivel + 1;
                capColMain.Add(crTemp);
            }

            BusinessContainer<Descompuesto> descomColMain = this.getInstance().readDescompuestosDeCapitulo(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo);

            MedicionCertificacion objMedicionCerti;
            decimal ImporteCertificado, ImporteCertificadoAnterior, ImporteCertificadoDiferencia;

            foreach (Descompuesto objD in descomColMain)
            {
                // This read also saves a recomputed percentage when it differs, so building the
                // tree can write to the measurement rows.
                objMedicionCerti = readMedicionCertificacion(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo, objD.Codigo, objD.Contrato, objMedCerti.Codigo, objMedCerti.Fecha);
                if (objMedCerti != null)
                {
                    // Amounts are the item's sale price times quantities. With price 12.5, 40
                    // units certified now and 30 before: origin 500, previous 375, current 12.5 ×
                    // 10 = 125.
                    ImporteCertificado = objD.PrecioVentaPartida * objMedicionCerti.MedidasCertificadas;
                    ImporteCertificadoAnterior = objD.PrecioVentaPartida * objMedicionCerti.MedidasCertificadasAnterior;
                    ImporteCertificadoDiferencia = objD.PrecioVentaPartida * (objMedicionCerti.MedidasCertificadas - objMedicionCerti.MedidasCertificadasAnterior);

                    totalesOrigen[sCapitulo] = totalesOrigen[sCapitulo] + ImporteCertificado;
                    totalesAnterior[sCapitulo] = totalesAnterior[sCapitulo] + ImporteCertificadoAnterior;
                    totalesActual[sCapitulo] = totalesActual[sCapitulo] + ImporteCertificadoDiferencia;
                }
            }

            return capColMain;
        }

        /// <summary>
        /// Creates a display node with its three amounts and a share of importeRaiz, passing zeros
        /// for the three remaining numeric constructor arguments.
        /// </summary>
        private CapituloFacturacionCertif createCapituloFacturacionCertif(String codigo, String codigoPadre, String tipoNodo, String descripcion,
                                                                  Decimal importeOrigen, Decimal importeAnterior, Decimal importeActual, Decimal importeRaiz)
        {
            CapituloFacturacionCertif capituloFacturacionCertif;

            // Share of the base as a percentage: 250 of 1000 gives 25. A zero base yields 100
            // instead of dividing by zero.
            Decimal porcentaje = importeRaiz == 0 ? 100 : (importeActual / importeRaiz) * 100;

            capituloFacturacionCertif = new CapituloFacturacionCertif(codigo, codigoPadre, tipoNodo, descripcion, importeOrigen, importeAnterior, importeActual, 0, 0, 0, porcentaje);

            return capituloFacturacionCertif;
        }

        /// <summary>
        /// Produces a DataSet of the certificate's chapter tree with one table per depth, linked by
        /// parent relations. Rows are first collected in one flat table, then given real depths,
        /// then split into levels.
        /// </summary>
        public DataSet generarDataSetFromMedicionCertificacion(MedicionCertificacion objMedCerti)
        {
            int iNivel = 0;

            //Creando Schema DataTable
            System.Data.DataTable dt = crearDataTableNodos("NodoCapitulo");

            ////Generando DataTable's con datos de un Nivel en espećifico
            this.generarDataTableFromMedicionCertificacion(objMedCerti, dt, iNivel);

            //Relacionando cada uno de los registros a su respectivo nivel
            iNivel = this.calcularNiveles(dt);
            // The flat table is split into tables Nivel0 to NivelN, where N is the deepest level
            // found by calcularNiveles.
            DataSet dsTemp = this.crearDataSetJerarquico(dt, iNivel);

            return dsTemp;
        }

        /// <summary>
        /// Fills the flat table with one row per chapter at any depth plus a final "Obra" row for
        /// the whole work, each carrying its three summed amounts.
        /// </summary>
        private void generarDataTableFromMedicionCertificacion(MedicionCertificacion objMedCerti, System.Data.DataTable dtNodos, int iNivel)
        {
            String sTemp;
            BusinessContainer<Capitulo> capCol = this.getInstance().readCapitulos(objMedCerti.Obra, objMedCerti.Presupuesto);

            Dictionary<String, Decimal> totalesOrigen = new Dictionary<String, Decimal>();
            Dictionary<String, Decimal> totalesAnterior = new Dictionary<String, Decimal>();
            Dictionary<String, Decimal> totalesActual = new Dictionary<String, Decimal>();

            totalesOrigen.Add("-1", 0);
            totalesAnterior.Add("-1", 0);
            totalesActual.Add("-1", 0);

            ObraOrathor objObra = this.getInstance().readObraOrathor(objMedCerti.Obra);

            // The root caption includes the work code, its description in square brackets and the
            // certificate number in parentheses.
            String textoDescripcionObra = "Obra: " + objObra.Codigo + " [" + objObra.Descripcion + "] (" + objMedCerti.Codigo + ")";

            // Top chapters are passed level 1, and each recursion step adds one more;
            // calcularNiveles later recomputes these levels from parent links anyway.
            iNivel++;

            foreach (Capitulo objC in capCol)
            {
                totalesOrigen.Add(objC.Codigo, 0);
                totalesAnterior.Add(objC.Codigo, 0);
                totalesActual.Add(objC.Codigo, 0);

                sTemp = objC.Codigo + " - " + objC.Descripcion;

                // The subtree is added first, so child rows are added to the table before their
                // parent's row; the parent's totals are final only after its subtree is done.
                this.crearDataTableNodosRecursivo(dtNodos, objMedCerti, objC.Codigo, iNivel, totalesOrigen, totalesAnterior, totalesActual);
                dtNodos.Rows.Add(this.insertarDataRow(dtNodos, objC.Codigo, "-1", "Capitulo", sTemp, totalesOrigen[objC.Codigo], totalesAnterior[objC.Codigo], totalesActual[objC.Codigo], iNivel));

                totalesOrigen["-1"] = totalesOrigen["-1"] + totalesOrigen[objC.Codigo];
                totalesAnterior["-1"] = totalesAnterior["-1"] + totalesAnterior[objC.Codigo];
                totalesActual["-1"] = totalesActual["-1"] + totalesActual[objC.Codigo];
            }

            // The root row goes in last, with parent "0" marking it as the top of the chain.
            dtNodos.Rows.Add(this.insertarDataRow(dtNodos, "-1", "0", "Obra", textoDescripcionObra, totalesOrigen["-1"], totalesAnterior["-1"], totalesActual["-1"], 0));
        }

        /// <summary>
        /// Adds rows for every sub-chapter under one chapter and sums amounts into the shared
        /// totals maps, using the same price × quantity rules as the invoice tree.
        /// </summary>
        private void crearDataTableNodosRecursivo(System.Data.DataTable dt, MedicionCertificacion objMedCerti, String sCapitulo, int iNivel, Dictionary<String, Decimal> totalesOrigen, Dictionary<String, Decimal> totalesAnterior, Dictionary<String, Decimal> totalesActual)
        {
            iNivel++;
            BusinessContainer<Capitulo> capCol = this.getInstance().readSubCapitulos(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo);

            String sTemp;
            foreach (Capitulo objC in capCol)
            {
                totalesOrigen.Add(objC.Codigo, 0);
                totalesAnterior.Add(objC.Codigo, 0);
                totalesActual.Add(objC.Codigo, 0);
                this.crearDataTableNodosRecursivo(dt, objMedCerti, objC.Codigo, iNivel, totalesOrigen, totalesAnterior, totalesActual);

                totalesOrigen[sCapitulo] = totalesOrigen[sCapitulo] + totalesOrigen[objC.Codigo];
                totalesAnterior[sCapitulo] = totalesAnterior[sCapitulo] + totalesAnterior[objC.Codigo];
                totalesActual[sCapitulo] = totalesActual[sCapitulo] + totalesActual[objC.Codigo];

                sTemp = objC.Codigo + " - " + objC.Descripcion;

                dt.Rows.Add(this.insertarDataRow(dt, objC.Codigo, sCapitulo, "Capitulo", sTemp, totalesOrigen[objC.Codigo], totalesAnterior[objC.Codigo], totalesActual[objC.Codigo], iNivel));
            }

            BusinessContainer<Descompuesto> descomCol = this.getInstance().readDescompuestosDeCapitulo(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo);

            MedicionCertificacion objMedicionCerti;
            decimal ImporteCertificado, ImporteCertificadoAnterior, ImporteCertificadoDiferencia;

            foreach (Descompuesto objD in descomCol)
            {
                // Each item's measurement is read through the single-item read, which may save a
                // changed percentage as a side effect.
                objMedicionCerti = readMedicionCertificacion(objMedCerti.Obra, objMedCerti.Presupuesto, sCapitulo, objD.Codigo, objD.Contrato, objMedCerti.Codigo, objMedCerti.Fecha);
                if (objMedCerti != null)
                {
                    ImporteCertificado = objD.PrecioVentaPartida * objMedicionCerti.MedidasCertificadas;
                    ImporteCertificadoAnterior = objD.PrecioVentaPartida * objMedicionCerti.MedidasCertificadasAnterior;
                    ImporteCertificadoDiferencia = objD.PrecioVentaPartida * (objMedicionCerti.MedidasCertificadas - objMedicionCerti.MedidasCertificadasAnterior);

                    totalesOrigen[sCapitulo] = totalesOrigen[sCapitulo] + ImporteCertificado;
                    totalesAnterior[sCapitulo] = totalesAnterior[sCapitulo] + ImporteCertificadoAnterior;
                    totalesActual[sCapitulo] = totalesActual[sCapitulo] + ImporteCertificadoDiferencia;
                }
            }
        }

        /// <summary>
        /// Defines the flat node table: Codigo is unique and the primary key, so Rows.Find can look
        /// nodes up by code and a duplicate code throws when the row is added.
        /// </summary>
        private System.Data.DataTable crearDataTableNodos(String sNombreTabla)
        {
            System.Data.DataTable dt = new System.Data.DataTable(sNombreTabla);
            System.Data.DataColumn dc = new System.Data.DataColumn("Codigo", typeof(String));
            dc.Unique = true;
            dt.Columns.Add(dc);
            System.Data.DataColumn[] pKey = new System.Data.DataColumn[1];
            pKey[0] = dc;
            dt.PrimaryKey = pKey;

            dc = new System.Data.DataColumn("CodigoPadre", typeof(String));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("TipoNodo", typeof(String));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("Descripcion", typeof(String));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("Importe Origen", typeof(decimal));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("Importe Anterior", typeof(decimal));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("Importe Actual", typeof(decimal));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("Nivel", typeof(int));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("IdNodo", typeof(int));
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn("IdNodoPadre", typeof(int));
            dt.Columns.Add(dc);

            return dt;
        }

        /// <summary>
        /// Builds a row without adding it; callers add it to the table. IdNodo and IdNodoPadre are
        /// never filled, and the Nivel given here is overwritten by calcularNiveles.
        /// </summary>
        public DataRow insertarDataRow(DataTable dt, String sCodigo, String sCodigoPadre, String sTipo, String sDescripcion, Decimal dTOrigen, Decimal dTOAnterior, Decimal dTOActual, Int32 iNivel)
        {
            DataRow dr = dt.NewRow();
            dr["Codigo"] = sCodigo;
            dr["CodigoPadre"] = sCodigoPadre;
            dr["TipoNodo"] = sTipo;
            dr["Descripcion"] = sDescripcion;
            dr["Importe Origen"] = dTOrigen;
            dr["Importe Anterior"] = dTOAnterior;
            dr["Importe Actual"] = dTOActual;
            dr["Nivel"] = iNivel;

            return dr;
        }

        /// <summary>
        /// Sets each row's Nivel to the number of ancestors found by following CodigoPadre through
        /// the table, and returns the deepest level.
        /// </summary>
        private int calcularNiveles(System.Data.DataTable dt)
        {
            int iMaxNivel = 0;
            int iTemp;
            string sTemp;
            DataRow drTemp;
            foreach (DataRow dr in dt.Rows)
            {
                iTemp = 0;
                sTemp = (String)dr["CodigoPadre"];
                // Example: root "-1" has parent "0", so level 0; chapter "01" with parent "-1"
                // finds "-1", reads "0" and gets 1; sub-chapter "0101" under "01" gets 2.
                while (sTemp != "0") //Cantidad de veces que se ejecutara el ciclo sera el nivel del nodo, ya que cada vez que se encuentra su padre se le suma uno
                {
                    drTemp = dt.Rows.Find(sTemp);       //Querymemos la fila correspondiente a el nodo padre del registro actual y nos fijaremos si es nivel 0 (Nodo "Obra" o CodigoPadre=0)
                    // A parent code with no matching row ends the walk, keeping the count reached
                    // so far.
                    if (drTemp == null)                 //si ese nodo padre tampoco tiene padre de asigna el nivel 0 al nodo hoja.
                        sTemp = "0";
                    else
                    {
                        sTemp = (String)drTemp["CodigoPadre"];    //Nuevamente nos fijamos en su codigo padre
                        iTemp++;
                    }
                }
                dr["Nivel"] = iTemp;
                if (iTemp > iMaxNivel)
                    iMaxNivel = iTemp;

            }
            return iMaxNivel;
        }

        /// <summary>
        /// Creates one table per level, with level i linked to level i-1 by a relation from parent
        /// Codigo to child CodigoPadre.
        /// </summary>
        private DataSet crearDataSetJerarquico(System.Data.DataTable dt, int maxNivel)
        {
            DataSet dsJerarquico = new DataSet("DataSetJerarquico");
            for (int i = 0; i <= maxNivel; i++)
            {
                DataRow[] rows = dt.Select("Nivel=" + i);
                if (rows != null)
                {
                    System.Data.DataTable dtTemp = new System.Data.DataTable();
                    // Clone copies the schema only, including the column layout, so rows are
                    // copied column by column afterwards.
                    dtTemp = dt.Clone();
                    dtTemp.TableName = "Nivel" + i;
                    foreach (DataRow dr in rows)
                    {
                        DataRow drTemp = dtTemp.NewRow();
                        foreach (DataColumn dc in dt.Columns)
                        {
                            drTemp[dc.ColumnName] = dr[dc.ColumnName];
                        }
                        dtTemp.Rows.Add(drTemp);
                    }
                    DataColumn[] arrDC = new DataColumn[1];
                    arrDC[0] = dtTemp.Columns["Codigo"];
                    dtTemp.PrimaryKey = arrDC;
                    dsJerarquico.Tables.Add(dtTemp);
                    // Level 0 has no parent table. Every row at level i ≥ 1 has its parent at
                    // level i-1, because calcularNiveles counted exactly one step more for it.
                    if (i >= 1)
                    {
                        int iNiv = i - 1;
                        String sTempNivel = "Nivel" + i.ToString();
                        String sTempNivelAnt = "Nivel" + iNiv.ToString();
                        // The relation is named after the child table, so relation names are
                        // "Nivel1", "Nivel2" and so on.
                        DataRelation drel = new DataRelation(sTempNivel, dsJerarquico.Tables[sTempNivelAnt].Columns["Codigo"],
                                                                      dsJerarquico.Tables[sTempNivel].Columns["CodigoPadre"]);
                        dsJerarquico.Relations.Add(drel);
                    }

                }

            }
            return dsJerarquico;
        }

        /// <summary>
        /// Replaces all unit lines of one measurement with a single line holding the entered
        /// quantity, then saves the measurement with UltimaLinea = 1.
        /// </summary>
        public void actualizarMedicionesCertificacion(MedicionCertificacion objMedCerti, Decimal dValorIntroducido)
        {
            try
            {
                LineaMedicionCertificacion objUnidadesMedicionCertificacion = new LineaMedicionCertificacion();
                objUnidadesMedicionCertificacion.Obra = objMedCerti.Obra;
                objUnidadesMedicionCertificacion.Presupuesto = objMedCerti.Presupuesto;
                objUnidadesMedicionCertificacion.Codigo = objMedCerti.Codigo;
                objUnidadesMedicionCertificacion.LineaDescomp = objMedCerti.Linea;

                // Only the key fields are set on this object; it is used purely to delete every
                // unit line under the measurement.
                this.deleteLineasMedicionCertificacion(objUnidadesMedicionCertificacion);

                this.insertarLineaMedicionCertificacion(objMedCerti.Obra, objMedCerti.Presupuesto, objMedCerti.Codigo, objMedCerti.Linea, dValorIntroducido);
                objMedCerti.UltimaLinea = 1;
                this.updateMedicionCertificacion(objMedCerti);

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Removes a whole certificate, children before parent: unit lines, then measurements, then
        /// the final sheet, then the header.
        /// </summary>
        public void eliminarMedicionesCertificacion(String sObra, String sPresupuesto, Int32 iCodigo)
        {
            try
            {
                this.deleteLineasMedicionCertificacion(sObra, sPresupuesto, iCodigo);
                this.deleteMedicionCertificacion(sObra, sPresupuesto, iCodigo);
                this.getInstance().deleteHojaFinalCertificacion(sObra, sPresupuesto, iCodigo);
                this.deleteMedicionCertificacionCabecera(sObra, sPresupuesto, iCodigo);
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Counts headers stored for a work and budget; it is used together with the paginated read
        /// below.
        /// </summary>
        public Int32 countMedicionesCertificacionCabByObraPresupuesto(String sObra, String sPresupuesto)
        {
            try
            {
                CabCertiDataBaseContainer objMedCertiContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);
                return objMedCertiContainer.countMedicionesByObraPresupuesto(sObra, sPresupuesto);
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// One page of headers for a work and budget, with begin and end passed straight to the
        /// query.
        /// </summary>
        public BusinessContainer<MedicionCertificacion> readMedicionesCertificacionCabByObraPresupuestoPagination(String sObra, String sPresupuesto, Int32 begin, Int32 end)
        {
            try
            {
                CabCertiDataBaseContainer objMedCertiContainer = new CabCertiDataBaseContainer(this.dataBaseAccess);

                objMedCertiContainer.readMedicionesByObraPresupuestoPagination(sObra, sPresupuesto, begin, end);
                BusinessContainer<MedicionCertificacion> medicionCollection = new BusinessContainer<MedicionCertificacion>();
                foreach (CabCertiDataBase objCertiCabecera in objMedCertiContainer)
                {
                    medicionCollection.Add(this.objectDataBaseToObject(objCertiCabecera));
                }

                return medicionCollection;

            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }

        }

        /// <summary>
        /// Fills an invoice for one certificate header and reports whether it can be created,
        /// returning a ResultadoOperacion whose type names the first problem found. On
        /// FacturacionCrearFactura the invoice carries its single line and computed due dates.
        /// </summary>
        public ResultadoOperacion validaGenerarFacturacion(MedicionCertificacion objMedCertiBase, FacturaDeVenta objFactura)
        {
            String sFecha = String.Empty;
            Int32 iDelegacion = 0;
            Moneda prgMoneda;
            Moneda objMoneda;

            Presupuesto presupuesto = this.getInstance().readObraPres(objMedCertiBase.Obra, objMedCertiBase.Presupuesto);
            ObraOrathor ORAobra = this.getInstance().readObraOrathor(objMedCertiBase.Obra);
            Empresa objEmpresaPrg = this.getInstance().readEmpresaOrathor(((Obra)ORAobra).Empresa);

            // The first delegation flagged as default is used; when none is flagged, CodDelegacion
            // on the invoice is left unchanged.
            foreach (Delegacion objDelegacion in objEmpresaPrg.Delegaciones)
            {
                if (objDelegacion.Predeterminada)
                {
                    iDelegacion = objDelegacion.Codigo;
                    break;
                }
            }

            if (iDelegacion > 0)
            {
                objFactura.CodDelegacion = iDelegacion;
            }


            // The company's legal currency is always read; the budget's own currency replaces it
            // as the origin currency only under the condition below.
            prgMoneda = this.getInstance().readMoneda(objEmpresaPrg.MonedaLegal);

            // The budget currency is used only for a budget that is not cost-control, is flagged
            // ObrTPreCer, and has ObrMonPC that is neither null nor a single space.
            if (!presupuesto.ObrTPreCos && presupuesto.ObrTPreCer && presupuesto.ObrMonPC != " " && presupuesto.ObrMonPC != null)
            {
                objMoneda = this.getInstance().readMoneda(presupuesto.ObrMonPC);
            }
            else
            {
                objMoneda = prgMoneda;
            }

            // Invoice key is company, series equal to the work code, and number equal to the
            // certificate number. It is set before any early return, so the caller can still use
            // it to delete an older invoice.
            objFactura.Empresa = objEmpresaPrg.CodEmpresa;
            objFactura.Serie = objMedCertiBase.Obra;
            objFactura.NroFactura = objMedCertiBase.Codigo;



            // A certificate whose taxable base plus VAT is 0 is rejected before the invoice date
            // is set.
            if (objMedCertiBase.ImporteIVABase + objMedCertiBase.IVATotal == 0)
            {
                return new ResultadoOperacion(ResultadoOperacion.TipoResultado.FacturacionDetalleDatos);
            }
            else
            {
                objFactura.Fecha = objMedCertiBase.Fecha;
            }

            if (prgMoneda != null)
            {
                objFactura.MonedaLegal = prgMoneda.Codigo;
            }

            if (objMoneda != null)
            {
                objFactura.MonedaOrigen = objMoneda.Codigo;
            }

            // The invoice total in origin currency is base plus VAT; for example 1000 + 210 gives
            // 1210.
            objFactura.ImpTotalMOrigen = objMedCertiBase.ImporteIVABase + objMedCertiBase.IVATotal;

            // When no exchange rate is found, the result lists the origin currency, the legal
            // currency, the invoice date and the UI culture for the message shown to the user.
            if (!this.getInstance().ObtenerImporteTipoCambioFactura(objFactura))
            {
                ResultadoOperacion objResultado = new ResultadoOperacion(ResultadoOperacion.TipoResultado.NoExisteTipoCambio);
                if (objMoneda != null)
                {
                    objResultado.addResultado(objMoneda.Descripcion + " [" + objMoneda.Codigo + "]");
                }
                if (prgMoneda != null)
                {
                    objResultado.addResultado(prgMoneda.Descripcion + " [" + prgMoneda.Codigo + "]");
                }
                objResultado.addResultado(objFactura.Fecha.ToString());
                objResultado.addResultado(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString());
                return objResultado;
            }

            objFactura.Referencia = ((Obra)ORAobra).Descripcion;
            objFactura.Cliente = ((Obra)ORAobra).CodigoClientes;
            // Invoice fields not taken from the certificate come from the work: reference,
            // customer and payment method; the invoice type is fixed to "O".
            objFactura.TipoFactura = "O";
            objFactura.FormaPago = ((Obra)ORAobra).CodigoFormaPago;

            FacturaDeVentaLinea objFacturaLinea = new FacturaDeVentaLinea();
            objFacturaLinea.Empresa = objEmpresaPrg.CodEmpresa;
            objFacturaLinea.Serie = objMedCertiBase.Obra;
            objFacturaLinea.NroFactura = objMedCertiBase.Codigo;
            objFacturaLinea.Concepto = "Certificación Nº " + objMedCertiBase.Codigo;
            objFacturaLinea.TipoRetencion = "N";
            objFacturaLinea.Cantidad = 1;
            // One line covers the whole certificate: quantity 1 at the taxable base, with the
            // certificate's VAT code.
            objFacturaLinea.PrecioVentaMOrigen = objMedCertiBase.ImporteIVABase;
            objFacturaLinea.TipoIva = objMedCertiBase.IvaCodigo;
            objFacturaLinea.CodCliente = ((Obra)ORAobra).CodigoClientes;
            objFacturaLinea.CentroCosto = "OB";
            objFacturaLinea.Obra = objMedCertiBase.Obra;
            objFacturaLinea.DescCCosto = objMedCertiBase.Obra + " " + objMedCertiBase.Presupuesto;

            objFacturaLinea.ImpBIMOrigen = objFacturaLinea.Cantidad * objFacturaLinea.PrecioVentaMOrigen;
            // Converted base uses the rate left on the invoice by the exchange-rate call above;
            // for a base of 1000 at rate 1.1 it is 1100.
            objFacturaLinea.ImpBIMConvertida = objFacturaLinea.ImpBIMOrigen * objFactura.ImpTipoCambio;

            // The payment method is checked before the customer, so an invoice missing both
            // reports NoTieneFormaPago.
            if (objFactura.FormaPago.Trim() == String.Empty)
            {
                return new ResultadoOperacion(ResultadoOperacion.TipoResultado.NoTieneFormaPago);
            }
            else if (objFacturaLinea.CodCliente == 0)
            {
                return new ResultadoOperacion(ResultadoOperacion.TipoResultado.CodigoClienteNoExiste);
            }
            else
            {
                BusinessContainer<FacturaDeVentaLinea> lineas = new BusinessContainer<FacturaDeVentaLinea>();
                lineas.Add(objFacturaLinea);
                objFactura.Lineas = lineas;

                FormaDePago objFormaPago = this.getInstance().readFormaDePago(objFactura.FormaPago);
                DateTime objeFecha = objFactura.Fecha;
                objFactura.Vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
                // Due dates are generated into the invoice; a false result, for example an unknown
                // payment method, gives CrearFacturaConError.
                if (!this.generarVencimientosFacturacion(objFactura))
                {
                    return new ResultadoOperacion(ResultadoOperacion.TipoResultado.CrearFacturaConError);
                }

                return new ResultadoOperacion(ResultadoOperacion.TipoResultado.FacturacionCrearFactura);
            }
        }

        /// <summary>
        /// Builds the sales invoice for one certificate. Any result other than
        /// CodigoClienteNoExiste deletes a stored invoice with the same key first. A new invoice is
        /// written only for FacturacionCrearFactura. So for NoTieneFormaPago, NoExisteTipoCambio,
        /// FacturacionDetalleDatos or CrearFacturaConError, an earlier invoice for this certificate is
        /// removed and nothing replaces it.
        /// </summary>
        public ResultadoOperacion generarFacturacion(String sObra, String sPresupuesto, Int32 certificacion)
        {
            ResultadoOperacion resultado = new ResultadoOperacion(ResultadoOperacion.TipoResultado.FacturacionCrearFactura);
            try
            {

                FacturaDeVenta objFacturaVenta = new FacturaDeVenta();

                String sMsgError = String.Empty;
                String sCriterio = String.Empty;

                // The header is read through getInstance() rather than directly; the result is
                // passed straight into validation.
                MedicionCertificacion ordenPCabecera = this.getInstance().readMedicionCertificacionCabecera(sObra, sPresupuesto, certificacion);

                resultado = this.validaGenerarFacturacion(ordenPCabecera, objFacturaVenta);

                // Every outcome except a missing customer goes through the delete step, as the
                // summary above explains.
                if (resultado.Tipo != ResultadoOperacion.TipoResultado.CodigoClienteNoExiste)
                {
                    this.getInstance().beginTransaction();

                    //Borrar previamente la factura si ya existe a nivel de datasource.
                    this.getInstance().deleteFacturaDeVenta(objFacturaVenta);

                    if (resultado.Tipo == ResultadoOperacion.TipoResultado.FacturacionCrearFactura)
                    {
                        // The header records the invoice series and number, matching the invoice
                        // key, before the invoice itself is written in the same outer transaction.
                        ordenPCabecera.SerieFactura = ordenPCabecera.Obra;
                        ordenPCabecera.NumeroFactura = ordenPCabecera.Codigo;
                        this.updateMedicionCertificacionCabecera(ordenPCabecera);
                        this.getInstance().writeFacturaDeVenta(objFacturaVenta);
                    }
                    this.getInstance().commitTransaction();
                }
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                resultado = new ResultadoOperacion(ResultadoOperacion.TipoResultado.CrearFacturaConError);
                resultado.addResultado(ex.Message);
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return resultado;

        }

        /// <summary>
        /// Rebuilds the invoice's due dates from its payment method. It returns false when the
        /// method is not found or anything throws, and never throws itself.
        /// </summary>
        public Boolean generarVencimientosFacturacion(FacturaDeVenta objFacturaVenta)
        {
            try
            {
                FormaDePago objFormaPago = this.getInstance().readFormaDePago(objFacturaVenta.FormaPago);
                // Existing due dates are cleared so repeated calls do not pile up entries.
                if (objFacturaVenta.Vencimientos != null)
                {
                    objFacturaVenta.Vencimientos.Clear();
                }
                else
                {
                    objFacturaVenta.Vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
                }

                if (objFormaPago != null)
                {
                    decimal dImporteVtoTotal = 0;
                    decimal dImporteVtoDiv = 0;
                    int iNumeroVtoCounter = 0;
                    Int64 iTipoDocumento = 0;

                    // Dates accumulate from the invoice date: the first adds DiasPrimerVto, each
                    // later one adds DiasEntreVto to the previous due date.
                    DateTime dtVto = objFacturaVenta.Fecha;
                    BusinessContainer<FormaDePagoVto> formaPagoCollection = this.getInstance().readFormaDePagoVtos(objFacturaVenta.FormaPago);
                    foreach (FormaDePagoVto objFormaPagoVto in formaPagoCollection)
                    {

                        iNumeroVtoCounter++;

                        if (iNumeroVtoCounter == 1)
                        {
                            dtVto = dtVto.AddDays(objFormaPago.DiasPrimerVto);
                        }
                        else
                        {
                            dtVto = dtVto.AddDays(objFormaPago.DiasEntreVto);
                        }

                        // Every instalment but the last is its percentage of the total, rounded to
                        // 2 places, and the last takes the remainder. For 1000 at 33.33 % three
                        // times: 333.30, 333.30, then 1000 − 666.60 = 333.40.
                        if (iNumeroVtoCounter != formaPagoCollection.Count)
                        {
                            dImporteVtoDiv = Math.Round(objFacturaVenta.ImpTotalMOrigen * (objFormaPagoVto.Porcentaje / 100), 2);
                            dImporteVtoTotal += dImporteVtoDiv;
                        }
                        else
                        {
                            dImporteVtoDiv = objFacturaVenta.ImpTotalMOrigen - dImporteVtoTotal;
                        }

                        // A document type set on the instalment wins; 0 means fall back to the
                        // payment method's type.
                        if (objFormaPagoVto.IdTipoDocumento != 0)
                        {
                            iTipoDocumento = objFormaPagoVto.IdTipoDocumento;

                        }
                        else
                        {
                            iTipoDocumento = objFormaPago.IdTipoDocumento;

                        }
                        objFacturaVenta.Vencimientos.Add(this.internalCrearVencimiento(objFacturaVenta, iNumeroVtoCounter, iTipoDocumento, dImporteVtoDiv, dtVto));

                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the reads, is reported as false instead of
                // propagating.
                return false;

            }
            return true;

        }

        /// <summary>
        /// Creates one due date for the invoice key and instalment number, with no retention and
        /// the amount also converted with the invoice's exchange rate.
        /// </summary>
        private FacturaDeVentaVencimiento internalCrearVencimiento(FacturaDeVenta facturaV, Int32 nroVto, Int64 tipoVto, decimal importeCuota, DateTime fechaVto)
        {
            FacturaDeVentaVencimiento retorno = new FacturaDeVentaVencimiento(facturaV.Empresa, facturaV.Serie, facturaV.NroFactura, nroVto);
            retorno.FechaVencimiento = fechaVto;
            retorno.ReciboRetencion = "N";
            retorno.IdTipoDocumento = tipoVto;
            retorno.ImpMOrigen = importeCuota;
            // Converted amount is the instalment times the rate: 333.40 at 1.1 gives 366.74.
            retorno.ImpMConver = importeCuota * facturaV.ImpTipoCambio;
            retorno.Serie = facturaV.Serie;
            retorno.NroFactura = facturaV.NroFactura;
            retorno.Empresa = facturaV.Empresa;
            return retorno;
        }

        public LineaMedicionCertificacion createLineaMedicionCertificacion()
        {
            return new LineaMedicionCertificacion();
        }

        /// <summary>
        /// Existence check for one unit line. Its key is the certificate key plus the measurement
        /// line it belongs to and its own line number.
        /// </summary>
        public Boolean existsLineaMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 lineaDescomp, Int32 linea)
        {
            try
            {
                UniMedCeDataBase objUniMedCerDataBase = new UniMedCeDataBase(this.dataBaseAccess);
                objUniMedCerDataBase.setObrCod(obra);
                objUniMedCerDataBase.setTPreCod(presupuesto);
                objUniMedCerDataBase.setMedCerCod(codigo);
                objUniMedCerDataBase.setMedCerLNum(lineaDescomp);
                objUniMedCerDataBase.setMedCLNum(linea);

                return objUniMedCerDataBase.exists();
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads one unit line by its five-part key, returning null when absent.
        /// </summary>
        public LineaMedicionCertificacion readLineaMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 lineaDescomp, Int32 linea)
        {
            try
            {
                UniMedCeDataBase objUniMedCerDataBase = new UniMedCeDataBase(this.dataBaseAccess);
                objUniMedCerDataBase.setObrCod(obra);
                objUniMedCerDataBase.setTPreCod(presupuesto);
                objUniMedCerDataBase.setMedCerCod(codigo);
                objUniMedCerDataBase.setMedCerLNum(lineaDescomp);
                objUniMedCerDataBase.setMedCLNum(linea);

                if (!objUniMedCerDataBase.read())
                {
                    return null;
                }
                LineaMedicionCertificacion objMedCerti = this.objectDataBaseToObject(objUniMedCerDataBase);

                return objMedCerti;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
        }
        /// <summary>
        /// Validation is delegated to the line's IsValid; unit-line writes and updates do nothing
        /// when it returns false.
        /// </summary>
        public Boolean isValidLineaMedicionCertificacion(LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            return lineaMedicionCertificacion.IsValid();
        }
        /// <summary>
        /// Rewrites one unit line in its own transaction and marks it Written after the commit.
        /// </summary>
        public void updateLineaMedicionCertificacion(LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            if (this.isValidLineaMedicionCertificacion(lineaMedicionCertificacion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    UniMedCeDataBase medCertiDataBase = this.objectToObjectDataBase(lineaMedicionCertificacion);
                    medCertiDataBase.update();

                    this.getInstance().commitTransaction();


                    lineaMedicionCertificacion.PersistenceState = PersistenceStateEnum.Written;


                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Inserts one unit line. A persistence error flagged PropagateToUI is attached to the
        /// line's "Codigo" field and rethrown tagged NotPropagateToUser.
        /// </summary>
        public void writeLineaMedicionCertificacion(LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            if (this.isValidLineaMedicionCertificacion(lineaMedicionCertificacion))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    UniMedCeDataBase medCertiDataBase = this.objectToObjectDataBase(lineaMedicionCertificacion);
                    medCertiDataBase.write();

                    this.getInstance().commitTransaction();
                    lineaMedicionCertificacion.PersistenceState = PersistenceStateEnum.Written;

                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                    if (exc.PropagateToUI)
                    {
                        lineaMedicionCertificacion.AddExternalError("Codigo", exc.Message);
                    }

                    throw new OrathorException(exc.Message, exc, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes one unit line by its five-part key in its own transaction.
        /// </summary>
        public void deleteLineaMedicionCertificacion(String obra, String presupuesto, Int32 codigo, Int32 lineaDescomp, Int32 linea)
        {
            try
            {
                this.getInstance().beginTransaction();

                UniMedCeDataBase medCertiDataBase = new UniMedCeDataBase(this.dataBaseAccess);
                medCertiDataBase.setObrCod(obra);
                medCertiDataBase.setTPreCod(presupuesto);
                medCertiDataBase.setMedCerCod(codigo);
                medCertiDataBase.setMedCerLNum(lineaDescomp);
                medCertiDataBase.setMedCLNum(linea);

                medCertiDataBase.delete();

                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Object overload; marks the line deleted only on success and attaches NotPropagateToUser
        /// errors to its "Codigo" field.
        /// </summary>
        public void deleteLineaMedicionCertificacion(LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            try
            {
                this.deleteLineaMedicionCertificacion(lineaMedicionCertificacion.Obra, lineaMedicionCertificacion.Presupuesto,
                                                         lineaMedicionCertificacion.Codigo, lineaMedicionCertificacion.LineaDescomp, lineaMedicionCertificacion.Linea);
                lineaMedicionCertificacion.setDeleted();
            }
            catch (OrathorException exc)
            {
                if (exc.Action == ActionOnCatch.NotPropagateToUser)
                    lineaMedicionCertificacion.AddExternalError("Codigo", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// Same lock protocol as for headers and measurements: open transaction kept on success,
        /// RegisterNotExists or RegisterInUse on refusal, and ORA-00054 read as in use.
        /// </summary>
        public LockingResult lockLineaMedicionCertificacion(LineaMedicionCertificacion lineaMedicionCertificacion, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.InternalError;

            try
            {
                this.getInstance().beginTransaction();


                UniMedCeDataBase medCertiDataBase = this.objectToObjectDataBase(lineaMedicionCertificacion);

                if (!medCertiDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    if (!this.existsLineaMedicionCertificacion(lineaMedicionCertificacion.Obra, lineaMedicionCertificacion.Presupuesto, lineaMedicionCertificacion.Codigo, lineaMedicionCertificacion.LineaDescomp, lineaMedicionCertificacion.Linea))
                    {
                        lockingResult = LockingResult.RegisterNotExists;
                    }
                    else
                    {
                        lockingResult = LockingResult.RegisterInUse;
                    }
                }
                else
                {
                    lockingResult = LockingResult.OK;
                }

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (OrathorException orathorEx)
            {
                this.getInstance().rollbackTransaction();

                if (!orathorEx.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(orathorEx.Message, orathorEx);
                }

                lockingResult = LockingResult.RegisterInUse;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }
        /// <summary>
        /// Text search over unit lines with the row limit passed through, mapped to business
        /// objects.
        /// </summary>
        public BusinessContainer<LineaMedicionCertificacion> readLineaMedicionCertificacion(String searchText, Int32 rows)
        {
            try
            {
                UniMedCeDataBaseContainer objUnidadMedCeDataBaseContainerDataBaseContainer = new UniMedCeDataBaseContainer(this.dataBaseAccess);

                objUnidadMedCeDataBaseContainerDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<LineaMedicionCertificacion> lineaMedicionCertificacionCollection = new BusinessContainer<LineaMedicionCertificacion>();
                foreach (UniMedCeDataBase objMedCertiDataBase in objUnidadMedCeDataBaseContainerDataBaseContainer)
                {
                    lineaMedicionCertificacionCollection.Add(this.objectDataBaseToObject(objMedCertiDataBase));
                }

                return lineaMedicionCertificacionCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds five-part unit-line keys for the rows readByDesc returns with an empty search and
        /// zero as the row argument.
        /// </summary>
        public String[][] getKeysLineaMedicionCertificacion()
        {
            try
            {
                UniMedCeDataBaseContainer medCertiDataBaseContainer = new UniMedCeDataBaseContainer(this.dataBaseAccess);

                medCertiDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] stringCollection = new String[medCertiDataBaseContainer.Count][];
                Int32 count = 0;
                foreach (UniMedCeDataBase medCertiDataBase in medCertiDataBaseContainer)
                {
                    String[] stringEntity = new String[5];
                    stringEntity[0] = medCertiDataBase.getObrCod();
                    stringEntity[1] = medCertiDataBase.getTPreCod();
                    stringEntity[2] = medCertiDataBase.getMedCerCod().ToString();
                    stringEntity[3] = medCertiDataBase.getMedCerLNum().ToString();
                    stringEntity[4] = medCertiDataBase.getMedCLNum().ToString();

                    stringCollection[count] = stringEntity;
                    count++;
                }
                return stringCollection;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Maps a unit line row: key, description, units and the three dimensions, marked Written.
        /// </summary>
        private LineaMedicionCertificacion objectDataBaseToObject(UniMedCeDataBase uniMedCeDataBase)
        {
            LineaMedicionCertificacion linea = new LineaMedicionCertificacion();
            linea.Obra = uniMedCeDataBase.getObrCod();
            linea.Presupuesto = uniMedCeDataBase.getTPreCod();
            linea.Codigo = uniMedCeDataBase.getMedCerCod();
            linea.LineaDescomp = uniMedCeDataBase.getMedCerLNum();
            linea.Linea = uniMedCeDataBase.getMedCLNum();
            linea.Descripcion = uniMedCeDataBase.getMedCerDes();
            linea.Unidades = uniMedCeDataBase.getMedCerUni();
            linea.Altura = uniMedCeDataBase.getMedCerAlt();
            linea.Latitud = uniMedCeDataBase.getMedCerLat();
            linea.Longitud = uniMedCeDataBase.getMedCerLon();

            linea.PersistenceState = PersistenceStateEnum.Written;
            return linea;
        }

        /// <summary>
        /// Builds a unit line row object from the business object, ready for write, update or Lock.
        /// </summary>
        private UniMedCeDataBase objectToObjectDataBase(LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            UniMedCeDataBase medCertiDataBase = new UniMedCeDataBase(this.dataBaseAccess);
            medCertiDataBase.setObrCod(lineaMedicionCertificacion.Obra);
            medCertiDataBase.setTPreCod(lineaMedicionCertificacion.Presupuesto);
            medCertiDataBase.setMedCerCod(lineaMedicionCertificacion.Codigo);
            medCertiDataBase.setMedCerLNum(lineaMedicionCertificacion.LineaDescomp);
            medCertiDataBase.setMedCLNum(lineaMedicionCertificacion.Linea);
            medCertiDataBase.setMedCerDes(lineaMedicionCertificacion.Descripcion);
            medCertiDataBase.setMedCerUni(lineaMedicionCertificacion.Unidades);
            medCertiDataBase.setMedCerAlt(lineaMedicionCertificacion.Altura);
            medCertiDataBase.setMedCerLat(lineaMedicionCertificacion.Latitud);
            medCertiDataBase.setMedCerLon(lineaMedicionCertificacion.Longitud);
            return medCertiDataBase;
        }

        /// <summary>
        /// Sums the raw units of all lines under one measurement. Lines of 2.5, 3 and 4.25 give
        /// 9.75; the dimensions and Cantidad play no part here.
        /// </summary>
        public Decimal getTotalLineasMedicionCertificacion(String sObra, String sPresupuesto, Int32 codigo, Int32 iNumeroLinea)
        {
            try
            {
                Decimal dTotal = 0;
                BusinessContainer<LineaMedicionCertificacion> linMedCertiCollection = new BusinessContainer<LineaMedicionCertificacion>();
                UniMedCeDataBaseContainer objUniMedCeDataBaseContainerDataBaseContainer = new UniMedCeDataBaseContainer(this.dataBaseAccess);

                objUniMedCeDataBaseContainerDataBaseContainer.readLineasMedicionCertificacion(sObra, sPresupuesto, codigo, iNumeroLinea);

                foreach (UniMedCeDataBase objMedCertiDataBase in objUniMedCeDataBaseContainerDataBaseContainer)
                {
                    dTotal = dTotal + objMedCertiDataBase.getMedCerUni();
                }

                return dTotal;
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Deletes every unit line under one measurement, using only the key fields and
        /// LineaDescomp of the given object; its own Linea is ignored.
        /// </summary>
        public void deleteLineasMedicionCertificacion(LineaMedicionCertificacion unidadesMedicionCertificacion)
        {
            try
            {
                this.getInstance().beginTransaction();

                UniMedCeDataBase medCertiDataBase = new UniMedCeDataBase(this.dataBaseAccess);
                medCertiDataBase.setObrCod(unidadesMedicionCertificacion.Obra);
                medCertiDataBase.setTPreCod(unidadesMedicionCertificacion.Presupuesto);
                medCertiDataBase.setMedCerCod(unidadesMedicionCertificacion.Codigo);
                medCertiDataBase.setMedCerLNum(unidadesMedicionCertificacion.LineaDescomp);
                medCertiDataBase.deleteLineas();

                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns all unit lines under one measurement, in the order the container reads them.
        /// </summary>
        public BusinessContainer<LineaMedicionCertificacion> readLineasMedicionCertificacion(String sObra, String sPresupuesto, Int32 codigoCert, Int32 iNumeroLinea)
        {
            try
            {
                BusinessContainer<LineaMedicionCertificacion> linMedCertiCollection = new BusinessContainer<LineaMedicionCertificacion>();
                UniMedCeDataBaseContainer objUniMedCeDataBaseContainerDataBaseContainer = new UniMedCeDataBaseContainer(this.dataBaseAccess);

                objUniMedCeDataBaseContainerDataBaseContainer.readLineasMedicionCertificacion(sObra, sPresupuesto, codigoCert, iNumeroLinea);

                foreach (UniMedCeDataBase objMedCertiDataBase in objUniMedCeDataBaseContainerDataBaseContainer)
                {
                    linMedCertiCollection.Add(this.objectDataBaseToObject(objMedCertiDataBase));
                }

                return linMedCertiCollection;
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Writes a single unit line numbered 1 with the given units and zero height, latitude and
        /// longitude. Callers delete or expect no other lines first.
        /// </summary>
        public void insertarLineaMedicionCertificacion(String sObra, String sPresupuesto, Int32 iCodCertificacion, Int32 iNumeroLinea, Decimal dUnidades)
        {
            try
            {
                LineaMedicionCertificacion linea = new LineaMedicionCertificacion();
                linea.Obra = sObra;
                linea.Presupuesto = sPresupuesto;
                linea.Codigo = iCodCertificacion;
                linea.Unidades = dUnidades;
                linea.LineaDescomp = iNumeroLinea;
                linea.Linea = 1;
                linea.Altura = 0;
                linea.Longitud = 0;
                linea.Latitud = 0;
                this.writeLineaMedicionCertificacion(linea);
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Replaces all unit lines of one measurement with the given list, renumbered from 1, and
        /// returns the sum of each line's Cantidad rounded to iPrecision. A null or empty list
        /// changes nothing and returns 0.
        /// </summary>
        public Decimal reemplazarLineasDeMedicionCertificacion(BusinessContainer<LineaMedicionCertificacion> lineas, Int32 iPrecision)
        {
            Decimal importeTotal = 0;
            try
            {
                if (lineas != null && lineas.Count > 0)
                {
                    this.getInstance().beginTransaction();
                    String sObra = lineas[0].Obra;
                    String sPresupuesto = lineas[0].Presupuesto;
                    Int32 iCodCertificacion = lineas[0].Codigo;
                    Int32 iNumeroLinea = lineas[0].LineaDescomp;

                    // Only the first line's key decides which stored lines are deleted; every line
                    // is then written under its own key fields.
                    this.deleteLineasMedicionCertificacion(lineas[0]);
                    Int32 iCounter = 1;
                    foreach (LineaMedicionCertificacion objLin in lineas)
                    {
                        // Renumbering makes line numbers contiguous even if the incoming list had
                        // gaps or repeats.
                        objLin.Linea = iCounter;
                        this.writeLineaMedicionCertificacion(objLin);
                        // AwayFromZero rounds a midpoint upward in size: 2.345 at precision 2
                        // gives 2.35, where the default banker's rounding would give 2.34.
                        importeTotal += Math.Round(objLin.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                        iCounter++;
                    }

                    this.getInstance().commitTransaction();
                }
                return importeTotal;
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes all given unit lines, overwriting each Linea with 1, 2, 3… in list order; each
        /// write commits on its own.
        /// </summary>
        public void writeLineasMedicionCertificacion(BusinessContainer<LineaMedicionCertificacion> objLineasContainer)
        {
            try
            {
                Int32 iCounter = 1;
                foreach (LineaMedicionCertificacion objLin in objLineasContainer)
                {
                    objLin.Linea = iCounter;
                    this.writeLineaMedicionCertificacion(objLin);
                    iCounter++;
                }
            }
            catch (OrathorException orathorEx)
            {
                throw orathorEx;
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Removes every unit line of a whole certificate in one deleteAll call.
        /// </summary>
        public void deleteLineasMedicionCertificacion(String obra, String presupuesto, Int32 codigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                UniMedCeDataBase medCertiDataBase = new UniMedCeDataBase(this.dataBaseAccess);

                medCertiDataBase.deleteAll(obra, presupuesto, codigo);
                this.getInstance().commitTransaction();

            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.NotPropagateToUser : ActionOnCatch.PropagateToUser;
                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Delegates to the production-measurement row object to find the budget code to certify
        /// for a work; there is no wrapping here, so its exceptions pass through unchanged.
        /// </summary>
        public String getCodigoPresupuestoCertificar(string sObra)
        {
            MedProduDataBase objMedDataBase = new MedProduDataBase(this.dataBaseAccess);
            return objMedDataBase.getCodigoPresupuestoCertificar(sObra);
        }

    }
}

/*
 * Manages production measurements for an obra and presupuesto at three persisted levels: a
 * CabMedPr record for each date, MedProdu lines for each descompuesto under that date, and
 * UniMedPr unit lines under each MedProdu line. Public methods map business objects to database
 * objects through the private converters and run writes inside getInstance() transactions.
 * Database and unexpected failures are rethrown wrapped in OrathorException. A new date's
 * measurement is either built from the budget's chapter tree or copied from an earlier date, and
 * is then synchronised with the current budget. Percentage adjustments recompute produced
 * quantities, rescale the unit lines and append a balancing line when the totals drift.
 */
#region Usings

using System;
using System.Data;
using System.Web.SessionState;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core.PresupuestosObra.Presupuestos;



using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

#endregion

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Uses dataBaseAccess, commonAttributes and getInstance(), which it does not declare and which
    /// come from BaseController. getInstance() serves both for transaction control and for reading
    /// chapters, descompuestos, units and other measurement data. Several methods here call others
    /// that begin and commit their own transaction while an outer one is already open. For example,
    /// reemplazarLineasDeMedicionProduccion begins one and then calls
    /// deleteLineasMedicionProduccion and writeUnidadesMedicionProduccion, which each begin and
    /// commit again.
    /// </summary>
    class MedicionProduccionController : BaseController
    {

        #region public methods

        /// <summary>
        /// Passes both dependencies to the base and keeps no state of its own, so every method
        /// below builds fresh persistence objects on each call and nothing is cached between calls.
        /// </summary>
        public MedicionProduccionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }


        /// <summary>
        /// Returns an unsaved business object with its default values; nothing is read from or
        /// written to the database.
        /// </summary>
        public MedicionProduccion createMedicionProduccion()
        {
            return new MedicionProduccion();
        }
        //Declara que si existe el objeto en BBDD
        public bool existsMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {

            // Checks only the CabMedPr key: obra, presupuesto and fecha. No line data takes part.
            // Both catch blocks wrap the error into OrathorException and keep the original as the
            // inner exception, so callers only ever see OrathorException from this method.
            try
            {
                CabMedPrDataBase objDataBase = new CabMedPrDataBase(dataBaseAccess);

                objDataBase.setObrCod(obra);
                objDataBase.setTPreCod(presupuesto);
                objDataBase.setMedFecha(fecha);

                return objDataBase.exists();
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

        //Declara que si existe el objeto en BBDD
        public bool existsMedicionProduccion(string obra, string presupuesto, DateTime fecha, string sCapitulo, int iContrato, string sDescomp)
        {

            try
            {
                // The MedProdu lookup uses obra, presupuesto, fecha, chapter, descompuesto code
                // and contrato instead of a line number. This lets
                // sincronizarMedicionProduccionConPresupuesto ask whether a budget item already
                // has a line on a date, however the existing lines were numbered.
                MedProduDataBase objDataBase = new MedProduDataBase(dataBaseAccess);

                objDataBase.setObrCod(obra);
                objDataBase.setTPreCod(presupuesto);
                objDataBase.setMedFecha(fecha);
                objDataBase.setMedCapCod(sCapitulo);
                objDataBase.setMedDesCod(sDescomp);
                objDataBase.setMedDesCon(iContrato);

                return objDataBase.existe();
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


        //Lee un objeto de la BBDD y lo retorna en BusinessObject
        public MedicionProduccion readMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {
            try
            {
                CabMedPrDataBase objDataBase = new CabMedPrDataBase(dataBaseAccess);

                objDataBase.setObrCod(obra);
                objDataBase.setTPreCod(presupuesto);
                objDataBase.setMedFecha(fecha);

                // A missing record yields null rather than an exception; only database or mapping
                // errors throw.
                if (!objDataBase.read())
                {
                    return null;
                }

                // Only the four CabMedPr fields are mapped, so line-level properties such as
                // Capitulo, Descompuesto or MedidasProducidas keep the defaults of a new object.
                MedicionProduccion businessObject = this.objectDataBaseToObject(objDataBase);

                return businessObject;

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


        // verifica si el objeto es correcto
        public bool isValidMedicionProduccion(MedicionProduccion medicionProduccion)
        {
            return medicionProduccion.IsValid();
        }


        //Actualiza en la BBDD el presupuestoProduccion
        public void updateMedicionProduccion(MedicionProduccion medicionProduccion)
        {
            // Validation runs before any transaction is opened, so an invalid object throws
            // "Objeto inválido" without touching the database.
            if (medicionProduccion.IsValid())
            {
                try
                {
                    getInstance().beginTransaction();

                    MedProduDataBase objDataBase = this.objectToObjectDataBaseMed(medicionProduccion);

                    objDataBase.update();

                    getInstance().commitTransaction();

                    // After the commit the object is marked ASLQUIRED, the same state the CabMedPr
                    // converter assigns to freshly read records.
                    medicionProduccion.PersistenceState = PersistenceStateEnum.ASLQUIRED;

                }
                catch (PersistenceException e)
                {
                    // Rolling back before wrapping ensures no transaction begun here stays open
                    // after a failure.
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


        //Escribe en la BBDD el presupuestoProduccion
        public void writeMedicionProduccionCab(MedicionProduccion medicionProduccion)
        {
            // Writes only the CabMedPr record, carrying obra, presupuesto, fecha and UltimaLinea.
            // The MedProdu lines for the date are written separately, one call of
            // writeMedicionProduccion per line.
            if (this.isValidMedicionProduccion(medicionProduccion))
            {
                try
                {
                    getInstance().beginTransaction();

                    CabMedPrDataBase objDataBase = this.objectToObjectDataBaseCab(medicionProduccion);

                    objDataBase.write();

                    getInstance().commitTransaction();

                    medicionProduccion.PersistenceState = PersistenceStateEnum.ASLQUIRED;

                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // Only persistence failures attach the message to the object's Fecha field;
                    // other exceptions are just rolled back and wrapped.
                    medicionProduccion.AddExternalError("Fecha", e.Message);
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

        //Escribe en la BBDD el presupuestoProduccion
        public void writeMedicionProduccion(MedicionProduccion medicionProduccion)
        {
            // Same flow as writeMedicionProduccionCab, but it persists one MedProdu line with
            // every field the converter copies, including LineaNumero, percentage and UltimaLinea.
            // A persistence failure is again recorded against Fecha.
            if (this.isValidMedicionProduccion(medicionProduccion))
            {
                try
                {
                    getInstance().beginTransaction();

                    MedProduDataBase objDataBase = this.objectToObjectDataBaseMed(medicionProduccion);

                    objDataBase.write();

                    getInstance().commitTransaction();

                    medicionProduccion.PersistenceState = PersistenceStateEnum.ASLQUIRED;

                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    medicionProduccion.AddExternalError("Fecha", e.Message);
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


        //Borra  de la BBDD por clave
        public void deleteMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {
            // Deletes only the CabMedPr row. The MedProdu and UniMedPr rows for that date are
            // handled by deleteMedicionProduccion and deleteLineasMedicionProduccion, which
            // eliminarMedicionesProduccion calls first.
            try
            {
                getInstance().beginTransaction();

                CabMedPrDataBase medProduDataBase = new CabMedPrDataBase(dataBaseAccess);

                medProduDataBase.setObrCod(obra);
                medProduDataBase.setTPreCod(presupuesto);
                medProduDataBase.setMedFecha(fecha);

                medProduDataBase.delete();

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

        //Borra  de la BBDD por clave
        public void deleteMedicionProduccionCab(MedicionProduccion medicionProduccion)
        {
            try
            {
                // Delegates to the key overload and marks the object deleted only when that call
                // returns normally. On failure the message is attached to Fecha and the same
                // exception is rethrown.
                this.deleteMedicionProduccionCab(medicionProduccion.Obra,
                                                 medicionProduccion.Presupuesto,
                                                 medicionProduccion.Fecha);

                medicionProduccion.setDeleted();
            }
            catch (OrathorException e)
            {
                medicionProduccion.AddExternalError("Fecha", e.Message);
                throw e;
            }

        }

        //Borra  de la BBDD por clave
        public void deleteMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {
            try
            {
                getInstance().beginTransaction();

                MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                // deleteAll removes every MedProdu line of the date in one call, unlike the
                // four-argument overload below, which removes a single line by number.
                medProduDataBase.deleteAll(sObra, sPresupuesto, fecha);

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

        //Borra  de la BBDD por clave
        public void deleteMedicionProduccion(string obra, string presupuesto, DateTime fecha, int linea)
        {
            // Deletes a single line by LineaNumero. Its unit lines are not removed here, which is
            // why sincronizarMedicionProduccionConPresupuesto deletes them before calling this.
            try
            {
                getInstance().beginTransaction();

                MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                medProduDataBase.setObrCod(obra);
                medProduDataBase.setTPreCod(presupuesto);
                medProduDataBase.setMedFecha(fecha);
                medProduDataBase.setMedProLNum(linea);

                medProduDataBase.delete();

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

        //Bloquea un objeto de la BBDD
        public LockingResult lockMedicionProduccion(MedicionProduccion medicionProduccion, bool bUpdate)
        {
            // Every path that reaches the return overwrites this value: success gives CORRECT, a
            // refused lock gives IS_NOT_LOCKED or IS_LOCKED, and the ORA-00054 case gives
            // IS_LOCKED. All other failures throw.
            LockingResult lockingResult = LockingResult.ERROR;

            try
            {
                // On success the transaction begun here is neither committed nor rolled back in
                // this method, so ending it is left to the caller.
                this.getInstance().beginTransaction();

                CabMedPrDataBase medProduDataBase = this.objectToObjectDataBaseCab(medicionProduccion);

                // When Lock() returns false, the transaction is rolled back and the record's
                // existence decides the result: a missing CabMedPr row gives IS_NOT_LOCKED, an
                // existing one gives IS_LOCKED.
                if (!medProduDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    if (!this.existsMedicionProduccionCab(medicionProduccion.Obra, medicionProduccion.Presupuesto, medicionProduccion.Fecha))
                    {
                        lockingResult = LockingResult.IS_NOT_LOCKED;
                    }
                    else
                    {
                        lockingResult = LockingResult.IS_LOCKED;
                    }

                }
                else
                {
                    lockingResult = LockingResult.CORRECT;
                }

            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                // An OrathorException whose message contains ORA-00054 is reported as IS_LOCKED
                // instead of being thrown; any other OrathorException is rethrown wrapped.
                // existsMedicionProduccionCab itself throws OrathorException, so a failure of that
                // check also passes through this filter.
                this.getInstance().rollbackTransaction();
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                lockingResult = LockingResult.IS_LOCKED;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;


        }


        /// <summary>
        /// The second parameter is passed as is to readCabMedPrByCodigo, and each returned row
        /// becomes a business object carrying only the four CabMedPr fields.
        /// </summary>
        public BusinessContainer<MedicionProduccion> readMedicionProduccionCabByCodigo(string obra, string tipoObra)
        {
            try
            {
                CabMedPrDataBaseContainer medProduDataBaseContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.readCabMedPrByCodigo(obra, tipoObra);

                BusinessContainer<MedicionProduccion> medProduContainer = new BusinessContainer<MedicionProduccion>();

                foreach (CabMedPrDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    medProduContainer.Add(objectDataBaseToObject(medProduDataBase));
                }

                return medProduContainer;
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


        //Lee collecciones de objetos de acuerdo con los filtros pasados
        public BusinessReadResult<MedicionProduccion> processReadMedicionProduccionByProyecto(string projectId)
        {
            BusinessReadResult<MedicionProduccion> businessReadResult;

            try
            {
                // projectId is used as the obra code, so the result holds every CabMedPr row that
                // readMedicionesByObra returns for it. For example, three dated measurements give
                // Count 3 and three entries in Objects.
                BusinessContainer<MedicionProduccion> avanceContainer = this.readMedicionProduccionCabByObra(projectId);

                businessReadResult = new BusinessReadResult<MedicionProduccion>();

                businessReadResult.Count = avanceContainer.Count;

                foreach (MedicionProduccion avance in avanceContainer)
                {
                    businessReadResult.Objects.Add(avance);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                // Any exception becomes a non-success result through BusinessResultHelper, with a
                // translated message, the user code and the connection string. Callers therefore
                // check IsSuccess instead of catching.
                businessReadResult = BusinessResultHelper<MedicionProduccion>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los avances de proyecto no pudieron leerse, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        public BusinessContainer<MedicionProduccion> readMedicionProduccionCabByObra(string obra)
        {
            try
            {
                CabMedPrDataBaseContainer medProduDataBaseContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.readMedicionesByObra(obra);

                BusinessContainer<MedicionProduccion> medProduContainer = new BusinessContainer<MedicionProduccion>();

                foreach (CabMedPrDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    medProduContainer.Add(objectDataBaseToObject(medProduDataBase));
                }

                return medProduContainer;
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

        //Lee todo el container de CabMedProduccion con opcion filtrado
        public BusinessContainer<MedicionProduccion> readMedicionProduccionCab(string searchText, int rows)
        {
            try
            {
                CabMedPrDataBaseContainer container = new CabMedPrDataBaseContainer(this.dataBaseAccess);

                // The caller's search text and row count go unchanged to readByDesc; the columns
                // it matches and how it limits rows are decided by that container.
                container.readByDesc(searchText, rows);

                BusinessContainer<MedicionProduccion> medProduContainer = new BusinessContainer<MedicionProduccion>();

                foreach (CabMedPrDataBase medProduDataBase in container)
                {
                    medProduContainer.Add(this.objectDataBaseToObject(medProduDataBase));
                }

                return medProduContainer;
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



        public string[][] getMedicionProduccionCabByDesc(string searchText, int rows)
        {
            try
            {
                CabMedPrDataBaseContainer objCabMedProduContainer = new CabMedPrDataBaseContainer(dataBaseAccess);
                objCabMedProduContainer.readByDesc(searchText, rows);

                // The jagged array is sized by Count, and each header becomes one row of four
                // strings in this order: obra, presupuesto, the date as ToShortDateString and
                // UltimaLinea as text.
                string[][] result = new string[objCabMedProduContainer.Count][];

                int i = 0;
                foreach (CabMedPrDataBase objCabMedProducBD in objCabMedProduContainer)
                {
                    string[] attributes = new string[4];

                    attributes[0] = objCabMedProducBD.getObrCod();
                    attributes[1] = objCabMedProducBD.getTPreCod();
                    // ToShortDateString follows the current culture, so consumers parsing this
                    // column must use the same culture.
                    attributes[2] = objCabMedProducBD.getMedFecha().ToShortDateString();
                    attributes[3] = objCabMedProducBD.getMedProNumL().ToString();

                    result[i] = attributes;
                    i++;
                }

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

        public string[][] getMedicionProduccionCabByObra(string sObra, string sPresupuesto)
        {
            try
            {
                CabMedPrDataBaseContainer objCabMedProduContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                // Uses the same four-column row layout as getMedicionProduccionCabByDesc, filtered
                // by obra and presupuesto through readByObra.
                objCabMedProduContainer.readByObra(sObra, sPresupuesto);

                string[][] result = new string[objCabMedProduContainer.Count][];

                int i = 0;
                foreach (CabMedPrDataBase objCabMedProducBD in objCabMedProduContainer)
                {
                    string[] attributes = new string[4];

                    attributes[0] = objCabMedProducBD.getObrCod();
                    attributes[1] = objCabMedProducBD.getTPreCod();
                    attributes[2] = objCabMedProducBD.getMedFecha().ToShortDateString();
                    attributes[3] = objCabMedProducBD.getMedProNumL().ToString();

                    result[i] = attributes;
                    i++;
                }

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

        public string[][] getKeysMedicionProduccion()
        {
            try
            {
                CabMedPrDataBaseContainer objCabMedProduContainer = new CabMedPrDataBaseContainer(dataBaseAccess);
                // Passes an empty search text and a row count of 0 to readByDesc. Each row then
                // yields three strings: obra, presupuesto and the full DateTime.ToString(), which
                // includes the time part, unlike the short date used by the other key lists.
                objCabMedProduContainer.readByDesc(string.Empty, 0);

                string[][] result = new string[objCabMedProduContainer.Count][];

                int i = 0;
                foreach (CabMedPrDataBase objCabMedProducBD in objCabMedProduContainer)
                {
                    string[] attributes = new string[3];

                    attributes[0] = objCabMedProducBD.getObrCod();
                    attributes[1] = objCabMedProducBD.getTPreCod();
                    attributes[2] = objCabMedProducBD.getMedFecha().ToString();

                    result[i] = attributes;
                    i++;
                }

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

        #endregion

        #region private methods

        //Transforma un objeto de la BBDD en un objeto de negocio
        private MedicionProduccion objectDataBaseToObject(CabMedPrDataBase cabMedPrDataBase)
        {
            // The MedicionProduccion built here carries the four CabMedPr fields and is marked
            // ASLQUIRED, because it comes straight from the database.
            MedicionProduccion businessObject = new MedicionProduccion();

            businessObject.Obra = cabMedPrDataBase.getObrCod();
            businessObject.Presupuesto = cabMedPrDataBase.getTPreCod();
            businessObject.Fecha = cabMedPrDataBase.getMedFecha();
            businessObject.UltimaLinea = cabMedPrDataBase.getMedProNumL();

            businessObject.PersistenceState = PersistenceStateEnum.ASLQUIRED;

            return businessObject;

        }

        //Transforma un objeto de negocios en un objeto de la BBDD
        private CabMedPrDataBase objectToObjectDataBaseCab(MedicionProduccion medicionProduccion)
        {

            // Copies the CabMedPr key and UltimaLinea into a new persistence object. Lock, write
            // and delete each get their own instance.
            CabMedPrDataBase medProduDataBase = new CabMedPrDataBase(dataBaseAccess);

            medProduDataBase.setObrCod(medicionProduccion.Obra);
            medProduDataBase.setTPreCod(medicionProduccion.Presupuesto);
            medProduDataBase.setMedFecha(medicionProduccion.Fecha);
            medProduDataBase.setMedProNumL(medicionProduccion.UltimaLinea);

            return medProduDataBase;

        }

        //Transforma un objeto de la BBDD en un objeto de negocio
        private MedicionProduccion objectDataBaseToObject(MedProduDataBase medProduDataBase)
        {
            // Maps every MedProdu column, including the stored percentage, but not Descripcion,
            // MedidasProyectadas or UnidadMedida; the readers fill those afterwards from the
            // matching Descompuesto. Unlike the CabMedPr converter, this overload does not set
            // PersistenceState.
            MedicionProduccion businessObject = new MedicionProduccion();

            businessObject.Obra = medProduDataBase.getObrCod();
            businessObject.Presupuesto = medProduDataBase.getTPreCod();
            businessObject.Fecha = medProduDataBase.getMedFecha();
            businessObject.LineaNumero = medProduDataBase.getMedProLNum();
            businessObject.Capitulo = medProduDataBase.getMedCapCod();
            businessObject.Descompuesto = medProduDataBase.getMedDesCod();
            businessObject.Contrato = medProduDataBase.getMedDesCon();
            businessObject.MedidasProducidas = medProduDataBase.getMedMeter();
            businessObject.UltimaLinea = medProduDataBase.getMedPNumL();
            businessObject.MedidasPorcentaje = medProduDataBase.getMedPorc();

            return businessObject;

        }


        //Transforma un objeto de negocios en un objeto de la BBDD
        private MedProduDataBase objectToObjectDataBaseMed(MedicionProduccion medicionProduccion)
        {

            // Copies the full line key (obra, presupuesto, fecha, LineaNumero) and all data
            // columns, so update and write persist exactly what the business object holds at that
            // moment.
            MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

            medProduDataBase.setObrCod(medicionProduccion.Obra);
            medProduDataBase.setTPreCod(medicionProduccion.Presupuesto);
            medProduDataBase.setMedFecha(medicionProduccion.Fecha);
            medProduDataBase.setMedProLNum(medicionProduccion.LineaNumero);
            medProduDataBase.setMedCapCod(medicionProduccion.Capitulo);
            medProduDataBase.setMedDesCod(medicionProduccion.Descompuesto);
            medProduDataBase.setMedDesCon(medicionProduccion.Contrato);
            medProduDataBase.setMedMeter(medicionProduccion.MedidasProducidas);
            medProduDataBase.setMedPNumL(medicionProduccion.UltimaLinea);
            medProduDataBase.setMedPorc(medicionProduccion.MedidasPorcentaje);

            return medProduDataBase;

        }

        //Accede a BBDD y obtiene fecha de la última Medición de Producción
        public DateTime getFechaUltimaMedicionProduccion(string sObra, string sPresupuesto)
        {
            try
            {
                CabMedPrDataBaseContainer medProduDataBaseContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.getFechaUltimaMedicion(sObra, sPresupuesto);


                // Starting at DateTime.MinValue means an obra and presupuesto with no measurements
                // return MinValue. If the container yields several rows, the last one iterated
                // wins.
                DateTime fecha = DateTime.MinValue;

                foreach (CabMedPrDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    fecha = medProduDataBase.getMedFecha();
                }

                return fecha;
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

        //Accede a BBDD y obtiene la última Medición de Producción de la fecha pasada
        public MedicionProduccion getUltimaMedicionProduccionByFecha(string sObra, string sPresupuesto, DateTime fecha)
        {
            try
            {
                CabMedPrDataBase medProduDataBase = new CabMedPrDataBase(dataBaseAccess);

                // getUltimaMedicionProduccionByFecha prepares the persistence object for the
                // query, and read() then loads the row; a false from read() gives null.
                medProduDataBase.getUltimaMedicionProduccionByFecha(sObra, sPresupuesto, fecha);


                if (!medProduDataBase.read())
                {
                    return null;
                }

                MedicionProduccion businessObject = this.objectDataBaseToObject(medProduDataBase);


                return businessObject;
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

        //Accede a BBDD y obtiene la última Medición de Producción
        public MedicionProduccion getUltimaMedicionProduccion(string sObra, string sPresupuesto)
        {
            try
            {
                CabMedPrDataBase medProduDataBase = new CabMedPrDataBase(dataBaseAccess);

                // Same prepare-then-read pattern with no date filter; which row counts as last is
                // decided by the persistence method.
                medProduDataBase.getUltimaMedicionProduccion(sObra, sPresupuesto);


                if (!medProduDataBase.read())
                {
                    return null;
                }

                MedicionProduccion businessObject = this.objectDataBaseToObject(medProduDataBase);


                return businessObject;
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

        //Lee un objeto de la BBDD y lo retorna en BusinessObject
        public BusinessReadResult<MedicionProduccion> processReadUltimaMedicionProduccion(string projectId)
        {
            BusinessReadResult<MedicionProduccion> businessReadResult;

            try
            {
                // A successful read always gives Count 1 and adds the single object
                // readUltimaMedicionProduccion returned. Any exception becomes a non-success
                // result through BusinessResultHelper.
                MedicionProduccion avance = this.readUltimaMedicionProduccion(projectId);

                businessReadResult = new BusinessReadResult<MedicionProduccion>();

                businessReadResult.Count = 1;
                businessReadResult.Objects.Add(avance);
                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<MedicionProduccion>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("El avance de proyecto no pudo leerse, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        private MedicionProduccion readUltimaMedicionProduccion(string obra)
        {
            try
            {
                CabMedPrDataBase objDataBase = new CabMedPrDataBase(dataBaseAccess);

                // Only the obra code is set. readUltima selects the row, and a false result gives
                // null.
                objDataBase.setObrCod(obra);

                if (!objDataBase.readUltima())
                {
                    return null;
                }

                MedicionProduccion businessObject = this.objectDataBaseToObject(objDataBase);

                return businessObject;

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

        //Devuelve la primera medición de producción de la obra presupuesto pasada
        public MedicionProduccion getPrimeraMedicionProduccion(string sObra, string sPresupuesto)
        {
            try
            {
                CabMedPrDataBase medProduDataBase = new CabMedPrDataBase(dataBaseAccess);

                // Same prepare-then-read pattern as the last-measurement lookups, with the query
                // choosing the first measurement of the obra and presupuesto.
                medProduDataBase.getPrimeraMedicionProduccion(sObra, sPresupuesto);


                if (!medProduDataBase.read())
                {
                    return null;
                }

                MedicionProduccion businessObject = this.objectDataBaseToObject(medProduDataBase);


                return businessObject;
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

        //Devuelve la primera medición de producción de la obra presupuesto pasada
        public MedicionProduccion getPrimeraMedicionProduccionByUnidadDeObra(string sObra, string sPresupuesto, string sCapitulo, string sUnidadDeObra, int iContrato)
        {
            try
            {
                // Works at MedProdu level, so the result carries line fields such as chapter,
                // descompuesto, quantities and percentage, not just the CabMedPr fields.
                MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                medProduDataBase.getPrimeraMedicionProduccionByUnidadDeObra(sObra, sPresupuesto, sCapitulo, sUnidadDeObra, iContrato);


                if (!medProduDataBase.read())
                {
                    return null;
                }

                MedicionProduccion businessObject = this.objectDataBaseToObject(medProduDataBase);


                return businessObject;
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


        //Lee de BBDD las líneas de la última Medición de Producción
        public BusinessContainer<MedicionProduccion> readMedicionesProduccion(string sObra, string sPresupuesto, DateTime dtfecha)
        {
            try
            {
                BusinessContainer<MedicionProduccion> medicionProduccionContainer = new BusinessContainer<MedicionProduccion>();

                MedProduDataBaseContainer medProduDataBaseContainer = new MedProduDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.readMedicionesProduccion(sObra, sPresupuesto, dtfecha);

                foreach (MedProduDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    MedicionProduccion medicionProduccion = new MedicionProduccion();

                    medicionProduccion = this.objectDataBaseToObject(medProduDataBase);

                    // Each line is enriched from the budget: the Descompuesto matching its
                    // chapter, contrato and code supplies Descripcion, MedidasProyectadas and
                    // UnidadMedida.
                    Descompuesto descompuesto = getInstance().readDescompuesto(
                         sObra,
                         sPresupuesto,
                         medicionProduccion.Capitulo,
                         medicionProduccion.Contrato,
                         medicionProduccion.Descompuesto);

                    // When no Descompuesto is found, those three properties keep what the
                    // converter left, which it does not set.
                    if (descompuesto != null)
                    {
                        medicionProduccion.Descripcion = descompuesto.Descripcion;
                        medicionProduccion.MedidasProyectadas = descompuesto.Unidades;
                        medicionProduccion.UnidadMedida = descompuesto.TipoDescompuesto;
                    }

                    //Cálculo de las cantidades restantes a partir del porcentaje

                    if (medicionProduccion.MedidasProyectadas != 0)
                    {
                        // The stored percentage is replaced by a fresh one: 30 produced of 120
                        // projected gives 30 / 120 * 100 = 25. Decimal division keeps the fraction
                        // without rounding here, so 1 of 3 gives 33.33… to decimal precision.
                        medicionProduccion.MedidasPorcentaje = (medicionProduccion.MedidasProducidas / medicionProduccion.MedidasProyectadas) * 100;
                    }
                    else
                    {
                        // A zero projected quantity sets 0 instead of dividing by zero.
                        medicionProduccion.MedidasPorcentaje = 0;
                    }

                    medicionProduccionContainer.Add(medicionProduccion);
                }

                return medicionProduccionContainer;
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

        //Lee de BBDD las líneas de la última Medición de Producción
        public MedicionProduccion readMedicionProduccion(string sObra, string sPresupuesto, string sCapitulo, string sDescomp, int iContrato, DateTime dtfecha)
        {
            try
            {
                MedicionProduccion medicionProduccion = new MedicionProduccion();

                MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                // Reads a single line by chapter, descompuesto, contrato and date rather than by
                // line number.
                medProduDataBase.readByDescompuesto(sObra, sPresupuesto, sCapitulo, sDescomp, iContrato, dtfecha);

                medicionProduccion = this.objectDataBaseToObject(medProduDataBase);

                Descompuesto descompuesto = getInstance().readDescompuesto(
                     sObra,
                     sPresupuesto,
                     sCapitulo,
                     iContrato,
                     sDescomp);

                if (descompuesto != null)
                {
                    medicionProduccion.Descripcion = descompuesto.Descripcion;
                    medicionProduccion.MedidasProyectadas = descompuesto.Unidades;
                    medicionProduccion.UnidadMedida = descompuesto.TipoDescompuesto;
                }

                //Cálculo de las cantidades restantes a partir del porcentaje

                if (medicionProduccion.MedidasProyectadas != 0)
                {
                    // Unlike readMedicionesProduccion, this read can write. If stored 20 differs
                    // from 30 / 120 * 100 = 25, the new value is set and saved through
                    // updateMedicionProduccion in its own transaction, which also requires
                    // IsValid. A stored 25 leads to no write.
                    decimal decNuevoPorcentaje = (medicionProduccion.MedidasProducidas / medicionProduccion.MedidasProyectadas) * 100;

                    if (medicionProduccion.MedidasPorcentaje != decNuevoPorcentaje)
                    {
                        medicionProduccion.MedidasPorcentaje = (medicionProduccion.MedidasProducidas / medicionProduccion.MedidasProyectadas) * 100;

                        this.updateMedicionProduccion(medicionProduccion);
                    }
                }
                else
                {
                    // With zero projected units the percentage is set to 0 in memory only; nothing
                    // is written.
                    medicionProduccion.MedidasPorcentaje = 0;
                }

                return medicionProduccion;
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

        //Lee de BBDD las líneas de la última Medición de Producción
        public BusinessContainer<MedicionProduccion> readMedicionesProduccionByCapitulo(string sObra, string sPresupuesto, DateTime dtfecha, string sCapitulo)
        {
            try
            {
                BusinessContainer<MedicionProduccion> medicionProduccionContainer = new BusinessContainer<MedicionProduccion>();

                MedProduDataBaseContainer medProduDataBaseContainer = new MedProduDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtfecha, sCapitulo);

                foreach (MedProduDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    MedicionProduccion medicionProduccion = new MedicionProduccion();

                    medicionProduccion = this.objectDataBaseToObject(medProduDataBase);


                    // The Descompuesto lookup uses the sCapitulo argument, not each line's own
                    // Capitulo. Lines whose Descompuesto is not found are left out of the result,
                    // and the stored percentage is kept as read, with no recalculation.
                    Descompuesto descompuesto = getInstance().readDescompuesto(
                         sObra,
                         sPresupuesto,
                         sCapitulo,
                         medicionProduccion.Contrato,
                         medicionProduccion.Descompuesto);

                    if (descompuesto != null)
                    {
                        medicionProduccion.Descripcion = descompuesto.Descripcion;
                        medicionProduccion.MedidasProyectadas = descompuesto.Unidades;
                        medicionProduccion.UnidadMedida = descompuesto.TipoDescompuesto;

                        medicionProduccionContainer.Add(medicionProduccion);
                    }
                }

                return medicionProduccionContainer;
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


        //Crea la Medición de Producción a día de hoy
        public void writeNewMedicionesProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {
            try
            {
                // partimos del container vacio para no tenerlo en cuenta en las lineas, las lineas en si solo
                // interesan para las unidades de medición
                BusinessContainer<MedicionProduccion> objMedProduContainerVacio = this.getNewMedicionProduccion(sObra, sPresupuesto, fecha);

                // When the budget has no descompuestos, nothing is written, not even a CabMedPr
                // record.
                if (objMedProduContainerVacio.Count != 0)
                {
                    // The CabMedPr record is written from element 0 before the loop, while its
                    // UltimaLinea still holds the total line count set by
                    // getNewMedicionProduccion. The loop then overwrites element 0's UltimaLinea
                    // with its own unit count, so this call must stay first.
                    this.writeMedicionProduccionCab(objMedProduContainerVacio[0]);

                    foreach (MedicionProduccion objMedProdu in objMedProduContainerVacio)
                    {
                        // obtenemos la unidades de medición
                        BusinessContainer<Unidad> objUnidadesContainer = getInstance().readUnidades(sObra, sPresupuesto, objMedProdu.Capitulo, objMedProdu.Contrato, objMedProdu.Descompuesto);
                        int iNumUnidad = 1;

                        objMedProdu.UltimaLinea = objUnidadesContainer.Count;
                        // The MedProdu line is written before its unit lines, which reference it
                        // through LineaDescomp.
                        this.writeMedicionProduccion(objMedProdu);

                        if (objUnidadesContainer.Count != 0)
                        {
                            foreach (Unidad unidad in objUnidadesContainer)
                            {
                                // Only Descripcion and the three dimensions are copied from the
                                // Unidad (MedDes, MedAlt, MedLat, MedLon). Unidades keeps the
                                // value of a new LineaMedicionProduccion.
                                LineaMedicionProduccion lineaMedicionProduccion = new LineaMedicionProduccion();
                                lineaMedicionProduccion.Obra = sObra;
                                lineaMedicionProduccion.Presupuesto = sPresupuesto;
                                lineaMedicionProduccion.Fecha = fecha;
                                lineaMedicionProduccion.LineaDescomp = objMedProdu.LineaNumero;
                                lineaMedicionProduccion.Linea = iNumUnidad;
                                lineaMedicionProduccion.Descripcion = unidad.MedDes;
                                lineaMedicionProduccion.Altura = unidad.MedAlt;
                                lineaMedicionProduccion.Latitud = unidad.MedLat;
                                lineaMedicionProduccion.Longitud = unidad.MedLon;

                                this.writeUnidadesMedicionProduccion(lineaMedicionProduccion);

                                iNumUnidad++;
                            }
                        }
                    }
                }

            }
            catch (OrathorException e)
            {
                // OrathorException from the helpers is rethrown unchanged, and any other exception
                // is wrapped.
                throw e;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }


        //Crea la Medición de Producción del día
        public void writeMedicionesProduccion(string sObra, string sPresupuesto, DateTime fecha, DateTime fechaAnterior)
        {
            try
            {
                // partimos del container de la última medición de producción
                BusinessContainer<MedicionProduccion> objMedProduContainer = this.readMedicionesProduccion(sObra, sPresupuesto, fechaAnterior);


                // Copies the measurement of fechaAnterior to fecha; when that date had no lines,
                // nothing is written and no synchronisation runs.
                if (objMedProduContainer.Count != 0)
                {
                    // Element 0 is re-dated, and its UltimaLinea is set to the number of copied
                    // lines before the CabMedPr write, so copying 12 lines gives UltimaLinea 12 on
                    // the new record. The loop later overwrites element 0's UltimaLinea with its
                    // own unit-line count.
                    objMedProduContainer[0].Fecha = fecha;
                    objMedProduContainer[0].UltimaLinea = objMedProduContainer.Count;
                    this.writeMedicionProduccionCab(objMedProduContainer[0]);

                    foreach (MedicionProduccion objMedProdu in objMedProduContainer)
                    {
                        // Re-dating moves the line to the new date while keeping LineaNumero. The
                        // unit lines read from fechaAnterior by that number therefore attach to
                        // the same line number on the new date.
                        objMedProdu.Fecha = fecha;
                        // obtenemos la unidades de medición de la última medición de producción
                        BusinessContainer<LineaMedicionProduccion> objLineasContainer = getInstance().readLineasMedicionProduccion(sObra, sPresupuesto, fechaAnterior, objMedProdu.LineaNumero);
                        int iNumLinea = 1;

                        objMedProdu.UltimaLinea = objLineasContainer.Count;

                        // calculo del porcentaje
                        if (objMedProdu.MedidasProyectadas != 0)
                        {
                            // Recalculated from the copied quantities, so 45 produced of 60
                            // projected gives 75; zero projected gives 0.
                            objMedProdu.MedidasPorcentaje = (objMedProdu.MedidasProducidas / objMedProdu.MedidasProyectadas) * 100;
                        }
                        else
                        {
                            objMedProdu.MedidasPorcentaje = 0;
                        }
                        this.writeMedicionProduccion(objMedProdu);


                        if (objLineasContainer.Count != 0)
                        {
                            foreach (LineaMedicionProduccion lineaMedicionProduccion in objLineasContainer)
                            {
                                // Each copied unit line is renumbered from 1 under the same
                                // LineaNumero and takes Unidades, Descripcion and dimensions from
                                // the previous date.
                                LineaMedicionProduccion lineaMedicionProduccionNueva = new LineaMedicionProduccion();
                                lineaMedicionProduccionNueva.Obra = sObra;
                                lineaMedicionProduccionNueva.Presupuesto = sPresupuesto;
                                lineaMedicionProduccionNueva.Fecha = fecha;
                                lineaMedicionProduccionNueva.LineaDescomp = objMedProdu.LineaNumero;
                                lineaMedicionProduccionNueva.Linea = iNumLinea;
                                lineaMedicionProduccionNueva.Descripcion = lineaMedicionProduccion.Descripcion;
                                lineaMedicionProduccionNueva.Unidades = lineaMedicionProduccion.Unidades;
                                lineaMedicionProduccionNueva.Altura = lineaMedicionProduccion.Altura;
                                lineaMedicionProduccionNueva.Latitud = lineaMedicionProduccion.Latitud;
                                lineaMedicionProduccionNueva.Longitud = lineaMedicionProduccion.Longitud;

                                this.writeUnidadesMedicionProduccion(lineaMedicionProduccionNueva);

                                iNumLinea++;
                            }
                        }
                    }

                    // Runs after all copies are written: lines whose descompuesto left the budget
                    // are deleted, and budget items without a line on the new date are added.
                    this.sincronizarMedicionProduccionConPresupuesto(sObra, sPresupuesto, fecha);

                }
            }
            catch (OrathorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }


        //crea la medición de Producción a día de hoy
        private BusinessContainer<MedicionProduccion> getNewMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {
            // Builds lines in memory only; nothing is written here.
            BusinessContainer<MedicionProduccion> medicionProduccionContainer = new BusinessContainer<MedicionProduccion>();

            int iNumero = 1;

            BusinessContainer<Capitulo> capituloContainer = getInstance().readCapitulos(sObra, sPresupuesto);

            foreach (Capitulo capitulo in capituloContainer)
            {
                // Each top-level chapter from readCapitulos is walked recursively, adding its
                // lines to the shared container.
                this.getMedicionesProduccionInternal(sObra, sPresupuesto, capitulo.Codigo, medicionProduccionContainer);
            }

            foreach (MedicionProduccion medCap in medicionProduccionContainer)
            {
                // Numbers the lines in collection order from 1 and gives every line the same
                // UltimaLinea, the total count. Five collected descompuestos get LineaNumero 1 to
                // 5, each with UltimaLinea 5.
                medCap.LineaNumero = iNumero;
                medCap.Fecha = fecha;
                medCap.UltimaLinea = medicionProduccionContainer.Count;


                iNumero++;
            }

            return medicionProduccionContainer;
        }

        //Obtiene las mediciones de producción. Recorrerá todos los capítulo y subcapítulos
        private void getMedicionesProduccionInternal(string sObra, string sPresupuesto, string sCapitulo, BusinessContainer<MedicionProduccion> medicion)
        {
            getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);

            // Subchapters are visited before this chapter's own descompuestos. A chapter A whose
            // subchapter A1 holds two items, and which holds one item itself, yields A1's two
            // items first and then A's one, numbered 1, 2 and 3 by the caller. The recursion ends
            // where readSubCapitulos returns nothing.
            BusinessContainer<Capitulo> capituloContainerInt = getInstance().readSubCapitulos(sObra, sPresupuesto, sCapitulo);


            foreach (Capitulo capituloInt in capituloContainerInt)
            {
                this.getMedicionesProduccionInternal(sObra, sPresupuesto, capituloInt.Codigo, medicion);
            }

            BusinessContainer<Descompuesto> descomContainer = getInstance().readDescompuestosDeCapitulo(sObra, sPresupuesto, sCapitulo);


            foreach (Descompuesto descomp in descomContainer)
            {
                // Each new line copies the key fields and takes Unidades as MedidasProyectadas.
                // Produced quantity, percentage, LineaNumero and Fecha are left for the caller.
                MedicionProduccion medCap = new MedicionProduccion();

                medCap.Obra = sObra;
                medCap.Presupuesto = sPresupuesto;
                medCap.Capitulo = descomp.Capitulo;
                medCap.Descompuesto = descomp.Codigo;
                medCap.Contrato = descomp.Contrato;
                medCap.MedidasProyectadas = descomp.Unidades;

                medicion.Add(medCap);
            }

        }

        //Ajusta la medición de producción con el porcentaje indicado
        public void ajusteMedicionProduccionByPorcentaje(MedicionProduccion objMedProd, decimal porcentajeActual)
        {
            try
            {
                decimal porcentajeAnteior =  0;
                // The number of decimals for quantities in this budget governs every rounding of
                // units below.
                int precision = this.getInstance().getDecimalesCantidadPresupuesto(objMedProd.Obra, objMedProd.Presupuesto);

                // Baseline for rescaling: the previous percentage rounded to two decimals when it
                // is non-zero, otherwise the current MedidasPorcentaje, read before it is
                // overwritten below.
                if (objMedProd.MedidasPorcentajeAnterior != 0)
                {
                    porcentajeAnteior = Math.Round(objMedProd.MedidasPorcentajeAnterior, 2);
                }
                else
                {
                    porcentajeAnteior = objMedProd.MedidasPorcentaje;
                }


                /* IMP: primero realizamos el cálculo de las unidades y luego del porcentaje (así el porcentaje es exacto y las unidades son aproximadas)
                        de lo contrario nos cuadra exacto las unidades y hay desiferencia a la hora de calcular el porcentaje*/

                objMedProd.MedidasPorcentaje = porcentajeActual;
                // For example, 37.5 percent of 80 projected units at precision 2 gives 0.375 * 80
                // = 30.00 produced.
                objMedProd.MedidasProducidas = Math.Round(((porcentajeActual / 100) * objMedProd.MedidasProyectadas), precision);

                BusinessContainer<LineaMedicionProduccion> objLineasContainer = this.readLineasMedicionProduccion(objMedProd.Obra, objMedProd.Presupuesto, objMedProd.Fecha, objMedProd.LineaNumero);


                // With no unit lines, a single line carrying the whole produced quantity is
                // inserted as Linea 1.
                if (objLineasContainer.Count == 0 )
                {
                    this.insertarLineaMedicionProduccion(objMedProd.Obra, objMedProd.Presupuesto, objMedProd.Fecha, objMedProd.LineaNumero, objMedProd.MedidasProducidas);
                    objMedProd.UltimaLinea = 1;
                    
                }
                else if (objLineasContainer.Count == 1 && (objLineasContainer[0].Descripcion != "#++" && objLineasContainer[0].Descripcion != "#+"))
                {
                    objLineasContainer[0].Unidades = objMedProd.MedidasProducidas;
                    objLineasContainer[0].Latitud = 0;
                    objLineasContainer[0].Altura = 0;
                    objLineasContainer[0].Longitud = 0;
                    this.updateUnidadesMedicionProduccion(objLineasContainer[0]);
                    objMedProd.UltimaLinea = 1;
                    
                }
                else
                { // hay more de una línea por tanto, se ajusta cada línea a las uni. de medición

                    decimal ajusteTemporal = 0;

                    // Scale factor rounded to six decimals: current over baseline, so 50 over 40
                    // gives 1.25. With a zero baseline it is current / 100, so 50 gives 0.5.
                    if(porcentajeAnteior != 0)
                        ajusteTemporal = Math.Round((porcentajeActual / porcentajeAnteior) ,6);
                    else
                        ajusteTemporal = Math.Round(((porcentajeActual / 100)), 6) ;

                    decimal iTotalAnterior = 0;
                   
                    foreach (LineaMedicionProduccion objLineaProduccion in objLineasContainer)
                    {
                       
                        // Lines described "#++" or "#+" keep their units and are left out of the
                        // running total.
                        if (objLineaProduccion.Descripcion != "#++" && objLineaProduccion.Descripcion != "#+")
                        {
                            // A line of 30 units scaled by 1.25 becomes 37.5, rounded to the
                            // budget precision.
                            decimal dTemporal = Math.Round(objLineaProduccion.Unidades * ajusteTemporal, precision);
                            
                            objLineaProduccion.Unidades = dTemporal;                           
                            
                            // The total adds each rescaled line's Cantidad, not its Unidades, each
                            // rounded to the precision.
                            iTotalAnterior += Math.Round(objLineaProduccion.Cantidad, precision);

                            this.updateUnidadesMedicionProduccion(objLineaProduccion);
                        }                       
                    }

                    // UltimaLinea starts at the existing line count and grows by one when a
                    // balancing line is added.
                    objMedProd.UltimaLinea = objLineasContainer.Count;

                    //En caso de que no cuadren las mediciones añadimos una linea de diferencia
                    decimal decDiferencia = Math.Round(objMedProd.MedidasProducidas - iTotalAnterior, precision);

                    // If the rescaled lines total 99.98 while MedidasProducidas is 100 at
                    // precision 2, a line with Unidades 0.02 and zero dimensions is written at
                    // Linea Count + 1. A difference that rounds to zero adds nothing.
                    if (iTotalAnterior != objMedProd.MedidasProducidas && decDiferencia != 0)
                    {
                        LineaMedicionProduccion objLineaProduccionDiferencia = new LineaMedicionProduccion();
 
                        objLineaProduccionDiferencia.Obra = objMedProd.Obra;
                        objLineaProduccionDiferencia.Presupuesto = objMedProd.Presupuesto;
                        objLineaProduccionDiferencia.Fecha = objMedProd.Fecha;
                        objLineaProduccionDiferencia.LineaDescomp = objMedProd.LineaNumero;
                        objLineaProduccionDiferencia.Linea = objLineasContainer.Count + 1;
                        objLineaProduccionDiferencia.Unidades = decDiferencia;
                        objLineaProduccionDiferencia.Altura  = 0;
                        objLineaProduccionDiferencia.Latitud  = 0;
                        objLineaProduccionDiferencia.Longitud = 0;

                        this.writeUnidadesMedicionProduccion(objLineaProduccionDiferencia);

                        objMedProd.UltimaLinea = objLineasContainer.Count + 1;

                    }


                }

                // Persists the line with its new percentage, quantity and UltimaLinea;
                // updateMedicionProduccion throws if the object is not valid.
                this.updateMedicionProduccion(objMedProd);

            }
            catch (PersistenceException e)
            {
                // Any failure calls rollbackTransaction and is rethrown wrapped in
                // OrathorException.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }


        //actualizamos en base de datos las nuevas mediciones
        public void ajusteMedicionesProduccionByPorcentaje(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje)
        {
            // Applies one percentage to every line of the date, each through the full single-line
            // adjustment, so every line's unit lines are rescaled against its own baseline.
            BusinessContainer<MedicionProduccion> objMedProduContainer = this.readMedicionesProduccion(sObra, sPresupuesto, dtfecha);

            foreach (MedicionProduccion objMedProdu in objMedProduContainer)
            {
                this.ajusteMedicionProduccionByPorcentaje(objMedProdu,porcentaje);
            }
        }

        //actualizamos en base de datos las nuevas mediciones
        public void ajusteMedicionesProduccionByPorcentajeNivelActual(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje, string sCapitulo)
        {
            // Same as the date-wide adjustment, but limited to the lines
            // readMedicionesProduccionByCapitulo returns, which leaves out lines whose
            // descompuesto is not found.
            BusinessContainer<MedicionProduccion> objMedProduContainer = this.readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtfecha, sCapitulo);

            foreach (MedicionProduccion objMedProdu in objMedProduContainer)
            {
                this.ajusteMedicionProduccionByPorcentaje(objMedProdu, porcentaje);
            }
        }

        /// <summary>
        /// Adjusts the given chapter first, then each chapter readSubCapitulosDeCapitulo returns.
        /// No further recursion happens here, so how deep it goes depends on what that call
        /// returns.
        /// </summary>
        public void ajusteMedicionesProduccionByPorcentajeNivelActualeInferiores(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje, string sCapitulo)
        {
            //Ajusta los del Nivel Actual
            this.ajusteMedicionesProduccionByPorcentajeNivelActual(sObra, sPresupuesto, dtfecha, porcentaje, sCapitulo);

            //Ajuste los capitulos inferiores
            BusinessContainer<Capitulo> objCapitulosInferiores = getInstance().readSubCapitulosDeCapitulo(sObra, sPresupuesto, sCapitulo);

            foreach (Capitulo objCapitulo in objCapitulosInferiores)
            {
                BusinessContainer<MedicionProduccion> objMedProduContainer = this.readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtfecha, objCapitulo.Codigo);
                foreach (MedicionProduccion objMedProdu in objMedProduContainer)
                {
                    this.ajusteMedicionProduccionByPorcentaje(objMedProdu, porcentaje);
                }
            }

        }

        //Recibe las medicoines de producción seleccioandas
        public DataSet getDataSetMedicionProduccion(BusinessContainer<MedicionProduccion> objBusinessContainer, string sDescripcion, string sPresupuestoDesc, string sTotal)
        {
            DataSet objDataSet = new DataSet();
            DataTable objCabTable = new DataTable("MedicionProduccion");
            // Reads the decimals from the first element's obra and presupuesto, so the container
            // must hold at least one element, and every row is formatted with that one precision.
            string sPrecision = getInstance().getDecimalesCantidadPresupuesto(objBusinessContainer[0].Obra, objBusinessContainer[0].Presupuesto).ToString();

            objCabTable.Columns.Add("Obra", typeof(String));
            objCabTable.Columns.Add("ObrDesc", typeof(String));
            objCabTable.Columns.Add("Presupuesto", typeof(String));
            objCabTable.Columns.Add("TpreDesc", typeof(String));
            objCabTable.Columns.Add("Fecha", typeof(DateTime));
            objCabTable.Columns.Add("Capitulo", typeof(String));
            objCabTable.Columns.Add("Descompuesto", typeof(String));
            objCabTable.Columns.Add("Contrato", typeof(String));
            objCabTable.Columns.Add("Descripcion", typeof(String));
            objCabTable.Columns.Add("UnidadMedida", typeof(String));
            objCabTable.Columns.Add("MedidasPorcentaje", typeof(String));
            objCabTable.Columns.Add("MedidasProducidas", typeof(String));
            objCabTable.Columns.Add("MedidasProyectadas", typeof(String));
            objCabTable.Columns.Add("MedidasporEjecutar", typeof(String));
            objCabTable.Columns.Add("SubTotal", typeof(String));


            foreach (MedicionProduccion med in objBusinessContainer)
            {
                DataRow objDataRow = objCabTable.NewRow();
                objCabTable.Rows.Add(objDataRow);

                objDataRow["Obra"] = med.Obra;
                objDataRow["ObrDesc"] = sDescripcion;
                objDataRow["Presupuesto"] = med.Presupuesto;
                objDataRow["TpreDesc"] = sPresupuestoDesc;
                objDataRow["Fecha"] = med.Fecha;
                objDataRow["Capitulo"] = med.Capitulo;
                objDataRow["Descompuesto"] = med.Descompuesto;
                objDataRow["Contrato"] = med.Contrato;
                objDataRow["Descripcion"] = med.Descripcion;
                objDataRow["UnidadMedida"] = med.UnidadMedida;
                // Percentages always use N2. Quantities use "N" plus the budget precision, so
                // precision 3 renders 1234.5 as 1,234.500 in a culture with comma grouping.
                objDataRow["MedidasPorcentaje"] = med.MedidasPorcentaje.ToString("N2");
                objDataRow["MedidasProducidas"] = med.MedidasProducidas.ToString("N" + sPrecision);
                objDataRow["MedidasProyectadas"] = med.MedidasProyectadas.ToString("N" + sPrecision);
                // The remaining quantity is stored as an unformatted decimal in a String column,
                // so DataTable converts it with a plain ToString, unlike the N-formatted quantity
                // columns.
                objDataRow["MedidasporEjecutar"] = med.MedidasProyectadas - med.MedidasProducidas;
                objDataRow["SubTotal"] = sTotal;

            }

            /* Se hace una segunda versión del dataTable para poder ordenar ascendentemente por Capitulo y Descompuesto */
            var sortedRows = objCabTable.DefaultView;
            // Capitulo and Descompuesto are String columns, so the sort compares text and "10"
            // sorts before "9".
            sortedRows.Sort = "Capitulo, Descompuesto";
            // Clone copies only the schema. Rows are then copied in sorted view order, addressed
            // by Caption, which equals the column name here because no caption is set.
            DataTable barcodeTable = objCabTable.Clone();

            foreach (DataRowView view in sortedRows)
            {
                DataRow row2 = barcodeTable.NewRow();
                barcodeTable.Rows.Add(row2);
                foreach (DataColumn col in objCabTable.Columns)
                {
                    row2[col.Caption.ToString()] = view[col.Caption.ToString()];

                }
            }
            /********************************************************************/

            objDataSet.Tables.Add(barcodeTable);
            return objDataSet;
        }

        public Int32 getLastNumeroMedicionProduccion(string sObra, string sPresup, System.DateTime fecha)
        {
            try
            {
                int iResult = 0;
                MedProduDataBase objMedPDb = new MedProduDataBase(this.dataBaseAccess);
                // Returns the highest MedProdu line number for the date.
                // sincronizarMedicionProduccionConPresupuesto adds 1 to it for each new line.
                iResult = objMedPDb.readNumeroLineaMax(sObra, sPresup, fecha);
                return iResult;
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

        public void sincronizarMedicionProduccionConPresupuesto(string sObra, string sPresupuesto, DateTime fecha)
        {
            /* Comprobamos que tenemos todos las Mediciones de Producción creados para todas las líneas del Presupuesto */
            BusinessContainer<MedicionProduccion> objMediProducBCAnterior = this.readMedicionesProduccion(sObra, sPresupuesto, fecha);

            // First pass: a line whose descompuesto no longer exists in the budget loses its unit
            // lines and then the line itself, children before parent.
            foreach (MedicionProduccion objMedProd in objMediProducBCAnterior)
            {
                if (!getInstance().existsDescomp(objMedProd.Obra, objMedProd.Presupuesto, objMedProd.Capitulo, objMedProd.Descompuesto))
                {
                    LineaMedicionProduccion objLineas = new LineaMedicionProduccion();
                    objLineas.Obra = objMedProd.Obra;
                    objLineas.Presupuesto = objMedProd.Presupuesto;
                    objLineas.LineaDescomp = objMedProd.LineaNumero;
                    objLineas.Fecha = objMedProd.Fecha;

                    this.deleteLineasMedicionProduccion(objLineas);                                       
                    this.deleteMedicionProduccion(objMedProd.Obra, objMedProd.Presupuesto, objMedProd.Fecha, objMedProd.LineaNumero);
                                        
                }
            }

            objMediProducBCAnterior.Clear();
            // Second pass: the budget's items are rebuilt in memory. Each LineaNumero from
            // getNewMedicionProduccion is replaced before an item is written.
            objMediProducBCAnterior = this.getNewMedicionProduccion(sObra, sPresupuesto, fecha);

            foreach (MedicionProduccion objMedProducBC in objMediProducBCAnterior)
            {
                // Existence is checked by chapter, contrato and descompuesto, so items already
                // present keep their line number, quantities and unit lines.
                if (!this.existsMedicionProduccion(sObra, sPresupuesto, fecha, objMedProducBC.Capitulo, objMedProducBC.Contrato, objMedProducBC.Descompuesto))
                {
                    // obtenemos la unidades de medición
                    BusinessContainer<Unidad> objUnidadesContainer = getInstance().readUnidades(sObra, sPresupuesto, objMedProducBC.Capitulo, objMedProducBC.Contrato, objMedProducBC.Descompuesto);
                    int iNumUnidad = 1;

                    // A new item's UltimaLinea is its number of budget Unidad rows.
                    objMedProducBC.UltimaLinea = objUnidadesContainer.Count;
                    // The maximum is read again for every item, so two new items after a maximum
                    // of 12 get 13 and 14.
                    objMedProducBC.LineaNumero = this.getLastNumeroMedicionProduccion(sObra, sPresupuesto, fecha) + 1;
                    this.writeMedicionProduccion(objMedProducBC);

                    if (objUnidadesContainer.Count != 0)
                    {
                        foreach (Unidad unidad in objUnidadesContainer)
                        {
                            LineaMedicionProduccion lineaMedicionProduccion = new LineaMedicionProduccion();
                            lineaMedicionProduccion.Obra = sObra;
                            lineaMedicionProduccion.Presupuesto = sPresupuesto;
                            lineaMedicionProduccion.Fecha = fecha;
                            lineaMedicionProduccion.LineaDescomp = objMedProducBC.LineaNumero;
                            lineaMedicionProduccion.Linea = iNumUnidad;
                            lineaMedicionProduccion.Descripcion = unidad.MedDes;
                            lineaMedicionProduccion.Altura = unidad.MedAlt;
                            lineaMedicionProduccion.Latitud = unidad.MedLat;
                            lineaMedicionProduccion.Longitud = unidad.MedLon;

                            this.writeUnidadesMedicionProduccion(lineaMedicionProduccion);

                            iNumUnidad++;
                        }
                    }

                }
            }
        }

        public bool esValidaMedicionProduccion(string sObra, string sPresupuesto, DateTime fechaActual)
        {
            bool bResult = true;

            // A date is rejected only when it is on or before the latest measurement date and has
            // no CabMedPr record of its own. With the latest on day D, a later day is valid, day D
            // with its record is valid, and an earlier day without a record is invalid.
            if (fechaActual <= this.getInstance().getFechaUltimaMedicionProduccion(sObra, sPresupuesto) && !this.existsMedicionProduccionCab(sObra, sPresupuesto, fechaActual))
            {
                bResult = false;
            }

            return bResult;
        }

        public void actualizarMedicionesProduccion(MedicionProduccion objMedProdu, decimal dValorIntroducido)
        {
            try
            {
                // Only Obra, Presupuesto, Fecha and LineaDescomp are needed, because the deletion
                // removes every unit line under that MedProdu line.
                LineaMedicionProduccion objLineaMP = new LineaMedicionProduccion();
                objLineaMP.Obra = objMedProdu.Obra;
                objLineaMP.Presupuesto = objMedProdu.Presupuesto;
                objLineaMP.Fecha = objMedProdu.Fecha;
                objLineaMP.LineaDescomp = objMedProdu.LineaNumero;

                this.deleteLineasMedicionProduccion(objLineaMP);

                // The entered value becomes the single remaining unit line, Linea 1. The line is
                // then saved with UltimaLinea 1 and whatever MedidasProducidas and percentage the
                // object already holds.
                this.insertarLineaMedicionProduccion(objMedProdu.Obra, objMedProdu.Presupuesto, objMedProdu.Fecha, objMedProdu.LineaNumero, dValorIntroducido);

                objMedProdu.UltimaLinea = 1;

                this.updateMedicionProduccion(objMedProdu);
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

        public void eliminarMedicionesProduccion(string sObra, string sPresupuesto, DateTime dFecha)
        {
            try
            {                
                // Child rows are deleted before parents: unit lines, then MedProdu lines, then the
                // CabMedPr record, all for the same date.
                this.deleteLineasMedicionProduccion(sObra, sPresupuesto, dFecha);                
                this.deleteMedicionProduccion(sObra, sPresupuesto, dFecha);                
                this.deleteMedicionProduccionCab(sObra, sPresupuesto, dFecha);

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

        public MedicionProduccion readByDescompuestoAvanceTarea(string sObra, string sPresupuesto, string sCapitulo, string sDescomp, int iContrato)
        {
            try
            {
                try
                {
                    MedProduDataBase objDbMedidaP = new MedProduDataBase(dataBaseAccess);

                    // The lookup key has no date, so which date's line is returned is decided by
                    // readByDescompuestoAvanceTarea; it gives null when nothing is found.
                    if (!objDbMedidaP.readByDescompuestoAvanceTarea(sObra, sPresupuesto, sCapitulo, sDescomp, iContrato))
                    {
                        return null;
                    }

                    MedicionProduccion businessObject = this.objectDataBaseToObject(objDbMedidaP);

                    return businessObject;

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
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public Int32 countMedicionesProduccionCabByObraPresupuesto(string sObra, string sPresupuesto)
        {
            try
            {
                CabMedPrDataBaseContainer objMedidasDbContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                // Returns the count from the container's query without loading any records.
                return objMedidasDbContainer.countMedicionesByObraPresupuesto(sObra, sPresupuesto);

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


        public BusinessContainer<MedicionProduccion> readMedicionesProduccionCabByObraPresupuestoPagination(string sObra, string sPresupuesto, Int32 begin, Int32 end)
        {
            try
            {
                CabMedPrDataBaseContainer medProduDataBaseContainer = new CabMedPrDataBaseContainer(dataBaseAccess);

                // begin and end go unchanged to the paginated query, which defines whether they
                // are row numbers and whether the bounds are inclusive.
                medProduDataBaseContainer.readMedicionesByObraPresupuestoPagination(sObra, sPresupuesto, begin, end);

                BusinessContainer<MedicionProduccion> medProduContainer = new BusinessContainer<MedicionProduccion>();

                foreach (CabMedPrDataBase medProduDataBase in medProduDataBaseContainer)
                {
                    medProduContainer.Add(objectDataBaseToObject(medProduDataBase));
                }

                return medProduContainer;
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

        #endregion

        #region UnidadesMedicionProducion

        public LineaMedicionProduccion createLineaMedicionProduccion()
        {
            // Returns a new unsaved unit line; nothing is read or written.
            return new LineaMedicionProduccion();
        }


        //Declara que si existe el objeto en BBDD
        public bool existsUnidadesMedicionProduccion(string obra, string presupuesto, DateTime fecha, int linea)
        {

            try
            {
                UniMedPrDataBase objUnidadesMedDataBase = new UniMedPrDataBase(dataBaseAccess);

                // Keyed by obra, presupuesto, fecha and the parent line number through
                // setMedProLNum; the unit's own number (setMedPLNum) is not set here.
                objUnidadesMedDataBase.setObrCod(obra);
                objUnidadesMedDataBase.setTPreCod(presupuesto);
                objUnidadesMedDataBase.setMedFecha(fecha);
                objUnidadesMedDataBase.setMedProLNum(linea);

                return objUnidadesMedDataBase.exists();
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

        //Lee un objeto de la BBDD y lo retorna en BusinessObject
        public LineaMedicionProduccion readUnidadesMedicionProduccion(string obra, string presupuesto, DateTime fecha, int linea)
        {
            try
            {
                // Uses the same partial key as existsUnidadesMedicionProduccion, so read() decides
                // which row loads when several unit lines share it.
                UniMedPrDataBase objUnidadesMedDataBase = new UniMedPrDataBase(dataBaseAccess);

                objUnidadesMedDataBase.setObrCod(obra);
                objUnidadesMedDataBase.setTPreCod(presupuesto);
                objUnidadesMedDataBase.setMedFecha(fecha);
                objUnidadesMedDataBase.setMedProLNum(linea);

                if (!objUnidadesMedDataBase.read())
                {
                    return null;
                }

                LineaMedicionProduccion businessObject = this.objectDataBaseToObject(objUnidadesMedDataBase);

                return businessObject;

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


        // verifica si el objeto es correcto
        public bool isValidLineaMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion)
        {
            return unidadesMedicionProduccion.IsValid();
        }


        //Actualiza en la BBDD el presupuestoProduccion
        public void updateUnidadesMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion)
        {
            // Mirrors updateMedicionProduccion: validation before any transaction, commit, then
            // ASLQUIRED on success.
            if (unidadesMedicionProduccion.IsValid())
            {
                try
                {
                    getInstance().beginTransaction();

                    UniMedPrDataBase objUnidadesMedDataBase = this.objectToObjectDataBase(unidadesMedicionProduccion);

                    objUnidadesMedDataBase.update();

                    getInstance().commitTransaction();

                    unidadesMedicionProduccion.PersistenceState = PersistenceStateEnum.ASLQUIRED;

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


        //Escribe en la BBDD el presupuestoProduccion
        public void writeUnidadesMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion)
        {
            // Same write flow as the MedProdu writer, but a persistence failure is recorded
            // against the LineaDescomp field.
            if (this.isValidLineaMedicionProduccion(unidadesMedicionProduccion))
            {
                try
                {
                    getInstance().beginTransaction();

                    UniMedPrDataBase objUnidadesMedDataBase = this.objectToObjectDataBase(unidadesMedicionProduccion);

                    objUnidadesMedDataBase.write();

                    getInstance().commitTransaction();

                    unidadesMedicionProduccion.PersistenceState = PersistenceStateEnum.ASLQUIRED;

                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    unidadesMedicionProduccion.AddExternalError("LineaDescomp", e.Message);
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


        //Borra  de la BBDD por clave
        public void deleteUnidadesMedicionProduccion(string obra, string presupuesto, DateTime fecha, int lineaDescomp, int linea)
        {
            try
            {
                getInstance().beginTransaction();

                UniMedPrDataBase objUnidadesMedDataBase = new UniMedPrDataBase(dataBaseAccess);

                // The full unit key: lineaDescomp goes to setMedProLNum as the parent line, and
                // linea to setMedPLNum as the unit's own number.
                objUnidadesMedDataBase.setObrCod(obra);
                objUnidadesMedDataBase.setTPreCod(presupuesto);
                objUnidadesMedDataBase.setMedFecha(fecha);
                objUnidadesMedDataBase.setMedProLNum(lineaDescomp);
                objUnidadesMedDataBase.setMedPLNum(linea);

                objUnidadesMedDataBase.delete();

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

        //Borra  de la BBDD por clave
        public void deleteUnidadesMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion)
        {
            try
            {
                // The object is marked deleted only when the key delete returns normally. On
                // failure the message goes to LineaDescomp and the exception is rethrown.
                this.deleteUnidadesMedicionProduccion(unidadesMedicionProduccion.Obra,
                                                      unidadesMedicionProduccion.Presupuesto,
                                                      unidadesMedicionProduccion.Fecha,
                                                      unidadesMedicionProduccion.LineaDescomp,
                                                      unidadesMedicionProduccion.Linea);

                unidadesMedicionProduccion.setDeleted();
            }
            catch (OrathorException e)
            {
                unidadesMedicionProduccion.AddExternalError("LineaDescomp", e.Message);
                throw e;
            }

        }

        // borra todas las líneas de descomposición de una determinada medida medida de producción
        public void deleteLineasMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion)
        {
            try
            {
                getInstance().beginTransaction();

                UniMedPrDataBase objUnidadesMedDataBase = new UniMedPrDataBase(dataBaseAccess);

                // Only Obra, Presupuesto, Fecha and LineaDescomp are taken from the argument.
                // deleteLineas removes every unit line under that MedProdu line, so callers can
                // pass an object holding just those fields.
                objUnidadesMedDataBase.setObrCod(unidadesMedicionProduccion.Obra);
                objUnidadesMedDataBase.setTPreCod(unidadesMedicionProduccion.Presupuesto);
                objUnidadesMedDataBase.setMedFecha(unidadesMedicionProduccion.Fecha);
                objUnidadesMedDataBase.setMedProLNum(unidadesMedicionProduccion.LineaDescomp);

                objUnidadesMedDataBase.deleteLineas();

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


        //Borra  de la BBDD por clave
        public void deleteLineasMedicionProduccion(string obra, string presupuesto, DateTime fecha)
        {
            try
            {
                getInstance().beginTransaction();

                UniMedPrDataBase objUnidadesMedDataBase = new UniMedPrDataBase(dataBaseAccess);

                // Removes unit lines for the whole date across every MedProdu line, not just one.
                objUnidadesMedDataBase.deleteAll(obra, presupuesto, fecha);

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

        //Bloquea un objeto de la BBDD
        public LockingResult lockUnidadesMedicionProduccion(LineaMedicionProduccion unidadesMedicionProduccion, bool bUpdate)
        {
            // Same locking pattern as lockMedicionProduccion, including an open transaction on
            // success and ORA-00054 reported as IS_LOCKED. The existence check uses the parent
            // LineaDescomp.
            LockingResult lockingResult = LockingResult.ERROR;

            try
            {
                getInstance().beginTransaction();

                UniMedPrDataBase objUnidadesMedDataBase = this.objectToObjectDataBase(unidadesMedicionProduccion);

                if (!objUnidadesMedDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!this.existsUnidadesMedicionProduccion(unidadesMedicionProduccion.Obra, unidadesMedicionProduccion.Presupuesto, unidadesMedicionProduccion.Fecha, unidadesMedicionProduccion.LineaDescomp))
                    {
                        lockingResult = LockingResult.IS_NOT_LOCKED;
                    }
                    else
                    {
                        lockingResult = LockingResult.IS_LOCKED;
                    }

                }
                else
                {
                    lockingResult = LockingResult.CORRECT;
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
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                lockingResult = LockingResult.IS_LOCKED;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;


        }

        //Lee collecciones de objetos de acuerdo con los filtros pasados
        public BusinessContainer<LineaMedicionProduccion> readUnidadesMedicionProduccion(string searchText, int rows)
        {
            try
            {
                UniMedPrDataBaseContainer container = new UniMedPrDataBaseContainer(dataBaseAccess);

                // Search text and row count go unchanged to readByDesc, and each row is mapped to
                // a unit-line business object.
                container.readByDesc(searchText, rows);

                BusinessContainer<LineaMedicionProduccion> unidadesMedicionProduccionContainer = new BusinessContainer<LineaMedicionProduccion>();

                foreach (UniMedPrDataBase unidadesMedicionProduccionDataBase in container)
                {
                    unidadesMedicionProduccionContainer.Add(this.objectDataBaseToObject(unidadesMedicionProduccionDataBase));
                }

                return unidadesMedicionProduccionContainer;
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

        public string[][] getKeysUnidadesMedicionProduccion()
        {
            try
            {
                UniMedPrDataBaseContainer objUnidadesMedProduContainer = new UniMedPrDataBaseContainer(dataBaseAccess);
                // Rows hold four strings: obra, presupuesto, the full DateTime.ToString() with the
                // time part, and the parent line number.
                objUnidadesMedProduContainer.readByDesc(string.Empty, 0);

                string[][] result = new string[objUnidadesMedProduContainer.Count][];

                int i = 0;
                foreach (UniMedPrDataBase objUnidadesMedProducBD in objUnidadesMedProduContainer)
                {
                    string[] attributes = new string[4];

                    attributes[0] = objUnidadesMedProducBD.getObrCod();
                    attributes[1] = objUnidadesMedProducBD.getTPreCod();
                    attributes[2] = objUnidadesMedProducBD.getMedFecha().ToString();
                    attributes[3] = objUnidadesMedProducBD.getMedProLNum().ToString();

                    result[i] = attributes;
                    i++;
                }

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

        #endregion

        #region private methods

        //Transforma un objeto de la BBDD en un objeto de negocio
        private LineaMedicionProduccion objectDataBaseToObject(UniMedPrDataBase uniMedPrDataBase)
        {
            // Maps all ten unit columns and marks the object ASLQUIRED, because it comes straight
            // from the database.
            LineaMedicionProduccion businessObject = new LineaMedicionProduccion();

            businessObject.Obra = uniMedPrDataBase.getObrCod();
            businessObject.Presupuesto = uniMedPrDataBase.getTPreCod();
            businessObject.Fecha = uniMedPrDataBase.getMedFecha();
            businessObject.LineaDescomp = uniMedPrDataBase.getMedProLNum();
            businessObject.Linea = uniMedPrDataBase.getMedPLNum();
            businessObject.Descripcion = uniMedPrDataBase.getMedProDes();
            businessObject.Unidades = uniMedPrDataBase.getMedProUni();
            businessObject.Altura = uniMedPrDataBase.getMedProAlt();
            businessObject.Latitud = uniMedPrDataBase.getMedProLat();
            businessObject.Longitud = uniMedPrDataBase.getMedProLon();

            businessObject.PersistenceState = PersistenceStateEnum.ASLQUIRED;

            return businessObject;

        }

        //Transforma un objeto de negocios en un objeto de la BBDD
        private UniMedPrDataBase objectToObjectDataBase(LineaMedicionProduccion unidadesMedicionProduccion)
        {

            // Copies both line numbers, the description, the units and the three dimensions into a
            // new persistence object for each call.
            UniMedPrDataBase uniMedPrDataBase = new UniMedPrDataBase(dataBaseAccess);

            uniMedPrDataBase.setObrCod(unidadesMedicionProduccion.Obra);
            uniMedPrDataBase.setTPreCod(unidadesMedicionProduccion.Presupuesto);
            uniMedPrDataBase.setMedFecha(unidadesMedicionProduccion.Fecha);
            uniMedPrDataBase.setMedProLNum(unidadesMedicionProduccion.LineaDescomp);
            uniMedPrDataBase.setMedPLNum(unidadesMedicionProduccion.Linea);
            uniMedPrDataBase.setMedProDes(unidadesMedicionProduccion.Descripcion);
            uniMedPrDataBase.setMedProUni(unidadesMedicionProduccion.Unidades);
            uniMedPrDataBase.setMedProAlt(unidadesMedicionProduccion.Altura);
            uniMedPrDataBase.setMedProLat(unidadesMedicionProduccion.Latitud);
            uniMedPrDataBase.setMedProLon(unidadesMedicionProduccion.Longitud);

            return uniMedPrDataBase;

        }

        public BusinessContainer<LineaMedicionProduccion> readLineasMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, Int32 iNumeroLinea)
        {
            try
            {
                BusinessContainer<LineaMedicionProduccion> lineaMedicionProduccionContainer = new BusinessContainer<LineaMedicionProduccion>();

                UniMedPrDataBaseContainer lineaMedicionProduccionDataBaseContainer = new UniMedPrDataBaseContainer(dataBaseAccess);

                // Loads every unit line under one MedProdu line of the date; the adjustment and
                // copy logic iterate this result.
                lineaMedicionProduccionDataBaseContainer.readLineasMedicionProduccion(sObra, sPresupuesto, fecha, iNumeroLinea);

                foreach (UniMedPrDataBase linUniMedPrDataBase in lineaMedicionProduccionDataBaseContainer)
                {
                    lineaMedicionProduccionContainer.Add(this.objectDataBaseToObject(linUniMedPrDataBase));
                }

                return lineaMedicionProduccionContainer;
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

        public decimal getTotalLineasMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, Int32 iNumeroLinea)
        {
            try
            {
                decimal decTotal = 0;

                UniMedPrDataBaseContainer lineaMedicionProduccionDataBaseContainer = new UniMedPrDataBaseContainer(dataBaseAccess);

                lineaMedicionProduccionDataBaseContainer.readLineasMedicionProduccion(sObra, sPresupuesto, fecha, iNumeroLinea);

                // Sums raw Unidades without rounding, so lines of 2.5 and 1.25 give 3.75. This
                // differs from reemplazarLineasDeMedicionProduccion, which sums rounded Cantidad.
                foreach (UniMedPrDataBase linUniMedPrDataBase in lineaMedicionProduccionDataBaseContainer)
                {
                    //Se obtienen una unidad de medición de Producción
                    decTotal += linUniMedPrDataBase.getMedProUni();
                }

                return decTotal;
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

        public void insertarLineaMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, Int32 iNumeroLinea, decimal dUnidades)
        {
            try
            {
                LineaMedicionProduccion unidadMedicionProduccion = new LineaMedicionProduccion();
                unidadMedicionProduccion.Obra = sObra;
                unidadMedicionProduccion.Presupuesto = sPresupuesto;
                unidadMedicionProduccion.Fecha = fecha;
                unidadMedicionProduccion.Unidades = dUnidades;
                unidadMedicionProduccion.LineaDescomp = iNumeroLinea;
                // Always writes Linea 1 with zero dimensions and no description. Both callers use
                // it only when no unit lines remain: the adjustment when none exist, and
                // actualizarMedicionesProduccion after deleting them.
                unidadMedicionProduccion.Linea = 1;
                unidadMedicionProduccion.Altura = 0;
                unidadMedicionProduccion.Longitud = 0;
                unidadMedicionProduccion.Latitud = 0;

                this.writeUnidadesMedicionProduccion(unidadMedicionProduccion);
            }
            catch (OrathorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        //Escribe en la BBDD un container de presupuestosProduccion
        public void writeUnidadesMedicionProduccion(BusinessContainer<LineaMedicionProduccion> objLineasContainer)
        {
            try
            {
                // Renumbers from 1 in container order, overwriting any Linea already set, and
                // stops at the first failed write.
                int i = 1;
                foreach (LineaMedicionProduccion objLineaProduccion in objLineasContainer)
                {

                    objLineaProduccion.Linea = i;
                    writeUnidadesMedicionProduccion(objLineaProduccion);

                    i++;
                }

            }
            catch (OrathorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }


        //Elimina las líneas anteriores y remplaza por estas líneas nuevas. Retorna el total
        public decimal reemplazarLineasDeMedicionProduccion(BusinessContainer<LineaMedicionProduccion> lineas, int iPrecision)
        {
            decimal result = 0;
            try
            {
                // A null or empty list returns 0 and changes nothing.
                if (lineas != null && lineas.Count > 0)
                {
                    getInstance().beginTransaction();

                    // The deletion key comes from the first element, so every element is expected
                    // to share its obra, presupuesto, fecha and LineaDescomp.
                    this.deleteLineasMedicionProduccion(lineas[0]);

                    /* Escribimos nuevas líneas */
                    int iLinea = 1;

                    foreach (LineaMedicionProduccion objLineaMP in lineas)
                    {
                        objLineaMP.Linea = iLinea;
                        this.writeUnidadesMedicionProduccion(objLineaMP);
                        // The total adds each Cantidad rounded away from zero, so 2.345 at
                        // precision 2 counts as 2.35, where the default to-even rounding would
                        // give 2.34.
                        result += Math.Round(objLineaMP.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                        iLinea++;
                    }


                    getInstance().commitTransaction();
                }

                return result;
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
        #endregion
    }
}

/*
 * Reads, counts, pages, writes, updates, deletes and locks opportunity Clase5 sub-records
 * identified by the key pair (Clase5, SubClase5), and reads opportunity report rows. Each method
 * builds a persistence component on dataBaseAccess, sets the key or filter, runs one operation,
 * and maps rows through objectDataBaseToObject or objectToObjectDataBase. Writes, updates, deletes
 * and locks run inside the transaction held by getInstance() and roll it back on failure. Most
 * methods rethrow failures wrapped in OrathorException. The report read instead returns a failed
 * BusinessReadResult, and the lock turns one specific database error into a result.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core.CRM;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;



namespace VelvoRia.Core.CRM
{
    internal partial class CrmOportunidadesController : BaseController
    {


        /// <summary>
        /// Looks up one record by the pair (class code, sub code) and returns the mapped object,
        /// marked Persistent. It runs the same steps as readCrmOportunidadesClase5Sub below,
        /// differing only in the capital R.
        /// </summary>
        public CrmOportunidadesClase5Sub ReadCrmOportunidadesClase5Sub(Int64 codigoClase, Int64 codigo)
        {
            try
            {
                CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = new CrmOportunidadesClase5SubDataBase(dataBaseAccess);

                //--Asignar a los parametros sus valores
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5(codigoClase);
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5SUB(codigo);
                // A false read() means no row matches the key, so callers get null rather than an
                // exception and must check for it.
                if (!crmOportunidadesClase5SubDataBase.read()) 
                    return null;
                
                CrmOportunidadesClase5Sub crmOportunidadesClase5Sub = objectDataBaseToObject(crmOportunidadesClase5SubDataBase);
                return crmOportunidadesClase5Sub;
            }
            catch (PersistenceException ex)
            {
                // Callers only ever see OrathorException from this method, with the original
                // exception kept as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns a new, unsaved instance without touching the database.
        /// </summary>
        public CrmOportunidadesClase5Sub createCrmOportunidadesClase5Sub()
        {
            return new CrmOportunidadesClase5Sub();
        }

        /// <summary>
        /// Besides answering callers directly, this check lets lockCrmOportunidadesClase5Sub tell a
        /// deleted row apart from a row locked elsewhere.
        /// </summary>
        public bool existsCrmOportunidadesClase5Sub(Int64 clase5, Int64 subClase5)
        {
            try
            {
                CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = new CrmOportunidadesClase5SubDataBase(dataBaseAccess);

                //--Asignar a los parametros sus valores
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5(clase5);
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5SUB(subClase5);

                // Any failure here is wrapped as OrathorException, which matters to the lock
                // method's catch for that type.
                return crmOportunidadesClase5SubDataBase.exists();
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
        /// Returns null when no row has this key pair, otherwise a mapped object marked Persistent.
        /// </summary>
        public CrmOportunidadesClase5Sub readCrmOportunidadesClase5Sub(Int64 clase5, Int64 subClase5)
        {
            try
            {
                CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = new CrmOportunidadesClase5SubDataBase(dataBaseAccess);

                //--Asignar a los parametros sus valores
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5(clase5);
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5SUB(subClase5);
                if (!crmOportunidadesClase5SubDataBase.read()) 
                    return null;

                CrmOportunidadesClase5Sub crmOportunidadesClase5Sub = objectDataBaseToObject(crmOportunidadesClase5SubDataBase);
                return crmOportunidadesClase5Sub;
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
        /// Returns the container's count for searchText, which gives the total that matches the
        /// same text used by the paged read below.
        /// </summary>
        public Int32 countCrmOportunidadesClase5SubByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase5SubDataBaseContainer crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase5SubDataBaseContainer.countByFilter(searchText);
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
        /// begin and end go unchanged to readByFilterAndPagination, which decides their meaning.
        /// Rows are mapped in the order the container yields them.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> readCrmOportunidadesClase5SubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase5SubDataBaseContainer crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5SubDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<CrmOportunidadesClase5Sub> crmOportunidadesClase5SubList = new BusinessContainer<CrmOportunidadesClase5Sub>();
                // Each row becomes a new business object marked Persistent, so the returned list
                // never shares state with the components.
                foreach (CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase in crmOportunidadesClase5SubDataBaseContainer)
                {
                    crmOportunidadesClase5SubList.Add(objectDataBaseToObject(crmOportunidadesClase5SubDataBase));
                }
                return crmOportunidadesClase5SubList;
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
        /// When IsValid() is false the method returns without doing anything: it raises no error
        /// and leaves PersistenceState unchanged.
        /// </summary>
        public void updateCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub)
        {
            if (isValidCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub))
            {
                try
                {
                    // The transaction starts before the conversion, so a failure anywhere up to
                    // the commit is rolled back.
                    getInstance().beginTransaction();
                    CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = objectToObjectDataBase(crmOportunidadesClase5Sub);
                    crmOportunidadesClase5SubDataBase.update();
                    getInstance().commitTransaction();
                    // The state is set only after the commit succeeds, so a failed update leaves
                    // the object's previous state intact.
                    crmOportunidadesClase5Sub.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    // Rolling back before rethrowing keeps the shared transaction from staying
                    // open for the next call made through getInstance().
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Follows the same validate, transaction and state steps as the update above, but calls
        /// write() on the component.
        /// </summary>
        public void writeCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub)
        {
            if (isValidCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = objectToObjectDataBase(crmOportunidadesClase5Sub);
                    crmOportunidadesClase5SubDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesClase5Sub.PersistenceState = PersistenceStateEnum.Persistent;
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
        }
        /// <summary>
        /// A null argument throws NullReferenceException here. Update and write call this before
        /// their try blocks, so that exception reaches callers unwrapped.
        /// </summary>
        public bool isValidCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub)
        {
            return crmOportunidadesClase5Sub.IsValid();
        }


        /// <summary>
        /// Deletes by key alone, without reading the row first. What happens when no row matches is
        /// left to the component's delete().
        /// </summary>
        public void deleteCrmOportunidadesClase5Sub(Int64 clase5, Int64 subClase5)
        {
            try
            {
                getInstance().beginTransaction();

                //-Transformar en el componente de persistencia y ejecutar  
                CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = new CrmOportunidadesClase5SubDataBase(dataBaseAccess);

                //--Asignar a los parametros sus valores
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5(clase5);
                crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5SUB(subClase5);

                crmOportunidadesClase5SubDataBase.delete();

                // The commit runs only if delete() returned normally. Any exception rolls back and
                // is rewrapped.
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
        /// setDeleted runs only when the keyed delete returns without throwing, so a failed delete
        /// leaves the object's state untouched.
        /// </summary>
        public void deleteCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub)
        {
            this.deleteCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub.Clase5, crmOportunidadesClase5Sub.SubClase5);
            crmOportunidadesClase5Sub.setDeleted();
        }

        /// <summary>
        /// Result: Success when the row lock is taken, DeletedObject when the row no longer exists,
        /// AlreadyLocked when it exists but cannot be locked. The bUpdate flag is not read.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub, bool bUpdate)
        {

            LockingResult lockResult = LockingResult.Error;
            //- Transformar en el componente de persistencia y ejecutar
            try
            {

                // On success no commit or rollback happens here, so the transaction stays open and
                // the lock is held until a later commit or rollback through getInstance().
                getInstance().beginTransaction();
                CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = objectToObjectDataBase(crmOportunidadesClase5Sub);


                // Only the key and data of the passed object reach the component, and Lock()
                // decides success from those.
                if (!crmOportunidadesClase5SubDataBase.Lock())
                {
                    // The failed transaction is rolled back before the existence check, so that
                    // check runs on its own. For example, a missing row gives DeletedObject and a
                    // present row gives AlreadyLocked.
                    getInstance().rollbackTransaction();
                    if (!this.existsCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub.Clase5, crmOportunidadesClase5Sub.SubClase5))
                        lockResult = LockingResult.DeletedObject;
                    else
                        lockResult = LockingResult.AlreadyLocked;
                }
                else
                    lockResult = LockingResult.Success;

            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // This catch also receives failures from existsCrmOportunidadesClase5Sub, which
                // wraps everything as OrathorException. A message containing ORA-00054, Oracle's
                // resource-busy error, becomes AlreadyLocked, and any other message is rewrapped
                // and thrown.
                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                else
                    lockResult = LockingResult.AlreadyLocked;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockResult;
        }


        /// <summary>
        /// searchText and rows go unchanged to readByDesc, and each returned row is mapped and
        /// marked Persistent.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> readCrmOportunidadesClase5Sub(String searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase5SubDataBaseContainer crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5SubDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesClase5Sub> crmOportunidadesClase5SubList = new BusinessContainer<CrmOportunidadesClase5Sub>();
                foreach (CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase in crmOportunidadesClase5SubDataBaseContainer)
                {
                    crmOportunidadesClase5SubList.Add(objectDataBaseToObject(crmOportunidadesClase5SubDataBase));
                }
                return crmOportunidadesClase5SubList;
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
        /// Builds a business object from a row read from the database, so it is always marked
        /// Persistent.
        /// </summary>
        private CrmOportunidadesClase5Sub objectDataBaseToObject(CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase)
        {
            //-Object Instantiation
            CrmOportunidadesClase5Sub crmOportunidadesClase5Sub = new CrmOportunidadesClase5Sub();
            //-Converting component attributes to object attributes
            crmOportunidadesClase5Sub.Clase5 = crmOportunidadesClase5SubDataBase.getIDOPORTUNIDADCLASE5(); ;
            crmOportunidadesClase5Sub.SubClase5 = crmOportunidadesClase5SubDataBase.getIDOPORTUNIDADCLASE5SUB(); ;
            crmOportunidadesClase5Sub.Nombre = crmOportunidadesClase5SubDataBase.getNOMBRE(); ;
            // Only the exact string "N" gives false. "S", "X" or an empty string all give true,
            // and a null ACTIVO makes Equals throw.
            crmOportunidadesClase5Sub.Activo = (crmOportunidadesClase5SubDataBase.getACTIVO().Equals("N") ? false : true); 
            //--Fixing the general object attributes
            crmOportunidadesClase5Sub.PersistenceState = PersistenceStateEnum.Persistent;
            return crmOportunidadesClase5Sub;
        }

        /// <summary>
        /// Builds a fresh component on dataBaseAccess with key, name and flag, and sets no
        /// persistence state on the business object.
        /// </summary>
        private CrmOportunidadesClase5SubDataBase objectToObjectDataBase(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub)
        {
            CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase = new CrmOportunidadesClase5SubDataBase(dataBaseAccess);
            //--Converting from object attributes to component attributes
            crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5(crmOportunidadesClase5Sub.Clase5);
            crmOportunidadesClase5SubDataBase.setIDOPORTUNIDADCLASE5SUB(crmOportunidadesClase5Sub.SubClase5);
            crmOportunidadesClase5SubDataBase.setNOMBRE(crmOportunidadesClase5Sub.Nombre);
            // Activo true becomes "S" and false becomes "N". For example, a stored "X" reads as
            // true above and is written back as "S".
            crmOportunidadesClase5SubDataBase.setACTIVO((crmOportunidadesClase5Sub.Activo)?"S":"N");
            //-Returning resulting object
            return crmOportunidadesClase5SubDataBase;
        }

        #region CRMINFORMES_OPORTUNIDADES

        /// <summary>
        /// lista and listaFechas go unchanged to the container's report count, which pairs with the
        /// paged report read below.
        /// </summary>
        internal int CountCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas)
        {
            try
            {
                CrmOportunidadesDataBaseContainer crmInformesContainer = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                return crmInformesContainer.CountCRMInformesOportunidades(lista, listaFechas);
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
        /// Unlike the other methods, this one never throws for failures inside its try. It returns
        /// a result whose IsSuccess flag tells the caller whether the read worked.
        /// </summary>
        internal BusinessReadResult<CrmOportunidades> ReadCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            BusinessReadResult<CrmOportunidades> result;
            try
            {
                result = new BusinessReadResult<CrmOportunidades>();
                CrmOportunidadesDataBaseContainer crmInformesContainer = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                crmInformesContainer.ReadCRMInformesOportunidades(lista, listaFechas, begin, end);

                // Count is taken from the container after the paged read, so it reflects the rows
                // loaded for this page range.
                result.Count = crmInformesContainer.Count;

                foreach (CrmOportunidadesDataBase crmInformesDataBase in crmInformesContainer)
                {
                    CrmOportunidades crmTarea = objectDataBaseToObject(crmInformesDataBase);

                    // A null Usuario makes Trim() throw, which fails the whole read. A blank
                    // Usuario is left as is, and any other value is replaced with that user's
                    // Nombre.
                    if (!string.IsNullOrEmpty(crmTarea.Usuario.Trim()))
                    {
                        crmTarea.Usuario = getInstance().readUsuarioBCtl(crmTarea.Usuario).Nombre;
                    }

                  
                    // Each row triggers three more count queries keyed by opportunity id and
                    // version, plus the user and account lookups, so cost grows with the page
                    // size.
                    crmTarea.CantidadCompetidores = crmInformesContainer.CantidadCompetidoresPorOportunidad(crmTarea.IdOportunidad, crmTarea.IdOportunidadVersion);
                    crmTarea.CantidadCuentas = crmInformesContainer.CantidadCuentasPorOportunidad(crmTarea.IdOportunidad, crmTarea.IdOportunidadVersion);
                    crmTarea.CantidadSocios = crmInformesContainer.CantidadSociosPorOportunidad(crmTarea.IdOportunidad, crmTarea.IdOportunidadVersion);



                    crmTarea.IdCuenta_Competidor = crmInformesDataBase.IdCuenta_Competidor;
                    // Any failure converting the competitor id or reading the account is
                    // swallowed. Nombre_Competidor then stays as mapped, and one bad competitor
                    // does not fail the report.
                    try
                    {
                        CrmCuentas crmCuenta = getInstance().readCrmCuentas(Convert.ToInt64(crmTarea.IdCuenta_Competidor));
                        crmTarea.Nombre_Competidor = crmCuenta.Nombre_CodigoNombre;
                    }
                    catch { }


                    crmTarea.Moneda_Competidor = crmInformesDataBase.Moneda_Competidor;
                    crmTarea.Importe_Competidor = crmInformesDataBase.Importe_Competidor;
                    crmTarea.ImporteReal_Competidor = crmInformesDataBase.ImporteReal_Competidor;
                    crmTarea.MargenTeorico_Competidor = crmInformesDataBase.MargenTeorico_Competidor;
                    crmTarea.CalculoBaja_Competidor = crmInformesDataBase.CalculoBaja_Competidor;
                    crmTarea.BajaTemeraria_Competidor = crmInformesDataBase.BajaTemeraria_Competidor;
                    crmTarea.Puntuacion1_Competidor = crmInformesDataBase.Puntuacion1_Competidor;
                    crmTarea.Puntuacion2_Competidor = crmInformesDataBase.Puntuacion2_Competidor;
                    crmTarea.Puntuacion3_Competidor = crmInformesDataBase.Puntuacion3_Competidor;
                    crmTarea.PuntuacionTotal_Competidor = crmInformesDataBase.PuntuacionTotal_Competidor;
                    // A null flag leaves Adjudicado_Competidor as mapped, "S" gives true, and any
                    // other value gives false. Here only "S" means true, the reverse of the Activo
                    // rule where only "N" means false.
                    if (crmInformesDataBase.Adjudicado_Competidor != null)
                        crmTarea.Adjudicado_Competidor = (crmInformesDataBase.Adjudicado_Competidor.Equals("S") ? true : false);
                    crmTarea.Comentario_Competidor = crmInformesDataBase.Comentario_Competidor;

                    crmTarea.Importe_Garantia = crmInformesDataBase.Importe_Garantia;
                    crmTarea.Moneda_Garantia = crmInformesDataBase.Moneda_Garantia;
                    crmTarea.FehaInicio_Garantia = crmInformesDataBase.FechaInicio_Garantia;
                    crmTarea.FechaFin_Garantia = crmInformesDataBase.FechaFin_Garantia;
                    // Uses the same null, "S" and other-value rule as Adjudicado above, applied to
                    // the guarantee's recovered flag.
                    if (crmInformesDataBase.Recuperada_Garantia != null)
                        crmTarea.Recuperada_Garantia = (crmInformesDataBase.Recuperada_Garantia.Equals("S") ? true : false);
                    crmTarea.Referencia_Garantia = crmInformesDataBase.Referencia_Garantia;
                    crmTarea.Comentario_Garantia = crmInformesDataBase.Comentario_Garantia;


                    // Extra attributes are filled in after all the competitor and guarantee
                    // values, just before the row joins the result.
                    readExternalAttributes(crmTarea);
                    result.Objects.Add(crmTarea);
                }
                // The flag is set only after every row has been processed. An exception partway
                // through replaces the whole result, so no partial rows are returned.
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // The failure result carries a translated message, the user code, the connection
                // string and the exception, and it replaces any rows already collected.
                result = BusinessResultHelper<CrmOportunidades>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los registros no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return result;
        }

        #endregion 
    }
}

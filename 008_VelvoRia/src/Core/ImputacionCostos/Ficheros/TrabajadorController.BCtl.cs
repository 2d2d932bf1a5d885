/*
 * Saves, deletes, locks, counts and lists worker records, using data-layer row and container
 * classes and turning their failures into OrathorException or into BusinessResult objects. Both
 * save paths follow the same order: prepare the worker and its child collections, validate, map to
 * a TrabajadDataBase row, write the row and then its children, commit, reset persistence states,
 * and read the worker back. The process* methods wrap the other methods and report a failure as a
 * result with a translated message instead of throwing it. The filtered count and the filtered
 * page use the same rules for a worker's company list and for being employed today, so the count
 * matches the rows the page is cut from. Transactions and reads of other entities go through
 * getInstance().
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Controlador/Fachada para operar con la clase Trabajador
    /// <para>Patron de control&gt;Fachada</para>
    /// </summary>
    partial class TrabajadorController : BaseController
    {
        #region "Actualizar"

        /// <summary>
        /// Guarda los datos del Trabajador en la base de datos.
        /// El objeto es de tipo Business sin ser de colaboración (sin referencias a BaseBusinessCollection)
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="trabajador">Trabajador a guardar</param>
        /// <returns>Devuelve el trabajador con los datos de lectura de la BD</returns>
        public TrabajadorBCtl updateTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            TrabajadDataBase objDataBase;
            CategoriaTrabajador categoria;
            TrabajadorBCtl resultado;

            try
            {
                // The transaction opens before the worker is changed. The commit happens only
                // after the parent row and every child collection are written, and each catch
                // below rolls back before leaving.
                getInstance().beginTransaction();

                objDataBase = new TrabajadDataBase(this.dataBaseAccess);

                // A blank display code falls back to the numeric key. For example, Orden 57 with
                // an empty TraOrdenM is saved with TraOrdenM "57".
                if (String.IsNullOrEmpty(trabajador.TraOrdenM))
                {
                    trabajador.TraOrdenM = Convert.ToString(trabajador.Orden);
                }

                // Each child collection gets the parent's Orden as CodTrabajador, so children
                // added without a key are tied to this worker when the child rows are written. A
                // null collection is skipped, here and in the state reset after the commit.
                if (trabajador.Empresas != null)
                {
                    foreach (HistorialEmpresa objHijoEmpresas in trabajador.Empresas)
                    {
                        objHijoEmpresas.CodTrabajador = trabajador.Orden;
                    }
                }

                if (trabajador.ReconocimientosMedicos != null)
                {
                    foreach (HistorialMedico objHijoReconocimientosMedicos in trabajador.ReconocimientosMedicos)
                    {
                        objHijoReconocimientosMedicos.CodTrabajador = trabajador.Orden;
                    }
                }

                if (trabajador.Cursos != null)
                {
                    foreach (CursoTrabajador objHijoCursos in trabajador.Cursos)
                    {
                        objHijoCursos.CodTrabajador = trabajador.Orden;

                        // A course whose ProxCursoRealizar is 0 is stored with Int32.MinValue
                        // instead. A course marked Deleted keeps its 0.
                        if (objHijoCursos.ProxCursoRealizar == 0 && objHijoCursos.PersistenceState != PersistenceStateEnum.Deleted)
                        {
                            objHijoCursos.ProxCursoRealizar = Int32.MinValue;
                        }
                    }
                }

                if (trabajador.Archivos != null)
                {
                    foreach (ArchivoTrabajador objHijoArchivos in trabajador.Archivos)
                    {
                        objHijoArchivos.CodTrabajador = trabajador.Orden;
                    }
                }

                // Imagenes holds the same ArchivoTrabajador type as Archivos and is keyed to the
                // worker in the same way.
                if (trabajador.Imagenes != null)
                {
                    foreach (ArchivoTrabajador objHijoImagenes in trabajador.Imagenes)
                    {
                        objHijoImagenes.CodTrabajador = trabajador.Orden;
                    }
                }

                if (trabajador.Telefonos != null)
                {
                    foreach (TelefonoTrabajador objHijoTelefonos in trabajador.Telefonos)
                    {
                        objHijoTelefonos.CodTrabajador = trabajador.Orden;
                    }
                }

                if (trabajador.Observaciones != null)
                {
                    foreach (ObservacionTrabajador objHijoObservaciones in trabajador.Observaciones)
                    {
                        objHijoObservaciones.CodTrabajador = trabajador.Orden;
                    }
                }

                // The category description is refreshed, and the save happens, only when the
                // worker passes validation. Otherwise no row is written and an
                // InvalidObjectException is raised.
                if (isValidTrabajadorBCtl(trabajador))
                {
                    // The description kept on the worker is copied from the category read by
                    // CodCategoria. If no category is found, the description already on the object
                    // is left as it was.
                    categoria = getInstance().readCategoriaTrabajador(trabajador.CodCategoria);
                    if (categoria != null)
                    {
                        trabajador.DescCategoria = categoria.Categoria;
                    }

                    // The object is mapped to a fresh row object just before the update, so every
                    // change made to the worker above is included in it.
                    objDataBase = objectToObjectDataBase(trabajador);

                    // The parent row is updated before updateTrabajadorColeccionesHijasBCtl saves
                    // the children, all in one transaction. A failure in any child therefore also
                    // undoes the parent update.
                    objDataBase.update();

                    updateTrabajadorColeccionesHijasBCtl(trabajador);

                    // States are reset only after the commit returns. If the commit throws, the
                    // worker and its children keep their earlier states and can be sent again.
                    getInstance().commitTransaction();

                    // In this path every child in all seven collections becomes Unchanged,
                    // whatever state it had before the save, including children that were marked
                    // Deleted.
                    trabajador.PersistenceState = PersistenceStateEnum.Unchanged;

                    if (trabajador.Empresas != null)
                    {
                        foreach (HistorialEmpresa objHijoEmpresas in trabajador.Empresas)
                        {
                            objHijoEmpresas.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.ReconocimientosMedicos != null)
                    {
                        foreach (HistorialMedico objHijoReconocimientosMedicos in trabajador.ReconocimientosMedicos)
                        {
                            objHijoReconocimientosMedicos.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.Cursos != null)
                    {
                        foreach (CursoTrabajador objHijoCursos in trabajador.Cursos)
                        {
                            objHijoCursos.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.Archivos != null)
                    {
                        foreach (ArchivoTrabajador objHijoArchivos in trabajador.Archivos)
                        {
                            objHijoArchivos.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.Imagenes != null)
                    {
                        foreach (ArchivoTrabajador objHijoImagenes in trabajador.Imagenes)
                        {
                            objHijoImagenes.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.Telefonos != null)
                    {
                        foreach (TelefonoTrabajador objHijoTelefonos in trabajador.Telefonos)
                        {
                            objHijoTelefonos.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (trabajador.Observaciones != null)
                    {
                        foreach (ObservacionTrabajador objHijoObservaciones in trabajador.Observaciones)
                        {
                            objHijoObservaciones.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }
                else
                {
                    // The broken rules travel inside the exception. Its own catch below rolls back
                    // and rethrows it unchanged, so callers can show the rules to the user.
                    throw new VelvoRia.Utils.InvalidObjectException(trabajador.GetBrokenRules());
                }
                // The worker is re-read by key, so the caller always receives the stored version.
                resultado = ReadTrabajadorBCtlConImagenPorDefecto(trabajador.Orden);
            }
            catch (VelvoRia.Utils.InvalidObjectException)
            {
                // Rethrowing the validation exception as it is, instead of wrapping it in
                // OrathorException, lets callers tell invalid data apart from an internal error.
                getInstance().rollbackTransaction();
                throw;
            }
            catch (PersistenceException pe)
            {
                // Persistence errors are wrapped in OrathorException with the same message and
                // keep the original as the inner exception.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                // Any other exception is rolled back and wrapped the same way, so this method
                // throws only InvalidObjectException or OrathorException from inside its try
                // block.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return resultado;
        }

        /// <summary>
        /// Guarda los datos del objeto en la base de datos.
        /// Método con control de excepciones y respuesta genérica de guardado de objeto.
        /// Si se procesa bien la respuesta contiene la llave primaria (el orden) y el objeto
        /// </summary>
        /// <param name="trabajador">objeto a guardar</param>        
        /// <returns>Resultado de objeto</returns>
        public BusinessResult processWriteTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            BusinessResult result;
            try
            {
                result = new BusinessResult();

                TrabajadDataBase objDataBase = new TrabajadDataBase(this.dataBaseAccess);
                // The key comes from getNextTraOrden before writeTrabajadorBCtl opens its
                // transaction. It is therefore set on the object even when the save then fails.
                int orden = objDataBase.getNextTraOrden();

                trabajador.Orden = orden;
                // Same fallback as in the update path: an empty display code becomes the new key
                // written as text.
                if (String.IsNullOrEmpty(trabajador.TraOrdenM))
                {
                    trabajador.TraOrdenM = Convert.ToString(orden);
                }

                // result.Other receives the worker read back after the commit, while the key
                // reported under TrabajadorId comes from the Orden assigned just above.
                result.Other = this.writeTrabajadorBCtl(trabajador);
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TrabajadorId", Value = (trabajador.Orden.ToString()) });

                result.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException ioe)
            {
                // An invalid worker gets a translated "not valid" message. Any other error gets a
                // translated internal-error message. Both pass a null key list and hand the
                // exception to BusinessResultHelper, so a failed save comes back as a result
                // rather than as a thrown exception.
                result = BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(null,
                                this.commonAttributes.Translator.Translate("Trabajador") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"),
                                this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString,
                                this.commonAttributes.Translator, ioe);
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(null,
                                this.commonAttributes.Translator.Translate("Trabajador") + ": " + this.commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString,
                                this.commonAttributes.Translator, e);
            }

            return result;
        }

        /// <summary>
        /// Guarda los datos de la Trabajador en la base de datos.
        /// El objeto es de tipo Business sin ser de colaboración (sin referencias a BaseBusinessCollection)
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="trabajador">Trabajador a guardar</param>
        /// <returns>Devuelve el trabajador con los datos de lectura de la BD</returns>
        public TrabajadorBCtl writeTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            TrabajadDataBase objDataBase;
            CategoriaTrabajador categoria;
            TrabajadorBCtl resultado;

            try
            {
                getInstance().beginTransaction();

                objDataBase = new TrabajadDataBase(this.dataBaseAccess);

                // Unlike the update path, the category description is refreshed before validation,
                // so the object being validated already carries the new description.
                categoria = getInstance().readCategoriaTrabajador(trabajador.CodCategoria);
                if (categoria != null)
                {
                    trabajador.DescCategoria = categoria.Categoria;
                }

                if (isValidTrabajadorBCtl(trabajador))
                {
                    objDataBase = objectToObjectDataBase(trabajador);

                    // The new parent row is inserted first. writeTrabajadorColeccionesHijas then
                    // inserts the children inside the same transaction.
                    objDataBase.write();

                    writeTrabajadorColeccionesHijas(trabajador);

                    getInstance().commitTransaction();

                    // After the commit, only children still in the New state become Unchanged, and
                    // children in any other state keep it. Imagenes is not walked here, so its
                    // items keep the state they arrived with.
                    trabajador.PersistenceState = PersistenceStateEnum.Unchanged;

                    if (trabajador.Empresas != null)
                    {
                        foreach (HistorialEmpresa objHijoEmpresas in trabajador.Empresas)
                        {
                            if (objHijoEmpresas.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoEmpresas.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (trabajador.ReconocimientosMedicos != null)
                    {
                        foreach (HistorialMedico objHijoReconocimientosMedicos in trabajador.ReconocimientosMedicos)
                        {
                            if (objHijoReconocimientosMedicos.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoReconocimientosMedicos.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (trabajador.Cursos != null)
                    {
                        foreach (CursoTrabajador objHijoCursos in trabajador.Cursos)
                        {
                            if (objHijoCursos.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoCursos.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (trabajador.Archivos != null)
                    {
                        foreach (ArchivoTrabajador objHijoArchivos in trabajador.Archivos)
                        {
                            if (objHijoArchivos.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoArchivos.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (trabajador.Telefonos != null)
                    {
                        foreach (TelefonoTrabajador objHijoTelefonos in trabajador.Telefonos)
                        {
                            if (objHijoTelefonos.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoTelefonos.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (trabajador.Observaciones != null)
                    {
                        foreach (ObservacionTrabajador objHijoObservaciones in trabajador.Observaciones)
                        {
                            if (objHijoObservaciones.PersistenceState == PersistenceStateEnum.New)
                            {
                                objHijoObservaciones.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }
                }
                else
                {
                    // An invalid worker is reported with its broken rules. That exception is then
                    // caught below, rolled back, and rethrown as it is.
                    throw new VelvoRia.Utils.InvalidObjectException(trabajador.GetBrokenRules());
                }

                // The saved worker is read back by key with readTrabajadorBCtl, so the caller
                // receives what the database holds after the commit, not the object that was
                // passed in.
                resultado = readTrabajadorBCtl(trabajador.Orden);
            }
            catch (VelvoRia.Utils.InvalidObjectException)
            {
                // As in the update path, the validation exception is rethrown unwrapped after the
                // rollback.
                getInstance().rollbackTransaction();
                throw;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                // Persistence errors and any other error leave as OrathorException with the
                // original as inner exception.
                throw new VelvoRia.Core.OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }

            return resultado;
        }

        #endregion

        #region "Borrar"

        /// <summary>
        /// Borrar un trabajador
        /// </summary>
        /// <param name="employeeId">código identificativo del trabajador</param>
        /// <returns>Resultado de borrado</returns>
        public BusinessResult processDeleteTrabajadorBCtl(int employeeId)
        {
            BusinessResult result = new BusinessResult();

            try
            {
                // The worker is read first so that the overload taking an object can mark it
                // deleted and attach errors to it. A failure in either the read or the delete is
                // reported through the catch below.
                TrabajadorBCtl oTrabajador = readTrabajadorBCtl(employeeId);
                deleteTrabajadorBCtl(oTrabajador);

                // On success, the result carries the deleted key under the name EmployeeId.
                result.PrimaryKey.Add(new FieldValuePair() { Name = "EmployeeId", Value = employeeId.ToString() });
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result.IsSuccess = false;
                // The failure result also carries the key under EmployeeId, so the caller can tell
                // which worker could not be deleted. No transaction is begun here.
                result = BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(
                                new List<FieldValuePair>() { new FieldValuePair() { Name = "EmployeeId", Value = employeeId.ToString() } },
                                this.commonAttributes.Translator.Translate("Trabajador") + ": " + this.commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString,
                                this.commonAttributes.Translator, e);
            }

            return result;
        }


        /// <summary>
        /// Borra el Trabajador de la base de datos.
        /// <para>Trans.&gt;Obligatoria, transacción externa</para>
        /// </summary>
        /// <param name="orden">Orden del Trabajador a borrar</param>
        public void deleteTrabajadorBCtl(int orden)
        {
            // No transaction is begun, committed or rolled back in this method.
            deleteTrabajador(orden);
        }

        /// <summary>
        /// Borra el Trabajador de la base de datos.
        /// <para>Trans.&gt;Obligatoria, transacción externa</para>
        /// </summary>
        /// <param name="trabajador">Trabajador a borrar</param>
        public void deleteTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            try
            {
                // setDeleted runs only after the delete returns, so a failed delete leaves the
                // object's persistence state unchanged.
                deleteTrabajadorBCtl(trabajador.Orden);
                trabajador.setDeleted();
            }
            catch (OrathorException oe)
            {
                // Errors flagged NotifyUI are also attached to the object under the Orden field,
                // where a form bound to it can show them. The exception is rethrown in both cases,
                // and exceptions of other types are not caught here.
                if (oe.Action == ActionOnCatch.NotifyUI)
                {
                    trabajador.AddExternalError("Orden", oe.Message);
                }

                throw oe;
            }
        }
        #endregion

        #region "operaciones auxiliares"
        /// <summary>
        /// Bloquea los datos del Trabajador sin guardar en la base de datos.
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="trabajador">Trabajador a bloquear</param>
        /// <param name="bUpdate">Se bloquea para actualizar?</param>
        /// <returns>Resultado de bloqueo</returns>
        public LockingResult lockTrabajadorBCtl(TrabajadorBCtl trabajador, bool bUpdate)
        {
            // Starts as Unknown and is replaced on every path that returns normally.
            LockingResult lockResult = LockingResult.Unknown;
            try
            {
                // On success, this method neither commits nor rolls back the transaction. Only the
                // failure paths roll it back.
                getInstance().beginTransaction();

                TrabajadDataBase trabajdatabase = objectToObjectDataBase(trabajador);

                // When Lock returns false, the rollback comes first, and existsTrabajador then
                // tells the two cases apart. If the key is gone, the result is ObjectNotFound; if
                // the row still exists, it is ObjectLockedByOther.
                if (!trabajdatabase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsTrabajador(trabajador.Orden))
                    {
                        lockResult = LockingResult.ObjectNotFound;
                    }
                    else
                    {
                        lockResult = LockingResult.ObjectLockedByOther;
                    }
                }
                else
                {
                    lockResult = LockingResult._Ok;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                // An OrathorException whose message contains ORA-00054 is reported as
                // ObjectLockedByOther instead of being thrown. Any other OrathorException is
                // wrapped again and rethrown. PersistenceException is caught first, above.
                getInstance().rollbackTransaction();
              
                    if (!oe.Message.Contains(@"ORA-00054"))
                    {
                        throw new OrathorException(oe.Message, oe);
                    }

                    lockResult = LockingResult.ObjectLockedByOther;
                
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockResult;
        }
        #endregion

        #region "crud"

        /// <summary>
        /// Cuenta el número de trabajadores filtrados por filtro de país, provincia, población, postal y usuario.
        /// <para>Trans.&gt;Opcional</para>
        /// </summary>
        /// <param name="codPais">Código País</param>
        /// <param name="codProvincia">Código Provincia</param>
        /// <param name="codPoblacion">Código Población</param>
        /// <param name="codPostal">Código Postal</param>
        /// <returns>Número de Trabajador que cumplen el criterio</returns>
        public int countTrabajadorBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string usuario, string estado, string categoria, string nomEmpresa)
        {
            EmpresasDataBaseContainer container;
            int cont;
            UserSg1DataBaseContainer userSgContainer;
            List<string> listaEmpresasOriginal, listaEmpresasUsuario;
            int resultado;

            try
            {
                container = new EmpresasDataBaseContainer(this.dataBaseAccess);
                cont = 0;
                userSgContainer = new UserSg1DataBaseContainer(this.dataBaseAccess);
                // The user's companies come from the UserSg1 rows read by the user description,
                // with each row adding one company code. When this list stays empty, no company
                // restriction applies below.
                userSgContainer.readByDesc(usuario, string.Empty, 0);
                listaEmpresasOriginal = new List<string>();
                listaEmpresasUsuario = new List<string>();

                foreach (UserSg1DataBase objDataBase in userSgContainer)
                {
                    listaEmpresasUsuario.Add(objDataBase.getUSEMPCOD());
                }

                // The company-name filter works only together with the Activos status. With a
                // non-empty nomEmpresa and any other estado, the method returns 0 without reading
                // workers.
                if (!nomEmpresa.Equals(string.Empty))
                {
                    if (estado.Equals("Activos"))
                    {
                        // Companies are matched with nomEmpresa passed as both filter arguments. A
                        // match is kept only if it is also one of the user's companies, unless the
                        // user has none. Example: user companies {A, B} and name matches {B, C}
                        // give the list {B}.
                        container.readByFilter(nomEmpresa, nomEmpresa);
                        foreach (EmpresasDataBase objDataBase in container)
                        {
                            if (listaEmpresasUsuario.Count > 0)
                            {
                                if (listaEmpresasUsuario.Contains(objDataBase.getEMIBCOD()))
                                {
                                    listaEmpresasOriginal.Add(objDataBase.getEMIBCOD());
                                }
                            }
                            else
                            {
                                listaEmpresasOriginal.Add(objDataBase.getEMIBCOD());
                            }
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Without a name filter, the list is the user's own company list, the same
                    // List instance.
                    listaEmpresasOriginal = listaEmpresasUsuario;
                }

                TrabajadDataBaseContainer objDbTrabajador = new TrabajadDataBaseContainer(this.dataBaseAccess);
                // The worker query applies only the location and category filters, with -1, -1 as
                // page bounds. Status and company filtering happen in memory below, one worker at
                // a time.
                objDbTrabajador.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, categoria, -1, -1);

                foreach (TrabajadDataBase objDataBase in objDbTrabajador)
                {
                    TrabajadorBCtl objBCtl = objectDataBaseToObjectBCtl(objDataBase);
                    // Each worker's employment history comes from its own readHistorialEmpresas
                    // call, so the number of calls grows with the number of workers the query
                    // returns.
                    objBCtl.Empresas = readHistorialEmpresas(objBCtl.Orden);

                    bool comprobacionEmpresa = false;
                    // An entry is current when FechaAlta is on or before today and FechaBaja is
                    // after today or equals DateTime.MinValue. With a company list, the entry's
                    // company must also be in it. Because the end-date test is strict, an entry
                    // whose FechaBaja is today is not current.
                    if (listaEmpresasOriginal.Count > 0)
                    {
                        foreach (HistorialEmpresa objEmpresa in objBCtl.Empresas)
                        {
                            if (objEmpresa.FechaAlta <= DateTime.Today)
                            {
                                if (objEmpresa.FechaBaja > DateTime.Today || objEmpresa.FechaBaja == DateTime.MinValue)
                                {
                                    if (listaEmpresasOriginal.Contains(objEmpresa.Empresa))
                                    {
                                        comprobacionEmpresa = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (HistorialEmpresa objEmpresa in objBCtl.Empresas)
                        {
                            if (objEmpresa.FechaAlta <= DateTime.Today)
                            {
                                if (objEmpresa.FechaBaja > DateTime.Today || objEmpresa.FechaBaja == DateTime.MinValue)
                                {
                                    comprobacionEmpresa = true;
                                }
                            }
                        }
                    }

                    // Activos counts workers with at least one current entry, and Inactivos counts
                    // those with none. With a company list, Inactivos includes workers employed
                    // today only outside it. Any other estado value counts nobody.
                    if (estado.Equals("Activos"))
                    {
                        if (comprobacionEmpresa)
                        {
                            cont++;
                        }
                    }

                    if (estado.Equals("Inactivos"))
                    {
                        if (!comprobacionEmpresa)
                        {
                            cont++;
                        }
                    }
                }


                resultado = cont;
            }
            catch (PersistenceException pe)
            {
                // Persistence and other errors are both rethrown as OrathorException with the
                // original as inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return resultado;
        }

        /// <summary>
        /// Lee todos los trabajadores filtrados y paginados por filtro de país, provincia, población, postal y usuario.
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="codPais">Código País</param>
        /// <param name="codProvincia">Código Provincia</param>
        /// <param name="codPoblacion">Código Población</param>
        /// <param name="codPostal">Código Postal</param>
        /// <returns>Lista de trabajadores</returns>
        public BusinessContainer<TrabajadorBCtl> readTrabajadorBCtlByFiltroAndPagination(string codPais, string codProvincia, string codPoblacion, string codPostal, string usuario, string estado, string categoria, string nomEmpresa, int begin, int end)
        {
            EmpresasDataBaseContainer container;
            BusinessContainer<TrabajadorBCtl> trabajadoresBCtl;
            UserSg1DataBaseContainer userSgContainer;
            List<string> listaEmpresasOriginal, listaEmpresasUsuario;
            BusinessContainer<TrabajadorBCtl> resultado;

            try
            {
                container = new EmpresasDataBaseContainer(this.dataBaseAccess);
                trabajadoresBCtl = new BusinessContainer<TrabajadorBCtl>();
                userSgContainer = new UserSg1DataBaseContainer(this.dataBaseAccess);
                userSgContainer.readByDesc(usuario, string.Empty, 0);
                listaEmpresasOriginal = new List<string>();
                listaEmpresasUsuario = new List<string>();

                foreach (UserSg1DataBase objDataBase in userSgContainer)
                {
                    listaEmpresasUsuario.Add(objDataBase.getUSEMPCOD());
                }

                // The company list and the status rules are built exactly as in
                // countTrabajadorBCtlByFiltro. For the same arguments, the number of workers
                // gathered here therefore equals that count.
                if (!nomEmpresa.Equals(string.Empty))
                {
                    if (estado.Equals("Activos"))
                    {
                        container.readByFilter(nomEmpresa, nomEmpresa);
                        foreach (EmpresasDataBase objDataBase in container)
                        {
                            if (listaEmpresasUsuario.Count > 0)
                            {
                                if (listaEmpresasUsuario.Contains(objDataBase.getEMIBCOD()))
                                {
                                    listaEmpresasOriginal.Add(objDataBase.getEMIBCOD());
                                }
                            }
                            else
                            {
                                listaEmpresasOriginal.Add(objDataBase.getEMIBCOD());
                            }
                        }
                    }
                    else
                    {
                        // With a name filter and a status other than Activos, an empty container
                        // is returned.
                        return trabajadoresBCtl;
                    }

                }
                else
                {
                    listaEmpresasOriginal = listaEmpresasUsuario;
                }

                TrabajadDataBaseContainer objDbTrabajador = new TrabajadDataBaseContainer(this.dataBaseAccess);
                objDbTrabajador.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, categoria, -1, -1);

                foreach (TrabajadDataBase objDataBase in objDbTrabajador)
                {
                    TrabajadorBCtl objBCtl = objectDataBaseToObjectBCtl(objDataBase);
                    // External attributes are filled for every worker the query returns, before
                    // the status test decides whether it is kept.
                    readExternalAttributes(objBCtl);
                    objBCtl.Empresas = readHistorialEmpresas(objBCtl.Orden);

                    bool comprobacionEmpresa = false;
                    if (listaEmpresasOriginal.Count > 0)
                    {
                        foreach (HistorialEmpresa objEmpresa in objBCtl.Empresas)
                        {
                            if (objEmpresa.FechaAlta <= DateTime.Today)
                            {
                                if (objEmpresa.FechaBaja > DateTime.Today || objEmpresa.FechaBaja == DateTime.MinValue)
                                {
                                    if (listaEmpresasOriginal.Contains(objEmpresa.Empresa))
                                    {
                                        // For each matching current entry, Empresa becomes the
                                        // company name followed by its code in brackets.
                                        // Denominacion "Alfa" with EmpCodM "12" gives "Alfa [12]".
                                        // When several entries match, the last one in history
                                        // order wins.
                                        EmpresaBCtl empresa = getInstance().readEmpresaBCtl(objEmpresa.Empresa);
                                        objBCtl.Empresa = empresa.Denominacion + " [" + empresa.EmpCodM + "]";
                                        comprobacionEmpresa = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (HistorialEmpresa objEmpresa in objBCtl.Empresas)
                        {
                            if (objEmpresa.FechaAlta <= DateTime.Today)
                            {
                                if (objEmpresa.FechaBaja > DateTime.Today || objEmpresa.FechaBaja == DateTime.MinValue)
                                {
                                    // Without a company list, the same display text is set from
                                    // whichever current entry comes last.
                                    EmpresaBCtl empresa = getInstance().readEmpresaBCtl(objEmpresa.Empresa);
                                    objBCtl.Empresa = empresa.Denominacion + " [" + empresa.EmpCodM + "]";
                                    comprobacionEmpresa = true;
                                }
                            }
                        }
                    }

                    if (estado.Equals("Activos"))
                    {
                        if (comprobacionEmpresa)
                        {
                            trabajadoresBCtl.Add(objBCtl);
                        }
                    }

                    if (estado.Equals("Inactivos"))
                    {
                        if (!comprobacionEmpresa)
                        {
                            trabajadoresBCtl.Add(objBCtl);
                        }
                    }
                }

                // The page, rows begin to end counted from 1, is cut from the workers of the
                // status, as countTrabajadorBCtlByFiltro counts them.
                resultado = new BusinessContainer<TrabajadorBCtl>();
                for (int i = 0; i < trabajadoresBCtl.Count; i++)
                {
                    // Example: begin 11 and end 20 keep positions 11 to 20, which are indexes 10
                    // to 19. On a list of 4 workers, begin 1 and end 10 return all 4. If only one
                    // bound is -1, the range test still applies: begin -1 with end 5 keeps the
                    // first five.
                    if ((begin == -1 && end == -1) || (i + 1 >= begin && i + 1 <= end))
                    {
                        resultado.Add(trabajadoresBCtl[i]);
                    }
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return resultado;
        }

        /// <summary>
        /// Lee Trabajadors con los datos indicados y en el límite de Registros precisado. Si no se pasa el número de registros lee todos
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="searchText"> texto referente al campo denominación a buscar</param>
        ///  <param name="rows">int con el valor de registros que queremos obten</param>
        /// <returns>Lista de Trabajadors</returns>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtl(string searchText, int rows)
        {
            try
            {
                TrabajadDataBaseContainer container = new TrabajadDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);

                BusinessContainer<TrabajadorBCtl> objectContainer = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase objDataBase in container)
                {
                    // Only the mapped row is added. readExternalAttributes is not called here,
                    // unlike readAllTrabajadoresBCtl.
                    objectContainer.Add(objectDataBaseToObjectBCtl(objDataBase));
                }
                return objectContainer;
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
        /// Lee Trabajadors con los datos indicados y en el límite de Registros precisado. Si no se pasa el número de registros lee todos
        /// <para>Trans.&gt;Obligatoria, transacción interna</para>
        /// </summary>
        /// <param name="searchText"> texto referente al campo denominación a buscar</param>
        ///  <param name="rows">int con el valor de registros que queremos obten</param>
        /// <returns>Lista de Trabajadors</returns>
        public BusinessContainer<TrabajadorBCtl> readAllTrabajadoresBCtl(string searchText, int rows)
        {
            try
            {
                TrabajadDataBaseContainer container = new TrabajadDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);

                BusinessContainer<TrabajadorBCtl> objectContainer = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase objDataBase in container)
                {
                    TrabajadorBCtl objBCtl = objectDataBaseToObjectBCtl(objDataBase);
                    // This is the same read as readTrabajadoresBCtl, except that each worker also
                    // gets readExternalAttributes, which is one extra call per row.
                    readExternalAttributes(objBCtl);
                    objectContainer.Add(objBCtl);
                }
                return objectContainer;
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
        #endregion

        #region "Lecturas paginadas"
        /// <summary>
        /// Lee los trabajadores filtrados por el campo de texto precisado. Si el campo de la llave primaria es numérico,
        /// leerá la llave primaria y no leerá la Denominación. Si el campo de la llave primaria es char y está precedido
        /// por el carácter # leerá la llave primaria a partir del texto siguiente añadido a # como expresión Regular,
        /// </summary>
        /// <param name="searchText">Texto con la denominación a buscar</param>
        /// <param name="begin">Número de registro donde inicia la página en curso</param>
        /// <param name="end">Número de registro donde finaliza la página en curso</param>
        /// <param name="usuario">Usuario que realiza la acción</param>        
        /// <returns>Resultado de lectura</returns>
        public BusinessReadResult<TrabajadorBCtl> processReadTrabajadorBCtlPagination(string searchText, int begin,
                                                                                    int end, string usuario)
        {
            BusinessReadResult<TrabajadorBCtl> result;
            try
            {
                // The search-text rules described above are applied by
                // readTrabajadorBCtlPagination. This wrapper only copies the page it returns into
                // the result.
                BusinessContainer<TrabajadorBCtl> objlst = readTrabajadorBCtlPagination(searchText,
                                                                                        begin, end,
                                                                                        usuario);
                result = new BusinessReadResult<TrabajadorBCtl>();
                // Count is the number of workers in the returned page, not the total that match
                // the search.
                result.Count = objlst.Count;

                foreach (TrabajadorBCtl objectgetect in objlst)
                {
                    result.Objects.Add(objectgetect);
                }

                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                // Any failure becomes a result with a translated message and the exception,
                // instead of being thrown.
                result = BusinessResultHelper<TrabajadorBCtl>.GetBusinessReadResult(
                        this.commonAttributes.Translator.Translate("Los trabajadores no pudieron leerse, ocurrió un error interno"),
                        this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }
            return result;
        }
        #endregion
    }
}

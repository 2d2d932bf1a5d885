/*
 * Saves CRM opportunity versions together with their child collections: clients, competitors,
 * partners, contacts, guarantees, notes, files and images. It also validates, locks, deletes and
 * lists opportunities. The process methods wrap the plain write and delete methods and turn their
 * exceptions into a BusinessResult that carries the two-part key OpportunityId and
 * OpportunityVersionId. Writes and deletes run inside a transaction begun and ended through
 * getInstance(), walk the child collections in a fixed order, and afterwards check whether the
 * opportunity still has an active version. In the write, delete and lock paths most failures roll
 * back the transaction and are rethrown as OrathorException.
 */
#region
using System;

#endregion

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Controlador de las peticiones negocio.
    /// </summary>
    internal partial class CrmOportunidadesController : VelvoRia.Core.Util.BaseController
    {
        /// <summary>
        /// Applies each child's own PersistenceState to the database, one collection at a time, in
        /// the same collection order as the write and delete paths. Deleted and Disabled both
        /// remove the row, Updated rewrites it, New inserts it, and any other state, such as
        /// Written, is skipped. The method opens no transaction of its own.
        /// </summary>
        private void updateCrmOportunidadesColecciones(CrmOportunidades crmOportunidades)
        {
            // A null collection is skipped rather than treated as an error; the same guard appears
            // before each collection below.
            if (crmOportunidades.Clientes != null)
            {
                foreach (CrmOportunidadesClientes cRMOportunidadesClientes in crmOportunidades.Clientes)
                {
                    switch (cRMOportunidadesClientes.PersistenceState)
                    {
                        // Disabled is handled exactly like Deleted, so a disabled child loses its
                        // row.
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                            break;
                    }
                }
            }

            if (crmOportunidades.Competidores != null)
            {
                foreach (var cRMOportunidadesCompetidores in crmOportunidades.Competidores)
                {
                    switch (cRMOportunidadesCompetidores.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                            break;
                    }
                }
            }

            if (crmOportunidades.Socios != null)
            {
                foreach (var cRMOportunidadesSocios in crmOportunidades.Socios)
                {
                    switch (cRMOportunidadesSocios.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                            break;
                    }
                }
            }

            if (crmOportunidades.Contactos != null)
            {
                foreach (var cRMOportunidadesContactos in crmOportunidades.Contactos)
                {
                    switch (cRMOportunidadesContactos.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                            break;
                    }
                }
            }

            if (crmOportunidades.Garantias != null)
            {
                foreach (var cRMOportunidadesGarantias in crmOportunidades.Garantias)
                {
                    switch (cRMOportunidadesGarantias.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                            break;
                    }
                }
            }

            if (crmOportunidades.Notas != null)
            {
                foreach (var cRMOportunidadesNotas in crmOportunidades.Notas)
                {
                    switch (cRMOportunidadesNotas.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                            break;
                        case PersistenceStateEnum.Disabled:
                            deleteCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                            break;
                        case PersistenceStateEnum.Updated:
                            updateCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                            break;
                        case PersistenceStateEnum.New:
                            writeCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                            break;
                    }
                }
            }

            // Images are CrmOportunidadesArchivos objects and go through the file methods reached
            // via getInstance(). Their deletion is keyed on the opportunity id, version id and
            // file id rather than on the object itself.
            if (crmOportunidades.Imagenes != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivosImagenes in crmOportunidades.Imagenes)
                {
                    switch (cRMOportunidadesArchivosImagenes.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            getInstance().deleteCrmOportunidadesArchivosInternal(
                                cRMOportunidadesArchivosImagenes.IdOportunidad,
                                cRMOportunidadesArchivosImagenes.IdOportunidadVersion,
                                cRMOportunidadesArchivosImagenes.IdArchivo);
                            break;
                        case PersistenceStateEnum.Disabled:
                            getInstance().deleteCrmOportunidadesArchivosInternal(
                                cRMOportunidadesArchivosImagenes.IdOportunidad,
                                cRMOportunidadesArchivosImagenes.IdOportunidadVersion,
                                cRMOportunidadesArchivosImagenes.IdArchivo);
                            break;
                        case PersistenceStateEnum.Updated:
                            getInstance().updateCrmOportunidadesArchivosInternal(cRMOportunidadesArchivosImagenes);
                            break;
                        case PersistenceStateEnum.New:
                            getInstance().writeCrmOportunidadesArchivosInternal(cRMOportunidadesArchivosImagenes);
                            break;
                    }
                }
            }

            // Archivos follow exactly the same rules as Imagenes and are processed after them.
            if (crmOportunidades.Archivos != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivos in crmOportunidades.Archivos)
                {
                    switch (cRMOportunidadesArchivos.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            getInstance().deleteCrmOportunidadesArchivosInternal(cRMOportunidadesArchivos.IdOportunidad,
                                                                          cRMOportunidadesArchivos.IdOportunidadVersion,
                                                                          cRMOportunidadesArchivos.IdArchivo);
                            break;
                        case PersistenceStateEnum.Disabled:
                            getInstance().deleteCrmOportunidadesArchivosInternal(cRMOportunidadesArchivos.IdOportunidad,
                                                                          cRMOportunidadesArchivos.IdOportunidadVersion,
                                                                          cRMOportunidadesArchivos.IdArchivo);
                            break;
                        case PersistenceStateEnum.Updated:
                            getInstance().updateCrmOportunidadesArchivosInternal(cRMOportunidadesArchivos);
                            break;
                        case PersistenceStateEnum.New:
                            getInstance().writeCrmOportunidadesArchivosInternal(cRMOportunidadesArchivos);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps writeCrmOportunidades for callers that expect a BusinessResult instead of an
        /// exception. On success, Other holds the opportunity as re-read after the save and
        /// PrimaryKey holds the opportunity and version ids.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processWriteCrmOportunidades(
            CrmOportunidades crmOportunidad)
        {
            VelvoRia.Utils.BusinessResult result;

            // The result is created inside the try, so any failure replaces it entirely with the
            // helper's result.
            try
            {
                result = new VelvoRia.Utils.BusinessResult();
                result.Other = (object)writeCrmOportunidades(crmOportunidad);
                // The key is read from the argument after the write, so an id generated inside
                // writeCrmOportunidades is the one reported. For example, passing IdOportunidad 0
                // and getting 57 from getNextCod yields OpportunityId "57".
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair()
                {
                    Name = "OpportunityId",
                    Value = crmOportunidad.IdOportunidad.ToString()
                });
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair
                {
                    Name = "OpportunityVersionId",
                    Value = crmOportunidad.IdOportunidadVersion.ToString()
                });
                // IsSuccess is set only after the write has returned and both key parts have been
                // added.
                result.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException exception)
            {
                // InvalidObjectException reaches here only when the first validation in
                // writeCrmOportunidades fails, because later failures are wrapped in
                // OrathorException. The result gets a translated "object not valid" message and no
                // key, and the exception is handed to the helper with the user code, connection
                // string and translator.
                result =
                    VelvoRia.Utils.BusinessResultHelper<CrmOportunidades>.GetBusinessResult(
                        null,
                        commonAttributes.Translator.Translate("Oportunidad") + ": "
                            + commonAttributes.Translator.Translate("El objeto no es valido"),
                        commonAttributes.UserCode,
                        dataBaseAccess.ConnectionString,
                        commonAttributes.Translator,
                        exception);
            }
            catch (Exception e)
            {
                // Any other failure, including an OrathorException raised after a rollback, gets
                // the translated generic "could not save" message instead.
                result =
                    VelvoRia.Utils.BusinessResultHelper<CrmOportunidades>.GetBusinessResult(
                        null,
                        commonAttributes.Translator.Translate("Oportunidad") + ": "
                            + commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                        commonAttributes.UserCode,
                        dataBaseAccess.ConnectionString,
                        commonAttributes.Translator,
                        e);
            }                        

            return result;
        }

        /// <summary>
        /// Validates the opportunity, then saves it and every child row inside one transaction and
        /// returns a fresh read of the saved version. It throws InvalidObjectException with the
        /// broken rules if validation fails up front, and OrathorException for anything that fails
        /// once the transaction has begun.
        /// </summary>
        public CrmOportunidades writeCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            CrmOportunidades newCRMOportunidad;

            // Validation runs before any transaction is opened; its loops expect every child
            // collection to be non-null.
            if (isValidCrmOportunidades(crmOportunidades))
            {
                try
                {
                    getInstance().beginTransaction();
                    // This instance is used only to obtain or set the id; it is replaced by the
                    // fully mapped object further down.
                    var dataBase = new VelvoRia.Persistence.CRM.CrmOportunidadesDataBase(dataBaseAccess);
                    // An IdOportunidad of 0 marks a new opportunity, which takes its id from the
                    // database's next code. The version id is left as the caller supplied it.
                    if (crmOportunidades.IdOportunidad == 0)
                    {
                        // For example, an opportunity passed with IdOportunidad 0 leaves this
                        // branch holding the value getNextCod returned, and that id is later
                        // copied onto every child.
                        crmOportunidades.IdOportunidad = dataBase.getNextCod();
                    }
                    else
                    {
                        // For an existing opportunity the id is set first, so
                        // ActualizarOportunidadVersionActiva is called on a database object that
                        // carries this opportunity's id.
                        dataBase.setIDOPORTUNIDAD(crmOportunidades.IdOportunidad);
                        if (crmOportunidades.IdOportunidadVersionActiva)
                        {
                            // Runs only for an existing opportunity whose incoming version has the
                            // active flag set; a new opportunity never reaches this call.
                            dataBase.ActualizarOportunidadVersionActiva();
                        }
                    }

                    // Validation is repeated now that a new opportunity carries its generated id.
                    if (isValidCrmOportunidades(crmOportunidades))
                    {
                        // The business object is mapped to a fresh database object carrying its
                        // fields, and write() stores the opportunity row before any child row.
                        dataBase = objectToObjectDataBase(crmOportunidades);
                        dataBase.write();
                        // Each child gets the parent's ids copied onto it and is written as a new
                        // row, whatever its PersistenceState.
                        writeCrmOportunidadColecciones(crmOportunidades);

                        // The commit happens before the active-version check, so the check reads
                        // committed data and the EstablecerOportunidadVersionActiva call below
                        // runs after this transaction has ended.
                        getInstance().commitTransaction();

                        // If no active version is found for this opportunity after the save, the
                        // opportunity id and the version id just written are passed to
                        // EstablecerOportunidadVersionActiva.
                        if (readCrmOportunidadesVersionActiva(crmOportunidades.IdOportunidad) == null)
                        {
                            dataBase.EstablecerOportunidadVersionActiva((long)crmOportunidades.IdOportunidad, (long)crmOportunidades.IdOportunidadVersion);
                        }

                        // All children are marked Written, so a later
                        // updateCrmOportunidadesColecciones pass over this object skips them.
                        // These loops also assume non-null collections.
                        foreach (CrmOportunidadesClientes cRMOportunidadesClientes in crmOportunidades.Clientes)
                        {
                            ((BusinessObject)cRMOportunidadesClientes).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesCompetidores cRMOportunidadesCompetidores in crmOportunidades.Competidores)
                        {
                            ((BusinessObject)cRMOportunidadesCompetidores).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesSocios cRMOportunidadesSocios in crmOportunidades.Socios)
                        {
                            ((BusinessObject)cRMOportunidadesSocios).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesContactos cRMOportunidadesContactos in crmOportunidades.Contactos)
                        {
                            ((BusinessObject)cRMOportunidadesContactos).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesGarantias cRMOportunidadesGarantias in crmOportunidades.Garantias)
                        {
                            ((BusinessObject)cRMOportunidadesGarantias).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesNotas cRMOportunidadesNotas in crmOportunidades.Notas)
                        {
                            ((BusinessObject)cRMOportunidadesNotas).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesArchivos cRMOportunidadesArchivos in crmOportunidades.Archivos)
                        {
                            ((BusinessObject)cRMOportunidadesArchivos).PersistenceState = PersistenceStateEnum.Written;
                        }
                        foreach (CrmOportunidadesArchivos cRMOportunidadesArchivosImagenes in crmOportunidades.Imagenes)
                        {
                            ((BusinessObject)cRMOportunidadesArchivosImagenes).PersistenceState = PersistenceStateEnum.Written;
                        }
                        // The returned object is a fresh read rather than the argument, so the
                        // caller sees what the database now holds.
                        newCRMOportunidad = readCrmOportunidades(crmOportunidades.IdOportunidad, crmOportunidades.IdOportunidadVersion);
                    }
                    else
                    {
                        // This OrathorException is thrown inside the try, so the generic catch
                        // below rolls back again and wraps it in a second OrathorException before
                        // it leaves the method.
                        getInstance().rollbackTransaction();
                        throw new VelvoRia.Core.OrathorException((crmOportunidades).Error);
                    }
                }
                catch (VelvoRia.Persistence.PersistenceException exception)
                {
                    // Persistence errors and any other exception both roll back and are rethrown
                    // as OrathorException, keeping the original as the inner exception.
                    getInstance().rollbackTransaction();
                    throw new VelvoRia.Core.OrathorException(exception.Message, exception);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new VelvoRia.Core.OrathorException(e.Message, e);
                }
            }
            else
            {
                // A failed first validation never opens a transaction and is reported with the
                // object's broken rules.
                throw new VelvoRia.Utils.InvalidObjectException(((BusinessObject)crmOportunidades).GetBrokenRules());
            }

            return newCRMOportunidad;
        }

        /// <summary>
        /// Writes every child collection as new rows under the parent's ids, in the order clients,
        /// competitors, partners, contacts, guarantees, notes, files, images. Copying IdOportunidad
        /// and IdOportunidadVersion onto each child first is what ties it to the parent, including
        /// a parent whose id was generated moments earlier.
        /// </summary>
        private void writeCrmOportunidadColecciones(CrmOportunidades crmOportunidades)
        {
            if (crmOportunidades.Clientes != null)
            {
                foreach (CrmOportunidadesClientes cRMOportunidadesClientes in crmOportunidades.Clientes)
                {
                    cRMOportunidadesClientes.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesClientes.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                }
            }

            if (crmOportunidades.Competidores != null)
            {
                foreach (var cRMOportunidadesCompetidores in crmOportunidades.Competidores)
                {
                    cRMOportunidadesCompetidores.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesCompetidores.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                }
            }

            if (crmOportunidades.Socios != null)
            {
                foreach (var cRMOportunidadesSocios in crmOportunidades.Socios)
                {
                    cRMOportunidadesSocios.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesSocios.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                }
            }

            if (crmOportunidades.Contactos != null)
            {
                foreach (var cRMOportunidadesContactos in crmOportunidades.Contactos)
                {
                    cRMOportunidadesContactos.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesContactos.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                }
            }

            if (crmOportunidades.Garantias != null)
            {
                foreach (var cRMOportunidadesGarantias in crmOportunidades.Garantias)
                {
                    cRMOportunidadesGarantias.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesGarantias.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                }
            }

            if (crmOportunidades.Notas != null)
            {
                foreach (var cRMOportunidadesNotas in crmOportunidades.Notas)
                {
                    cRMOportunidadesNotas.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesNotas.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    writeCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                }
            }

            // Files and images are written through getInstance() rather than through this instance
            // directly.
            if (crmOportunidades.Archivos != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivos in crmOportunidades.Archivos)
                {
                    cRMOportunidadesArchivos.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesArchivos.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    getInstance().writeCrmOportunidadesArchivosInternal(cRMOportunidadesArchivos);
                }
            }

            // Images are written after files, using the same file write method.
            if (crmOportunidades.Imagenes != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivosImagenes in crmOportunidades.Imagenes)
                {
                    cRMOportunidadesArchivosImagenes.IdOportunidad = crmOportunidades.IdOportunidad;
                    cRMOportunidadesArchivosImagenes.IdOportunidadVersion = crmOportunidades.IdOportunidadVersion;
                    getInstance().writeCrmOportunidadesArchivosInternal(cRMOportunidadesArchivosImagenes);
                }
            }
        }

        /// <summary>
        /// Reads the whole opportunity version first, so the delete receives the object as
        /// readCrmOportunidades returns it, then deletes it. The result reports the two ids that
        /// were passed in.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processDeleteCrmOportunidades(
            long idOportunidad,
            long idOportunidadVersion)
        {
            VelvoRia.Utils.BusinessResult result = new VelvoRia.Utils.BusinessResult();

            try
            {
                // Any exception from either the read or the delete lands in the catch below.
                this.DeleteCrmOportunidades(readCrmOportunidades(idOportunidad, idOportunidadVersion));
                
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair()
                {
                    Name = "OpportunityId",
                    Value = idOportunidad.ToString()
                });
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair
                {
                    Name = "OpportunityVersionId",
                    Value = idOportunidadVersion.ToString()
                });

                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                // The failure result carries the requested key, so the caller can tell which
                // version failed, together with a translated "could not delete" message.
                result.IsSuccess = false;
                result =
                    VelvoRia.Utils.BusinessResultHelper<CRMActividad>.GetBusinessResult(
                        new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                            {
                                new VelvoRia.Utils.FieldValuePair
                                    {
                                        Name = "OpportunityId",
                                        Value = idOportunidad.ToString()
                                    },
                                new VelvoRia.Utils.FieldValuePair
                                    {
                                        Name = "OpportunityVersionId",
                                        Value = idOportunidadVersion.ToString()
                                    }
                            },
                        commonAttributes.Translator.Translate("Oportunidad") + ": "
                            + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                        commonAttributes.UserCode,
                        dataBaseAccess.ConnectionString,
                        commonAttributes.Translator,
                        e);
            }

            return result;
        }

        /// <summary>
        /// Works like the id overload, but deletes the given object as it stands, so only the
        /// children present in its collections are removed.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processDeleteCrmOportunidades(
            CrmOportunidades crmOportunidad)
        {
            VelvoRia.Utils.BusinessResult result = new VelvoRia.Utils.BusinessResult();

            try
            {
                this.DeleteCrmOportunidades(crmOportunidad);
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair()
                {
                    Name = "OpportunityId",
                    Value = crmOportunidad.IdOportunidad.ToString()
                });
                result.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair
                {
                    Name = "OpportunityVersionId",
                    Value = crmOportunidad.IdOportunidadVersion.ToString()
                });

                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result.IsSuccess = false;
                result =
                    VelvoRia.Utils.BusinessResultHelper<CRMActividad>.GetBusinessResult(
                        new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                            {
                                new VelvoRia.Utils.FieldValuePair
                                    {
                                        Name = "OpportunityId",
                                        Value = crmOportunidad.IdOportunidad.ToString()
                                    },
                                new VelvoRia.Utils.FieldValuePair
                                    {
                                        Name = "OpportunityVersionId",
                                        Value = crmOportunidad.IdOportunidadVersion.ToString()
                                    }
                            },
                        commonAttributes.Translator.Translate("Oportunidad") + ": "
                            + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                        commonAttributes.UserCode,
                        dataBaseAccess.ConnectionString,
                        commonAttributes.Translator,
                        e);
            }

            return result;
        }

        /// <summary>
        /// Deletes one opportunity version inside one transaction: the children first, then the
        /// opportunity row. If the opportunity is then left with no active version, the
        /// single-argument EstablecerOportunidadVersionActiva is called with just the opportunity
        /// id before the commit.
        /// </summary>
        public void DeleteCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            try
            {
                getInstance().beginTransaction();

                var dataBase =
                    new VelvoRia.Persistence.CRM.CrmOportunidadesDataBase(dataBaseAccess);
                // The database object carries only the opportunity and version ids, unlike the
                // write path, which maps every field.
                dataBase.setIDOPORTUNIDAD(crmOportunidades.IdOportunidad);
                dataBase.setIDOPORTUNIDADVERSION(crmOportunidades.IdOportunidadVersion);

                // Children are deleted before the parent row.
                deleteCrmOportunidadColecciones(crmOportunidades);

                dataBase.delete();

                // Checked after the row is gone, so the active-version lookup sees the opportunity
                // without the deleted version.
                if (readCrmOportunidadesVersionActiva(
                    crmOportunidades.IdOportunidad) == null)
                {
                    dataBase.EstablecerOportunidadVersionActiva(
                        crmOportunidades.IdOportunidad);
                }

                // The commit comes after the active-version call, so the deletion and that call
                // are committed or rolled back together.
                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes every child in the object's collections, regardless of PersistenceState. Files
        /// and images go through getInstance().deleteCrmOportunidadesArchivos with the whole
        /// object, not through the id-based internal method used by
        /// updateCrmOportunidadesColecciones.
        /// </summary>
        private void deleteCrmOportunidadColecciones(CrmOportunidades crmOportunidades)
        {
            if (crmOportunidades.Clientes != null)
            {
                foreach (CrmOportunidadesClientes cRMOportunidadesClientes in crmOportunidades.Clientes)
                {
                    deleteCrmOportunidadesClientesInternal(cRMOportunidadesClientes);
                }
            }

            if (crmOportunidades.Competidores != null)
            {
                foreach (var cRMOportunidadesCompetidores in crmOportunidades.Competidores)
                {
                    deleteCrmOportunidadesCompetidoresInternal(cRMOportunidadesCompetidores);
                }
            }

            if (crmOportunidades.Socios != null)
            {
                foreach (var cRMOportunidadesSocios in crmOportunidades.Socios)
                {
                    deleteCrmOportunidadesSociosInternal(cRMOportunidadesSocios);
                }
            }

            if (crmOportunidades.Contactos != null)
            {
                foreach (var cRMOportunidadesContactos in crmOportunidades.Contactos)
                {
                    deleteCrmOportunidadesContactosInternal(cRMOportunidadesContactos);
                }
            }

            if (crmOportunidades.Garantias != null)
            {
                foreach (var cRMOportunidadesGarantias in crmOportunidades.Garantias)
                {
                    deleteCrmOportunidadesGarantiasInternal(cRMOportunidadesGarantias);
                }
            }

            if (crmOportunidades.Notas != null)
            {
                foreach (var cRMOportunidadesNotas in crmOportunidades.Notas)
                {
                    deleteCrmOportunidadesNotasInternal(cRMOportunidadesNotas);
                }
            }

            if (crmOportunidades.Archivos != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivos in crmOportunidades.Archivos)
                {
                    getInstance().deleteCrmOportunidadesArchivos(cRMOportunidadesArchivos);
                }
            }

            if (crmOportunidades.Imagenes != null)
            {
                foreach (CrmOportunidadesArchivos cRMOportunidadesArchivosImagenes in crmOportunidades.Imagenes)
                {
                    getInstance().deleteCrmOportunidadesArchivos(cRMOportunidadesArchivosImagenes);
                }
            }
        }

        /// <summary>
        /// Deletes every version of an opportunity by listing its versions and deleting each one
        /// after re-reading it. Each DeleteCrmOportunidades call begins and commits its own
        /// transaction inside the one begun here. A failure rolls back and is rethrown as
        /// OrathorException.
        /// </summary>
        public void DeleteCrmOportunidadVersiones(long idOportunidad)
        {
            try
            {
                getInstance().beginTransaction();

                VelvoRia.Core.BusinessContainer<CrmOportunidades> readed = readCrmOportunidadesVersiones("", idOportunidad, -1, -1);

                foreach (CrmOportunidades cRMOportunidades in readed)
                {
                    // Each listed version is re-read by its two ids, so the delete works on the
                    // object as readCrmOportunidades returns it.
                    DeleteCrmOportunidades(readCrmOportunidades(cRMOportunidades.IdOportunidad,
                                                                cRMOportunidades.IdOportunidadVersion));
                }

                // The commit is reached only if every version was deleted; the first failure stops
                // the loop and goes to a rollback.
                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Checks the opportunity and its clients, competitors, partners, contacts, guarantees and
        /// notes; files and images are not checked. Every child is visited even after one fails,
        /// and at most one client and at most one contact may be flagged Principal. A null
        /// collection makes its foreach throw.
        /// </summary>
        public bool isValidCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            bool isValid = true;
            int clientesPrincipal = 0;
            // Each client's IsValid is called and its Principal flag counted in the same pass.
            foreach (CrmOportunidadesClientes cRMOportunidadesClientes in crmOportunidades.Clientes)
            {
                if (!((BusinessObject)cRMOportunidadesClientes).IsValid())
                {
                    isValid = false;
                }

                if (cRMOportunidadesClientes.Principal == true)
                {
                    clientesPrincipal++;
                }
            }
            // Two clients with Principal true give clientesPrincipal 2 and make the opportunity
            // invalid; zero or one principal client is allowed.
            if (clientesPrincipal > 1)
            {
                isValid = false;
            }

            foreach (var cRMOportunidadesCompetidores in crmOportunidades.Competidores)
            {
                if (!((BusinessObject)cRMOportunidadesCompetidores).IsValid())
                {
                    isValid = false;
                }
            }

            foreach (var cRMOportunidadesSocios in crmOportunidades.Socios)
            {
                if (!((BusinessObject)cRMOportunidadesSocios).IsValid())
                {
                    isValid = false;
                }
            }

            int contactosPrincipal = 0;
            foreach (var cRMOportunidadesContactos in crmOportunidades.Contactos)
            {
                if (!((BusinessObject)cRMOportunidadesContactos).IsValid())
                {
                    isValid = false;
                }

                if (cRMOportunidadesContactos.Principal == true)
                {
                    contactosPrincipal++;
                }
            }
            // The same rule applies to contacts: more than one principal contact fails validation.
            if (contactosPrincipal > 1)
            {
                isValid = false;
            }

            foreach (var cRMOportunidadesGarantias in crmOportunidades.Garantias)
            {
                if (!((BusinessObject)cRMOportunidadesGarantias).IsValid())
                {
                    isValid = false;
                }
            }

            foreach (var cRMOportunidadesNotas in crmOportunidades.Notas)
            {
                if (!((BusinessObject)cRMOportunidadesNotas).IsValid())
                {
                    isValid = false;
                }
            }

            // The opportunity's own rules are combined with the children's result; either failing
            // makes the whole opportunity invalid.
            return ((BusinessObject)crmOportunidades).IsValid() && isValid;
        }

        /// <summary>
        /// Tries to lock the opportunity inside a new transaction and reports the outcome as a
        /// LockingResult instead of throwing for the expected cases. On success the transaction
        /// begun here is left open for the caller to end.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockCrmOportunidades(CrmOportunidades crmOportunidades, bool bUpdate)
        {
            // WithGenericError is only the starting value; every path that returns sets another
            // value.
            VelvoRia.Utils.Enums.LockingResult lockResult = VelvoRia.Utils.Enums.LockingResult.WithGenericError;
            try
            {
                // The failure paths below roll this transaction back, but success leaves it open.
                getInstance().beginTransaction();

                var dataBase =
                    objectToObjectDataBase(crmOportunidades);

                // When Lock fails, an existence check separates a missing record
                // (RecordDoesNotExist) from an existing one (RecordLocked).
                if (!dataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsCrmOportunidades(crmOportunidades.IdOportunidad, crmOportunidades.IdOportunidadVersion))
                        lockResult = VelvoRia.Utils.Enums.LockingResult.RecordDoesNotExist;
                    else
                        lockResult = VelvoRia.Utils.Enums.LockingResult.RecordLocked;
                }
                else
                    lockResult = VelvoRia.Utils.Enums.LockingResult.WithoutError;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                // Persistence errors roll back and are wrapped without being classified into a
                // LockingResult.
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 is reported as
                // RecordLocked; any other is wrapped and rethrown.
                if (exception.Message.Contains("ORA-00054"))
                {
                    lockResult = VelvoRia.Utils.Enums.LockingResult.RecordLocked;
                }
                else
                    throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }

            return lockResult;
        }

        /// <summary>
        /// Lists opportunities by passing searchText and rows to the container's readByDesc, then
        /// maps each database record to a business object. Errors are wrapped as OrathorException.
        /// </summary>
        public VelvoRia.Core.BusinessContainer<CrmOportunidades> readCrmOportunidades(string searchText, int rows)
        {
            try
            {
                var dataBaseContainer =
                    new VelvoRia.Persistence.CRM.CrmOportunidadesDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByDesc(searchText, rows);
                VelvoRia.Core.BusinessContainer<CrmOportunidades> result =
                    new VelvoRia.Core.BusinessContainer<CrmOportunidades>();
                foreach (VelvoRia.Persistence.CRM.CrmOportunidadesDataBase crmOportunidadDataBase in
                    dataBaseContainer)
                {
                    // Each record is converted by objectDataBaseToObject, keeping the order in
                    // which the container yields them.
                    result.Add(objectDataBaseToObject(crmOportunidadDataBase));
                }
                return result;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Works like the search above, but fills the container with readVersionActiva, so the list
        /// comes from the active-version query.
        /// </summary>
        public VelvoRia.Core.BusinessContainer<CrmOportunidades> readCrmOportunidadesVersionActivaByFilter(string searchText, int rows)
        {
            try
            {
                var dataBaseContainer =
                    new VelvoRia.Persistence.CRM.CrmOportunidadesDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readVersionActiva(searchText, rows);

                VelvoRia.Core.BusinessContainer<CrmOportunidades> result =
                    new VelvoRia.Core.BusinessContainer<CrmOportunidades>();

                foreach (VelvoRia.Persistence.CRM.CrmOportunidadesDataBase crmOportunidadDataBase in
                    dataBaseContainer)
                {
                    // Records are mapped one by one with the same conversion as the search above.
                    result.Add(objectDataBaseToObject(crmOportunidadDataBase));
                }

                return result;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                throw new VelvoRia.Core.OrathorException(e.Message, e);
            }
        }
    }
}

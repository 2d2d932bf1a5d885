/*
 * Saves construction projects (obras) together with their contacts, budgets, image and file lists,
 * levels and per-user visibility rows, inside transactions opened on getInstance(). The process*
 * methods are the outer layer: they call the matching update or write method and turn the outcome
 * into a BusinessResult, so callers get a result object instead of an exception. The update and
 * write methods share one order of steps: begin a transaction, stamp the obra's Codigo on child
 * items, check isValidObra, normalise fields, persist the header and then the children, commit,
 * and reset PersistenceState flags. On any failure they roll back and rethrow, mostly wrapped in
 * OrathorException.
 */
namespace VelvoRia.Core.PresupuestosObra
{
	using System;
    using System.Collections.Generic;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra.Obras;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using VelvoRia.Persistence.PresupuestosObra;
    using VelvoRia.Persistence.PresupuestosObra.Obras;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

    using VelvoRia.Utils;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Seguridad;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.Core.Util;
    using VelvoRia.Core.Terceros;
    using VelvoRia.Core.Comunes;

    /// <summary>
    /// This class contains methods for Obras and is part of the BusinessLogic layer. 
    /// </summary>
    internal partial class ObraController : BaseController
    {
        #region Methods for  ObraBCtl object

        /// <summary>
        /// Save an object ObraBCtl, updating it if it exists or writing it otherwise.
        /// </summary>
        /// <param name="obraBCtl">ObraBCtl object to save.</param>
        /// <returns>Return the result of the operation.</returns>
        public BusinessResult processSaveObraBCtl(ObraBCtl obraBCtl)
        {
            // processUpdateObraBCtl and processWriteObraBCtl catch their own exceptions and return
            // failed results, so this handler mostly sees exceptions raised by existsObraBCtl. The
            // failed result still carries the incoming Codigo as ProjectId.
            try
            {
                // The choice between update and write depends only on whether the obra already
                // exists, not on its PersistenceState.
                if (existsObraBCtl(obraBCtl))
                {
                    return processUpdateObraBCtl(obraBCtl);
                }
                else
                {
                    return processWriteObraBCtl(obraBCtl);
                }
            }
            catch (Exception ex)
            {
                // The message is built from two translated fragments joined by ": ". The user
                // code, connection string and translator are passed to the helper together with
                // the exception.
                return BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ProjectId", Value = obraBCtl.Codigo } },
                                                                                   commonAttributes.Translator.Translate("Proyecto") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                                                   commonAttributes.UserCode,
                                                                                   dataBaseAccess.ConnectionString,
                                                                                   commonAttributes.Translator,
                                                                                   ex);
            }
        }

        /// <summary>
        /// Wraps updateObraBCtl in a BusinessResult. On success, Other holds the obra as re-read
        /// after the commit and PrimaryKey holds ProjectId = Codigo. A validation failure and any
        /// other failure each produce a failed result with a different translated message.
        /// </summary>
        public BusinessResult processUpdateObraBCtl(ObraBCtl obraBCtl)
        {
            try
            {
                BusinessResult businessResult = new BusinessResult();
                // updateObraBCtl runs its own transaction and re-reads the obra after committing,
                // so Other reflects the stored state rather than the object that was passed in.
                businessResult.Other = updateObraBCtl(obraBCtl);
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ProjectId", Value = obraBCtl.Codigo });
                businessResult.IsSuccess = true;
                return businessResult;
            }
            catch (InvalidObjectException ex)
            {
                // updateObraBCtl rethrows InvalidObjectException unwrapped after rolling back,
                // which is what lets this handler report the "not valid" message instead of the
                // generic one.
                return BusinessResultHelper<ObraBCtl>.GetBusinessResult(null,
                                                                        commonAttributes.Translator.Translate("Obra") + ": " + commonAttributes.Translator.Translate("El objeto no es válido"),
                                                                        commonAttributes.UserCode,
                                                                        dataBaseAccess.ConnectionString,
                                                                        commonAttributes.Translator,
                                                                        ex);
            }
            catch (Exception ex)
            {
                return BusinessResultHelper<ObraBCtl>.GetBusinessResult(null,
                                                                        commonAttributes.Translator.Translate("Obra") + ": " + commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                                                        commonAttributes.UserCode,
                                                                        dataBaseAccess.ConnectionString,
                                                                        commonAttributes.Translator,
                                                                        ex);
            }
        }
        /// <summary>
        /// Update an object ObraBCtl.
        /// </summary>
        /// <param name="obraBCtl">ObraBCtl object to update.</param>
        public ObraBCtl updateObraBCtl(ObraBCtl obraBCtl)
        {
            // Updates an existing obra and all of its child collections as one transaction, then
            // returns the freshly read obra. If ObrCodM is empty it defaults to Codigo. For
            // example, an obra with Codigo "X" and a null ObrCodM is saved with ObrCodM "X".
            ObrasDataBase obrasDataBase;

            try
            {
                // The transaction is opened before any field is touched, so every exception path
                // below can roll it back.
                this.getInstance().beginTransaction();


                if (String.IsNullOrEmpty(obraBCtl.ObrCodM))
                    obraBCtl.ObrCodM = obraBCtl.Codigo;

                obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

                // Children are stamped with the parent Codigo before isValidObra runs, so any rule
                // checked on the children sees the parent key. Niveles are only stamped here and
                // are not persisted later in this method.
                if (obraBCtl.Contactos != null)
                {
                    foreach (ContactoProyecto contactoProyecto in obraBCtl.Contactos)
                    {
                        contactoProyecto.Codigo = obraBCtl.Codigo;
                    }
                }
                if (obraBCtl.Presupuestos != null)
                {
                    foreach (Presupuesto presupuesto in obraBCtl.Presupuestos)
                    {
                        presupuesto.ObrCod = obraBCtl.Codigo;
                    }
                }
                if (obraBCtl.Imagenes != null)
                {
                    foreach (ArchivoObra archivoObra in obraBCtl.Imagenes)
                    {
                        archivoObra.CodObra = obraBCtl.Codigo;
                    }
                }
                if (obraBCtl.Archivos != null)
                {
                    foreach (ArchivoObra archivoObra in obraBCtl.Archivos)
                    {
                        archivoObra.CodObra = obraBCtl.Codigo;
                    }
                }
                if (obraBCtl.Niveles != null)
                {
                    foreach (NivelObra nivelObra in obraBCtl.Niveles)
                    {
                        nivelObra.CodObra = obraBCtl.Codigo;
                    }
                }

                // If validation fails, nothing has been written yet, and the throw in the else
                // branch leads to a rollback in the InvalidObjectException handler.
                if (isValidObra(obraBCtl))
                {
                    // A delegation code of 0 is replaced with Int32.MinValue before mapping, so a
                    // zero delegation is never stored as 0.
                    if (obraBCtl.CodigoDelegacion == 0)
                    {
                        obraBCtl.CodigoDelegacion = Int32.MinValue;
                    }
                    // A new id is created from Descripcion and Codigo only when the stored one is
                    // null, empty or whitespace. An existing id is kept.
                    if (obraBCtl.GoogleId == null || (obraBCtl.GoogleId.Trim() == String.Empty))
                    {
                        obraBCtl.GoogleId =  this.createAlbumPicasaObra(obraBCtl.Descripcion, obraBCtl.Codigo);
                    }

                    // objectToObjectDataBase builds a fresh persistence object from the obra. It
                    // replaces the one created earlier, and the header is updated before any child
                    // row is touched.
                    obrasDataBase = this.objectToObjectDataBase(obraBCtl);
                    obrasDataBase.update();

                    // Each child is dispatched on its PersistenceState. Eliminar and Delete both
                    // delete, Update updates and New writes. Any other state, such as Unchanged,
                    // is skipped. The Codigo is set again right before dispatch.
                    if (obraBCtl.Contactos != null)
                    {
                        foreach (ContactoProyecto contactoProyecto in obraBCtl.Contactos)
                        {
                            contactoProyecto.Codigo = obraBCtl.Codigo;
                            switch (contactoProyecto.PersistenceState)
                            {
                                case PersistenceStateEnum.Eliminar:
                                    this.deleteContactoProyecto(contactoProyecto);
                                    break;
                                case PersistenceStateEnum.Delete:
                                    this.deleteContactoProyecto(contactoProyecto);
                                    break;
                                case PersistenceStateEnum.Update:
                                    this.updateContactoProyecto(contactoProyecto);
                                    break;
                                case PersistenceStateEnum.New:
                                    this.writeContactoProyecto(contactoProyecto);
                                    break;
                            }
                        }
                    }
                    // Budgets are deleted by the pair (obra Codigo, TPreCod) instead of by object.
                    // Writes and updates go through the *Internal methods on getInstance(), which
                    // run inside the open transaction.
                    if (obraBCtl.Presupuestos != null)
                    {
                        foreach (Presupuesto presupuesto in obraBCtl.Presupuestos)
                        {
                            presupuesto.ObrCod = obraBCtl.Codigo;
                            switch (presupuesto.PersistenceState)
                            {
                                case PersistenceStateEnum.Eliminar:
                                    this.getInstance().deletePresupuestoObraInternal(obraBCtl.Codigo, presupuesto.TPreCod);
                                    break;
                                case PersistenceStateEnum.Delete:
                                    this.getInstance().deletePresupuestoObraInternal(obraBCtl.Codigo, presupuesto.TPreCod);
                                    break;
                                case PersistenceStateEnum.Update:
                                    this.getInstance().updatePresupuestoObraInternal(presupuesto);
                                    break;
                                case PersistenceStateEnum.New:
                                    this.getInstance().writePresupuestoObraInternal(presupuesto);
                                    break;
                            }
                        }
                    }
                    // Imagenes and Archivos are both ArchivoObra lists and go through the same
                    // delete, update and write calls, so an item behaves the same whichever list
                    // holds it.
                    if (obraBCtl.Imagenes != null)
                    {
                        foreach (ArchivoObra archivoObra in obraBCtl.Imagenes)
                        {
                            archivoObra.CodObra = obraBCtl.Codigo;
                            switch (archivoObra.PersistenceState)
                            {
                                case PersistenceStateEnum.Eliminar:
                                    this.getInstance().deleteArchivoObra(archivoObra);
                                    break;
                                case PersistenceStateEnum.Delete:
                                    this.getInstance().deleteArchivoObra(archivoObra);
                                    break;
                                case PersistenceStateEnum.Update:
                                    this.getInstance().updateArchivoObraBCtl(archivoObra);
                                    break;
                                case PersistenceStateEnum.New:
                                    this.getInstance().writeArchivoObraBCtl(archivoObra);
                                    break;
                            }
                        }
                    }
                    if (obraBCtl.Archivos != null)
                    {
                        foreach (ArchivoObra archivoObra in obraBCtl.Archivos)
                        {
                            archivoObra.CodObra = obraBCtl.Codigo;
                            switch (archivoObra.PersistenceState)
                            {
                                case PersistenceStateEnum.Eliminar:
                                    this.getInstance().deleteArchivoObra(archivoObra);
                                    break;
                                case PersistenceStateEnum.Delete:
                                    this.getInstance().deleteArchivoObra(archivoObra);
                                    break;
                                case PersistenceStateEnum.Update:
                                    this.getInstance().updateArchivoObraBCtl(archivoObra);
                                    break;
                                case PersistenceStateEnum.New:
                                    this.getInstance().writeArchivoObraBCtl(archivoObra);
                                    break;
                            }
                        }
                    }

                    // States are reset only after the commit succeeds. If an exception is thrown
                    // earlier, the caller's objects keep their original states, so a retry
                    // reissues the same operations.
                    this.getInstance().commitTransaction();
                    obraBCtl.PersistenceState = PersistenceStateEnum.Unchanged;

                    // Every child in the four persisted collections becomes Unchanged, including
                    // the ones that were deleted. Niveles keep their states.
                    if (obraBCtl.Contactos != null)
                    {
                        foreach (ContactoProyecto contactoProyecto in obraBCtl.Contactos)
                        {
                            contactoProyecto.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                    if (obraBCtl.Presupuestos != null)
                    {
                        foreach (Presupuesto presupuesto in obraBCtl.Presupuestos)
                        {
                            presupuesto.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                    if (obraBCtl.Imagenes != null)
                    {
                        foreach (ArchivoObra archivoObra in obraBCtl.Imagenes)
                        {
                            archivoObra.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                    if (obraBCtl.Archivos != null)
                    {
                        foreach (ArchivoObra archivoObra in obraBCtl.Archivos)
                        {
                            archivoObra.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }
                else
                {
                    throw new InvalidObjectException(obraBCtl.GetBrokenRules());
                }

                // The result is re-read by Codigo through ReadObraBCtlConImagenPorDefecto, not
                // taken from the object that was passed in.
                return ReadObraBCtlConImagenPorDefecto(obraBCtl.Codigo);


            }
            catch (InvalidObjectException)
            {
                // The validation exception is rethrown as is after the rollback, so callers can
                // tell an invalid object apart from a storage error.
                this.getInstance().rollbackTransaction();
                throw;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                // Persistence errors and all other errors are both rolled back and wrapped in
                // OrathorException with the same message, keeping the original as the inner
                // exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Update the header of an object ObraBCtl.
        /// </summary>
        /// <param name="obra">ObraBCtl object to update.</param>
        public void updateObraBCtlHeader(ObraBCtl obra)
        {
            // Updates only the obra header plus the cost-control and certification flags on its
            // budget rows. Contacts, files and levels are left untouched.
            try
            {
                // Validation runs inside the transaction. An invalid obra throws OrathorException,
                // which is caught below, rolled back and wrapped again.
                this.getInstance().beginTransaction();

                if (isValidObra(obra))
                {
                    // ObrCodM defaults to Codigo and a delegation of 0 becomes Int32.MinValue, the
                    // same normalisation that updateObraBCtl applies.
                    if (String.IsNullOrEmpty(obra.ObrCodM))
                        obra.ObrCodM = obra.Codigo;

                    if (obra.CodigoDelegacion == 0)
                    {
                        obra.CodigoDelegacion = Int32.MinValue;
                    }

                    ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                    // The constructed ObrasDataBase is immediately replaced by the mapped one, and
                    // it is updated only after the budget rows.
                    obrasDataBase = this.objectToObjectDataBase(obra);

                    ObraPresDataBaseContainer obraPresDataBaseContainer = null;

                    // Budget rows are loaded only when at least one key is set. Each loop below is
                    // guarded by its own key, so the container is never null when it is
                    // enumerated.
                    if (!String.IsNullOrEmpty(obra.ControlCostoKey) || !String.IsNullOrEmpty(obra.CertificacionKey))
                    {
                        obraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                        obraPresDataBaseContainer.readByObra(obra.Codigo);
                    }

                    // Within the obra, the single row whose TPreCod equals ControlCostoKey is set
                    // to "S" and every other row to "N", so at most one budget carries the cost
                    // flag. Each row is saved at once.
                    if (!String.IsNullOrEmpty(obra.ControlCostoKey))
                    {
                        foreach (ObraPresDataBase obraPresDataBase in obraPresDataBaseContainer)
                        {
                            if (obraPresDataBase.getTPreCod().Equals(obra.ControlCostoKey))
                            {
                                obraPresDataBase.setObrTPreCos("S");
                            }
                            else
                            {
                                obraPresDataBase.setObrTPreCos("N");
                            }
                            obraPresDataBase.update();
                        }
                    }
                    // Same exclusive marking for certification. Only the matching row also
                    // receives MonedaCertificacion. Non-matching rows keep their existing currency
                    // value.
                    if (!String.IsNullOrEmpty(obra.CertificacionKey))
                    {
                        foreach (ObraPresDataBase obraPresDataBase in obraPresDataBaseContainer)
                        {
                            if (obraPresDataBase.getTPreCod().Equals(obra.CertificacionKey))
                            {
                                obraPresDataBase.setObrTPreCer("S");
                                obraPresDataBase.setObrMonPC(obra.MonedaCertificacion);
                            }
                            else
                            {
                                obraPresDataBase.setObrTPreCer("N");
                            }
                            obraPresDataBase.update();
                        }
                    }

                    // The header update comes last, so a failure in it still rolls back the flag
                    // changes made above.
                    obrasDataBase.update();

                    this.getInstance().commitTransaction();
                    // Only the obra's own state is reset here, because this method persists no
                    // child collections.
                    obra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                else
                {
                    //Si el objeto es invalido y alguna de las transacciones tuvo problemas entramos al exception mas abajo.
                    throw new OrathorException("Objeto inválido");
                }
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// write an object ObraBCtl.
        /// </summary>
        /// <param name="obraBCtl">ObraBCtl object to write.</param>
        public BusinessResult processWriteObraBCtl(ObraBCtl obraBCtl)
        {
            // Creates a new obra and wraps the outcome in a BusinessResult. The new Codigo comes
            // from getNextCod and is assigned to the passed object before writeObraBCtl opens its
            // transaction.
            try
            {
                BusinessResult businessResult = new BusinessResult();

                ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

                // The code is taken outside the transaction, so it is already on the caller's
                // object even if the write later fails.
                obraBCtl.Codigo = obrasDataBase.getNextCod();

                // With a new Codigo such as "Y" and a null ObrCodM, ObrCodM becomes "Y" before
                // writeObraBCtl runs.
                if (String.IsNullOrEmpty(obraBCtl.ObrCodM))
                    obraBCtl.ObrCodM = obraBCtl.Codigo;

                // Other holds the obra re-read by readObraBCtl after the commit, and PrimaryKey
                // holds ProjectId with the new Codigo.
                businessResult.Other = this.writeObraBCtl(obraBCtl);
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ProjectId", Value = obraBCtl.Codigo });
                businessResult.IsSuccess = true;

                return businessResult;
            }
            catch (InvalidObjectException ex)
            {
                // The failed result carries no primary key, unlike processSaveObraBCtl's handler,
                // which reports the Codigo.
                return BusinessResultHelper<ObraBCtl>.GetBusinessResult(null,
                                                                        commonAttributes.Translator.Translate("Obra") + ": " + commonAttributes.Translator.Translate("El objeto no es válido"),
                                                                        commonAttributes.UserCode,
                                                                        dataBaseAccess.ConnectionString,
                                                                        commonAttributes.Translator,
                                                                        ex);
            }
            catch (Exception ex)
            {
                return BusinessResultHelper<ObraBCtl>.GetBusinessResult(null,
                                                                        commonAttributes.Translator.Translate("Obra") + ": " + commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                                                        commonAttributes.UserCode,
                                                                        dataBaseAccess.ConnectionString,
                                                                        commonAttributes.Translator,
                                                                        ex);
            }
        }
        
        /// <summary>
        /// Writes a new obra with its contacts and budgets in one transaction, then returns it
        /// re-read by Codigo. Codigo must already be set, as processWriteObraBCtl does. Only
        /// Contactos and Presupuestos are written here, and every item is written whatever its
        /// PersistenceState.
        /// </summary>
        public ObraBCtl writeObraBCtl(ObraBCtl obra)
        {
            ObrasDataBase obrasDataBase;
            try
            {
                this.getInstance().beginTransaction();
                //Writting
                obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

                // If validation fails, the InvalidObjectException thrown in the else branch
                // reaches the handlers below, which roll back and rethrow it wrapped in
                // OrathorException.
                if (isValidObra(obra))
                {
                    // Unlike the update paths, the id is always created here from Descripcion and
                    // Codigo, replacing any value the caller supplied.
                    obra.GoogleId = this.createAlbumPicasaObra(obra.Descripcion, obra.Codigo);
                    if (obra.CodigoDelegacion == 0)
                    {
                        obra.CodigoDelegacion = Int32.MinValue;
                    }
                    obrasDataBase = this.objectToObjectDataBase(obra);
                    // The header row is written before the children, which are then stamped with
                    // its Codigo and written one by one.
                    obrasDataBase.write();

                    if (obra.Contactos != null)
                    {
                        foreach (ContactoProyecto contactoProyecto in obra.Contactos)
                        {
                            contactoProyecto.Codigo = obra.Codigo;

                            this.writeContactoProyecto(contactoProyecto);
                        }
                    }
                    if (obra.Presupuestos != null)
                    {
                        foreach (Presupuesto presupuesto in obra.Presupuestos)
                        {
                            presupuesto.ObrCod = obra.Codigo;

                            this.getInstance().writePresupuestoObraInternal(presupuesto);
                        }
                    }
                    //El usuario crea la obra y solo la ve él hasta que Planificación le de permisos.
                    UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(this.dataBaseAccess);
                    // A visibility row pairing obra.Usuario with the new Codigo is added only when
                    // that user already has at least one such row. exists() prevents a duplicate
                    // pair.
                    userSg4DataBaseContainer.readByUsuario(obra.Usuario);
                    if (userSg4DataBaseContainer.Count > 0)
                    {
                        UserSg4DataBase userSg4DataBase = new UserSg4DataBase(this.dataBaseAccess);
                        userSg4DataBase.setUsObraCod(obra.Codigo);
                        userSg4DataBase.setUserCod(obra.Usuario);

                        if (!userSg4DataBase.exists())
                        {
                            userSg4DataBase.write();
                        }
                    }

                    // After the commit, only children that were New are reset to Unchanged.
                    // Children in any other state keep it even though they were written.
                    this.getInstance().commitTransaction();
                    obra.PersistenceState =  PersistenceStateEnum.Unchanged;

                    if (obra.Contactos != null)
                    {
                        foreach (ContactoProyecto contactoProyecto in obra.Contactos)
                        {
                            if (contactoProyecto.PersistenceState == PersistenceStateEnum.New)
                            {
                                contactoProyecto.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }
                    if (obra.Presupuestos != null)
                    {
                        foreach (Presupuesto presupuesto in obra.Presupuestos)
                        {
                            if (presupuesto.PersistenceState == PersistenceStateEnum.New)
                            {
                                presupuesto.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }
                }
                else
                {
                    //Si el objeto es invalido y alguna de las transacciones tuvo problemas entramos al exception mas abajo.
                    throw new InvalidObjectException(obra.GetBrokenRules());
                }

                // readObraBCtl is used here, whereas updateObraBCtl returns
                // ReadObraBCtlConImagenPorDefecto.
                return readObraBCtl(obra.Codigo);
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Creates a new obra, its five level rows, its budgets and the creating user's visibility
        /// row in one transaction, and returns the new Codigo. The visibility row uses the usuario
        /// argument rather than obra.Usuario. On any failure it rolls back and throws
        /// OrathorException, so the empty initial strCod is never returned.
        /// </summary>
        public String writeObraBCtlAndPresupuestos(ObraBCtl obra, string usuario)
        {
            ObrasDataBase obrasDataBase;
            string strCod = String.Empty;
            try
            {
                this.getInstance().beginTransaction();
                //Writting
                if (isValidObra(obra))
                {

                    // A delegation code of 0 is normalised to Int32.MinValue before
                    // validation-independent writes begin, matching the other write paths.
                    if (obra.CodigoDelegacion == 0)
                    {
                        obra.CodigoDelegacion = Int32.MinValue;
                    }

                    obrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                    // The new code is taken inside the transaction here, unlike
                    // processWriteObraBCtl, and it is assigned to obra.Codigo only after the level
                    // rows are written.
                    strCod = obrasDataBase.getNextCod();
                    //Borrar en el caso de que existan valores para este proyecto en Niveles
                    Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(this.dataBaseAccess);
                    // Any level rows already stored under the new code are removed first, so the
                    // five writes below do not collide with existing rows.
                    obras2DataBaseContainer.deleteNiveles(strCod);

                    // One Obras2DataBase object is reused for all five rows. The digit count grows
                    // cumulatively from the previous value: level 1 has 3 digits, level 2 has
                    // 3+2=5, level 3 has 7, level 4 has 9 and level 5 has 9+1=10.
                    Obras2DataBase obras2DataBase = new Obras2DataBase(this.dataBaseAccess);
                    obras2DataBase.setObrCod(strCod);
                    obras2DataBase.setObr2Num(1);
                    obras2DataBase.setObrNumDig(3);
                    obras2DataBase.write();
                    
                    obras2DataBase.setObr2Num(2);
                    obras2DataBase.setObrNumDig(obras2DataBase.getObrNumDig() + 2);
                    obras2DataBase.write();
                    
                    obras2DataBase.setObr2Num(3);
                    obras2DataBase.setObrNumDig(obras2DataBase.getObrNumDig() + 2);
                    obras2DataBase.write();
                    
                    obras2DataBase.setObr2Num(4);
                    obras2DataBase.setObrNumDig(obras2DataBase.getObrNumDig() + 2);
                    obras2DataBase.write();

                    obras2DataBase.setObr2Num(5);
                    obras2DataBase.setObrNumDig(obras2DataBase.getObrNumDig() + 1);
                    obras2DataBase.write();

                    // CodigoPostal is overwritten with the company's postal code, cast to int,
                    // whatever the caller set. This requires readEmpresaBCtl to return an object
                    // for obra.Empresa.
                    EmpresaBCtl empresaBCtl = this.getInstance().readEmpresaBCtl(obra.Empresa);
                    obra.CodigoPostal = (int)empresaBCtl.CodPostal;
                    
                    obra.Codigo = strCod;
                    
                    // ObrCodM defaults to the new code. For example, with strCod "Z" and an empty
                    // ObrCodM, both Codigo and ObrCodM become "Z".
                    if (String.IsNullOrEmpty(obra.ObrCodM))
                        obra.ObrCodM = strCod;
                    
                    // A new id is created only when the current one is null or blank, using the
                    // just-assigned Codigo.
                    if (obra.GoogleId == null || (obra.GoogleId.Trim() == String.Empty)){
                        obra.GoogleId =  this.createAlbumPicasaObra(obra.Descripcion, obra.Codigo);
                    }
                    
                    obrasDataBase = this.objectToObjectDataBase(obra);   
                    
                    // The header row is written before writePresupuestosBCtlObra, so the budgets
                    // are stored under an obra row that already exists in the same transaction.
                    obrasDataBase.write();
                    
                    this.getInstance().writePresupuestosBCtlObra(obra);
                    
                    //El usuario crea la obra y solo la ve él hasta que Planificación le de permisos.
                    UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(this.dataBaseAccess);
                    // The visibility row is added only if usuario already has at least one row,
                    // and exists() stops the same user-obra pair from being written twice.
                    userSg4DataBaseContainer.readByUsuario(usuario);
                    if (userSg4DataBaseContainer.Count > 0)
                    {
                        UserSg4DataBase userSg4DataBase = new UserSg4DataBase(this.dataBaseAccess);
                        userSg4DataBase.setUsObraCod(obra.Codigo);
                        userSg4DataBase.setUserCod(usuario);

                        if (!userSg4DataBase.exists())
                        {
                            userSg4DataBase.write();
                        }
                    }

                    this.getInstance().commitTransaction();
                    // Only the obra's own state is reset. The budgets written through
                    // writePresupuestosBCtlObra keep whatever states they had.
                    obra.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                else
                {
                    // Thrown inside the try block, so the general handler below rolls back and
                    // wraps it again in OrathorException.
                    throw new OrathorException("Objeto inválido");
                }

                return strCod;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion
    }
}

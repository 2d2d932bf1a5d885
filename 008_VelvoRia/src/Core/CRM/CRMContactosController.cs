/*
 * Business layer for CRM contacts and their lookup tables. It maps each persistence record (the
 * ...DataBase classes) to a business object and back, and most methods rewrap persistence and
 * runtime failures as OrathorException. A contact is first read as a flat row. Depending on the
 * read method, it is then enriched with notes, files, images, account links, opportunities,
 * activities and display labels built from postal codes, classes and language. Contact writes and
 * updates run in one transaction opened through getInstance(): the contact row first, then child
 * collections driven by each child's PersistenceState, then a fresh re-read. The process...
 * methods return BusinessResult objects instead of throwing, and similar CRUD blocks serve data
 * origins, classes, subclasses, products, contact types and campaigns.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Seguridad;
using System.Linq;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Controlador de la business logic (BLL) para la seccion de contctos
    /// </summary>
    internal class CRMContactosController : BaseController
    {
		#region  Atributos

		#endregion

		#region  Constructor

        /// <summary>
        /// Constructor que recibe los atributos
        /// </summary>
        public CRMContactosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
		{

		}
		#endregion

        #region Métodos Publicos. Documentado en el .h

        #region  Generales

        /// <summary>
        /// Returns a new, unsaved contact with whatever defaults its constructor sets; nothing is
        /// read from the database and no id is assigned until writeCrmContacto draws one.
        /// </summary>
        public CrmContacto createCrmContacto()
        {
            return new CrmContacto();
        }
        #endregion

        #region  Métodos: exists y read

        /// <summary>
        /// Checks existence by primary key only: a contact record is keyed with the code and asked
        /// whether its row exists. Both PersistenceException and any other exception are rewrapped
        /// as OrathorException with the same message, so callers handle a single exception type.
        /// lockCrmContacto relies on this to tell a missing row from a locked one.
        /// </summary>
        public Boolean existeCrmContacto(Int64 codigo)
        {
            try
            {
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(codigo);
                return contactoDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Full read used by the delete-by-id path. It returns null when no row matches the code.
        /// Otherwise it returns the mapped contact with its notes (including author names), its
        /// files split into images and other files, its account links, and the postal, class and
        /// language labels. Unlike readCrmContactoConImagenPorDefecto it loads no opportunities,
        /// activities or default image, does not replace Usuario with a name, and does not pick an
        /// active account.
        /// </summary>
        public CrmContacto readCrmContacto(Int64 codigo)
        {
            try
            {
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(codigo);
                // A false result from read() means no row has this code; that case is reported as
                // a null return, not as an exception, so callers must test for null.
                if (contactoDataBase.read() == false)
                {
                    return null;
                }
                CrmContacto contacto = objectDataBaseToObject(contactoDataBase);
                contacto.Notas = readNotasByContacto(codigo);
                // Images and other files come from the same query; only the type string passed
                // ("Imagen" or "Otros") tells the two lists apart, so these literals must match
                // the values stored with each file.
                contacto.Imagenes = getInstance().readCrmContactoArchivoByCodigoAndTipo(codigo, "Imagen");
                contacto.Archivos = getInstance().readCrmContactoArchivoByCodigoAndTipo(codigo, "Otros");
                // Account links are loaded but none is promoted to the active account here, so
                // NombreCuentaActiva and IdCuentaActiva stay at their defaults in this read.
                contacto.Cuentas = getInstance().readCuentasByContacto(codigo);

                // Runs after the mapping because it reads CodPostal1, CodPostal2, Clase, SubClase
                // and IdIdioma filled above, and it ends by setting the contact to Unchanged, so
                // the collection assignments above do not leave it looking modified.
                readExternalAttributes(contacto);

                return contacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Lee un contacto por codigo, pero no lee las notas ni las imagenes
		/// </summary>
        public CrmContacto readCrmContactoBase(Int64 codigo)
        {
            try
            {
                // Same keyed read as readCrmContacto, but the child collections are left unset, so
                // Notas, Imagenes, Archivos and Cuentas keep whatever the constructor gives them.
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(codigo);
                if (contactoDataBase.read() == false)
                {
                    return null;
                }
                CrmContacto contacto = objectDataBaseToObject(contactoDataBase);
                // External attributes are still resolved, so the postal, class and language labels
                // are present even though no collections were loaded.
                readExternalAttributes(contacto);
                return contacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee un contacto por codigo y nombre sin notas ni imagenes y sin atributos externos.
        /// Este método esta pensado para rendimiento y situaciones sencillas, por esa razon no lee atributos externos
        /// ni notas ni imagenes.
        /// </summary>
        public CrmContacto readCrmContactoByCodeDesc(String code, String description)
        {
            try
            {
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                // Int64.Parse throws on an empty or non-numeric code; the FormatException is
                // caught below and surfaces as an OrathorException rather than as a null result.
                // For example, "15" keys the record with 15, while "abc" ends in an exception.
                contactoDataBase.setidcontacto(Int64.Parse(code));
                // The record already carries the parsed id when readByDesc receives the
                // description; a false result means no match and yields null.
                if (contactoDataBase.readByDesc(description) == false)
                {
                    return null;
                }
                CrmContacto contacto = objectDataBaseToObject(contactoDataBase);

                return contacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reads the contact row and its notes only. The notes are mapped straight from their
        /// records, so unlike readNotasByContacto they get no UsuarioNombre. No files, accounts or
        /// external attributes are loaded, so the label fields stay empty.
        /// </summary>
        public CrmContacto readCrmContactoSimple(Int64 codigo)
        {
            try
            {
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(codigo);
                if (contactoDataBase.read() == false)
                {
                    return null;
                }
                CrmContacto contacto = objectDataBaseToObject(contactoDataBase);

                #region Leemos las notas
                CrmContactosNotasDataBaseContainer notas = new CrmContactosNotasDataBaseContainer(this.dataBaseAccess);
                // Notes are fetched by the code read back from the row, which equals the requested
                // code when the read succeeded.
                notas.readNotasByIdContacto(contacto.Codigo);
                
                // A new container is created even when the contact has no notes, so the caller
                // receives an empty list rather than null.
                contacto.Notas = new BusinessContainer<CrmContactosNotas>();
                 
                foreach (CrmContactosNotasDataBase nota in notas)
                {
                    contacto.Notas.Add(objectDataBaseToObject(nota));
                }
                #endregion

                return contacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region  Métodos: update

        /// <summary>
        /// Wraps updateCrmContacto so callers get a BusinessResult instead of an exception. On
        /// success, Other holds the contact as re-read after the update, and PrimaryKey holds one
        /// ContactId pair built from the code; for example, Codigo 42 gives the value "42".
        /// Validation failures and every other error both become a failed result with the same
        /// ContactId pair and a translated message. The two cases differ only in the message text.
        /// </summary>
        public BusinessResult processUpdateCrmContacto(CrmContacto contacto)
        {
            BusinessResult result;
            try
            {
                result = new BusinessResult();
                // Other receives the re-read contact returned by updateCrmContacto, not the
                // argument, so callers should display this object to see the stored values.
                result.Other = updateCrmContacto(contacto);

                result.PrimaryKey.Add(new FieldValuePair
                {
                    Name = "ContactId",
                    Value = contacto.Codigo.ToString()
                });

                result.IsSuccess = true;
            }
            catch (InvalidObjectException iox)
            {
                // Reached when isValidCrmContacto rejected the contact. updateCrmContacto throws
                // this before any transaction starts, so nothing was written. The catch must stay
                // ahead of the general Exception handler below, or the 'not valid' message would
                // never be chosen.
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   new List<FieldValuePair>(){new FieldValuePair
                   {
                       Name = "ContactId",
                       Value = contacto.Codigo.ToString()
                   }}, 
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator,                   
                   iox);
            }
            catch (System.Exception e)
            {
                // Reached for the OrathorException that updateCrmContacto throws after rolling
                // back, and for anything else. The helper receives the exception together with the
                // user code, connection string and translator to build the failed result.
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   new List<FieldValuePair>(){new FieldValuePair
                   {
                       Name = "ContactId",
                       Value = contacto.Codigo.ToString()
                   }}, 
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator, 
                   e);
            }
            return result;
        }
        /// <summary>
        /// Actualiza un Contacto y sus interdependencias.
        /// </summary>
        public CrmContacto updateCrmContacto(CrmContacto contacto)
        {
            // Validation runs before any transaction is opened. An invalid contact leaves the
            // database untouched and surfaces through the else branch as InvalidObjectException,
            // not as OrathorException, which is how processUpdateCrmContacto picks its message.
            if (isValidCrmContacto(contacto) == true)
            {
                try
                {
                    if (isValidCrmContacto(contacto) == true)
                    {
                        // The contact row and every child change are written in one transaction. A
                        // failure in the row update, in a child helper or in the commit reaches a
                        // catch below that rolls it back.
                        getInstance().beginTransaction();
                        // The record is rebuilt from every mapped property of the contact. The
                        // values sent to update() therefore come from the whole business object,
                        // not only from fields the user edited.
                        CrmContactosDataBase contactoDataBase = objectToObjectDataBase(contacto);
                        contactoDataBase.update();

                        // Children are processed after the parent row; only items whose
                        // PersistenceState asks for a delete, update or insert are touched, and
                        // unchanged ones cost no database call.
                        updateCrmContactoColecciones(contacto);

                        getInstance().commitTransaction();
                        // States are reset only after the commit returns. If the commit throws,
                        // the contact and its children keep their pending states, so the same
                        // object can be submitted again after the error.
                        contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                        foreach (CrmContactosNotas nota in contacto.Notas)
                            nota.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmCuentasContactos cuenta in contacto.Cuentas)
                            cuenta.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmContactosArchivos archivo in contacto.Archivos)
                            archivo.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmContactosArchivos archivo in contacto.Imagenes)
                            archivo.PersistenceState = PersistenceStateEnum.Unchanged;

                    }
                    // The value returned is a fresh read by code rather than the argument, so it
                    // carries the stored values plus opportunities, activities, the default image
                    // and the active account, which the caller's object may lack.
                    return readCrmContactoConImagenPorDefecto(contacto.Codigo);
                }
                catch (PersistenceException e)
                {
                    // Rolls back the transaction opened above before rewrapping the error, so no
                    // partial parent or child changes stay pending.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // Carries the contact's broken rules so the caller can report which validations
                // failed; at this point no database work has been done.
                throw new InvalidObjectException(contacto.GetBrokenRules());
            }
        }

        /// <summary>
        /// Applies each child's pending change according to its PersistenceState. Deleted and
        /// New_Deleted both delete, Modified updates, New_Unchanged inserts, and any other state is
        /// skipped. A null collection is skipped entirely. Notes go through this class's private
        /// helpers, while account links and files go through getInstance(). It opens no transaction
        /// of its own, so it relies on the one begun in updateCrmContacto.
        /// </summary>
        private void updateCrmContactoColecciones(CrmContacto contacto)
        {
            //ahora metemos las collecciones
            if (contacto.Notas != null)
            {
                foreach (CrmContactosNotas nota in contacto.Notas)
                {
                    switch (nota.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            deleteCrmContactosNotasInternal(nota);
                            break;
                        case PersistenceStateEnum.New_Deleted:
                            deleteCrmContactosNotasInternal(nota);
                            break;
                        case PersistenceStateEnum.Modified:
                            updateCrmContactosNotasInternal(nota);
                            break;
                        // Within this switch, only New_Unchanged leads to an insert; no other
                        // state reaches a write call.
                        case PersistenceStateEnum.New_Unchanged:
                            writeCrmContactosNotasInternal(nota);
                            break;

                    }
                }
            }
            //Actualizamos las cuentas
            if (contacto.Cuentas != null)
            {
                foreach (CrmCuentasContactos cuenta in contacto.Cuentas)
                {
                    switch (cuenta.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // Account links are passed as whole objects to the delete, update and
                            // write calls, so each link must already carry its own contact and
                            // account ids.
                            getInstance().deleteCrmCuentasContactosInternal(cuenta);
                            break;
                        case PersistenceStateEnum.New_Deleted:
                            getInstance().deleteCrmCuentasContactosInternal(cuenta);
                            break;
                        case PersistenceStateEnum.Modified:
                            getInstance().updateCrmCuentasContactosInternal(cuenta);
                            break;
                        case PersistenceStateEnum.New_Unchanged:
                            getInstance().writeCrmCuentasContactosInternal(cuenta);
                            break;
                    }
                }
            }

            //Actualizamos las imagenes
            if (contacto.Imagenes != null)
            {
                // Images and other files use the same three getInstance() calls; the two loops
                // differ only in which list they read.
                foreach (CrmContactosArchivos archivo in contacto.Imagenes)
                {
                    switch (archivo.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // Files are deleted by the pair (IdContacto, IdArchivo) rather than by
                            // passing the object, as the notes and account links are.
                            getInstance().deleteCrmContactoArchivoInternal(archivo.IdContacto, archivo.IdArchivo);
                            break;
                        case PersistenceStateEnum.New_Deleted:
                            getInstance().deleteCrmContactoArchivoInternal(archivo.IdContacto, archivo.IdArchivo);
                            break;
                        case PersistenceStateEnum.Modified:
                            getInstance().updateCrmContactoArchivoInternal(archivo);
                            break;
                        case PersistenceStateEnum.New_Unchanged:
                            getInstance().writeCrmContactoArchivoInternal(archivo);
                            break;
                    }
                }
            }
            //Actualizamos los archivos
            if (contacto.Archivos != null)
            {
                foreach (CrmContactosArchivos archivo in contacto.Archivos)
                {
                    switch (archivo.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            getInstance().deleteCrmContactoArchivoInternal(archivo.IdContacto, archivo.IdArchivo);
                            break;
                        case PersistenceStateEnum.New_Deleted:
                            getInstance().deleteCrmContactoArchivoInternal(archivo.IdContacto, archivo.IdArchivo);
                            break;
                        case PersistenceStateEnum.Modified:
                            getInstance().updateCrmContactoArchivoInternal(archivo);
                            break;
                        case PersistenceStateEnum.New_Unchanged:
                            getInstance().writeCrmContactoArchivoInternal(archivo);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the contact row and inserts its New_Unchanged notes without opening a
        /// transaction, so any transaction must come from the caller. Unlike updateCrmContacto, it
        /// does no validation and does not touch account links or files. It also ignores deleted or
        /// modified notes and does not reset any PersistenceState.
        /// </summary>
        public void updateCrmContactoInternal(CrmContacto crmContacto)
        {
            try
            {
                CrmContactosDataBase crmContactoDataBase = objectToObjectDataBase(crmContacto);
                crmContactoDataBase.update();
                //ahora metemos las notas
                if (crmContacto.Notas != null)
                {
                    foreach (CrmContactosNotas nota in crmContacto.Notas)
                    {
                        if (nota.PersistenceState == PersistenceStateEnum.New_Unchanged)
                        {
                            // A note that fails IsValid is skipped inside
                            // writeCrmContactosNotasInternal without an error, so the contact row
                            // update still stands.
                            this.writeCrmContactosNotasInternal(nota);
                        }
                    }
                }
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region  Métodos: write

        /// <summary>
        /// BusinessResult wrapper for writeCrmContacto. On success, the ContactId pair uses the
        /// code that writeCrmContacto assigned to the argument, so it identifies the new row. On
        /// failure, the helper receives null instead of a primary-key list.
        /// </summary>
        public BusinessResult processWriteCrmContacto(CrmContacto contacto)
        {
            BusinessResult result;
            try
            {
                result = new BusinessResult();
                result.Other = writeCrmContacto(contacto);

                // contacto.Codigo is read after writeCrmContacto has set it; for example, if
                // getNextIdContacto returned 1001, the pair value is "1001".
                result.PrimaryKey.Add(new FieldValuePair
                {
                    Name = "ContactId",
                    Value = contacto.Codigo.ToString()
                });

                result.IsSuccess = true;
            }
            catch (InvalidObjectException iox)
            {
                // Validation failures land here with no primary key, because writeCrmContacto
                // throws before drawing a new id.
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   null,
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator,  
                   iox);
            }
            catch (System.Exception e)
            {
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   null,
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator,  
                   e);
            }
            return result;
        }

        /// <summary>
        /// Escribe un Contacto y sus interdependencias.
        /// El objeto debe tener asociado los mecanismos de tratamiento de errores y de pool de conexiones.
        /// El codigo lo rellena la BBDD con un contador interno
        /// </summary>
        public CrmContacto writeCrmContacto(CrmContacto contacto)
        {
            // Validation comes before the transaction, as in updateCrmContacto. An invalid contact
            // throws InvalidObjectException without any database work and without consuming an id.
            if (isValidCrmContacto(contacto) == true)
            {
                try
                {
                    if (isValidCrmContacto(contacto) == true)
                    {
                        // Drawing the id, writing the row, writing the children and committing all
                        // happen inside this transaction; a failure at any step goes to the
                        // rollback below.
                        getInstance().beginTransaction();
                        CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                        // The new id comes from the contact record's counter and is written back
                        // to the argument before mapping. The row, the children stamped in
                        // writeCrmContactoColecciones and the final re-read therefore all use the
                        // same code. Any Codigo the caller had set is overwritten.
                        Int64 codigo = contactoDataBase.getNextIdContacto();
                        contacto.Codigo = codigo;

                        // A fresh record is built from the contact, now carrying the new code; the
                        // instance used to draw the id is discarded.
                        contactoDataBase = objectToObjectDataBase(contacto);
                        contactoDataBase.write();
                        // Unlike the update path, every child in each collection is inserted
                        // whatever its PersistenceState, since a new contact has no stored
                        // children yet.
                        writeCrmContactoColecciones(contacto);

                        getInstance().commitTransaction();
                        // As in updateCrmContacto, states are cleared only once the commit has
                        // succeeded, so a failed save leaves the pending states in place.
                        contacto.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmContactosNotas nota in contacto.Notas)
                            nota.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmCuentasContactos cuenta in contacto.Cuentas)
                            cuenta.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmContactosArchivos archivo in contacto.Archivos)
                            archivo.PersistenceState = PersistenceStateEnum.Unchanged;

                        foreach (CrmContactosArchivos archivo in contacto.Imagenes)
                            archivo.PersistenceState = PersistenceStateEnum.Unchanged;

                    }
                    // Returns a full re-read of the new contact by its assigned code, so the
                    // caller receives the stored version with its loaded lists instead of the
                    // object it passed in.
                    return readCrmContactoConImagenPorDefecto(contacto.Codigo);
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new InvalidObjectException(contacto.GetBrokenRules());
            }

        }

        /// <summary>
        /// Inserts every note, account link, file and image of a newly created contact, stamping
        /// each with the contact's code so the child rows refer to it. Null collections are
        /// skipped. It relies on contacto.Codigo having been assigned already and on the
        /// transaction opened by writeCrmContacto.
        /// </summary>
        private void writeCrmContactoColecciones(CrmContacto contacto)
        {
            #region Grabamos las notas
            //ahora metemos las notas
            if (contacto.Notas != null)
            {
                foreach (CrmContactosNotas nota in contacto.Notas)
                {
                    // Overwrites any IdContacto the note carried with the new contact code before
                    // the insert.
                    nota.IdContacto = contacto.Codigo;
                    this.writeCrmContactosNotasInternal(nota);
                }
            }
            #endregion

            #region Grabamos las cuentas
            if (contacto.Cuentas != null)
            {
                foreach (CrmCuentasContactos cuenta in contacto.Cuentas)
                {
                    // Each account link is stamped the same way before
                    // writeCrmCuentasContactosInternal inserts it.
                    cuenta.IdContacto = contacto.Codigo;
                    getInstance().writeCrmCuentasContactosInternal(cuenta);
                }
            }
            #endregion

            #region Grabamos los archivos
            // Files and images both go to writeCrmContactoArchivoInternal after stamping; only the
            // source list differs.
            if (contacto.Archivos != null)
            {
                foreach (CrmContactosArchivos archivo in contacto.Archivos)
                {
                    archivo.IdContacto = contacto.Codigo;
                    getInstance().writeCrmContactoArchivoInternal(archivo);
                }
            }
            #endregion

            #region Grabamos las imagenes
            if (contacto.Imagenes != null)
            {
                foreach (CrmContactosArchivos archivo in contacto.Imagenes)
                {
                    archivo.IdContacto = contacto.Codigo;
                    getInstance().writeCrmContactoArchivoInternal(archivo);
                }
            }
            #endregion
        }

        /// <summary>
        /// Inserts only the contact row with a newly drawn id, sets that id on the argument and
        /// returns it. It does no validation, opens no transaction and writes no child collections,
        /// so the caller decides all three.
        /// </summary>
        public Int64 writeCrmContactoInternal(CrmContacto crmContacto)
        {
            try
            {
                CrmContactosDataBase crmContactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                Int64 codigo = crmContactoDataBase.getNextIdContacto();
                crmContacto.Codigo = codigo;
                crmContactoDataBase = objectToObjectDataBase(crmContacto);
                crmContactoDataBase.write();
                return crmContacto.Codigo;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region  Métodos: delete

        /// <summary>
        /// Deletes by id by first doing a full readCrmContacto and passing the result to
        /// deleteCrmContacto. If no contact has that id, the read returns null and the delete fails
        /// as soon as it reads Codigo. The catch below then returns the translated failure result
        /// with the ContactId pair instead of throwing.
        /// </summary>
        public BusinessResult processDeleteCrmContacto(Int64 idContacto)
		{
            BusinessResult result = new BusinessResult();
			try
			{
                this.deleteCrmContacto(this.readCrmContacto(idContacto));
				result.PrimaryKey.Add(new FieldValuePair
				{
                    Name = "ContactId",
                    Value = idContacto.ToString()
				});
				result.IsSuccess = true;
			}
			catch (System.Exception e)
			{
                result.IsSuccess = false;
                // Every failure, whether from the read or the delete, ends here; the result still
                // carries the requested id so the caller can tell which contact was meant.
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   new List<FieldValuePair>(){new FieldValuePair
                   {
                       Name = "ContactId",
                       Value = idContacto.ToString()
                   }}, 
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator,                   
                   e);
			}
			return result;
		}
        /// <summary>
        /// Borra un contacto y sus interdependencias.
        /// </summary>
        public BusinessResult processDeleteCrmContacto(CrmContacto contacto)
        {
            BusinessResult result = new BusinessResult();
            try
            {
                this.deleteCrmContacto(contacto);
                result.PrimaryKey.Add(new FieldValuePair
                {
                    Name = "ContactId",
                    Value = contacto.Codigo.ToString()
                });
                result.IsSuccess = true;
            }
            catch (System.Exception e)
            {
                result.IsSuccess = false;
                // The failure result uses the object's Codigo for the ContactId pair, matching the
                // success branch.
                result = BusinessResultHelper<CrmContacto>.GetBusinessResult(
                   new List<FieldValuePair>(){new FieldValuePair
                   {
                       Name = "ContactId",
                       Value = contacto.Codigo.ToString()
                   }}, 
                   commonAttributes.Translator.Translate("Contacto") + ": " + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                   commonAttributes.UserCode,
                   dataBaseAccess.ConnectionString,
                   commonAttributes.Translator,                   
                   e);
            }
            return result;
        }
        /// <summary>
        /// Borra un contacto y sus interdependencias.
        /// </summary>
        public void deleteCrmContacto(CrmContacto contacto)
        {
            try
            {
                // The order is notes, account links, files, then the contact row, so the parent
                // row is removed last within the transaction.
                getInstance().beginTransaction();
                //borramos las notas
                deleteCrmContactosNotasInternal(contacto.Codigo);
                //borramos las cuentas
                getInstance().deleteCrmCuentasContactosByContacto(contacto.Codigo);
                //borramos las imagenes
                getInstance().deleteCrmContactoArchivoInternal(contacto.Codigo);

                // A new record keyed only by the code is enough for the delete; no other column is
                // mapped.
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(contacto.Codigo);
                contactoDataBase.delete();
                // The commit covers the child deletes and the row delete together, so either all
                // of them persist or, via the catches below, none do.
                getInstance().commitTransaction();
            }
            catch (OrathorException e)
            {
                // Both handlers roll back and then rethrow without wrapping. Unlike most methods
                // here, a non-Orathor exception can leave this method as it is.
                getInstance().rollbackTransaction();
                throw e;
            }
            catch (System.Exception)
            {
                getInstance().rollbackTransaction();
                throw;
            }
        }

        #endregion

        #region  Métodos: count y read ByFiltro
        /// <summary>
        /// Cuenta el numero de Contactos que existen con ese filtro
        /// </summary>
        public Int32 countCrmContactoByFiltroAndEstado(String searchText, Boolean activo)
        {
            try
            {
                CrmContactosDataBaseContainer container = new CrmContactosDataBaseContainer(this.dataBaseAccess);
                return container.countCrmContactosByFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee los Contactos activos que concuerden con el filtro con paginacion
        /// </summary>
        public BusinessContainer<CrmContacto> readCrmContactoPagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            try
            {
                CrmContactosDataBaseContainer container = new CrmContactosDataBaseContainer(this.dataBaseAccess);
                // begin and end are passed straight through; the range they select is decided by
                // readCrmContactoByFiltrosPagination.
                container.readCrmContactoByFiltrosPagination(searchText, activo, begin, end);
                BusinessContainer<CrmContacto> solution = new BusinessContainer<CrmContacto>();
                // Each row becomes a list entry built only from columns the container already
                // joined in. readExternalAttributes and the account lookups are not called, so no
                // further reads run per row.
                foreach (CrmContactosDataBase contactoDataBase in container)
                {
                    CrmContacto contacto = objectDataBaseToObject(contactoDataBase);
                    // The principal account id is copied even when its name is blank, while the
                    // labels below are set only for a non-blank name.
                    contacto.IdCuentaActiva = contactoDataBase.IdCuentaPrincipal;
                    // The account label is set only when the name is non-blank, formatted as name
                    // plus code in brackets. For example, name "Norte" with code "N01" gives
                    // "Norte [N01]". The same label fills both NombreCuentaUnica and
                    // NombreCuentaActiva.
                    if (!contactoDataBase.NombreCuentaPrincipal.Trim().Equals(String.Empty))
                    {
                        contacto.NombreCuentaUnica = contactoDataBase.NombreCuentaPrincipal + " [" + contactoDataBase.CodigoCuentaPrincipal + "]";
                        contacto.NombreCuentaActiva = contactoDataBase.NombreCuentaPrincipal + " [" + contactoDataBase.CodigoCuentaPrincipal + "]";
                    }

                    // CodigoPostal is copied even when the town name is blank; in that case
                    // Poblacion and its label stay unset.
                    contacto.CodigoPostal = contactoDataBase.CodigoPostal;

                    if (!contactoDataBase.NombrePoblacion.Trim().Equals(String.Empty))
                    {
                        contacto.Poblacion = contactoDataBase.NombrePoblacion;
                        contacto.Poblacion_CodigoPostal = contactoDataBase.NombrePoblacion + " [" + contactoDataBase.CodigoPostal + "]";
                    }

                    // Country and province labels follow the same name-plus-bracketed-code
                    // pattern, each only when its name is non-blank.
                    if (!contactoDataBase.NombrePais.Trim().Equals(String.Empty))
                    {
                        contacto.Pais_CodigoPais = contactoDataBase.NombrePais + " [" + contactoDataBase.CodigoPais + "]";
                    }

                    if (!contactoDataBase.NombreProvincia.Trim().Equals(String.Empty))
                    {
                        contacto.Provincia_CodigoProvincia = contactoDataBase.NombreProvincia + " [" + contactoDataBase.CodigoProvincia + "]";
                    }

                    // Set last so the property assignments above leave each entry as Unchanged.
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                    solution.Add(contacto);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region  Métodos: readConImagen

        /// <summary>
        /// Lee un contacto hace todas las llamadas a los objetos Bussiness para leer las imagenes por defecto y crear las interdependencias
        /// </summary>
        public CrmContacto readCrmContactoConImagenPorDefecto(Int64 codigo)
        {
            // This is the read used after each successful writeCrmContacto and updateCrmContacto,
            // and it returns the richest form of the contact among the read methods here.
            try
            {
                CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);
                contactoDataBase.setidcontacto(codigo);
                if (contactoDataBase.read() == false)
                {
                    return null;
                }
                CrmContacto contacto = objectDataBaseToObject(contactoDataBase);
                contacto.Notas = readNotasByContacto(codigo);
                contacto.Imagenes = getInstance().readCrmContactoArchivoByCodigoAndTipo(contacto.Codigo, "Imagen");
                contacto.Archivos = getInstance().readCrmContactoArchivoByCodigoAndTipo(contacto.Codigo, "Otros");

                contacto.Cuentas = getInstance().readCuentasByContacto(contacto.Codigo);
                // Among the read methods in this class, only this one loads opportunities and
                // activities.
                contacto.Oportunidades = getInstance().readCrmOportunidadesByContacto(contacto.Codigo);
                contacto.Actividades = getInstance().readCRMActividadByContacto(contacto.Codigo);
                // Replaces Usuario, which held the stored user value, with that user's Nombre; the
                // lookup result is cast with as, and any failure here is wrapped below like the
                // rest of the read.
                contacto.Usuario = (getInstance().readUsuarioBCtl(contacto.Usuario) as Usuario).Nombre;

                // When no default image is found, ImagenPorDefecto keeps its initial value.
                CrmContactosArchivos imagenPorDefecto = getInstance().readImagenCrmContactoPorDefecto(codigo);
                if (imagenPorDefecto != null)
                {
                    contacto.ImagenPorDefecto = imagenPorDefecto.Archivo;
                }
                // The first linked account flagged PrincipalCuenta becomes the active account; if
                // none is flagged, the active fields stay unset. isValidCrmContacto rejects a
                // contact with more than one flagged link, so contacts saved through the write and
                // update methods have at most one.
                foreach(CrmCuentasContactos cuenta in contacto.Cuentas)
                {
                    if(cuenta.PrincipalCuenta==true)
                    {                        
                        contacto.NombreCuentaActiva = cuenta.NombreCuenta;
                        contacto.IdCuentaActiva = cuenta.IdCuenta;
                        break;
                    }
                }                
                // Called last so its closing reset to Unchanged also covers the collection and
                // label assignments above.
                readExternalAttributes(contacto);               

                return contacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region  Métodos: lock
        /// <summary>
		/// Este método se encarga de bloquear el registro con el parámetro que se le pasa.
		/// </summary>
		public LockingResult lockCrmContacto(CrmContacto contacto, bool bUpdate)
		{
            // There are three outcomes. Correct means Lock() succeeded. NonExistent means it
            // failed and no row has the code. Locked means it failed and the row exists, or an
            // OrathorException's message contains the code tested below.
            LockingResult solution = LockingResult.Correct;
			try
			{
				// On the successful path, the transaction opened here is left open: no commit or
				// rollback follows, so whatever Lock() obtained lasts until a later call ends the
				// transaction.
				getInstance().beginTransaction();
                
                // The whole contact is mapped into the record, although the lock needs only the
                // keyed row.
                CrmContactosDataBase contactoDataBase= objectToObjectDataBase(contacto);
				if (contactoDataBase.Lock() == false)
				{
                    // The transaction is rolled back before the existence check, so
                    // existeCrmContacto runs outside it.
                    getInstance().rollbackTransaction();
                    if (this.existeCrmContacto(contacto.Codigo) == false)
                    {
                        solution = LockingResult.NonExistent;
                    } else
                    {
                        solution = LockingResult.Locked;
                    }
				}
                else
                {
                    solution = LockingResult.Correct;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                // Any OrathorException without the tested code is rewrapped after the rollback.
                // The matched case falls through and returns Locked with the transaction already
                // rolled back.
                getInstance().rollbackTransaction();
                //en el caso de que el error sea por lock, devolvemos que está bloqueado
                if (e.Message.Contains("ORA-00054"))
                {
                    solution = LockingResult.Locked;
                } else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return solution;
        }

        #endregion

        #region  Métodos privados de acceso a datos

        /// <summary>
        /// Copies the contact columns into a new CrmContacto. Numeric class, subclass, data-origin
        /// and language ids become strings via ToString(), so an id of 0 becomes "0", which
        /// readExternalAttributes treats as no value. The result is marked Unchanged.
        /// </summary>
        private CrmContacto objectDataBaseToObject(CrmContactosDataBase contactoDataBase)
        {
            CrmContacto contact = new CrmContacto();
            contact.Codigo = contactoDataBase.getidcontacto();
            contact.Nombre = contactoDataBase.getnombre();
            contact.Apellido1 = contactoDataBase.getapellido1();
            contact.Apellido2 = contactoDataBase.getapellido2();
            contact.Departamento = contactoDataBase.getdepartamento();
            contact.Cargo = contactoDataBase.getcargo();
            contact.Telefono = contactoDataBase.gettelefonofijo();
            contact.Mail = contactoDataBase.getmail();
            contact.TelMovil = contactoDataBase.gettelefonomovil();
            contact.Fax = contactoDataBase.getfax();
            contact.Web = contactoDataBase.getweb();
            contact.NombreAsistente = contactoDataBase.getasistentenombre();
            contact.ApelAsistente = contactoDataBase.getasistenteapellidos();
            contact.TelAsistente = contactoDataBase.getasistentetelefono();
            contact.MailAsistente = contactoDataBase.getasistentemail();
            contact.Direccion1 = contactoDataBase.getdireccion1();
            contact.CodPostal1 = contactoDataBase.getcodigopostal1();
            contact.Direccion2 = contactoDataBase.getdireccion2();
            contact.CodPostal2 = contactoDataBase.getcodigopostal2();
            contact.FechaNac = contactoDataBase.getfechanacimiento();
            contact.Clase = contactoDataBase.getidcontactoclase1().ToString();
            contact.SubClase = contactoDataBase.getidcontactoclase1sub().ToString();
            contact.OrigenDato = contactoDataBase.getidorigendato().ToString();
            // Activo is true only for the exact value "S"; "N", "s" or any other text gives false,
            // and a null column leaves Activo at the object's default.
            if (contactoDataBase.getactivo() != null)
            {
                contact.Activo = contactoDataBase.getactivo().Equals("S") == true;
            }
            contact.Usuario = contactoDataBase.getusuario();
            contact.FechaAlta = contactoDataBase.getfechaalta();
            contact.PersistenceState = PersistenceStateEnum.Unchanged;
            // IdIdioma is also turned into a string, and objectToObjectDataBase parses it back
            // when saving.
            contact.IdIdioma = contactoDataBase.getIdIdioma().ToString();
            return contact;
        }

        /// <summary>
        /// Reverse mapping shared by the write and update paths. It builds a new record on this
        /// controller's dataBaseAccess and sets every column from the contact, including the key.
        /// </summary>
        private CrmContactosDataBase objectToObjectDataBase(CrmContacto contacto)
        {
            CrmContactosDataBase contactoDataBase = new CrmContactosDataBase(this.dataBaseAccess);

            contactoDataBase.setidcontacto(contacto.Codigo);
            contactoDataBase.setnombre(contacto.Nombre);
            contactoDataBase.setapellido1(contacto.Apellido1);
            contactoDataBase.setapellido2(contacto.Apellido2);
            contactoDataBase.setdepartamento(contacto.Departamento);
            contactoDataBase.setcargo(contacto.Cargo);
            contactoDataBase.settelefonofijo(contacto.Telefono);
            contactoDataBase.settelefonomovil(contacto.TelMovil);
            contactoDataBase.setmail(contacto.Mail);
            contactoDataBase.setfax(contacto.Fax);
            contactoDataBase.setweb(contacto.Web);
            contactoDataBase.setasistentenombre(contacto.NombreAsistente);
            contactoDataBase.setasistenteapellidos(contacto.ApelAsistente);
            contactoDataBase.setasistentetelefono(contacto.TelAsistente);
            contactoDataBase.setasistentemail(contacto.MailAsistente);
            contactoDataBase.setdireccion1(contacto.Direccion1);
            contactoDataBase.setcodigopostal1(contacto.CodPostal1);
            contactoDataBase.setdireccion2(contacto.Direccion2);
            contactoDataBase.setcodigopostal2(contacto.CodPostal2);
            contactoDataBase.setfechanacimiento(contacto.FechaNac);
            // An empty class, subclass, origin or language string maps to 0; otherwise the string
            // must parse as Int64. For example, "" gives 0, "17" gives 17 and "abc" throws
            // FormatException, which the callers wrap.
            long idContactoClase = contacto.Clase.Equals(String.Empty) ? 0 : Int64.Parse(contacto.Clase);
            contactoDataBase.setidcontactoclase1(idContactoClase);
            long idContactSubClase = contacto.SubClase.Equals(String.Empty) ? 0 : Int64.Parse(contacto.SubClase);
            contactoDataBase.setidcontactoclase1sub(idContactSubClase);
            long idOrigenDato = contacto.OrigenDato.Equals(String.Empty) ? 0 : Int64.Parse(contacto.OrigenDato);
            contactoDataBase.setidorigendato(idOrigenDato);
            // Activo is stored as "S" or "N", matching the exact "S" test used when reading it
            // back.
            contactoDataBase.setactivo(contacto.Activo == true ? "S" : "N");
            contactoDataBase.setusuario(contacto.Usuario);
            contactoDataBase.setfechaalta(contacto.FechaAlta);
            long idIdioma = contacto.IdIdioma.Equals(String.Empty) ? 0 : Int64.Parse(contacto.IdIdioma);
            contactoDataBase.setIdIdioma(idIdioma);

            return contactoDataBase;
        }
        #endregion

        #region Cargar atributos externos
        /// <summary>
        /// Fills display-only fields from lookups: town, province and country labels for both
        /// postal codes, class and subclass names, and the language name, then resets the contact
        /// to Unchanged. Labels use the pattern name plus bracketed code and are assigned only when
        /// the looked-up name is non-blank, so a blank name leaves the previous value in place.
        /// Callers invoke it after mapping the row because it reads CodPostal1, CodPostal2, Clase,
        /// SubClase and IdIdioma.
        /// </summary>
        private void readExternalAttributes(CrmContacto contacto)
        {
            CodigoPostalInfo info;

            #region CP1
            // The postal code is passed as a string under the key "CodigoPostal". CodigoPostal is
            // copied from the result whatever it holds, while the labels depend on non-blank
            // names.
            info = getInstance().readCodigoPostalInfo("CodigoPostal", contacto.CodPostal1.ToString());
            contacto.CodigoPostal = info.CodigoPostal;
            if (!info.Poblacion.Trim().Equals(String.Empty))
            {
                contacto.Poblacion = info.Poblacion;
                // For example, town "Lugo" with code "27001" gives the label "Lugo [27001]".
                contacto.Poblacion_CodigoPostal = info.Poblacion + " [" + info.CodigoPostal + "]";
            }

            if (!info.NomPais.Trim().Equals(String.Empty))
            {
                contacto.Pais_CodigoPais = info.NomPais + " [" + info.CodPais + "]";
            }

            if (!info.NomProvincia.Trim().Equals(String.Empty))
            {
                contacto.Provincia_CodigoProvincia = info.NomProvincia + " [" + info.CodProvincia + "]";
            }
            #endregion

            #region CP2
            // The same lookup for the second address writes to the ...2 fields, so the two
            // addresses keep separate labels.
            info = getInstance().readCodigoPostalInfo("CodigoPostal", contacto.CodPostal2.ToString());
            contacto.CodigoPostal2 = info.CodigoPostal;
            if (!info.Poblacion.Trim().Equals(String.Empty))
            {
                contacto.Poblacion2 = info.Poblacion;
                contacto.Poblacion_CodigoPostal2 = info.Poblacion + " [" + info.CodigoPostal + "]";
            }

            if (!info.NomPais.Trim().Equals(String.Empty))
            {
                contacto.Pais_CodigoPais2 = info.NomPais + " [" + info.CodPais + "]";
            }

            if (!info.NomProvincia.Trim().Equals(String.Empty))
            {
                contacto.Provincia_CodigoProvincia2 = info.NomProvincia + " [" + info.CodProvincia + "]";
            }
            #endregion

            #region Leemos los nombres de las clases
            // Both an empty string and "0" mean no class; "0" is what objectDataBaseToObject
            // produces for a zero id.
            if (!String.IsNullOrEmpty(contacto.Clase) && contacto.Clase != "0")
            {
                CrmContactosClase1 clase1 = readCrmContactosClase1(Int64.Parse(contacto.Clase));
                // The label uses the class's own Codigo; for example, name "Cliente" with code 3
                // gives "Cliente [3]".
                contacto.NombreClase = clase1.Nombre + " [" + clase1.Codigo + "]";
            }
            if (!String.IsNullOrEmpty(contacto.SubClase) && contacto.SubClase != "0")
            {
                // The subclass is keyed by the pair (Clase, SubClase), so a subclass name is
                // resolved only together with a parsable class code.
                CrmContactosClase1Sub clase1 = readCrmContactosClase1Sub(Int64.Parse(contacto.Clase), Int64.Parse(contacto.SubClase));
                contacto.NombreSubClase = clase1.Nombre + " [" + clase1.Codigo + "]";
            }
            #endregion

            #region Leemos el nombre del idioma
            if (!String.IsNullOrEmpty(contacto.IdIdioma) && contacto.IdIdioma != "0")
            {
                // Takes the first object of the language read result and uses its NombreCompuesto
                // as the display name.
                contacto.NombreIdioma = getInstance().ReadIdiomaById(Int64.Parse(contacto.IdIdioma)).Objects[0].NombreCompuesto;
            }

            #endregion

            // Reset last so none of the label assignments above leaves a freshly read contact
            // looking modified to its caller.
            contacto.PersistenceState = PersistenceStateEnum.Unchanged;
        }
        #endregion

        #region Validaciones
        /// <summary>
        /// Combines the contact's own IsValid with two collection rules. Every account link and
        /// note must pass IsValid, and at most one account link may have PrincipalCuenta set. No
        /// check stops early: all items are visited, and contacto.IsValid() runs last. For example,
        /// three links with two flagged principal give contador 2 and a false result even if every
        /// item is valid. Zero flagged links are allowed, and files and images are not checked.
        /// </summary>
        public Boolean isValidCrmContacto(CrmContacto contacto)
        {
            Boolean solution = true;
            //iteramos por las cuentas para ver si alguna es valida
            Int32 contador = 0;
            if (contacto.Cuentas != null)
            {
                foreach (CrmCuentasContactos cuenta in contacto.Cuentas)
                {
                    if (!cuenta.IsValid())
                    {
                        solution = false;
                    }

                    if (cuenta.PrincipalCuenta == true)
                    {
                        contador++;
                    }
                }
            }
            // The principal-account rule is applied after the loop, so the count covers every
            // link, including ones that failed their own IsValid.
            if (contador > 1)
            {
                solution = false;
            }

            //iteramos por las notas
            if (contacto.Notas != null)
            {
                foreach (CrmContactosNotas nota in contacto.Notas)
                {
                    if (!nota.IsValid())
                    {
                        solution = false;
                    }
                }
            }

            // contacto.IsValid() is evaluated even when a collection rule already failed;
            // GetBrokenRules is what the write and update paths then report in
            // InvalidObjectException.
            return contacto.IsValid() && solution;
        }


        #endregion

        #region Métodos Públicos CRUD Origen Dato
        public CrmOrigenDatos createCrmOrigenDatos()
        {
            return new CrmOrigenDatos();
        }

        /// <summary>
        /// Existence of a data origin by numeric id; failures are rewrapped as OrathorException
        /// like the contact checks.
        /// </summary>
        public Boolean existeCrmOrigenDatos(Int64 codigo)
        {
            try
            {
                CrmOrigenDatosDataBase dataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);
                dataBase.setidorigendato(codigo);
                return dataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// This overload checks by name instead of id; the record is not keyed first, so the name
        /// alone is passed to existsNombre.
        /// </summary>
        public Boolean existeCrmOrigenDatos(String nombre)
        {
            try
            {
                CrmOrigenDatosDataBase dataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);
                return dataBase.existsNombre(nombre);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no row has the id; this small table needs no external lookups, so the
        /// mapped object is returned directly.
        /// </summary>
        public CrmOrigenDatos readCrmOrigenDatos(Int64 codigo)
        {
            try
            {
                CrmOrigenDatosDataBase dataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);
                dataBase.setidorigendato(codigo);
                if (dataBase.read() == false)
                {
                    return null;
                }
                CrmOrigenDatos origenDatos = objectDataBaseToObject(dataBase);

                return origenDatos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// As in readCrmContactoByCodeDesc, the code is parsed with Int64.Parse, so a non-numeric
        /// code ends in a wrapped exception rather than null. Both the id and the name are set on
        /// the record before readByCodeDesc.
        /// </summary>
        public CrmOrigenDatos readCrmOrigenDatosByCodDesc(String codigo, String descripcion)
        {
            try
            {
                CrmOrigenDatosDataBase dataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);
                dataBase.setidorigendato(Int64.Parse(codigo));
                dataBase.setnombre(descripcion);
                if (dataBase.readByCodeDesc() == false)
                {
                    return null;
                }
                // Returns the mapped origin straight away; the mapper marks it Unchanged.
                return objectDataBaseToObject(dataBase); ;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// An object that fails IsValid is skipped: nothing is thrown and its PersistenceState
        /// stays as it was, so a caller that needs to know must test IsValid or the state itself.
        /// Otherwise one update runs in its own transaction.
        /// </summary>
        public void updateCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            try
            {
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmOrigenDatosDataBase OrigenDatosDataBase = objectToObjectDataBase(contacto);
                    OrigenDatosDataBase.update();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same shape as the update: no action on an invalid object, otherwise one insert in its
        /// own transaction. The id comes from the object itself, unlike contacts, whose id is drawn
        /// from a counter.
        /// </summary>
        public void writeCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            try
            {
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmOrigenDatosDataBase dataBase = objectToObjectDataBase(contacto);
                    dataBase.write();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes by id in its own transaction and marks the object deleted only after the commit.
        /// Only OrathorException is caught and rethrown as it is; other exceptions leave the method
        /// unwrapped.
        /// </summary>
        public void deleteCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOrigenDatosDataBase dataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);
                dataBase.setidorigendato(contacto.Codigo);
                dataBase.delete();
                getInstance().commitTransaction();
                contacto.setDeleted();
            }
            catch (OrathorException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cuenta el numero de OrigenDatos que existen
        /// </summary>
        public Int32 countCrmOrigenDatosByFiltroAndEstado(String searchText, Boolean activo)
        {
            try
            {
                CrmOrigenDatosDataBaseContainer container = new CrmOrigenDatosDataBaseContainer(this.dataBaseAccess);
                return container.countOrigenDatosbyFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }



        /// <summary>
        /// Lee los OrigenDatos activos
        /// </summary>
        public BusinessContainer<CrmOrigenDatos> readCrmOrigenDatosActivos()
        {
            try
            {
                CrmOrigenDatosDataBaseContainer container = new CrmOrigenDatosDataBaseContainer(this.dataBaseAccess);
                // Reuses the paginated query with an empty filter, the active flag true and the
                // bounds 0 and -1; the Clase1 and Clase1Sub active lists pass the same bounds.
                container.readOrigenDatosbyFiltroAndEstadoPagination(String.Empty, true, 0, -1);
                BusinessContainer<CrmOrigenDatos> solution = new BusinessContainer<CrmOrigenDatos>();
                foreach (CrmOrigenDatosDataBase dataBase in container)
                {
                    CrmOrigenDatos origenDatos = objectDataBaseToObject(dataBase);



                    solution.Add(origenDatos);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Lee los OrigenDatos activos que concuerden con el filtro con paginacion
        /// </summary>
        public BusinessContainer<CrmOrigenDatos> readCrmOrigenDatosPagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            try
            {
                CrmOrigenDatosDataBaseContainer container = new CrmOrigenDatosDataBaseContainer(this.dataBaseAccess);
                container.readOrigenDatosbyFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<CrmOrigenDatos> solution = new BusinessContainer<CrmOrigenDatos>();
                foreach (CrmOrigenDatosDataBase contactoDataBase in container)
                {
                    CrmOrigenDatos contacto = objectDataBaseToObject(contactoDataBase);
                    solution.Add(contacto);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Here Activo is true for anything but "N", the opposite default from the contact mapper:
        /// "S" and "X" both give true, and only "N" gives false.
        /// </summary>
        private CrmOrigenDatos objectDataBaseToObject(CrmOrigenDatosDataBase contactoDataBase)
        {
            CrmOrigenDatos origenDatos = new CrmOrigenDatos();
            origenDatos.Codigo = contactoDataBase.getidorigendato();
            origenDatos.Nombre = contactoDataBase.getnombre();
            origenDatos.Activo = contactoDataBase.getactivo().Equals("N") == false;

            origenDatos.PersistenceState = PersistenceStateEnum.Unchanged;

            return origenDatos;
        }

        /// <summary>
        /// Writes "S" or "N", which the mapper above reads back as true and false.
        /// </summary>
        private CrmOrigenDatosDataBase objectToObjectDataBase(CrmOrigenDatos contacto)
        {
            CrmOrigenDatosDataBase origenDatosDataBase = new CrmOrigenDatosDataBase(this.dataBaseAccess);

            origenDatosDataBase.setidorigendato(contacto.Codigo);
            origenDatosDataBase.setnombre(contacto.Nombre);
            origenDatosDataBase.setactivo(contacto.Activo == true ? "S" : "N");

            return origenDatosDataBase;
        }
        #endregion

        #region Métodos Públicos CRUD Clase1
        public CrmContactosClase1 createCrmContactosClase1()
        {
            return new CrmContactosClase1();
        }

        /// <summary>
        /// Existence of a class by its numeric id.
        /// </summary>
        public Boolean existeCrmContactosClase1(Int64 codigo)
        {
            try
            {
                CrmContactosClase1DataBase dataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(codigo);
                return dataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Name-only check for classes; no id is set on the record.
        /// </summary>
        public Boolean existeCrmContactosClase1(String nombre)
        {
            try
            {
                CrmContactosClase1DataBase dataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);
                return dataBase.existsNombre(nombre);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Returns null for an unknown id; readExternalAttributes calls this to build NombreClase.
        /// </summary>
        public CrmContactosClase1 readCrmContactosClase1(Int64 codigo)
        {
            try
            {
                CrmContactosClase1DataBase dataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(codigo);
                if (dataBase.read() == false)
                {
                    return null;
                }
                CrmContactosClase1 origenDatos = objectDataBaseToObject(dataBase);
                return origenDatos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// As with data origins, an invalid class is skipped without an error; a valid one is
        /// updated in its own transaction and then marked Unchanged.
        /// </summary>
        public void updateCrmContactosClase1(CrmContactosClase1 contacto)
        {
            try
            {
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmContactosClase1DataBase OrigenDatosDataBase = objectToObjectDataBase(contacto);
                    OrigenDatosDataBase.update();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Inserts a valid class in its own transaction with the id carried by the object; an
        /// invalid one is skipped without an error.
        /// </summary>
        public void writeCrmContactosClase1(CrmContactosClase1 contacto)
        {
            try
            {
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmContactosClase1DataBase dataBase = objectToObjectDataBase(contacto);
                    dataBase.write();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes by id and marks the object deleted after the commit; only OrathorException is
        /// caught, and it is rethrown unchanged.
        /// </summary>
        public void deleteCrmContactosClase1(CrmContactosClase1 contacto)
        {
            try
            {
                getInstance().beginTransaction();
                CrmContactosClase1DataBase dataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(contacto.Codigo);
                dataBase.delete();
                getInstance().commitTransaction();
                contacto.setDeleted();
            }
            catch (OrathorException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cuenta el numero de Clase1 que existen
        /// </summary>
        public Int32 countContactosClase1ByFiltroAndEstado(String searchText, Boolean activo)
        {
            // Count with the same search text and active flag as readContactosClase1Pagination.
            try
            {
                CrmContactosClase1DataBaseContainer container = new CrmContactosClase1DataBaseContainer(this.dataBaseAccess);
                return container.countClase1byFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee las Clase1 activos
        /// </summary>
        public BusinessContainer<CrmContactosClase1> readCrmClase1Activos()
        {
            try
            {
                CrmContactosClase1DataBaseContainer container = new CrmContactosClase1DataBaseContainer(this.dataBaseAccess);
                // Active classes come from the paginated query with an empty filter, true and the
                // bounds 0 and -1.
                container.readClase1byFiltroAndEstadoPagination(String.Empty, true, 0, -1);
                BusinessContainer<CrmContactosClase1> solution = new BusinessContainer<CrmContactosClase1>();
                foreach (CrmContactosClase1DataBase dataBase in container)
                {
                    CrmContactosClase1 origenDatos = objectDataBaseToObject(dataBase);

                    solution.Add(origenDatos);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee los Clase1 activos que concuerden con el filtro con paginacion
        /// </summary>
        public BusinessContainer<CrmContactosClase1> readContactosClase1Pagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            try
            {
                CrmContactosClase1DataBaseContainer container = new CrmContactosClase1DataBaseContainer(this.dataBaseAccess);
                // The filter, flag and bounds are passed straight to the container; the list keeps
                // the container's order.
                container.readClase1byFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<CrmContactosClase1> solution = new BusinessContainer<CrmContactosClase1>();
                foreach (CrmContactosClase1DataBase contactoDataBase in container)
                {
                    CrmContactosClase1 contacto = objectDataBaseToObject(contactoDataBase);
                    solution.Add(contacto);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public CrmContactosClase1 readCrmContactosClase1ByCodDesc(String codigo, String descripcion)
        {
            try
            {
                CrmContactosClase1DataBase dataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);
                // A non-numeric code makes Int64.Parse throw, which is wrapped below instead of
                // producing null.
                dataBase.setidcontactoclase1(Int64.Parse(codigo));
                dataBase.setnombre(descripcion);
                if (dataBase.readByCodeDesc() == false)
                {
                    return null;
                }
                return objectDataBaseToObject(dataBase);

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Activo follows the same rule as data origins: only "N" gives false.
        /// </summary>
        private CrmContactosClase1 objectDataBaseToObject(CrmContactosClase1DataBase contactoDataBase)
        {
            CrmContactosClase1 origenDatos = new CrmContactosClase1();
            origenDatos.Codigo = contactoDataBase.getidcontactoclase1();
            origenDatos.Nombre = contactoDataBase.getnombre();
            origenDatos.Activo = contactoDataBase.getactivo().Equals("N") == false;
            origenDatos.PersistenceState = PersistenceStateEnum.Unchanged;

            return origenDatos;
        }

        /// <summary>
        /// Only id, name and the "S"/"N" active flag are mapped.
        /// </summary>
        private CrmContactosClase1DataBase objectToObjectDataBase(CrmContactosClase1 contacto)
        {
            CrmContactosClase1DataBase origenDatosDataBase = new CrmContactosClase1DataBase(this.dataBaseAccess);

            origenDatosDataBase.setidcontactoclase1(contacto.Codigo);
            origenDatosDataBase.setnombre(contacto.Nombre);
            origenDatosDataBase.setactivo(contacto.Activo == true ? "S" : "N");

            return origenDatosDataBase;
        }
        #endregion

        #region Métodos Públicos CRUD Clase1Sub
        public CrmContactosClase1Sub createCrmContactosClase1Sub()
        {
            return new CrmContactosClase1Sub();
        }

        /// <summary>
        /// A subclass is identified by the pair (class id, subclass id); both are set on the record
        /// before exists().
        /// </summary>
        public Boolean existeCrmContactosClase1Sub(Int64 codigoClase, Int64 codigo)
        {
            try
            {
                CrmContactosClase1SubDataBase dataBase = new CrmContactosClase1SubDataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(codigoClase);
                dataBase.setidcontactoclase1sub(codigo);
                return dataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// The class id is set on the record before the name check, so the lookup has the class as
        /// well as the name.
        /// </summary>
        public Boolean existeCrmContactosClase1Sub(Int64 codigoClase, String nombre)
        {
            try
            {
                CrmContactosClase1SubDataBase dataBase = new CrmContactosClase1SubDataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(codigoClase);
                return dataBase.existsNombre(nombre);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when the pair (class, subclass) has no row; readExternalAttributes uses
        /// this for NombreSubClase.
        /// </summary>
        public CrmContactosClase1Sub readCrmContactosClase1Sub(Int64 codigoClase, Int64 codigo)
        {
            try
            {
                CrmContactosClase1SubDataBase dataBase = new CrmContactosClase1SubDataBase(this.dataBaseAccess);
                dataBase.setidcontactoclase1(codigoClase);
                dataBase.setidcontactoclase1sub(codigo);
                if (dataBase.read() == false)
                {
                    return null;
                }
                CrmContactosClase1Sub origenDatos = objectDataBaseToObject(dataBase);
                return origenDatos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public void updateCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            try
            {
                // An invalid subclass is skipped without an error; a valid one is updated by its
                // (CodigoClase, Codigo) pair in its own transaction.
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmContactosClase1SubDataBase OrigenDatosDataBase = objectToObjectDataBase(contacto);
                    OrigenDatosDataBase.update();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void writeCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            try
            {
                // Inserts a valid subclass under the class and subclass ids it carries; an invalid
                // one is skipped without an error.
                if (contacto.IsValid() == true)
                {
                    getInstance().beginTransaction();
                    CrmContactosClase1SubDataBase dataBase = objectToObjectDataBase(contacto);
                    dataBase.write();
                    getInstance().commitTransaction();
                    contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            try
            {
                getInstance().beginTransaction();
                CrmContactosClase1SubDataBase dataBase = new CrmContactosClase1SubDataBase(this.dataBaseAccess);
                // Both key parts are set, so only the subclass under that class is deleted; only
                // OrathorException is caught, and it is rethrown unchanged.
                dataBase.setidcontactoclase1(contacto.CodigoClase);
                dataBase.setidcontactoclase1sub(contacto.Codigo);
                dataBase.delete();
                getInstance().commitTransaction();
                contacto.setDeleted();
            }
            catch (OrathorException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cuenta el numero de Clase1Sub que existen
        /// </summary>
        public Int32 countContactosClase1SubByFiltroAndEstado(String searchText, Int64 clase1, Boolean activo)
        {
            try
            {
                CrmContactosClase1SubDataBaseContainer container = new CrmContactosClase1SubDataBaseContainer(this.dataBaseAccess);
                // The count is limited to one class, so the clase1 id must match the class whose
                // subclasses are being listed.
                return container.countClase1SubFiltroAndEstado(searchText, clase1, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee las Clase1Sub activos
        /// </summary>
        public BusinessContainer<CrmContactosClase1Sub> readCrmClase1SubActivos(Int64 clase1)
        {
            try
            {
                CrmContactosClase1SubDataBaseContainer container = new CrmContactosClase1SubDataBaseContainer(this.dataBaseAccess);
                // Active subclasses of one class come from the paginated query with an empty
                // filter, true and the bounds 0 and -1.
                container.readClase1SubPagination(String.Empty, clase1, true, 0, -1);
                BusinessContainer<CrmContactosClase1Sub> solution = new BusinessContainer<CrmContactosClase1Sub>();
                foreach (CrmContactosClase1SubDataBase dataBase in container)
                {
                    CrmContactosClase1Sub origenDatos = objectDataBaseToObject(dataBase);

                    solution.Add(origenDatos);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Lee los Clase1Sub activos que concuerden con el filtro con paginacion
        /// </summary>
        public BusinessContainer<CrmContactosClase1Sub> readContactosClase1SubPagination(String searchText, Int64 clase1, Boolean activo, Int32 begin, Int32 end)
        {
            try
            {
                CrmContactosClase1SubDataBaseContainer container = new CrmContactosClase1SubDataBaseContainer(this.dataBaseAccess);
                // The search text, class id, flag and bounds are passed straight through; the
                // container decides the page.
                container.readClase1SubPagination(searchText, clase1, activo, begin, end);
                BusinessContainer<CrmContactosClase1Sub> solution = new BusinessContainer<CrmContactosClase1Sub>();
                foreach (CrmContactosClase1SubDataBase contactoDataBase in container)
                {
                    CrmContactosClase1Sub contacto = objectDataBaseToObject(contactoDataBase);
                    solution.Add(contacto);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Maps both key parts and the name; Activo is false only for "N".
        /// </summary>
        private CrmContactosClase1Sub objectDataBaseToObject(CrmContactosClase1SubDataBase contactoDataBase)
        {
            CrmContactosClase1Sub origenDatos = new CrmContactosClase1Sub();
            origenDatos.CodigoClase = contactoDataBase.getidcontactoclase1();
            origenDatos.Codigo = contactoDataBase.getidcontactoclase1sub();
            origenDatos.Nombre = contactoDataBase.getnombre();
            origenDatos.Activo = contactoDataBase.getactivo().Equals("N") == false;

            origenDatos.PersistenceState = PersistenceStateEnum.Unchanged;

            return origenDatos;
        }

        /// <summary>
        /// The class id must be set on the object, since it is the first part of the key written
        /// here.
        /// </summary>
        private CrmContactosClase1SubDataBase objectToObjectDataBase(CrmContactosClase1Sub contacto)
        {
            CrmContactosClase1SubDataBase origenDatosDataBase = new CrmContactosClase1SubDataBase(this.dataBaseAccess);
            origenDatosDataBase.setidcontactoclase1(contacto.CodigoClase);
            origenDatosDataBase.setidcontactoclase1sub(contacto.Codigo);
            origenDatosDataBase.setnombre(contacto.Nombre);
            origenDatosDataBase.setactivo(contacto.Activo == true ? "S" : "N");
            return origenDatosDataBase;
        }
        #endregion

        #region Métodos Publicos Notas
        /// <summary>
        /// Reads a contact's notes and adds each author's name by looking up the Usuario stored on
        /// the note; a missing user gives an empty UsuarioNombre. setUnchanged runs after that
        /// assignment, so each note reaches the caller unmodified. readCrmContacto and
        /// readCrmContactoConImagenPorDefecto both use it.
        /// </summary>
        public BusinessContainer<CrmContactosNotas> readNotasByContacto(Int64 idontacto)
        {
            try
            {
                CrmContactosNotasDataBaseContainer notas = new CrmContactosNotasDataBaseContainer(this.dataBaseAccess);
                notas.readNotasByIdContacto(idontacto);
                BusinessContainer<CrmContactosNotas> solution = new BusinessContainer<CrmContactosNotas>();
                foreach (CrmContactosNotasDataBase nota in notas)
                {
                    CrmContactosNotas crmNota = objectDataBaseToObject(nota);
                    UsuarioBCtl usuario = getInstance().readUsuarioBCtl(crmNota.Usuario);
                    // A non-null lookup result is cast directly to Usuario to read Nombre; a null
                    // result gives String.Empty.
                    crmNota.UsuarioNombre = usuario != null ? ((Usuario)usuario).Nombre : String.Empty;
                    crmNota.setUnchanged();
                    solution.Add(crmNota);
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #region Métodos Privados - Notas

        /// <summary>
        /// Deletes one note by its (IdContacto, IdNota) key. Like the other note helpers, it opens
        /// no transaction but rolls back the caller's one before rethrowing, so a failed note
        /// operation ends the whole contact save.
        /// </summary>
        private void deleteCrmContactosNotasInternal(CrmContactosNotas nota)
        {
            try
            {
                CrmContactosNotasDataBase crmContactosNotasDataBase = objectToObjectDataBase(nota);
                crmContactosNotasDataBase.setidcontacto(nota.IdContacto);
                crmContactosNotasDataBase.setidnota(nota.IdNota);
                crmContactosNotasDataBase.delete();

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes all notes of one contact in a single call, keyed only by the contact id;
        /// deleteCrmContacto calls it before removing the contact row.
        /// </summary>
        private void deleteCrmContactosNotasInternal(Int64 idcontacto)
        {
            try
            {
                CrmContactosNotasDataBase dataBase = new CrmContactosNotasDataBase(this.dataBaseAccess);
                dataBase.setidcontacto(idcontacto);
                dataBase.deleteByContacto();

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        private void updateCrmContactosNotasInternal(CrmContactosNotas nota)
        {
            try
            {
                // An invalid note is skipped without raising anything, and the parent update still
                // commits.
                if (nota.IsValid() == true)
                {
                    CrmContactosNotasDataBase crmContactosNotasDataBase = objectToObjectDataBase(nota);
                    //forzamos que cuando lo escribimos hace al insert con el mismo codigo 
                    //que el original, si no hubiese que machacar la clave que venía antes
                    //de modificar
                    crmContactosNotasDataBase.setidcontacto(nota.IdContacto);
                    crmContactosNotasDataBase.setidnota(nota.IdNota);
                    crmContactosNotasDataBase.update();
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        private void writeCrmContactosNotasInternal(CrmContactosNotas nota)
        {
            try
            {
                // Invalid notes are skipped here too. No id is generated in this method, so the
                // note is inserted with whatever IdContacto and IdNota it carries.
                if (nota.IsValid() == true)
                {
                    CrmContactosNotasDataBase crmContactosNotasDataBase = objectToObjectDataBase(nota);
                    crmContactosNotasDataBase.write();
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Marked Unchanged. UsuarioNombre is not set here; only readNotasByContacto adds it.
        /// </summary>
        private CrmContactosNotas objectDataBaseToObject(CrmContactosNotasDataBase notaDataBase)
        {
            CrmContactosNotas nota = new CrmContactosNotas();

            nota.IdContacto = notaDataBase.getidcontacto();
            nota.IdNota = notaDataBase.getidnota();
            nota.Fecha = notaDataBase.getfecha();
            nota.Usuario = notaDataBase.getusuario();
            nota.Nota = notaDataBase.getnota();

            nota.PersistenceState = PersistenceStateEnum.Unchanged;
            return nota;
        }

        /// <summary>
        /// The note's key, text, author and date are copied onto a new record on this controller's
        /// dataBaseAccess.
        /// </summary>
        private CrmContactosNotasDataBase objectToObjectDataBase(CrmContactosNotas nota)
        {
            CrmContactosNotasDataBase notaDataBase = new CrmContactosNotasDataBase(this.dataBaseAccess);

            notaDataBase.setidcontacto(nota.IdContacto);
            notaDataBase.setidnota(nota.IdNota);
            notaDataBase.setnota(nota.Nota);
            notaDataBase.setusuario(nota.Usuario);
            notaDataBase.setfecha(nota.Fecha);

            return notaDataBase;
        }


        #endregion

        #region Producto: metodos públicos             
        public CrmProducto createCrmProducto()
        {
            return new CrmProducto();
        }

        public CrmProductoContainer createCrmProductoContainer()
        {
            return new CrmProductoContainer();
        }

        /// <summary>
        /// Products are keyed by the string code sCodProducto.
        /// </summary>
        public Boolean existsCrmProducto(String sCodProducto)
        {
            try
            {
                Net14ProductoDataBase net14ProductoDataBase = new Net14ProductoDataBase(this.dataBaseAccess);
                net14ProductoDataBase.setsCodProducto(sCodProducto);
                return net14ProductoDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no product has the code; otherwise only code and description are
        /// mapped.
        /// </summary>
        public CrmProducto readCrmProducto(String sCodProducto)
        {
            try
            {
                Net14ProductoDataBase net14ProductoDataBase = new Net14ProductoDataBase(this.dataBaseAccess);
                net14ProductoDataBase.setsCodProducto(sCodProducto);
                if (net14ProductoDataBase.read() == false)
                {
                    return null;
                }
                CrmProducto crmProducto = objectDataBaseToObject(net14ProductoDataBase);
                return crmProducto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Product validity is just the product's own IsValid, with no collection rules as for
        /// contacts.
        /// </summary>
        public Boolean isValidCrmProducto(CrmProducto crmProducto)
        {
            return crmProducto.IsValid();
        }

        
        public void updateCrmProducto(CrmProducto crmProducto)
        {
            // Unlike updateCrmContacto, an invalid product causes no update and no exception.
            if (isValidCrmProducto(crmProducto) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14ProductoDataBase net14ProductoDataBase = objectToObjectDataBase(crmProducto);
                    net14ProductoDataBase.update();
                    getInstance().commitTransaction();
                    crmProducto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void writeCrmProducto(CrmProducto crmProducto)
        {
            // An invalid product is likewise not inserted, and nothing is thrown; a valid one is
            // written in its own transaction and marked Unchanged.
            if (isValidCrmProducto(crmProducto) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14ProductoDataBase net14ProductoDataBase = objectToObjectDataBase(crmProducto);
                    net14ProductoDataBase.write();
                    getInstance().commitTransaction();
                    crmProducto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void deleteCrmProducto(String sCodProducto)
        {
            try
            {
                getInstance().beginTransaction();
                Net14ProductoDataBase net14ProductoDataBase = new Net14ProductoDataBase(this.dataBaseAccess);
                net14ProductoDataBase.setsCodProducto(sCodProducto);
                net14ProductoDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // PropagateToUI on the persistence exception decides the ActionOnCatch passed on:
                // THROW_BUSINESS_EXCEPTION when it is set, THROW_ORATHOR_EXCEPTION otherwise.
                // Other exceptions get the default two-argument wrapper.
                ActionOnCatch action = e.PropagateToUI == true ? ActionOnCatch.THROW_BUSINESS_EXCEPTION : ActionOnCatch.THROW_ORATHOR_EXCEPTION;
                throw new OrathorException(e.Message, e, action);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Genera un vector de campos a devolver en un listado de productos cuyos nombres comienzan con los 
        /// caracteres recibidos como parámetros de entrada.
        /// </summary>
        /// <param name="sSearch">Caracteres con los que han de comenzar los productos a devolver.</param>
        /// <param name="rows">Producto. 68:N -> Nombre / 69:T -> Descripcion / 'N' -> nombre completo / cualquier otra cosa -> busca en ambos </param>
        /// <returns>Vector de productos</returns>
        public String[][] getCrmProductosByDesc(String sSearch, Int32 rows)
        {
            try
            {
                Net14ProductoDataBaseContainer container = new Net14ProductoDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(sSearch, rows);
                // The outer array is sized from container.Count and filled in iteration order,
                // each row holding [code, description]; for example, two matches give two rows of
                // two strings each, and no match gives an empty array.
                String[][] solution = new String[container.Count][];
                Int32 idx = 0;
                foreach (Net14ProductoDataBase dataBase in container)
                {
                    String[] fila = new String[2];
                    fila[0] = dataBase.getsCodProducto();
                    fila[1] = dataBase.getsDescripcion();

                    solution[idx] = fila;
                    idx++;
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same query as getCrmProductosByDesc, returned as CrmProducto objects instead of string
        /// pairs.
        /// </summary>
        public CrmProductoContainer readCrmProductosByDesc(String sSearch, Int32 rows)
        {
            try
            {
                Net14ProductoDataBaseContainer net14ProductoDataBaseContainer = new Net14ProductoDataBaseContainer(this.dataBaseAccess);
                net14ProductoDataBaseContainer.readByDesc(sSearch, rows);
                CrmProductoContainer crmProductoContainer = createCrmProductoContainer();
                
                foreach(Net14ProductoDataBase net14ProductoDataBase in net14ProductoDataBaseContainer)
                {
                    crmProductoContainer.Add(objectDataBaseToObject(net14ProductoDataBase));
                }
                return crmProductoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #region Producto: métodos privados
        /// <summary>
        /// Only code and description are mapped, and PersistenceState is not set, unlike in the
        /// contact mappers.
        /// </summary>
        private CrmProducto objectDataBaseToObject(Net14ProductoDataBase net14ProductoDataBase)
        {
            CrmProducto crmProducto = new CrmProducto();
            crmProducto.CodProducto = net14ProductoDataBase.getsCodProducto();
            crmProducto.Descripcion = net14ProductoDataBase.getsDescripcion();

            return crmProducto;
        }

        private Net14ProductoDataBase objectToObjectDataBase(CrmProducto crmProducto)
        {
            Net14ProductoDataBase net14ProductoDataBase = new Net14ProductoDataBase(this.dataBaseAccess);
            net14ProductoDataBase.setsCodProducto(crmProducto.CodProducto);
            net14ProductoDataBase.setsDescripcion(crmProducto.Descripcion);

            return net14ProductoDataBase;
        }
        #endregion

        #region CrmTipoContacto: metodos públicos
        public CrmTipoContacto createCrmTipoContacto()
        {
            return new CrmTipoContacto();
        }

        public CrmTipoContactoContainer createCrmTipoContactoContainer()
        {
            return new CrmTipoContactoContainer();
        }

        /// <summary>
        /// Contact types are keyed by the string code CodTipoContacto.
        /// </summary>
        public Boolean existsCrmTipoContacto(String codTipoContacto)
        {
            try
            {
                Net14TipoContactoDataBase net14TipoContactoDataBase = new Net14TipoContactoDataBase(this.dataBaseAccess);
                net14TipoContactoDataBase.setCodTipoContacto(codTipoContacto);
                return net14TipoContactoDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when the code has no row.
        /// </summary>
        public CrmTipoContacto readCrmTipoContacto(String codTipoContacto)
        {
            try
            {
                Net14TipoContactoDataBase net14TipoContactoDataBase = new Net14TipoContactoDataBase(this.dataBaseAccess);
                net14TipoContactoDataBase.setCodTipoContacto(codTipoContacto);
                if (net14TipoContactoDataBase.read() == false)
                {
                    return null;
                }
                CrmTipoContacto crmTipoContacto = objectDataBaseToObject(net14TipoContactoDataBase);
                return crmTipoContacto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public String[][] getCrmTipoContactoByDesc(String searchText, Int32 rows)
        {
            try
            {
                Net14TipoContactoDataBaseContainer container = new Net14TipoContactoDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);
                // Same layout as the product list: one [code, description] row per match, sized by
                // container.Count.
                String[][] solution = new String[container.Count][];

                Int32 idx = 0;
                foreach (Net14TipoContactoDataBase dataBase in container)
                {
                    String[] fila = new String[2];
                    fila[0] = dataBase.getCodTipoContacto();
                    fila[1] = dataBase.getDescripcion();

                    solution[idx] = fila;
                    idx++;
                }
                return solution;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same query as getCrmTipoContactoByDesc, returned as CrmTipoContacto objects.
        /// </summary>
        public CrmTipoContactoContainer readCrmTiposContactoByDesc(String searchText, Int32 rows)
        {
            try
            {
                Net14TipoContactoDataBaseContainer net14TipoContactoDataBaseContainer = new Net14TipoContactoDataBaseContainer(this.dataBaseAccess);
                net14TipoContactoDataBaseContainer.readByDesc(searchText, rows);
                CrmTipoContactoContainer crmTipoContactoContainer = createCrmTipoContactoContainer();

                foreach (Net14TipoContactoDataBase dataBase in net14TipoContactoDataBaseContainer)
                {
                    crmTipoContactoContainer.Add(objectDataBaseToObject(dataBase));
                }
                return crmTipoContactoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public Boolean isValidCrmTipoContacto(CrmTipoContacto crmTipoContacto)
        {
            return crmTipoContacto.IsValid();
        }

        public void updateCrmTipoContacto(CrmTipoContacto crmTipoContacto)
        {
            // An invalid contact type causes no update and no exception.
            if (isValidCrmTipoContacto(crmTipoContacto) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14TipoContactoDataBase net14TipoContactoDataBase = objectToObjectDataBase(crmTipoContacto);
                    net14TipoContactoDataBase.update();
                    getInstance().commitTransaction();
                    crmTipoContacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void writeCrmTipoContacto(CrmTipoContacto crmTipoContacto)
        {
            if (isValidCrmTipoContacto(crmTipoContacto) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14TipoContactoDataBase net14TipoContactoDataBase = objectToObjectDataBase(crmTipoContacto);
                    net14TipoContactoDataBase.write();
                    getInstance().commitTransaction();
                    crmTipoContacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch action = e.PropagateToUI == true ? ActionOnCatch.THROW_BUSINESS_EXCEPTION : ActionOnCatch.THROW_ORATHOR_EXCEPTION;
                    // When the persistence layer flags the error for the UI, the message is also
                    // attached to the object as an external error on CodTipoContacto before the
                    // throw, so it travels with the object as well as with the exception.
                    if (e.PropagateToUI)
                    {
                        crmTipoContacto.AddExternalError("CodTipoContacto", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void deleteCrmTipoContacto(String codTipoContacto)
        {
            try
            {
                getInstance().beginTransaction();
                Net14TipoContactoDataBase net14TipoContactoDataBase = new Net14TipoContactoDataBase(this.dataBaseAccess);
                net14TipoContactoDataBase.setCodTipoContacto(codTipoContacto);
                net14TipoContactoDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // As in deleteCrmProducto, PropagateToUI chooses between THROW_BUSINESS_EXCEPTION
                // and THROW_ORATHOR_EXCEPTION.
                ActionOnCatch action = e.PropagateToUI == true ? ActionOnCatch.THROW_BUSINESS_EXCEPTION : ActionOnCatch.THROW_ORATHOR_EXCEPTION;
                throw new OrathorException(e.Message, e, action);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region CrmTipoContacto: métodos privados
        /// <summary>
        /// Maps code and description only; PersistenceState keeps the constructor's value.
        /// </summary>
        private CrmTipoContacto objectDataBaseToObject(Net14TipoContactoDataBase net14TipoContactoDataBase)
        {
            CrmTipoContacto crmTipoContacto = new CrmTipoContacto();
            crmTipoContacto.CodTipoContacto = net14TipoContactoDataBase.getCodTipoContacto();
            crmTipoContacto.Descripcion = net14TipoContactoDataBase.getDescripcion();

            return crmTipoContacto;
        }

        private Net14TipoContactoDataBase objectToObjectDataBase(CrmTipoContacto crmTipoContacto)
        {
            Net14TipoContactoDataBase net14TipoContactoDataBase = new Net14TipoContactoDataBase(this.dataBaseAccess);
            net14TipoContactoDataBase.setCodTipoContacto(crmTipoContacto.CodTipoContacto);
            net14TipoContactoDataBase.setDescripcion(crmTipoContacto.Descripcion);

            return net14TipoContactoDataBase;
        }
        #endregion

        #region Métodos Publicos CrmCampana

        public CrmCampana createCrmCampana()
        {
            return new CrmCampana();
        }

        public CrmCampanaContainer createCrmCampanaContainer()
        {
            return new CrmCampanaContainer();
        }

        /// <summary>
        /// Campaigns are keyed by a Decimal code.
        /// </summary>
        public Boolean existsCrmCampana(Decimal codCampana)
        {
            try
            {
                Net14CampanyaDataBase net14CampanyaDataBase = new Net14CampanyaDataBase(this.dataBaseAccess);
                net14CampanyaDataBase.setCodCampanya(codCampana);
                return net14CampanyaDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no campaign has the code.
        /// </summary>
        public CrmCampana readCrmCampana(Decimal codCampana)
        {
            try
            {
                Net14CampanyaDataBase net14CampanyaDataBase = new Net14CampanyaDataBase(this.dataBaseAccess);
                net14CampanyaDataBase.setCodCampanya(codCampana);
                if (net14CampanyaDataBase.read() == false)
                {
                    return null;
                }
                CrmCampana crmCampana = objectDataBaseToObject(net14CampanyaDataBase);
                return crmCampana;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public Boolean isValidCrmCampana(CrmCampana crmCampana)
        {
            return crmCampana.IsValid();
        }

        public void updateCrmCampana(CrmCampana crmCampana)
        {
            // An invalid campaign causes no update and no exception.
            if (isValidCrmCampana(crmCampana) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14CampanyaDataBase net14CampanyaDataBase = objectToObjectDataBase(crmCampana);
                    net14CampanyaDataBase.update();
                    getInstance().commitTransaction();
                    crmCampana.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void writeCrmCampana(CrmCampana crmCampana)
        {
            if (isValidCrmCampana(crmCampana) == true)
            {
                try
                {
                    getInstance().beginTransaction();
                    Net14CampanyaDataBase net14CampanyaDataBase = objectToObjectDataBase(crmCampana);
                    net14CampanyaDataBase.write();
                    getInstance().commitTransaction();
                    crmCampana.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch action = e.PropagateToUI == true ? ActionOnCatch.THROW_BUSINESS_EXCEPTION : ActionOnCatch.THROW_ORATHOR_EXCEPTION;
                    // With PropagateToUI set, the message is attached to the campaign under
                    // "Codigo" before the exception carrying THROW_BUSINESS_EXCEPTION is thrown.
                    if (e.PropagateToUI)
                    {
                        crmCampana.AddExternalError("Codigo", e.Message);
                    }

                    throw new OrathorException(e.Message, e, action);
                }
                catch (System.Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Unlike the product and contact-type deletes, there is no PropagateToUI handling here;
        /// each persistence failure becomes a plain OrathorException.
        /// </summary>
        public void deleteCrmCampana(Decimal codCampana)
        {
            try
            {
                getInstance().beginTransaction();
                Net14CampanyaDataBase net14CampanyaDataBase = new Net14CampanyaDataBase(this.dataBaseAccess);
                net14CampanyaDataBase.setCodCampanya(codCampana);
                net14CampanyaDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #region CrmCampana: métodos privados
        /// <summary>
        /// Copies code, description, dates and state; PersistenceState keeps the constructor's
        /// value.
        /// </summary>
        private CrmCampana objectDataBaseToObject(Net14CampanyaDataBase net14CampanyaDataBase)
        {
            CrmCampana crmCampana = new CrmCampana();
            crmCampana.CodCampana = net14CampanyaDataBase.getCodCampanya();
            crmCampana.Descripcion = net14CampanyaDataBase.getDescripcion();
            crmCampana.FechaInicio = net14CampanyaDataBase.getFechaInicio();
            crmCampana.FechaFin = net14CampanyaDataBase.getFechaFin();
            crmCampana.Estado = net14CampanyaDataBase.getEstado();

            return crmCampana;
        }

        private Net14CampanyaDataBase objectToObjectDataBase(CrmCampana crmCampana)
        {
            Net14CampanyaDataBase net14CampanyaDataBase = new Net14CampanyaDataBase(this.dataBaseAccess);
            net14CampanyaDataBase.setCodCampanya(crmCampana.CodCampana);
            net14CampanyaDataBase.setDescripcion(crmCampana.Descripcion);
            net14CampanyaDataBase.setFechaInicio(crmCampana.FechaInicio);
            net14CampanyaDataBase.setFechaFin(crmCampana.FechaFin);
            net14CampanyaDataBase.setEstado(crmCampana.Estado);

            return net14CampanyaDataBase;
        }
        #endregion

        #region Informes
        /// <summary>
        /// Cuenta numero de contactos para el informe estadistico de contactos. El número puede ser -1 si hay demasiados.
        /// </summary>
        public Int32 CountCRMInformesContactos(List<String> lista, List<DateTime> listaFechas)
        {
            // The list of strings and the list of dates are passed through untouched; their
            // meaning is set by the container's query.
            try
            {
                CrmContactosDataBaseContainer container = new CrmContactosDataBaseContainer(this.dataBaseAccess);
                return container.CountCRMInformesContactos(lista, listaFechas);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee contactos para el informe estadistico de contactos, tiene paginación
        /// </summary>
        public BusinessReadResult<CrmContacto> ReadCRMInformesContactos(List<String> lista, List<DateTime> listaFechas, Int32 begin, Int32 end)
        {
            BusinessReadResult<CrmContacto> solution;
            // Unlike most methods here, failures do not throw: the catch returns a failed
            // BusinessReadResult with a translated message.
            try
            {
                solution = new BusinessReadResult<CrmContacto>();
                CrmContactosDataBaseContainer container = new CrmContactosDataBaseContainer(this.dataBaseAccess);
                container.ReadCRMInformesContactos(lista, listaFechas, begin, end);
                // Count is set from the container after this paged read, so it reflects the rows
                // held for this page; CountCRMInformesContactos provides the overall figure.
                solution.Count = container.Count;
                foreach (CrmContactosDataBase contactoDataBase in container)
                {
                    
                    CrmContacto contacto = objectDataBaseToObject(contactoDataBase);
                    //intentamos coger la cuenta principal, si no hay una definida cogemos la que haya
                    CrmCuentasContactos cuenta = getInstance().readCrmCuentaPrincipalByContacto(contacto.Codigo);
                    // A principal account wins. Otherwise exactly one linked account fills
                    // IdCuentaActiva and NombreCuentaUnica, and with zero or several links no
                    // account is shown; for example, two non-principal links leave both fields
                    // unset.
                    if (cuenta != null)
                    {
                        contacto.IdCuentaActiva = cuenta.IdCuenta;
                        contacto.NombreCuentaActiva = cuenta.NombreCuenta;                        
                        contacto.NombreCuentaUnica = cuenta.NombreCuenta;
                    }
                    else
                    {
                        BusinessContainer<CrmCuentasContactos> cuentas = getInstance().readCuentasByContacto(contacto.Codigo);
                        if (cuentas.Count == 1)
                        {
                            contacto.IdCuentaActiva = cuentas[0].IdCuenta;
                            contacto.NombreCuentaUnica = cuentas[0].NombreCuenta;
                        }
                    }
                    
                    // As in readCrmContactoConImagenPorDefecto, Usuario is replaced by the user's
                    // Nombre.
                    contacto.Usuario = (getInstance().readUsuarioBCtl(contacto.Usuario) as Usuario).Nombre;
                    
                    // Runs per row, so each contact adds the account reads, the user read and the
                    // postal, class and language lookups on top of the paged query.
                    readExternalAttributes(contacto);
                    solution.Objects.Add(contacto);
                }
                solution.IsSuccess = true;
                return solution;
            }
            catch (System.Exception e)
            {
                // Any exception, including one from a single row's lookups, discards the rows
                // gathered so far and returns only the error result.
                solution = BusinessResultHelper<CrmContacto>.GetBusinessReadResult(
                commonAttributes.Translator.Translate("Los registros no pudieron leerse, ocurrió un error interno"),
                commonAttributes.UserCode,
                dataBaseAccess.ConnectionString,
                e);
            }
            return solution;
        }
        #endregion
        #endregion
	}
}

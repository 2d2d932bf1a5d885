/*
 * Validates cost imputations against a work and stores two kinds of child data of a work: numbered
 * document lines and attached files. Document lines and files follow one pattern: a business
 * object is copied into a database record (Obras3DataBase or Net12ObrasArchivosDataBase), the
 * record runs exists, read, write, update, delete or Lock, and rows read back become business
 * objects marked Stored. The public write, update and delete methods wrap the record call in a
 * transaction obtained through getInstance(). The ...Internal variants open no transaction of
 * their own and leave that to the caller. Methods that catch errors rethrow them as
 * OrathorException around the original, and image files also reach an external image service after
 * commit, using the GoogleId that readObraBCtlBase returns for the work.
 */
namespace VelvoRia.Core.PresupuestosObra
{
    using System;
    using System.Collections.Generic;
    using VelvoRia.Core.PresupuestosObra.Obras;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.PresupuestosObra.Obras;
    using VelvoRia.Core.Util;
    using VelvoRia.Utils.Enums;

    /// <summary>
    /// Obra controller.
    /// </summary>
    internal partial class ObraController : BaseController
    {
        /// <summary>
        /// Validar imputacion de la obra.
        /// </summary>
        /// <param name="obra">Obra.</param>
        /// <param name="presup">Presupuesto a validar.</param>
        /// <param name="capitulo">Capitulo.</param>
        /// <param name="descomp">Descomp.</param>
        /// <param name="contrato">Contrato.</param>
        /// <param name="unitario">Unitario.</param>
        /// <returns>Si validó correctamente.</returns>
        public bool validarImputacionObra(Obra obra, String presup, String capitulo, String descomp, int contrato, String unitario)
        {
            // Each key part is trimmed only when it is non-empty, so a null stays null and an
            // empty string stays empty. The lookups and the unitario comparison below receive the
            // trimmed values, so padding such as " 01 " matches "01".
            if (!String.IsNullOrEmpty(presup))
            {
                presup = presup.Trim();
            }

            if (!String.IsNullOrEmpty(capitulo))
            {
                capitulo = capitulo.Trim();
            }

            if (!String.IsNullOrEmpty(descomp))
            {
                descomp = descomp.Trim();
            }

            if (!String.IsNullOrEmpty(unitario))
            {
                unitario = unitario.Trim();
            }

            // ret starts true and is only ever set to false, so one failed check is enough to make
            // the method return false. Each failure also adds an external error to obra under the
            // "Codigo" key, and later checks still run after an earlier one fails, so several
            // errors can pile up in one call.
            bool ret = true;
            // Part types C, Y, D and X need the chapter to exist for this work code and budget.
            // For example, type "Y" runs this check and the unitario check below but skips the
            // descompuesto check, while type "W" runs only the unitario check.
            if (obra.TipoParteTrabajo.Equals("C") || obra.TipoParteTrabajo.Equals("Y") || obra.TipoParteTrabajo.Equals("D") || obra.TipoParteTrabajo.Equals("X"))
            {
                if (!this.getInstance().existsCapitulo(obra.Codigo, presup, capitulo))
                {
                    obra.AddExternalError("Codigo", "El capitulo no corresponde");
                    ret = false;
                }
            }

            // For D and X the chapter is looked up again, and the descomp is checked only when the
            // chapter exists. The else-if stops a missing chapter from also producing a
            // "descompuesto" error.
            if (obra.TipoParteTrabajo.Equals("D") || obra.TipoParteTrabajo.Equals("X"))
            {
                if (!this.getInstance().existsCapitulo(obra.Codigo, presup, capitulo))
                {
                    obra.AddExternalError("Codigo", "El capitulo no corresponde");
                    ret = false;
                }
                else if (!this.getInstance().existsDescomp(obra.Codigo, presup, capitulo, descomp))
                {
                    obra.AddExternalError("Codigo", "El descompuesto no corresponde");
                    ret = false;
                }
            }

            // Part types Z, Y, X and W need at least one needs-collection row whose AnUniCod
            // equals the trimmed unitario. The rows are read by work, budget, chapter, descomp and
            // contract. An empty container leaves cont at 0 and adds the error.
            if (obra.TipoParteTrabajo.Equals("Z") || obra.TipoParteTrabajo.Equals("Y") || obra.TipoParteTrabajo.Equals("X") || obra.TipoParteTrabajo.Equals("W"))
            {
                // cont counts every matching row, but only whether it is zero affects the result.
                int cont = 0;
                BusinessContainer<AcopiodeNecesidades> container = this.getInstance().readAcopNece(obra.Codigo, presup, capitulo, descomp, contrato);
                foreach (AcopiodeNecesidades acoNec in container)
                {
                    if (acoNec.AnUniCod.Equals(unitario))
                    {
                        cont++;
                    }
                }

                if (cont == 0)
                {
                    obra.AddExternalError("Codigo", "El unitario no corresponde");
                    ret = false;
                }
            }

            // A type outside every list above (for example "A") runs no check and returns true.
            return ret;
        }

        /// <summary>
        /// Determina si un imputado es valido para la obra.
        /// </summary>
        /// <param name="obra">Obra.</param>
        /// <param name="empresa">Empresa.</param>
        /// <returns>Verdadero o Falso.</returns>
        public bool isValidImputacionDeCosto(string obra, string empresa)
        {
            // A cost may be imputed when the given company is the one that owns the work or,
            // failing that, when the owner and the given company have the same currency code. A
            // work or company that cannot be read gives false rather than an exception.
            try
            {
                ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                obrasDataBase.setOBRCOD(obra);
                // A work code with no row returns false before any company lookup.
                if (!obrasDataBase.read())
                {
                    return false;
                }

                // When the company matches, the method returns without reading either company row.
                if (empresa == obrasDataBase.getObrEmp())
                {
                    // Si la empresa de la obra es la misma
                    return true;
                }

                // Get EmpDataBase de la obra
                Persistence.Comunes.EmpresasDataBase emp = new Persistence.Comunes.EmpresasDataBase(this.dataBaseAccess);
                // The owner is read by the company code stored on the work; if that company row
                // cannot be read, the result is false.
                emp.setEMIBCOD(obrasDataBase.getObrEmp());
                if (!emp.read())
                {
                    return false;
                }

                // Get EmpDataBase empletado a imputar
                Persistence.Comunes.EmpresasDataBase empImputado = new Persistence.Comunes.EmpresasDataBase(this.dataBaseAccess);
                // The company being imputed is read by the code passed in, and a missing row also
                // gives false.
                empImputado.setEMIBCOD(empresa);
                if (!empImputado.read())
                {
                    return false;
                }

                // Compara sus codigos de moneda
                if (emp.getEMMONCOD() == empImputado.getEMMONCOD())
                {
                    // For example, a work owned by company A with a cost imputed to company B
                    // passes only when both company rows have the same EMMONCOD value.
                    return true;
                }

                return false;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                // PersistenceException is caught before the general case, and both branches keep
                // the message and the original as the inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #region Documento
        /// <summary>
        /// Create a new obra.
        /// </summary>
        /// <returns>New obra.</returns>
        public DocumentoObra createDocumentoObra()
        {
            // Returns an unsaved DocumentoObra whose PersistenceState is left as the constructor
            // sets it, unlike objects built by objectDataBaseToObject, which are marked Stored.
            return new DocumentoObra();
        }

        /// <summary>
        /// Determina si existe documentoObra en base de datos.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <param name="nroLinea">Nro de línea.</param>
        /// <returns>True, si existe en base de datos.</returns>
        public bool existsDocumentoObra(String codObra, int nroLinea)
        {
            try
            {
                // The record key is the work code plus the line number, and both are set before
                // exists() so that the query targets a single line.
                Obras3DataBase obras3DataBase = new Obras3DataBase(this.dataBaseAccess);
                obras3DataBase.setOBRCOD(codObra);
                obras3DataBase.setOBRDLNUM(nroLinea);
                return obras3DataBase.exists();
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
        /// Read from database Obra.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <param name="nroLinea">Nro de línea.</param>
        /// <returns>Obra retreived from database.</returns>
        public DocumentoObra readDocumentoObra(String codObra, int nroLinea)
        {
            try
            {
                Obras3DataBase obras3DataBase = new Obras3DataBase(this.dataBaseAccess);
                obras3DataBase.setOBRCOD(codObra);
                obras3DataBase.setOBRDLNUM(nroLinea);
                // When no line matches the key, the method returns null instead of throwing, so
                // callers must check for null.
                if (!obras3DataBase.read())
                {
                    return null;
                }

                // Mapping happens only after a successful read, so the record getters hold the
                // row's values.
                DocumentoObra documentoObra = this.objectDataBaseToObject(obras3DataBase);
                return documentoObra;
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
        /// Actualiza en base de datos la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        internal void updateDocumentoObraInternal(DocumentoObra documentoObra)
        {
            try
            {
                // No transaction is opened and IsValid is not checked; both are left to the
                // caller. The record is built from the object's key and Linea as they stand.
                Obras3DataBase obras3DataBase = this.objectToObjectDataBase(documentoObra);
                obras3DataBase.update();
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
        /// Escribe en base de datos la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        internal void writeDocumentoObraInternal(DocumentoObra documentoObra)
        {
            try
            {
                // Unlike writeDocumentoObra, this does not change the object's PersistenceState,
                // so a caller that needs it marked Stored must set it itself.
                Obras3DataBase obras3DataBase = this.objectToObjectDataBase(documentoObra);
                obras3DataBase.write();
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
        /// Elimina de la base de datos la DocumentoObra.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <param name="nroLinea">Nro de línea.</param>
        internal void deleteDocumentoObraInternal(String codObra, int nroLinea)
        {
            try
            {
                // Deletion needs only the key, so the record is built from the two values directly
                // and no business object is involved.
                Obras3DataBase obras3DataBase = new Obras3DataBase(this.dataBaseAccess);
                obras3DataBase.setOBRCOD(codObra);
                obras3DataBase.setOBRDLNUM(nroLinea);
                obras3DataBase.delete();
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
        /// Determina si un DocumentoObra es valido para actualizar en base de datos.
        /// </summary>
        /// <param name="documentoObra">DocumentoObra.</param>
        /// <returns>Verdadero o Falso.</returns>
        public bool isValidDocumentoObra(DocumentoObra documentoObra)
        {
            // Delegates entirely to the object's own IsValid, so the rules live on DocumentoObra.
            return documentoObra.IsValid();
        }

        /// <summary>
        /// Actualiza en base de datos la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        public void updateDocumentoObra(DocumentoObra documentoObra)
        {
            // An invalid document makes the method return with no database call and no exception,
            // so a caller cannot tell this case from a successful update by the return alone.
            if (this.isValidDocumentoObra(documentoObra))
            {
                try
                {
                    // The transaction starts before the record is built, so any failure inside the
                    // try is followed by a rollback.
                    this.getInstance().beginTransaction();

                    Obras3DataBase obras3DataBase = this.objectToObjectDataBase(documentoObra);
                    obras3DataBase.update();

                    this.getInstance().commitTransaction();
                    // The state becomes Stored only after the commit returns; if anything throws
                    // first, the previous state stays.
                    documentoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    // Rollback runs before the exception is wrapped, so the failed update leaves
                    // no open transaction behind this call.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Guarda en base de datos la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        public void writeDocumentoObra(DocumentoObra documentoObra)
        {
            // Same validity gate as updateDocumentoObra: invalid input returns silently without
            // writing.
            if (this.isValidDocumentoObra(documentoObra))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    Obras3DataBase obras3DataBase = this.objectToObjectDataBase(documentoObra);
                    obras3DataBase.write();

                    this.getInstance().commitTransaction();
                    documentoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();

                    // PropagateToUI chooses between a user-facing and a system message. In the
                    // user case the message is also attached to the document under the "CodObra"
                    // key before rethrowing.
                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.UserMessage : ActionOnCatch.SystemMessage;
                    if (pe.PropagateToUI)
                    {
                        documentoObra.AddExternalError("CodObra", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Elimina de la base de datos la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        public void deleteDocumentoObra(DocumentoObra documentoObra)
        {
            // Delete runs no validity check. It reuses deleteDocumentoObraInternal inside its own
            // transaction and calls setDeleted only after the commit succeeds.
            try
            {
                this.getInstance().beginTransaction();

                this.deleteDocumentoObraInternal(documentoObra.CodObra, documentoObra.NroLinea);

                this.getInstance().commitTransaction();
                documentoObra.setDeleted();
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                // Unlike writeDocumentoObra, a user-facing error here is not attached to the
                // object; it is only carried by the exception's ActionOnCatch.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.UserMessage : ActionOnCatch.SystemMessage;

                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lock de la DocumentoObra.
        /// </summary>
        /// <param name="documentoObra">Documento de la obra.</param>
        /// <param name="bUpdate">True, si es para hacer update.</param>
        /// <returns>Resultado de lockeo.</returns>
        public LockingResult lockDocumentoObra(DocumentoObra documentoObra, bool bUpdate)
        {
            // ret starts as Exception, but every path below either assigns another result or
            // throws, so that value is never returned.
            LockingResult ret = LockingResult.Exception;
            try
            {
                // When Lock succeeds, the transaction is left open with the lock in place; ending
                // it with commit or rollback falls to the caller.
                this.getInstance().beginTransaction();
                Obras3DataBase obras3DataBase = this.objectToObjectDataBase(documentoObra);
                // When Lock fails, the transaction is rolled back first. existsDocumentoObra then
                // tells a missing row (KeyNotFound) apart from an existing row that could not be
                // locked (LockNotObtained).
                if (!obras3DataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    if (!this.existsDocumentoObra(documentoObra.CodObra, documentoObra.NroLinea))
                    {
                        ret = LockingResult.KeyNotFound;
                    }
                    else
                    {
                        ret = LockingResult.LockNotObtained;
                    }
                }
                else
                {
                    ret = LockingResult.Locked;
                }
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                ret = LockingResult.LockNotObtained;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return ret;
        }

        /// <summary>
        /// Devuelve el container de DocumentoObra.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <returns>Container de valores.</returns>
        public BusinessContainer<DocumentoObra> readDocumentosObra(String codObra)
        {
            try
            {
                // readByObra loads every line of the work, and each record is mapped to a
                // DocumentoObra marked Stored. A work with no lines gives an empty container, not
                // null.
                Obras3DataBaseContainer obras3DataBaseContainer = new Obras3DataBaseContainer(this.dataBaseAccess);
                obras3DataBaseContainer.readByObra(codObra);
                BusinessContainer<DocumentoObra> businessContainer = new BusinessContainer<DocumentoObra>();
                foreach (Obras3DataBase obras3DataBase in obras3DataBaseContainer)
                {
                    businessContainer.Add(this.objectDataBaseToObject(obras3DataBase));
                }

                return businessContainer;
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
        /// Objeto dataBase a objeto de negocio.
        /// </summary>
        /// <param name="obras3DataBase">Objeto dataBase.</param>
        /// <returns>Objeto de negocio.</returns>
        private DocumentoObra objectDataBaseToObject(Obras3DataBase obras3DataBase)
        {
            // Only the key and the Linea text are copied, so any other column on the row is not
            // carried into the business object.
            DocumentoObra documentoObra = new DocumentoObra();
            documentoObra.CodObra = obras3DataBase.getOBRCOD();
            documentoObra.NroLinea = obras3DataBase.getOBRDLNUM();
            documentoObra.Linea = obras3DataBase.getOBRDLDES();

            // Marking the object Stored is what separates read objects from those made by
            // createDocumentoObra.
            documentoObra.PersistenceState = PersistenceStateEnum.Stored;
            return documentoObra;
        }

        /// <summary>
        /// Objeto de negocio a objeto dataBase.
        /// </summary>
        /// <param name="documentoObra">Objeto de negocio.</param>
        /// <returns>Objeto dataBase.</returns>
        private Obras3DataBase objectToObjectDataBase(DocumentoObra documentoObra)
        {
            // A new record bound to this controller's dataBaseAccess is created on each call. It
            // is not read from the database, so it holds only the three values copied here.
            Obras3DataBase obras3DataBase = new Obras3DataBase(this.dataBaseAccess);
            obras3DataBase.setOBRCOD(documentoObra.CodObra);
            obras3DataBase.setOBRDLNUM(documentoObra.NroLinea);
            obras3DataBase.setOBRDLDES(documentoObra.Linea);

            return obras3DataBase;
        }
        #endregion Documento

        #region Archivo
        /// <summary>
        /// Create a new obra.
        /// </summary>
        /// <returns>New obra.</returns>
        public ArchivoObra createArchivoObra()
        {
            return new ArchivoObra();
        }

        /// <summary>
        /// Determina si existe archivoObra en base de datos.
        /// </summary>
        /// <param name="codObra">Codigo de obra.</param>
        /// <param name="idArchivo">Id del archivo.</param>
        /// <returns>Si existe o no en base de datos.</returns>
        public bool existsArchivoObra(String codObra, long idArchivo)
        {
            try
            {
                // The file key is the work code plus the numeric IdArchivo, and both are set
                // before exists().
                Net12ObrasArchivosDataBase obrasArchivos = new Net12ObrasArchivosDataBase(this.dataBaseAccess);
                obrasArchivos.setOBRCOD(codObra);
                obrasArchivos.setIDARCHIVO(idArchivo);
                return obrasArchivos.exists();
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
        /// Read from database Obra.
        /// </summary>
        /// <param name="codObra">Codigo de obra.</param>
        /// <param name="idArchivo">Id del archivo.</param>
        /// <returns>Proveedor obra retreived from database.</returns>
        public ArchivoObra readArchivoObra(String codObra, long idArchivo)
        {
            try
            {
                Net12ObrasArchivosDataBase obrasArchivos = new Net12ObrasArchivosDataBase(this.dataBaseAccess);
                obrasArchivos.setOBRCOD(codObra);
                obrasArchivos.setIDARCHIVO(idArchivo);

                // A missing file gives null rather than an exception.
                if (!obrasArchivos.read())
                {
                    return null;
                }

                ArchivoObra archivoObra = this.objectDataBaseToObject(obrasArchivos);
                return archivoObra;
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
        /// Read from database Imagen por defecto de la obra.
        /// </summary>
        /// <param name="codObra">Codigo de obra.</param>
        /// <returns>Archivo Obra de la imagen por defecto.</returns>
        internal ArchivoObra readImagenObraPorDefecto(String codObra)
        {
            try
            {
                // Only the work code is set, and readImagenObraPorDefecto on the record decides
                // which file counts as the default image. When it reports none, the method returns
                // null.
                Net12ObrasArchivosDataBase obrasArchivos = new Net12ObrasArchivosDataBase(this.dataBaseAccess);
                obrasArchivos.setOBRCOD(codObra);

                if (!obrasArchivos.readImagenObraPorDefecto())
                {
                    return null;
                }

                ArchivoObra archivoObra = this.objectDataBaseToObject(obrasArchivos);
                return archivoObra;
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
        /// Actualiza en base de datos la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Documento de la obra.</param>
        internal void updateArchivoObraInternal(ArchivoObra archivoObra)
        {
            try
            {
                // Opens no transaction and skips IsValid, leaving both to the caller, and leaves
                // PersistenceState unchanged.
                Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                obrasArchivos.update();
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
        /// Escribe en base de datos la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        internal void writeArchivoObraInternal(ArchivoObra archivoObra)
        {
            try
            {
                // Same contract as updateArchivoObraInternal but inserts through write().
                Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                obrasArchivos.write();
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
        /// Elimina de la base de datos la ArchivoObra.
        /// </summary>
        /// <param name="codObra">Codigo de obra.</param>
        /// <param name="idArchivo">Id del archivo.</param>
        internal void deleteArchivoObraInternal(String codObra, long idArchivo)
        {
            try
            {
                // Deletion needs only the work code and IdArchivo, so no business object is
                // mapped.
                Net12ObrasArchivosDataBase obrasArchivos = new Net12ObrasArchivosDataBase(this.dataBaseAccess);
                obrasArchivos.setOBRCOD(codObra);
                obrasArchivos.setIDARCHIVO(idArchivo);
                obrasArchivos.delete();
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
        /// Determina si un ArchivoObra es valido para actualizar en base de datos.
        /// </summary>
        /// <param name="archivoObra">ArchivoObra.</param>
        /// <returns>Verdadero o Falso.</returns>
        public bool isValidArchivoObra(ArchivoObra archivoObra)
        {
            // Validity rules live on ArchivoObra itself.
            return archivoObra.IsValid();
        }

        /// <summary>
        /// Actualiza en base de datos la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        public void updateArchivoObra(ArchivoObra archivoObra)
        {
            // An invalid file returns silently without any database call, the same as
            // updateDocumentoObra.
            if (this.isValidArchivoObra(archivoObra))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                    obrasArchivos.update();

                    this.getInstance().commitTransaction();
                    archivoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Actualiza en base de datos la ArchivoObra y en BCtl.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        public void updateArchivoObraBCtl(ArchivoObra archivoObra)
        {
            // Uses updateBCtl instead of update. After the commit, image files also have their
            // description sent to the external image service, keyed by the work's GoogleId and the
            // file's IdExterno.
            if (this.isValidArchivoObra(archivoObra))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                    obrasArchivos.updateBCtl();

                    this.getInstance().commitTransaction();
                    
                    // Only files whose Tipo equals TIPO_IMAGEN reach the external service, and
                    // only after the database commit. If that call throws, the object is not
                    // marked Stored.
                    if (archivoObra.Tipo == TIPO_IMAGEN)
                    {
                        ObraBCtl obraBCtl = this.readObraBCtlBase(archivoObra.CodObra);
                        this.getInstance().updateImagenInfoObra(obraBCtl.GoogleId, archivoObra.IdExterno, archivoObra.Descripcion);
                    }

                    archivoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (VelvoRia.Persistence.PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Guarda en base de datos la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        public void writeArchivoObra(ArchivoObra archivoObra)
        {
            // Same flow as writeDocumentoObra: validate, write inside a transaction, mark Stored
            // after the commit.
            if (this.isValidArchivoObra(archivoObra))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                    obrasArchivos.write();

                    this.getInstance().commitTransaction();
                    archivoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    
                    // A user-facing persistence error is attached to the file under the "CodObra"
                    // key as well as being carried by the exception.
                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.UserMessage : ActionOnCatch.SystemMessage;
                    if (pe.PropagateToUI)
                    {
                        archivoObra.AddExternalError("CodObra", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Guarda en base de datos la ArchivoObra en BCtl.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        public void writeArchivoObraBCtl(ArchivoObra archivoObra)
        {
            // Same flow as writeArchivoObra, but the record inserts through writeBCtl. Unlike
            // updateArchivoObraBCtl, nothing is sent to the external image service here.
            if (this.isValidArchivoObra(archivoObra))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                    obrasArchivos.writeBCtl();

                    this.getInstance().commitTransaction();
                    archivoObra.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.UserMessage : ActionOnCatch.SystemMessage;
                    if (pe.PropagateToUI)
                    {
                        archivoObra.AddExternalError("CodObra", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Elimina de la base de datos la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        public void deleteArchivoObra(ArchivoObra archivoObra)
        {
            // The row is deleted inside a transaction. For an image, after the commit, the work's
            // GoogleId is read and the image with this IdExterno is removed from the external
            // service before setDeleted runs.
            try
            {
                this.getInstance().beginTransaction();

                this.deleteArchivoObraInternal(archivoObra.CodObra, archivoObra.IdArchivo);

                this.getInstance().commitTransaction();
                
                // Non-image files skip the external call entirely.
                if (archivoObra.Tipo == TIPO_IMAGEN)
                {
                    ObraBCtl obraBCtl = this.readObraBCtlBase(archivoObra.CodObra);
                    this.getInstance().deleteImagenObra(obraBCtl.GoogleId, archivoObra.IdExterno);
                }

                archivoObra.setDeleted();
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                // As in deleteDocumentoObra, a user-facing error is not attached to the object.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.UserMessage : ActionOnCatch.SystemMessage;

                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Elimina de la base de datos la ArchivoObra y solo de GooglePhotos.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <param name="listaIds">Listado de imágenes a eliminar.</param>
        /// <returns>Lista de id de eliminadas.</returns>
        public List<string> deleteArchivosObraImagen(String codObra, List<string> listaIds)
        {
            // Deletes the listed images of a work in one batch and returns the ids from listaIds
            // that no longer appear among the work's remaining images. For example, deleting ids a
            // and b while another remaining row still has b returns only a.
            try
            {
                List<string> listaUnificada = new List<string>();
                List<string> listaRef = new List<string>();
                // An empty listaIds skips the transaction entirely and returns an empty list.
                if (listaIds.Count > 0)
                {
                    this.getInstance().beginTransaction();

                    Net12ObrasArchivosDataBase obrasArchivos = new Net12ObrasArchivosDataBase(this.dataBaseAccess);
                    obrasArchivos.deleteImagenes(codObra, listaIds);
                    
                    // vuelvo a cargar el listado de las Imagenes porque se viene un codigo que tiene que decidir si se elimina de google o no.
                    listaRef = obrasArchivos.getImagenes(codObra); // lo que queda en la obro despues de haber eliminado estas.
                    
                    // listaRef is read before this commit, inside the same transaction, so it
                    // already reflects the deletions.
                    this.getInstance().commitTransaction();

                    // Each requested id is kept only if no remaining image references it. A
                    // duplicate id in listaIds that qualifies is added once for each time it
                    // appears.
                    foreach (string aEliminar in listaIds)
                    {
                        if (!listaRef.Contains(aEliminar))
                        {
                            listaUnificada.Add(aEliminar);
                        }
                    }
                }

                return listaUnificada;

            }
            catch (Exception e)
            {
                // A single catch wraps every failure, including PersistenceException, so
                // PropagateToUI is not checked and the exception carries no user-message action.
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lock de la ArchivoObra.
        /// </summary>
        /// <param name="archivoObra">Archivo de la obra.</param>
        /// <param name="bUpdate">True, si es para hacer update.</param>
        /// <returns>Si la operación es correcta.</returns>
        public LockingResult lockArchivoObra(ArchivoObra archivoObra, bool bUpdate)
        {
            // Same locking contract as lockDocumentoObra: Locked leaves the transaction open, and
            // a failed Lock rolls back and then checks existence to choose between KeyNotFound and
            // LockNotObtained.
            LockingResult ret = LockingResult.Exception;
            try
            {
                this.getInstance().beginTransaction();
                Net12ObrasArchivosDataBase obrasArchivos = this.objectToObjectDataBase(archivoObra);
                if (!obrasArchivos.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, outside the failed transaction.
                    if (!this.existsArchivoObra(archivoObra.CodObra, archivoObra.IdArchivo))
                    {
                        ret = LockingResult.KeyNotFound;
                    }
                    else
                    {
                        ret = LockingResult.LockNotObtained;
                    }
                }
                else
                {
                    ret = LockingResult.Locked;
                }
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 becomes LockNotObtained;
                // any other is wrapped again and thrown.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }

                ret = LockingResult.LockNotObtained;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return ret;
        }

        /// <summary>
        /// Devuelve el container de ArchivoObra.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <returns>Container de valores.</returns>
        public BusinessContainer<ArchivoObra> readArchivosObra(String codObra)
        {
            try
            {
                // Loads every file of the work, images and documents alike. Each one is mapped to
                // an ArchivoObra through the same conversion as readArchivoObra, and a work with
                // no files gives an empty container.
                Net12ObrasArchivosDataBaseContainer obrasArchivosContainer = new Net12ObrasArchivosDataBaseContainer(this.dataBaseAccess);
                obrasArchivosContainer.readByObra(codObra);
                BusinessContainer<ArchivoObra> businessContainer = new BusinessContainer<ArchivoObra>();
                foreach (Net12ObrasArchivosDataBase obrasArchivos in obrasArchivosContainer)
                {
                    businessContainer.Add(this.objectDataBaseToObject(obrasArchivos));
                }

                return businessContainer;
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
        /// Devuelve el container de ArchivoObra por Imagen o Documento.
        /// </summary>
        /// <param name="codObra">Codigo de la obra.</param>
        /// <param name="imagen">Imagenes o Documentos.</param>
        /// <returns>Container de valores.</returns>
        public BusinessContainer<ArchivoObra> readArchivosObraByTipo(String codObra, bool imagen)
        {
            try
            {
                Net12ObrasArchivosDataBaseContainer obrasArchivosContainer = new Net12ObrasArchivosDataBaseContainer(this.dataBaseAccess);
                // The imagen flag is passed to the container query, which selects images when it
                // is true and documents when it is false. The mapping afterwards is the same as in
                // readArchivosObra.
                obrasArchivosContainer.readArchivosObraByTipo(codObra, imagen);
                BusinessContainer<ArchivoObra> businessContainer = new BusinessContainer<ArchivoObra>();
                foreach (Net12ObrasArchivosDataBase obrasArchivos in obrasArchivosContainer)
                {
                    businessContainer.Add(this.objectDataBaseToObject(obrasArchivos));
                }

                return businessContainer;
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
        #endregion Archivo
    }
}

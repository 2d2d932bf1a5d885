/*
 * Translates between the payment-term business objects (FormaDePago and its vencimiento lines,
 * FormaDePagoVto) and their database records (FPagoDataBase, FPagoVtoDataBase), exposing lookups,
 * listings, validation, saves, deletes and row locks. Each public method builds a fresh record
 * bound to the shared dataBaseAccess, sets its key or data fields, calls one persistence operation
 * and maps the result back. Changes run inside a transaction opened, committed and rolled back
 * through getInstance(), and an object's PersistenceState is set only after a commit. Failures
 * reach callers as OrathorException wrapping the original. Header validation refuses changes to
 * codes still used by obras, and the vencimiento lines can be regenerated so their percentages add
 * up to 100.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.GestionComercial;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Controller for the Comunes domain
    /// </summary>
    class FormaDePagoController : BaseController
    {
        #region Builders

        /// <summary>
        /// Constructor for FormaDePagoController
        /// </summary>
        /// <param name="dataBaseAccess">Database access object to use</param>
        /// <param name="commonAtributes">Common attributes</param>
        public FormaDePagoController(DataBaseAccess dataBaseAccess,
                                     CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        #endregion

        #region FormaDePago controller

        /// <summary>
        /// Create a empty instance of total FormaDePago
        /// </summary>
        /// <returns>Returns new instance of FormaDePago</returns>
        public FormaDePago createFormaDePago()
        {
            return new FormaDePago();
        }

        /// <summary>
        /// Check if exists a FormaDePago
        /// </summary>
        /// <param name="formaDePago">Total FormaDePago to check</param>
        /// <returns>If exists it return true, if not exists it returns false</returns>
        public bool existsFormaDePago(FormaDePago formaDePago)
        {
            // Delegates to the code overload, so only Codigo decides existence. A null argument
            // fails here, outside that overload's try block, and is not wrapped.
            return existsFormaDePago(formaDePago.Codigo);
        }

        /// <summary>
        /// Check if exists a FormaDePago
        /// </summary>
        /// <param name="codigo">FormaDePago codigo to check</param>
        /// <returns>If exists it return true, if not exists it returns false</returns>
        public bool existsFormaDePago(string codigo)
        {
            // The read-only methods in this class share one shape: build a new record, set its
            // keys, make one persistence call and map what comes back. Every failure,
            // PersistenceException or otherwise, is rethrown as an OrathorException carrying the
            // original message, with the original exception as its inner exception.
            try
            {
                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                // Only FPCOD is set, so exists() is checked against the code alone.
                fpago.setFPCOD(codigo);
                return fpago.exists();
            }
            catch (PersistenceException pe)
            {
                // Both catch clauses wrap the exception the same way, so callers see one exception
                // type whatever failed underneath.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read a total FormaDePago object by code and description
        /// </summary>
        /// <param name="codigo">Searching FormaDePago'codigo</param>
        /// <param name="description">Searching FormaDePago'description</param>
        /// <returns>Return null if the object doesn't exist</returns>
        public FormaDePago readFormaDePagoByCodeDesc(string codigo, string description)
        {
            try
            {
                // Both the code and the description are set on the record before read() is called.
                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigo);
                fpago.setFPDES(description);

                // A false from read() means no matching row, and the method returns null rather
                // than throwing.
                if (!fpago.read())
                {
                    return null;
                }

                // The mapper marks the new object PERSISTENT, so it carries the state of a row
                // that is already stored.
                FormaDePago formaDePago = objectDataBaseToObject(fpago);

                return formaDePago;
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
        /// Read a total FormaDePago object by code
        /// </summary>
        /// <param name="codigo">Searching FormaDePago'codigo</param>
        /// <returns>Return null if the object doesn't exist</returns>
        public FormaDePago readFormaDePago(string codigo)
        {
            try
            {
                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigo);

                // Same lookup as the code-and-description overload, but only FPCOD is set and the
                // description field stays unset on the record.
                if (!fpago.read())
                {
                    return null;
                }

                FormaDePago formaDePago = objectDataBaseToObject(fpago);

                return formaDePago;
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
        /// Read a total FormaDePago object by description
        /// </summary>
        /// <param name="description">Searching FormaDePago'description</param>
        /// <returns>Return null if the object doesn't exist</returns>
        public FormaDePago readFormaDePagoByDesc(string description)
        {
            try
            {
                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                // The description is the only key here.
                fpago.setFPDES(description);

                // readByDescripcion replaces read() for this lookup. A miss returns null, as in
                // the code lookups.
                if (!fpago.readByDescripcion())
                {
                    return null;
                }

                FormaDePago formaDePago = objectDataBaseToObject(fpago);

                return formaDePago;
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
        /// Check if the FormaDePago is valid
        /// </summary>
        /// <param name="formaDePago">FormaDePago to check</param>
        /// <returns>If is valid it returns true, if not it returns false</returns>
        public bool isValidFormaDePago(FormaDePago formaDePago)
        {
            // The link check against ObrasDataBase runs only for objects marked DELETED or
            // UPDATED. Objects in any other state go straight to their own IsValid(). The attached
            // message speaks of removal even when the state is UPDATED.
            if (formaDePago.PersistenceState == PersistenceStateEnum.DELETED ||
                formaDePago.PersistenceState == PersistenceStateEnum.UPDATED)
            {
                ObrasDataBase obrasFPago = new ObrasDataBase(dataBaseAccess);

                // When an obra still uses this code, the object gets an error on its Codigo field
                // and the method returns false without calling IsValid().
                if (obrasFPago.getIsObrasFormaPago(formaDePago.Codigo))
                {
                    formaDePago.AddExternalError("Codigo", "El dato que intenta eliminar tiene otros registros asociados");
                    return false;
                }
            }

            // With no blocking link, the result is the object's own field validation.
            return formaDePago.IsValid();
        }

        /// <summary>
        /// Update the FormaDePago data
        /// </summary>
        /// <param name="formaDePago">FormaDePago to update</param>
        public void updateFormaDePago(FormaDePago formaDePago)
        {
            // Validation runs before the transaction is opened, so an invalid object never starts
            // one and needs no rollback.
            if (isValidFormaDePago(formaDePago))
            {
                try
                {
                    // Every change path in this class wraps its persistence work in the same
                    // begin, commit and rollback calls through getInstance().
                    getInstance().beginTransaction();

                    // A new record is built from every field of the business object, and update()
                    // is called on it. No previously read record is reused.
                    FPagoDataBase fpago = objectToObjectDataBase(formaDePago);
                    fpago.update();

                    getInstance().commitTransaction();

                    // The state becomes PERSISTENT only after the commit succeeds. If the commit
                    // throws, the catch blocks roll back and the object keeps its previous state.
                    formaDePago.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // An invalid object gets a general error under an empty field name, then an
                // OrathorException with no message is thrown. Callers must read the object's
                // errors to learn the cause, including any Codigo error added during validation.
                formaDePago.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write the FormaDePago
        /// </summary>
        /// <param name="formaDePago">FormaDePago to write</param>
        public void writeFormaDePago(FormaDePago formaDePago)
        {
            // Same flow as updateFormaDePago, except that write() is called on the record instead
            // of update().
            if (isValidFormaDePago(formaDePago))
            {
                try
                {
                    getInstance().beginTransaction();

                    FPagoDataBase fpago = objectToObjectDataBase(formaDePago);
                    fpago.write();

                    getInstance().commitTransaction();

                    // Set only after a successful commit. On failure the rollback leaves the
                    // object's earlier state unchanged.
                    formaDePago.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // Same invalid-object handling as updateFormaDePago: a general error on the object
                // and an empty OrathorException.
                formaDePago.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Delete a FormaDePago by code
        /// </summary>
        /// <param name="codigo">FormaDePago code</param>
        public void deleteFormaDePago(string codigo)
        {
            try
            {
                // The vencimiento lines and the header are deleted in one transaction, so a
                // failure while deleting the header also rolls back the line deletion.
                getInstance().beginTransaction();

                FPagoVtoDataBaseContainer fpagoVtos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                // getVencimientos loads the lines stored for this code, and Count tells whether
                // any exist.
                fpagoVtos.getVencimientos(codigo);

                if (fpagoVtos.Count > 0)
                {
                    // deleteByHdr is issued only when at least one line was found, and it always
                    // runs before the header row is deleted.
                    fpagoVtos.deleteByHdr(codigo);
                }

                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigo);
                // The header is deleted by code alone. The obras link check is not repeated here;
                // it happens only in isValidFormaDePago.
                fpago.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Delete a FormaDePago
        /// </summary>
        /// <param name="formaDePago">FormaDePago to delete</param>
        public void deleteFormaDePago(FormaDePago formaDePago)
        {
            try
            {
                // setDeleted() is reached only when the delete succeeded, so a failed delete
                // leaves the object's state as it was.
                deleteFormaDePago(formaDePago.Codigo);
                formaDePago.setDeleted();
            }
            catch (OrathorException oe)
            {
                // Errors tagged with the PERSISTENCE action are also attached to the object's
                // Codigo field. The exception is rethrown either way.
                if (oe.Action == ActionOnCatch.PERSISTENCE)
                {
                    formaDePago.AddExternalError("Codigo", oe.Message);
                }

                throw oe;
            }
        }

        /// <summary>
        /// Lock the FormaDePago
        /// </summary>
        /// <param name="formaDePago">FormaDePago to lock</param>
        /// <param name="bUpdate">True for update</param>
        /// <returns>Lock status</returns>
        public LockingResult lockFormaDePago(FormaDePago formaDePago, bool bUpdate)
        {
            // The result starts as ERROR, but every path that reaches the return first assigns OK,
            // BLOCKED or NOT_EXISTS. Failures other than the ORA-00054 case leave by throwing.
            LockingResult lockingResult = LockingResult.ERROR;

            try
            {
                // The record used for locking carries every field of the object, not only its
                // code.
                getInstance().beginTransaction();

                FPagoDataBase fpago = objectToObjectDataBase(formaDePago);

                bool bLocked = fpago.Lock();

                if (!bLocked)
                {
                    // When Lock() returns false, the transaction is rolled back before the
                    // existence check runs.
                    getInstance().rollbackTransaction();

                    // The existence check separates a missing row (NOT_EXISTS) from one that
                    // exists but could not be locked (BLOCKED).
                    if (!existsFormaDePago(formaDePago.Codigo))
                    {
                        lockingResult = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        lockingResult = LockingResult.BLOCKED;
                    }
                }
                else
                {
                    // On success there is no commit or rollback, so the transaction begun above is
                    // still open when the method returns.
                    lockingResult = LockingResult.OK;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                // Any OrathorException is rolled back here, including one thrown by
                // existsFormaDePago after the first rollback.
                getInstance().rollbackTransaction();

                // Only a message containing ORA-00054 is turned into a BLOCKED result. Any other
                // OrathorException is wrapped again and rethrown.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }

                lockingResult = LockingResult.BLOCKED;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Get the container of FormaDePago objects
        /// </summary>
        /// <param name="searchText">Search filter</param>
        /// <param name="rows">Number of rows to read</param>
        /// <returns>Container of FormaDePago objects</returns>
        public BusinessContainer<FormaDePago> readFormaDePago(string searchText, int rows)
        {
            try
            {
                // readByDesc applies the search text and the row limit. Each record is then
                // mapped, so every object returned is marked PERSISTENT.
                FPagoDataBaseContainer fpagos = new FPagoDataBaseContainer(dataBaseAccess);
                fpagos.readByDesc(searchText, rows);

                BusinessContainer<FormaDePago> formaDePagoConatiner =
                    new BusinessContainer<FormaDePago>();

                foreach (FPagoDataBase fpago in fpagos)
                {
                    formaDePagoConatiner.Add(objectDataBaseToObject(fpago));
                }

                return formaDePagoConatiner;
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
        /// Get the container of FormaDePago objects
        /// </summary>
        /// <param name="searchText">Search filter</param>
        /// <param name="begin">Row begin</param>
        /// <param name="end">Row end</param>
        /// <returns>Container of FormaDePago objects</returns>
        public BusinessContainer<FormaDePago> readFormaDePagoPagination(string searchText, int begin, int end)
        {
            try
            {
                FPagoDataBaseContainer fpagos = new FPagoDataBaseContainer(dataBaseAccess);
                // begin and end are passed through unchanged, and readPagination decides how they
                // bound the rows.
                fpagos.readPagination(searchText, begin, end);

                BusinessContainer<FormaDePago> formaDePagoConatiner =
                    new BusinessContainer<FormaDePago>();

                foreach (FPagoDataBase fpago in fpagos)
                {
                    formaDePagoConatiner.Add(objectDataBaseToObject(fpago));
                }

                return formaDePagoConatiner;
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
        /// Get numnber of rows returned by the filter
        /// </summary>
        /// <param name="searchText">Search filter</param>
        /// <returns>Number of rows returned by the filter</returns>
        public int countFormaDePago(string searchText)
        {
            try
            {
                FPagoDataBase fpago = new FPagoDataBase(dataBaseAccess);
                // A record with no keys set is enough, because count() receives the filter as an
                // argument. Passing the same searchText given to readFormaDePagoPagination gives
                // that listing's total.
                return fpago.count(searchText);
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
        /// Update FormaDePago object vtos
        /// </summary>
        /// <param name="formaDePago">FormaDePago object with the vtos</param>
        public void updateVencimientosDeFormaDePago(FormaDePago formaDePago)
        {
            try
            {
                // The transaction opens before the zero check, so a form with zero vencimientos
                // still opens and commits a transaction with no work.
                getInstance().beginTransaction();

                // This check also keeps 100m from being divided by zero further down.
                if (formaDePago.NroVencimientos != 0)
                {
                    FPagoVtoDataBaseContainer fpagoVtos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                    // readByHdr loads the stored lines for this code so their number can be
                    // compared with NroVencimientos.
                    fpagoVtos.readByHdr(formaDePago.Codigo);

                    // Lines are regenerated only when the stored count differs from
                    // NroVencimientos. If the counts match, the stored lines and their percentages
                    // are kept unchanged.
                    if (fpagoVtos.Count != formaDePago.NroVencimientos)
                    {
                        // All old lines for the code are removed first, so the lines written below
                        // start from an empty set for this code.
                        fpagoVtos.deleteByHdr(formaDePago.Codigo);

                        int vto = 1;
                        decimal totalPorcentaje = 0;
                        // Every line except the last gets 100 divided by the count, rounded to two
                        // decimals with decimal.Round's default round-half-to-even rule. For 3
                        // lines that is 33.33; for 8 lines, 12.50.
                        decimal porcentajeMedio = decimal.Round(100m / formaDePago.NroVencimientos, 2);

                        for (; vto <= formaDePago.NroVencimientos; vto++)
                        {
                            FPagoVtoDataBase fpagoVto = new FPagoVtoDataBase(dataBaseAccess);
                            // Each line copies the form's code, Tipo and IdTipoDocumento, and line
                            // numbers run from 1 up to the count.
                            fpagoVto.setFPCOD(formaDePago.Codigo);
                            fpagoVto.setFPNlin(vto);
                            fpagoVto.setFPDTIP(formaDePago.Tipo);
                            fpagoVto.setIDTIPODOCUMENTO(formaDePago.IdTipoDocumento);

                            // The last line takes whatever remains, so the lines add up to exactly
                            // 100. For 3 lines, 33.33 + 33.33 = 66.66 and the last gets 33.34. For
                            // 6 lines, five lines of 16.67 make 83.35 and the last gets 16.65.
                            if (vto == formaDePago.NroVencimientos)
                            {
                                fpagoVto.setFPPor(decimal.Round(100 - totalPorcentaje, 2));
                            }
                            else
                            {
                                fpagoVto.setFPPor(porcentajeMedio);
                                // Only the lines before the last add to the running total, which
                                // the last line then subtracts from 100.
                                totalPorcentaje = totalPorcentaje + porcentajeMedio;
                            }

                            // Each line is written as soon as it is built, inside the same
                            // transaction, so a failure part way through rolls back the deletion
                            // and the lines already written.
                            fpagoVto.write();
                        }
                    }
                }

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Get FormaDePago rows by description
        /// </summary>
        /// <param name="searchText">Search Text</param>
        /// <param name="rows">Rows to read</param>
        /// <returns>Array with FormaDePago rows</returns>
        public string[][] getFormaDePagoByDesc(string searchText, int rows)
        {
            try
            {
                FPagoDataBaseContainer fpagos = new FPagoDataBaseContainer(dataBaseAccess);
                fpagos.readByDesc(searchText, rows);

                // The outer array is sized from Count before the loop, and i fills it in
                // enumeration order, one slot per record.
                string[][] rs = new string[fpagos.Count][];

                int i = 0;
                foreach (FPagoDataBase fpago in fpagos)
                {
                    // Column order is fixed: code, description, number of vencimientos, days to
                    // the first, days between them, then the values mapped to PtjeRecApla,
                    // PtjeDescuentoPP and PtjeGtosFinancieros, then Tipo and the equal-receipts
                    // flag. Numbers become text through ToString() in the current culture. FPDES1
                    // and IdTipoDocumento are not included.
                    string[] element = new[]{
                                        fpago.getFPCOD(), 
                                        fpago.getFPDES(), 
                                        fpago.getFPNVTOS().ToString(),
                                        fpago.getFPDPVTO().ToString(), 
                                        fpago.getFPDEVTO().ToString(), 
                                        fpago.getFPRECAPLA().ToString(), 
                                        fpago.getFPDTOPP().ToString(), 
                                        fpago.getFPGTOFIN().ToString(), 
                                        fpago.getFPTIP(), 
                                        fpago.getFPIGU()};

                    rs[i] = element;
                    i++;
                }

                return rs;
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
        /// Get FormaDePago Keys
        /// </summary>
        /// <returns>Array with FormaDePago Keys</returns>
        public string[][] getKeysFormaDePago()
        {
            try
            {
                FPagoDataBaseContainer fpagos = new FPagoDataBaseContainer(dataBaseAccess);
                // An empty filter and a row count of zero are passed, and readByDesc decides which
                // records that selects.
                fpagos.readByDesc(string.Empty, 0);

                string[][] rs = new string[fpagos.Count][];

                int i = 0;
                foreach (FPagoDataBase fpago in fpagos)
                {
                    // Each row holds only the code.
                    string[] element = new[]{fpago.getFPCOD()
                                        };

                    rs[i] = element;
                    i++;
                }

                return rs;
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
        /// Convert the FPagoDataBase parameter in FormaDePago
        /// </summary>
        /// <param name="fPagoDataBase">FPagoDataBase parameter to convert</param>
        /// <returns>FormaDePago object</returns>
        private FormaDePago objectDataBaseToObject(FPagoDataBase fPagoDataBase)
        {
            // Copies the columns into the business object field by field. A new column needs a
            // line here and a matching line in objectToObjectDataBase, or it will not carry
            // between the two.
            FormaDePago formaDePago = new FormaDePago();
            formaDePago.Codigo = fPagoDataBase.getFPCOD();
            formaDePago.Descripcion = fPagoDataBase.getFPDES();
            formaDePago.NroVencimientos = fPagoDataBase.getFPNVTOS();
            formaDePago.DiasPrimerVto = fPagoDataBase.getFPDPVTO();
            formaDePago.DiasEntreVto = fPagoDataBase.getFPDEVTO();
            formaDePago.PtjeRecApla = fPagoDataBase.getFPRECAPLA();
            formaDePago.PtjeDescuentoPP = fPagoDataBase.getFPDTOPP();
            formaDePago.PtjeGtosFinancieros = fPagoDataBase.getFPGTOFIN();
            formaDePago.Tipo = fPagoDataBase.getFPTIP();
            formaDePago.RecibosIguales = fPagoDataBase.getFPIGU();
            formaDePago.DescripcionLarga = fPagoDataBase.getFPDES1();
            formaDePago.IdTipoDocumento = fPagoDataBase.getIDTIPODOCUMENTO();

            // Objects built from a database row are marked as already stored, the same state that
            // updateFormaDePago and writeFormaDePago set after their commits.
            formaDePago.PersistenceState = PersistenceStateEnum.PERSISTENT;

            return formaDePago;
        }

        /// <summary>
        /// Convert the FormaDePago parameter in FPagoDataBase
        /// </summary>
        /// <param name="formaDePago">FormaDePago parameter to convert</param>
        /// <returns>FPagoDataBase object</returns>
        private FPagoDataBase objectToObjectDataBase(FormaDePago formaDePago)
        {
            // The reverse mapping builds a new record bound to the shared dataBaseAccess and does
            // not touch the object's PersistenceState.
            FPagoDataBase fPagoDataBase = new FPagoDataBase(dataBaseAccess);
            fPagoDataBase.setFPCOD(formaDePago.Codigo);
            fPagoDataBase.setFPDES(formaDePago.Descripcion);
            fPagoDataBase.setFPNVTOS(formaDePago.NroVencimientos);
            fPagoDataBase.setFPDPVTO(formaDePago.DiasPrimerVto);
            fPagoDataBase.setFPDEVTO(formaDePago.DiasEntreVto);
            fPagoDataBase.setFPRECAPLA(formaDePago.PtjeRecApla);
            fPagoDataBase.setFPDTOPP(formaDePago.PtjeDescuentoPP);
            fPagoDataBase.setFPGTOFIN(formaDePago.PtjeGtosFinancieros);
            fPagoDataBase.setFPTIP(formaDePago.Tipo);
            fPagoDataBase.setFPIGU(formaDePago.RecibosIguales);
            fPagoDataBase.setFPDES1(formaDePago.DescripcionLarga);
            fPagoDataBase.setIDTIPODOCUMENTO(formaDePago.IdTipoDocumento);

            return fPagoDataBase;
        }

        #endregion

        #region FormaDePagoVto controller

        /// <summary>
        /// Create a empty instance of total FormaDePagoVto
        /// </summary>
        /// <returns>Returns new instance of FormaDePagoVto</returns>
        public FormaDePagoVto createFormaDePagoVto()
        {
            return new FormaDePagoVto();
        }

        /// <summary>
        /// Check if exists a FormaDePagoVto
        /// </summary>
        /// <param name="codigoFPago">FormaDePagoVto codigo fpago to check</param>
        /// <param name="vencimiento">FormaDePagoVto fpnlin to check</param>
        /// <returns>If exists it return true, if not exists it returns false</returns>
        public bool existsFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            try
            {
                // A vencimiento line is identified by the form's code plus its line number FPNlin,
                // and both are set before exists().
                FPagoVtoDataBase fpago = new FPagoVtoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigoFPago);
                fpago.setFPNlin(vencimiento);
                return fpago.exists();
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
        /// Read a total FormaDePagoVto object by code fpago and fpnlin
        /// </summary>
        /// <param name="codigoFPago">Searching FormaDePagoVto'codigo fpago</param>
        /// <param name="vencimiento">Searching FormaDePagoVto'fpnlin</param>
        /// <returns>Return null if the object doesn't exist</returns>
        public FormaDePagoVto readFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            try
            {
                FPagoVtoDataBase fpago = new FPagoVtoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigoFPago);
                fpago.setFPNlin(vencimiento);

                // A missing line returns null, as in the header lookups.
                if (!fpago.read())
                {
                    return null;
                }

                FormaDePagoVto formaDePagoVto = objectDataBaseToObject(fpago);

                return formaDePagoVto;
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
        /// Check if the FormaDePagoVto is valid
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto to check</param>
        /// <returns>If is valid it returns true, if not it returns false</returns>
        public bool isValidFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            // Unlike the header, there is no link check here; validity is only the object's own
            // IsValid().
            return formaDePagoVto.IsValid();
        }

        /// <summary>
        /// Update the FormaDePagoVto data
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto to update</param>
        public void updateFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            // Same validate, transact and mark-PERSISTENT flow as updateFormaDePago, applied to
            // one vencimiento line.
            if (isValidFormaDePagoVto(formaDePagoVto))
            {
                try
                {
                    getInstance().beginTransaction();

                    // The line record is built from the object's code, line number, percentage,
                    // Tipo and IdTipoDocumento.
                    FPagoVtoDataBase fpago = objectToObjectDataBase(formaDePagoVto);
                    fpago.update();

                    getInstance().commitTransaction();

                    formaDePagoVto.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                formaDePagoVto.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write the FormaDePagoVto
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto to write</param>
        public void writeFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            if (isValidFormaDePagoVto(formaDePagoVto))
            {
                try
                {
                    getInstance().beginTransaction();

                    // The existing line is deleted through getInstance() inside the same
                    // transaction before write(), so the stored line is replaced and the delete
                    // and the write commit or roll back together.
                    getInstance().deleteFormaDePagoVto(formaDePagoVto);

                    FPagoVtoDataBase fpago = objectToObjectDataBase(formaDePagoVto);
                    fpago.write();

                    getInstance().commitTransaction();

                    // Set after the commit, so the object ends up PERSISTENT whatever state the
                    // delete above left on it.
                    formaDePagoVto.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // Same invalid-object handling as the header: a general error on the object and an
                // OrathorException with no message.
                formaDePagoVto.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Delete a FormaDePagoVto by code fpago and fpnlin
        /// </summary>
        /// <param name="codigoFPago">FormaDePagoVto code fpago</param>
        /// <param name="vencimiento">FormaDePagoVto fpnlin</param>
        public void deleteFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            try
            {
                // Deletes a single line by code and line number, leaving the header and the other
                // lines untouched.
                getInstance().beginTransaction();

                FPagoVtoDataBase fpago = new FPagoVtoDataBase(dataBaseAccess);
                fpago.setFPCOD(codigoFPago);
                fpago.setFPNlin(vencimiento);
                fpago.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Delete a FormaDePagoVto
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto to delete</param>
        public void deleteFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            try
            {
                // setDeleted() runs only after the delete succeeds. Unlike the header version, no
                // field error is added before the exception is rethrown.
                deleteFormaDePagoVto(formaDePagoVto.CodigoFPago, formaDePagoVto.Vencimiento);
                formaDePagoVto.setDeleted();
            }
            catch (OrathorException oe)
            {
                throw oe;
            }
        }

        /// <summary>
        /// Lock the FormaDePagoVto
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto to lock</param>
        /// <param name="bUpdate">True for update</param>
        /// <returns>Lock status</returns>
        public LockingResult lockFormaDePagoVto(FormaDePagoVto formaDePagoVto, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.ERROR;

            try
            {
                // Unlike lockFormaDePago, this starts the transaction directly on dataBaseAccess,
                // and only when IsUserHandledTransaction is not already set. The flag is then set
                // to true, so a later lock call while it is set begins no new transaction.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    commonAttributes.IsUserHandledTransaction = true;
                    dataBaseAccess.beginTransaction();
                }

                FPagoVtoDataBase fpago = objectToObjectDataBase(formaDePagoVto);

                bool bLocked = fpago.Lock();

                if (!bLocked)
                {
                    // Failure paths still roll back through getInstance(), and this method never
                    // resets IsUserHandledTransaction.
                    getInstance().rollbackTransaction();

                    if (!existsFormaDePagoVto(formaDePagoVto.CodigoFPago, formaDePagoVto.Vencimiento))
                    {
                        lockingResult = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        lockingResult = LockingResult.BLOCKED;
                    }
                }
                else
                {
                    // On success the transaction stays open and IsUserHandledTransaction stays
                    // true.
                    lockingResult = LockingResult.OK;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }

                lockingResult = LockingResult.BLOCKED;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Get the container of FormaDePagoVto objects
        /// </summary>
        /// <param name="codigoFPago">FormaDePagoVto code fpago</param>
        /// <param name="searchText">Search filter</param>
        /// <param name="rows">Number of rows to read</param>
        /// <returns>Container of FormaDePagoVto objects</returns>
        public BusinessContainer<FormaDePagoVto> readFormaDePagoVto(string codigoFPago, string searchText, int rows)
        {
            try
            {
                FPagoVtoDataBaseContainer fpagos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                // readByFPCod restricts the search to lines of one form code, then applies
                // searchText and the row limit.
                fpagos.readByFPCod(codigoFPago, searchText, rows);

                BusinessContainer<FormaDePagoVto> formaDePagoVtoConatiner =
                    new BusinessContainer<FormaDePagoVto>();

                foreach (FPagoVtoDataBase fpago in fpagos)
                {
                    formaDePagoVtoConatiner.Add(objectDataBaseToObject(fpago));
                }

                return formaDePagoVtoConatiner;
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
        /// Get the container of FormaDePagoVto objects
        /// </summary>
        /// <param name="codigoFPago">FormaDePagoVto code fpago</param>
        /// <returns>Container of FormaDePagoVto objects</returns>
        public BusinessContainer<FormaDePagoVto> readFormaDePagoVtos(string codigoFPago)
        {
            try
            {
                FPagoVtoDataBaseContainer fpagos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                // Uses the same getVencimientos call that deleteFormaDePago uses to find the lines
                // it removes, so this returns the lines that call finds for the code.
                fpagos.getVencimientos(codigoFPago);

                BusinessContainer<FormaDePagoVto> formaDePagoVtoConatiner =
                    new BusinessContainer<FormaDePagoVto>();

                foreach (FPagoVtoDataBase fpago in fpagos)
                {
                    formaDePagoVtoConatiner.Add(objectDataBaseToObject(fpago));
                }

                return formaDePagoVtoConatiner;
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
        /// Get FormaDePagoVto rows by description
        /// </summary>
        /// <param name="searchText">Search Text</param>
        /// <param name="rows">Rows to read</param>
        /// <returns>Array with FormaDePagoVto rows</returns>
        public string[][] getFormaDePagoVtoByDesc(string searchText, int rows)
        {
            try
            {
                FPagoVtoDataBaseContainer fpagos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                // Searches lines across all form codes, with no restriction to a single header.
                fpagos.readByDesc(searchText, rows);

                string[][] rs = new string[fpagos.Count][];

                int i = 0;
                foreach (FPagoVtoDataBase fpago in fpagos)
                {
                    // Each row holds the code, the line number, the percentage and FPDTIP, with
                    // the numbers converted by ToString() in the current culture.
                    string[] element = new[]{
                                        fpago.getFPCOD(), 
                                        fpago.getFPNlin().ToString(), 
                                        fpago.getFPPor().ToString(), 
                                        fpago.getFPDTIP()
                           };

                    rs[i] = element;
                    i++;
                }

                return rs;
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
        /// Get FormaDePagoVto Keys
        /// </summary>
        /// <returns>Array with FormaDePagoVto Keys</returns>
        public string[][] getKeysFormaDePagoVto()
        {
            try
            {
                FPagoVtoDataBaseContainer fpagos = new FPagoVtoDataBaseContainer(dataBaseAccess);
                // An empty filter and a row count of zero are passed, as in getKeysFormaDePago,
                // and readByDesc decides which lines that selects.
                fpagos.readByDesc(string.Empty, 0);

                string[][] rs = new string[fpagos.Count][];

                int i = 0;
                foreach (FPagoVtoDataBase fpago in fpagos)
                {
                    // Each row holds the code, the line number and FPDTIP. IdTipoDocumento and the
                    // percentage are not included.
                    string[] element = new[]{fpago.getFPCOD(), 
                                        fpago.getFPNlin().ToString(),
                                        fpago.getFPDTIP()
                                        };

                    rs[i] = element;
                    i++;
                }

                return rs;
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
        /// Convert the FPagoVtoDataBase parameter in FormaDePagoVto
        /// </summary>
        /// <param name="fPagoVtoDataBase">FPagoVtoDataBase parameter to convert</param>
        /// <returns>FormaDePagoVto object</returns>
        private FormaDePagoVto objectDataBaseToObject(FPagoVtoDataBase fPagoVtoDataBase)
        {
            // Maps all five stored fields of a line, including IdTipoDocumento, which the
            // string-array listings leave out.
            FormaDePagoVto formaDePagoVto = new FormaDePagoVto();
            formaDePagoVto.CodigoFPago = fPagoVtoDataBase.getFPCOD();
            formaDePagoVto.Vencimiento = fPagoVtoDataBase.getFPNlin();
            formaDePagoVto.Porcentaje = fPagoVtoDataBase.getFPPor();
            formaDePagoVto.Tipo = fPagoVtoDataBase.getFPDTIP();
            formaDePagoVto.IdTipoDocumento = fPagoVtoDataBase.getIDTIPODOCUMENTO();

            // Lines built from a database row are marked as already stored, the same state set
            // after a successful save.
            formaDePagoVto.PersistenceState = PersistenceStateEnum.PERSISTENT;

            return formaDePagoVto;
        }

        /// <summary>
        /// Convert the FormaDePagoVto parameter in FPagoVtoDataBase
        /// </summary>
        /// <param name="formaDePagoVto">FormaDePagoVto parameter to convert</param>
        /// <returns>FPagoVtoDataBase object</returns>
        private FPagoVtoDataBase objectToObjectDataBase(FormaDePagoVto formaDePagoVto)
        {
            // Builds a new line record from the object. Line number and percentage are copied as
            // they are, with no range check here.
            FPagoVtoDataBase fPagoVtoDataBase = new FPagoVtoDataBase(dataBaseAccess);
            fPagoVtoDataBase.setFPCOD(formaDePagoVto.CodigoFPago);
            fPagoVtoDataBase.setFPNlin(formaDePagoVto.Vencimiento);
            fPagoVtoDataBase.setFPPor(formaDePagoVto.Porcentaje);
            fPagoVtoDataBase.setFPDTIP(formaDePagoVto.Tipo);
            fPagoVtoDataBase.setIDTIPODOCUMENTO(formaDePagoVto.IdTipoDocumento);

            return fPagoVtoDataBase;
        }

        #endregion
    }
}

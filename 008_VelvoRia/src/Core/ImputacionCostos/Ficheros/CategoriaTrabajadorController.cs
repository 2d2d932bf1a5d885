/*
 * Moves worker category records between the CategoriaTrabajador business object and PueTraDataBase
 * rows. It offers existence checks, reads by code, by description or by both, validated write and
 * update, delete, row locking, listing, counting and paging. Every read builds a fresh
 * PueTraDataBase, runs one of its read methods and converts the row with objectDataBaseToObject,
 * which also looks up the currency to fill the display description. Changing operations open a
 * transaction on getInstance(), commit on success, and on failure roll back before rethrowing as
 * OrathorException. write and update first run isValidCategoriaTrabajador, which resets and
 * refills the object's external error list.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;

using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;



namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Relies on BaseController for dataBaseAccess and for getInstance(), whose result begins,
    /// commits and rolls back transactions and reads currencies.
    /// </summary>
    internal class CategoriaTrabajadorController : BaseController
    {
        public CategoriaTrabajadorController(DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns an unsaved object with the default PersistenceState of CategoriaTrabajador.
        /// isValidCategoriaTrabajador compares that state with NotPersistent to decide whether to
        /// run the duplicate check.
        /// </summary>
        public CategoriaTrabajador createCategoriaTrabajador()
        {
            return new CategoriaTrabajador();
        }

        /// <summary>
        /// Checks by Codigo only; the other fields of the object play no part.
        /// </summary>
        public bool existsCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador)
        {
            return existsCategoriaTrabajador(categoriaTrabajador.Codigo);
        }

        public bool existsCategoriaTrabajador(string codigo)
        {
            // Any failure, persistence-related or not, is rethrown as OrathorException with the
            // same message and the original as inner exception, so callers only have to catch that
            // one type.
            try
            {
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                pueTraDataBase.setPUETRACOD(codigo);
                return pueTraDataBase.exists();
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
        /// Looks up a row that matches both code and description; returns null instead of throwing
        /// when readByCodeDesc finds nothing.
        /// </summary>
        public CategoriaTrabajador readCategoriaTrabajadorByCodeDesc(string codigo, string description)
        {
            try
            {
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                pueTraDataBase.setPUETRACOD(codigo);
                pueTraDataBase.setPUETRACAT(description);
                if (!pueTraDataBase.readByCodeDesc()) return null;

                return objectDataBaseToObject(pueTraDataBase);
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
        /// Looks up by description alone and returns null when readByDesc finds no row.
        /// </summary>
        public CategoriaTrabajador readCategoriaTrabajadorByDesc(string description) 
        {
            try
            {
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                pueTraDataBase.setPUETRACAT(description);
                if (!pueTraDataBase.readByDesc()) return null;

                return objectDataBaseToObject(pueTraDataBase);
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
        /// Primary lookup by code. Null means there is no row, while database errors surface as
        /// OrathorException.
        /// </summary>
        public CategoriaTrabajador readCategoriaTrabajador(string codigo)
        {
            try
            {
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                pueTraDataBase.setPUETRACOD(codigo);
                if (!pueTraDataBase.read()) return null;
                CategoriaTrabajador categoriaTrabajador = objectDataBaseToObject(pueTraDataBase);
                return categoriaTrabajador;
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
        /// The object must pass isValidCategoriaTrabajador; otherwise a message-less
        /// OrathorException is thrown and the reasons stay in the object's external errors. On
        /// success the object is marked Persistent.
        /// </summary>
        public void updateCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador)
        {
            if (isValidCategoriaTrabajador(categoriaTrabajador))
            {
                try
                {
                    // Begin, update and commit form one unit. If update or commit throws, the
                    // catch rolls back, nothing is committed and PersistenceState is left
                    // unchanged.
                    getInstance().beginTransaction();
                    PueTraDataBase pueTraDataBase = objectToObjectDataBase(categoriaTrabajador);
                    pueTraDataBase.update();
                    getInstance().commitTransaction();
                    categoriaTrabajador.PersistenceState = PersistenceStateEnum.Persistent;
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
            else throw new OrathorException();
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, so this method adds at most one
        /// external error per call. Example: a new object that passes IsValid, has currency "EUR"
        /// and reuses a code already in the table gets only the duplicate error and IsDuplicated
        /// set to true. Earlier external errors are cleared first, so the list reflects only this
        /// validation.
        /// </summary>
        public bool isValidCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador)
        {
            categoriaTrabajador.CleanExternalErrors();
            bool isValid = categoriaTrabajador.IsValid();

            if (!isValid)
            {
                categoriaTrabajador.AddExternalError(String.Empty, "Objeto inválido");
                isValid = false;
            }
            else if (String.IsNullOrEmpty(categoriaTrabajador.PueTraMon))
            {
                categoriaTrabajador.AddExternalError(String.Empty, "Moneda es obligatorio");
                isValid = false;
            }
            else if (categoriaTrabajador.PersistenceState == PersistenceStateEnum.NotPersistent && existsCategoriaTrabajador(categoriaTrabajador))
            {
                categoriaTrabajador.AddExternalError(String.Empty, "Objeto duplicado, el registro ya existe en esta u otra página");
                categoriaTrabajador.IsDuplicated = true;
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same flow as update, but inserts through write. A new object that repeats an existing
        /// code fails validation as a duplicate before any transaction starts.
        /// </summary>
        public void writeCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador)
        {
            if (isValidCategoriaTrabajador(categoriaTrabajador))
            {
                try
                {
                    getInstance().beginTransaction();
                    PueTraDataBase pueTraDataBase = objectToObjectDataBase(categoriaTrabajador);
                    pueTraDataBase.write();
                    getInstance().commitTransaction();
                    categoriaTrabajador.PersistenceState = PersistenceStateEnum.Persistent;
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

            else throw new OrathorException();
        }

        /// <summary>
        /// Deletes by code in its own transaction, rolling back and rethrowing as OrathorException
        /// if delete or commit fails.
        /// </summary>
        public void deleteCategoriaTrabajador(string codigo)
        {
            try
            {
                getInstance().beginTransaction();
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                pueTraDataBase.setPUETRACOD(codigo);
                pueTraDataBase.delete();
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
        /// The object is marked deleted only after the delete by code returns. If that call throws,
        /// setDeleted is skipped and the object keeps its state.
        /// </summary>
        public void deleteCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador) 
        {
            deleteCategoriaTrabajador(categoriaTrabajador.Codigo);
            categoriaTrabajador.setDeleted();
        }


        /// <summary>
        /// On a successful Lock the transaction is left open and NoError is returned, so the lock
        /// lasts until the caller commits or rolls back. When Lock returns false the transaction is
        /// rolled back, and an existence check tells a missing row (ErrorNotExists) from a row held
        /// elsewhere (ErrorLockedByOtherUser).
        /// </summary>
        public LockingResult lockCategoriaTrabajador(CategoriaTrabajador categoriaTrabajador, bool bUpdate)
        {
            // ErrorUnknown is only the starting value; every path that reaches the return either
            // overwrites it or throws.
            LockingResult ret = LockingResult.ErrorUnknown;
            try
            {
                getInstance().beginTransaction();
                PueTraDataBase pueTraDataBase = objectToObjectDataBase(categoriaTrabajador);
                if (!pueTraDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsCategoriaTrabajador(categoriaTrabajador.Codigo)) ret = LockingResult.ErrorNotExists;
                    else ret = LockingResult.ErrorLockedByOtherUser;
                }
                else ret = LockingResult.NoError;
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains("ORA-00054"))
                    throw new OrathorException(ex.Message, ex);

                ret = LockingResult.ErrorLockedByOtherUser;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return ret;
        }


        /// <summary>
        /// Hands the search text and row limit to readByDesc. Each row is converted, so one
        /// currency lookup is made for every row that has a currency code.
        /// </summary>
        public BusinessContainer<CategoriaTrabajador> readCategoriaTrabajador(string searchText, int rows)
        {
            try
            {
                PueTraDataBaseContainer pueTraDataBaseContainer = new PueTraDataBaseContainer(dataBaseAccess);
                pueTraDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<CategoriaTrabajador> categoriaTrabajadorContainer = new BusinessContainer<CategoriaTrabajador>();
                foreach (PueTraDataBase pueTraDataBase in pueTraDataBaseContainer)
                {
                    categoriaTrabajadorContainer.Add(objectDataBaseToObject(pueTraDataBase));
                }
                return categoriaTrabajadorContainer;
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
        /// Builds one single-element key array per row, holding the code, in the order the
        /// container yields the rows. Example: rows with codes A1 and B2 give [["A1"],["B2"]]. The
        /// outer array is sized from Count before the loop, so Count must equal the number of rows
        /// enumerated.
        /// </summary>
        public String[][] getKeysCategoriaTrabajador()
        {
            try
            {
                PueTraDataBaseContainer pueTraDataBaseContainer = new PueTraDataBaseContainer(dataBaseAccess);
                // Passes an empty search text and a row count of 0 to readByDesc, the same call
                // that the search overload of readCategoriaTrabajador makes.
                pueTraDataBaseContainer.readByDesc(string.Empty, 0);
                String[][] keys = new string[pueTraDataBaseContainer.Count][];
                int i = 0;
                foreach (PueTraDataBase pueTraDataBase in pueTraDataBaseContainer)
                {
                    string[] key = new string[1] { pueTraDataBase.getPUETRACOD() };
                    keys[i] = key;
                    i++;
                }
                return keys;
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
        /// Copies every column into a new business object, then derives Descripcion from the
        /// currency and marks the result Persistent, so a later validation skips the duplicate
        /// check.
        /// </summary>
        private CategoriaTrabajador objectDataBaseToObject(PueTraDataBase pueTraDataBase)
        {
            CategoriaTrabajador categoriaTrabajador = new CategoriaTrabajador();

            categoriaTrabajador.Codigo = pueTraDataBase.getPUETRACOD();
            categoriaTrabajador.Categoria = pueTraDataBase.getPUETRACAT();
            categoriaTrabajador.BDunitarios = pueTraDataBase.getPUEUNIBDAT();
            categoriaTrabajador.CodUnitario = pueTraDataBase.getPUEUNICOD();
            categoriaTrabajador.PueTraImpf = pueTraDataBase.getPUETRAIMPF();
            categoriaTrabajador.PueTriMpno = pueTraDataBase.getPUETRIMPNO();
            categoriaTrabajador.PueTraImpe = pueTraDataBase.getPUETRAIMPE();
            categoriaTrabajador.PueTraImpn = pueTraDataBase.getPUETRAIMPN();
            categoriaTrabajador.PueTraKil = pueTraDataBase.getPUETRAKIL();
            categoriaTrabajador.PueTraOg = pueTraDataBase.getPUETRAOG();
            categoriaTrabajador.PueTraDiee = pueTraDataBase.getPUETRADIEE();
            categoriaTrabajador.PueTraMedi = pueTraDataBase.getPUETRAMEDI();
            categoriaTrabajador.PueTraDie = pueTraDataBase.getPUETRADIE();
            categoriaTrabajador.PueImpFes = pueTraDataBase.getPUEIMPFES();
            categoriaTrabajador.PueImpNoc = pueTraDataBase.getPUEIMPNOC();
            categoriaTrabajador.PueImpEx = pueTraDataBase.getPUEIMPEX();
            categoriaTrabajador.PueImpNor = pueTraDataBase.getPUEIMPNOR();
            
           
            // The currency code is trimmed, so a padded value such as "EUR  " becomes "EUR" before
            // the emptiness test and the lookup. objectToObjectDataBase later writes this trimmed
            // value back on save.
            categoriaTrabajador.PueTraMon = pueTraDataBase.getPUETRAMON().Trim();
            
            if(!string.IsNullOrEmpty(categoriaTrabajador.PueTraMon)) 
            {
                // Descripcion is set only when the currency is found. For example, a currency with
                // description Euro and symbol € gives "Euro (€)"; otherwise Descripcion keeps the
                // value the new object starts with.
                Moneda moneda = getInstance().readMoneda(categoriaTrabajador.PueTraMon);
                
                if (moneda!=null) 
                {
                    categoriaTrabajador.Descripcion = moneda.Descripcion + " (" + moneda.Simbolo + ")";
                }
            }
          
            categoriaTrabajador.PersistenceState = PersistenceStateEnum.Persistent;

            return categoriaTrabajador;
        }
         
        /// <summary>
        /// Fills the same columns that objectDataBaseToObject reads. Descripcion is not written,
        /// because it is derived from the currency on read.
        /// </summary>
        private PueTraDataBase objectToObjectDataBase(CategoriaTrabajador categoriaTrabajador)
        {
            PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);

            pueTraDataBase.setPUETRACOD(categoriaTrabajador.Codigo);
            pueTraDataBase.setPUETRACAT(categoriaTrabajador.Categoria);
            pueTraDataBase.setPUEUNIBDAT(categoriaTrabajador.BDunitarios);
            pueTraDataBase.setPUEUNICOD(categoriaTrabajador.CodUnitario);
            pueTraDataBase.setPUETRAIMPF(categoriaTrabajador.PueTraImpf);
            pueTraDataBase.setPUETRIMPNO(categoriaTrabajador.PueTriMpno);
            pueTraDataBase.setPUETRAIMPE(categoriaTrabajador.PueTraImpe);
            pueTraDataBase.setPUETRAIMPN(categoriaTrabajador.PueTraImpn);
            pueTraDataBase.setPUETRAKIL(categoriaTrabajador.PueTraKil);
            pueTraDataBase.setPUETRAOG(categoriaTrabajador.PueTraOg);
            pueTraDataBase.setPUETRADIEE(categoriaTrabajador.PueTraDiee);
            pueTraDataBase.setPUETRAMEDI(categoriaTrabajador.PueTraMedi);
            pueTraDataBase.setPUETRADIE(categoriaTrabajador.PueTraDie);
            pueTraDataBase.setPUEIMPFES(categoriaTrabajador.PueImpFes);
            pueTraDataBase.setPUEIMPNOC(categoriaTrabajador.PueImpNoc);
            pueTraDataBase.setPUEIMPEX(categoriaTrabajador.PueImpEx);
            pueTraDataBase.setPUEIMPNOR(categoriaTrabajador.PueImpNor);
            pueTraDataBase.setPUETRAMON(categoriaTrabajador.PueTraMon);

            return pueTraDataBase;
        }


        /// <summary>
        /// Counts the rows matching the search text through a standalone PueTraDataBase rather than
        /// the container. The count gives the total against which readCategoriaTrabajadorPagination
        /// ranges can be chosen.
        /// </summary>
        public int countCategoriaTrabajador(string searchText) 
        {
            try
            {
                PueTraDataBase pueTraDataBase = new PueTraDataBase(dataBaseAccess);
                return pueTraDataBase.count(searchText);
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
        /// begin and end go unchanged to readByFilterPagination, whose range convention decides
        /// which rows come back. Each row is converted together with its currency lookup.
        /// </summary>
        public BusinessContainer<CategoriaTrabajador> readCategoriaTrabajadorPagination(string searchText, int begin, int end)
        {
            try
            {

                PueTraDataBaseContainer dataBaseContainer = new PueTraDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByFilterPagination(searchText, begin, end);


                BusinessContainer<CategoriaTrabajador> businessContainer = new BusinessContainer<CategoriaTrabajador>();
                foreach (PueTraDataBase dataBase in dataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(dataBase));
                }

                return businessContainer;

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
    }
}    

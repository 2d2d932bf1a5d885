/*
 * Reads, validates and saves first-level expense structures (GastosEstructuraN1) and reads the
 * second-level entries (GastosEstructuraN2) under a given first-level code. Each operation builds
 * a fresh GEstru1DataBase or container on the data access object held by the base class. The
 * private objectDataBaseToObject and objectToObjectDataBase overloads copy fields between business
 * and row objects. Writes, updates and deletes run inside a transaction from getInstance(),
 * committing on success and rolling back in the catch blocks. Every exception raised inside a try
 * block is rethrown as OrathorException with the original as inner exception.
 */
using System;

using VelvoRia.Core.Instances;
using VelvoRia.Core.Estructuras;
using VelvoRia.Persistence.Estructuras;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;


namespace VelvoRia.Core.Util.Estructuras
{
    internal class EstructurasController : BaseController
    {
        /// <summary>
        /// The base constructor keeps dataBaseAccess, and every row and container object created
        /// below is built on it, so all operations share one connection context.
        /// </summary>
        public EstructurasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Only constructs an empty business object and does not touch the database; nothing is
        /// persisted until writeGastosEstructuraN1 is called.
        /// </summary>
        public GastosEstructuraN1 createGastosEstructuraN1()
        {
            return new GastosEstructuraN1();
        }

        /// <summary>
        /// The key is set and exists() is called outside any transaction, so the answer can change
        /// before a later write.
        /// </summary>
        public bool existsGastosEstructuraN1(string codPrimerNivel)
        {
            try
            {
                GEstru1DataBase gEstru1DataBase = new GEstru1DataBase(dataBaseAccess);
                gEstru1DataBase.setGeCod1(codPrimerNivel);
                return gEstru1DataBase.exists();
            }
            catch (PersistenceException pe)
            {
                // PersistenceException is caught ahead of Exception because C# rejects a more
                // specific catch placed after a general one; both paths wrap the error the same
                // way here.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public GastosEstructuraN1 readGastosEstructuraN1(string codPrimerNivel)
        {
            try
            {
                GastosEstructuraN1 gastosEstructuraN1;
                GEstru1DataBase gEstru1DataBase = new GEstru1DataBase(dataBaseAccess);

                gEstru1DataBase.setGeCod1(codPrimerNivel);
                // When no row matches the code, this returns null instead of throwing, so callers
                // must check for null.
                if (!gEstru1DataBase.read()) return null;
                gastosEstructuraN1 = objectDataBaseToObject(gEstru1DataBase);
                return gastosEstructuraN1;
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
        /// rows is passed unchanged to readByDesc. Each match becomes a six-entry string array
        /// holding code, description, last text line, level count, company code and company name.
        /// For example, three matches give a string[3][] whose entries each have length 6. No match
        /// gives an empty array, not null.
        /// </summary>
        public string[][] getGastosEstructuraN1ByDesc(string searchText, int rows)
        {
            try
            {
                GEstru1DataBaseContainer gEstru1DataBaseContainer = new GEstru1DataBaseContainer(dataBaseAccess);

                gEstru1DataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from Count before enumerating, and i indexes into it,
                // so Count must equal the number of items the foreach yields.
                string[][] resultado = new string[gEstru1DataBaseContainer.Count][];
                int i = 0;

                foreach (GEstru1DataBase gEstru1DataBase in gEstru1DataBaseContainer)
                {
                    string[] figura = new string[6];
                    figura[0] = gEstru1DataBase.getGeCod1();
                    figura[1] = gEstru1DataBase.getGeDes1();
                    figura[2] = gEstru1DataBase.getGeUltTxt().ToString();
                    figura[3] = gEstru1DataBase.getGeNNiv().ToString();
                    figura[4] = gEstru1DataBase.getGeEmp();
                    figura[5] = gEstru1DataBase.getGeDen();
                    resultado[i] = figura;
                    i++;
                }

                return resultado;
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
        /// The check delegates entirely to IsValid. Because update and write call this outside
        /// their try blocks, a null argument fails here and is not wrapped in OrathorException.
        /// </summary>
        public bool isValidGastosEstructuraN1(GastosEstructuraN1 gastosEstructuraN1)
        {
            return gastosEstructuraN1.IsValid();
        }

        public void updateGastosEstructuraN1(GastosEstructuraN1 gastosEstructuraN1)
        {
            // An invalid object makes the method return without writing and without throwing, so
            // the caller sees no sign of failure unless it checks validity itself.
            if (isValidGastosEstructuraN1(gastosEstructuraN1))
            {
                try
                {
                    // The transaction starts before conversion, so a failure while building the
                    // row object or updating is also rolled back.
                    getInstance().beginTransaction();
                    GEstru1DataBase gEstru1DataBase = objectToObjectDataBase(gastosEstructuraN1);

                    gEstru1DataBase.update();
                    getInstance().commitTransaction();
                    // The state is set to RETRIEVED only after the commit succeeds. An object
                    // whose update failed keeps its previous PersistenceState.
                    gastosEstructuraN1.PersistenceState = PersistenceStateEnum.RETRIEVED;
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
        }

        /// <summary>
        /// Follows the same validate, convert, transact and commit sequence as the update method,
        /// but calls write() to insert the row.
        /// </summary>
        public void writeGastosEstructuraN1(GastosEstructuraN1 gastosEstructuraN1)
        {
            if (isValidGastosEstructuraN1(gastosEstructuraN1))
            {
                try
                {
                    getInstance().beginTransaction();
                    GEstru1DataBase gEstru1DataBase = objectToObjectDataBase(gastosEstructuraN1);

                    gEstru1DataBase.write();
                    getInstance().commitTransaction();
                    gastosEstructuraN1.PersistenceState = PersistenceStateEnum.RETRIEVED;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // If PropagateToUI is true, the exception is flagged PROPAGATE_EXCEPTION;
                    // otherwise it is flagged SHOW_MESSAGE, so the caller can choose between
                    // rethrowing and showing a message.
                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_EXCEPTION : ActionOnCatch.SHOW_MESSAGE;
                    // The error is attached to the business object under the property name
                    // CodPrimerNivel, which ties the message to the code field. This happens only
                    // when PropagateToUI is true.
                    if (pe.PropagateToUI) gastosEstructuraN1.AddExternalError("CodPrimerNivel", pe.Message);
                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletion uses only the key. This method does not validate the code or check that the row
        /// exists first.
        /// </summary>
        public void deleteGastosEstructuraN1(string codPrimerNivel)
        {
            try
            {
                getInstance().beginTransaction();
                GEstru1DataBase gEstru1DataBase = new GEstru1DataBase(dataBaseAccess);

                gEstru1DataBase.setGeCod1(codPrimerNivel);
                gEstru1DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                // Rollback comes before building the new exception, so the transaction is closed
                // even though control leaves through a throw.
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_EXCEPTION : ActionOnCatch.SHOW_MESSAGE;
                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Copies the same six fields that objectToObjectDataBase writes, so adding a column means
        /// changing both methods and the six-slot array in getGastosEstructuraN1ByDesc.
        /// </summary>
        private GastosEstructuraN1 objectDataBaseToObject(GEstru1DataBase gEstru1DataBase)
        {
            GastosEstructuraN1 gastosEstructuraN1 = new GastosEstructuraN1();

            gastosEstructuraN1.CodPrimerNivel = gEstru1DataBase.getGeCod1();
            gastosEstructuraN1.UltLineaDescr = gEstru1DataBase.getGeUltTxt();
            gastosEstructuraN1.DescrPrimerNivel = gEstru1DataBase.getGeDes1();
            gastosEstructuraN1.NroNiveles = gEstru1DataBase.getGeNNiv();
            gastosEstructuraN1.CodEmpresa = gEstru1DataBase.getGeEmp();
            gastosEstructuraN1.DenEmpresa = gEstru1DataBase.getGeDen();
            return gastosEstructuraN1;
        }

        /// <summary>
        /// A new row object is filled from the business object rather than read first, so update
        /// and write send all six values exactly as they stand on gastosEstructuraN1.
        /// </summary>
        private GEstru1DataBase objectToObjectDataBase(GastosEstructuraN1 gastosEstructuraN1)
        {
            GEstru1DataBase gEstru1DataBase = new GEstru1DataBase(dataBaseAccess);

            gEstru1DataBase.setGeCod1(gastosEstructuraN1.CodPrimerNivel);
            gEstru1DataBase.setGeUltTxt(gastosEstructuraN1.UltLineaDescr);
            gEstru1DataBase.setGeDes1(gastosEstructuraN1.DescrPrimerNivel);
            gEstru1DataBase.setGeNNiv(gastosEstructuraN1.NroNiveles);
            gEstru1DataBase.setGeEmp(gastosEstructuraN1.CodEmpresa);
            gEstru1DataBase.setGeDen(gastosEstructuraN1.DenEmpresa);
            return gEstru1DataBase;
        }

        /// <summary>
        /// Second-level rows are read by their first-level code without a transaction. Each row is
        /// converted through the GEstru2DataBase overload. When there are no rows, an empty
        /// container is returned.
        /// </summary>
        public BusinessContainer<GastosEstructuraN2> readGastosEstructuraN2(string codPrimerNivel)
        {
            try
            {
                GEstru2DataBaseContainer gEstru2DataBaseContainer = new GEstru2DataBaseContainer(dataBaseAccess);

                gEstru2DataBaseContainer.readGastosEstructuraN2(codPrimerNivel);
                BusinessContainer<GastosEstructuraN2> businessContainer = new BusinessContainer<GastosEstructuraN2>();

                foreach (GEstru2DataBase gEstru2DataBase in gEstru2DataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(gEstru2DataBase));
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
        /// The compiler picks this overload over the first-level one by the GEstru2DataBase
        /// parameter type. It copies eight fields, including the account, payment-method and IVA
        /// codes.
        /// </summary>
        private GastosEstructuraN2 objectDataBaseToObject(GEstru2DataBase gEstru2DataBase)
        {
            GastosEstructuraN2 gastosEstructuraN2 = new GastosEstructuraN2();

            gastosEstructuraN2.CodPrimerNivel = gEstru2DataBase.getGeCod1();
            gastosEstructuraN2.CodSegundoNivel = gEstru2DataBase.getGECod2();
            gastosEstructuraN2.DescrSegundoNivel = gEstru2DataBase.getGEDes2();
            gastosEstructuraN2.CodCuentaContable = gEstru2DataBase.getGE2Cta();
            gastosEstructuraN2.DescCuentaContable = gEstru2DataBase.getGE2CtaD();
            gastosEstructuraN2.CodFormaPago = gEstru2DataBase.getGE2FPCod();
            gastosEstructuraN2.DescFormaPago = gEstru2DataBase.getGE2FPDes();
            gastosEstructuraN2.CodIva = gEstru2DataBase.getGE2ICod();
            return gastosEstructuraN2;
        }

        /// <summary>
        /// Mirrors the second-level read mapping, copying the same eight fields into a new
        /// GEstru2DataBase built on dataBaseAccess.
        /// </summary>
        private GEstru2DataBase objectToObjectDataBase(GastosEstructuraN2 gastosEstructuraN2)
        {
            GEstru2DataBase gEstru2DataBase = new GEstru2DataBase(dataBaseAccess);

            gEstru2DataBase.setGeCod1(gastosEstructuraN2.CodPrimerNivel);
            gEstru2DataBase.setGECod2(gastosEstructuraN2.CodSegundoNivel);
            gEstru2DataBase.setGEDes2(gastosEstructuraN2.DescrSegundoNivel);
            gEstru2DataBase.setGE2Cta(gastosEstructuraN2.CodCuentaContable);
            gEstru2DataBase.setGE2CtaD(gastosEstructuraN2.DescCuentaContable);
            gEstru2DataBase.setGE2FPCod(gastosEstructuraN2.CodFormaPago);
            gEstru2DataBase.setGE2FPDes(gastosEstructuraN2.DescFormaPago);
            gEstru2DataBase.setGE2ICod(gastosEstructuraN2.CodIva);
            return gEstru2DataBase;
        }
    }
}

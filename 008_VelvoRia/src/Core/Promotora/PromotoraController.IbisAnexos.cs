/*
 * Maps rows from the Ibis, Ibis1 and Vl_Productos_Anexos tables and the VL_WProductos_Venta view
 * into business objects, and back, for PromotoraController. Each public method builds a fresh
 * persistence object or container on the shared dataBaseAccess, sets its key fields, calls one
 * persistence operation, and turns the rows it gets back into objects or string arrays through
 * private objectDataBaseToObject/objectToObjectDataBase overloads picked by argument type. Writes,
 * deletes and locks run inside a transaction begun through getInstance(): they commit on success
 * and roll back on any failure. Persistence and other exceptions come back out as
 * OrathorException.
 */
using System;
using VelvoRia.Persistence.Promotora;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Promotora
{
    internal partial class PromotoraController : BaseController
    {
        
        /// <summary>
        /// Returns one three-element array per Ibis row, holding IBIPROM, IBICOM and IBITIPPROD in
        /// that order, for callers that need only the keys. No rows gives a zero-length outer
        /// array, not null.
        /// </summary>
        public string[][] getKeysIbis()
        {
            try
            {
                IbisDataBaseContainer objectDBContainer = new IbisDataBaseContainer(dataBaseAccess);
                // Passes an empty search text and a row count of zero, the same call the search
                // overloads make with caller-supplied values, so the key list uses whatever
                // selection readByDesc gives those two arguments.
                objectDBContainer.readByDesc(string.Empty, 0);
                // The outer array is sized from Count after the read, and cont fills it in
                // enumeration order, so every slot is set only if enumeration yields exactly Count
                // rows.
                string[][] keys = new string[objectDBContainer.Count][];
                int cont = 0;
                foreach (IbisDataBase objectDB in objectDBContainer)
                {
                    string[] keysObject = new string[3];
                    // The getters are cast with (string), so a getter whose boxed value is not a
                    // string throws InvalidCastException, which the general catch below turns into
                    // an OrathorException.
                    keysObject[0] = (string)objectDB.getIBIPROM();
                    keysObject[1] = (string)objectDB.getIBICOM();
                    keysObject[2] = (string)objectDB.getIBITIPPROD();
                    keys[cont] = keysObject;
                    cont++;
                }
                return keys;
            }
            catch (PersistenceException pe)
            {
                // PersistenceException and any other exception are both rethrown as
                // OrathorException with the original message and inner exception, so callers only
                // need to handle one exception type.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds an Ibis from the three key columns and marks it UNMODIFIED, because its values
        /// match the stored row at this point. Unlike the Ibis1 overload, it assigns the getter
        /// results without a string cast.
        /// </summary>
        private Ibis objectDataBaseToObject(IbisDataBase ibisDataBase) 
        {
            Ibis ibis = new Ibis();
            ibis.IBIPROM = ibisDataBase.getIBIPROM();
            ibis.IBICOM = ibisDataBase.getIBICOM();
            ibis.IBITIPPROD = ibisDataBase.getIBITIPPROD();
            ibis.PersistenceState = PersistenceStateEnum.UNMODIFIED;
            return ibis;
        }

        /// <summary>
        /// Produces a new IbisDataBase holding only the three key fields. The business object's
        /// PersistenceState is neither read nor changed here.
        /// </summary>
        private IbisDataBase objectToObjectDataBase(Ibis ibis) 
        {
            IbisDataBase ibisDataBase=new IbisDataBase(dataBaseAccess);
            ibisDataBase.setIBIPROM(ibis.IBIPROM);
            ibisDataBase.setIBICOM(ibis.IBICOM);
            ibisDataBase.setIBITIPPROD(ibis.IBITIPPROD);
            return ibisDataBase;
        }
        
        /// <summary>
        /// Returns a new, empty IbisDetalle; nothing is read or written until one of the write,
        /// update or lock methods is given this object.
        /// </summary>
        public IbisDetalle createIbisDetalle() {
            return new IbisDetalle();
        }

        /// <summary>
        /// Checks whether an Ibis1 row exists for the four-part key IBIPROM, IBICOM, IBITIPPROD and
        /// IBIPROD. All four values go into the persistence object before exists() is called.
        /// </summary>
        public bool existsIbisDetalle(string iBIPROM, string iBICOM, string iBITIPPROD, string iBIPROD)
        {
            try
            {
                Ibis1DataBase objectDB = new Ibis1DataBase(dataBaseAccess);
                objectDB.setIBIPROM(iBIPROM);
                objectDB.setIBICOM(iBICOM);
                objectDB.setIBITIPPROD(iBITIPPROD);
                objectDB.setIBIPROD(iBIPROD);
                return objectDB.exists();            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one IbisDetalle by its four-part key. It returns null when read() reports no row,
        /// so callers must check for null before using the result.
        /// </summary>
        public IbisDetalle readIbisDetalle(string iBIPROM, string iBICOM, string iBITIPPROD, string iBIPROD)
        {
            try
            {
                Ibis1DataBase objectDB = new Ibis1DataBase(dataBaseAccess);
                objectDB.setIBIPROM(iBIPROM);
                objectDB.setIBICOM(iBICOM);
                objectDB.setIBITIPPROD(iBITIPPROD);
                objectDB.setIBIPROD(iBIPROD);
                // A false result from read() means no row matched; only a true result leads to the
                // mapping below.
                if (!objectDB.read())
                {
                    return null;
                }
                IbisDetalle ibisDetalle = objectDataBaseToObject(objectDB);
                return ibisDetalle;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Delegates to the object's own IsValid. updateIbisDetalle and writeIbisDetalle both use
        /// this check to decide whether to touch the database.
        /// </summary>
        public bool isValidIbisDetalle(IbisDetalle ibisDetalle) 
        {
            return ibisDetalle.IsValid();
        }

        /// <summary>
        /// Saves changes to an existing Ibis1 row in its own transaction. If validation fails, the
        /// method returns without writing or throwing, so the caller only finds out by checking
        /// isValidIbisDetalle or the PersistenceState afterwards.
        /// </summary>
        public void updateIbisDetalle(IbisDetalle ibisDetalle)
        {
            if (isValidIbisDetalle(ibisDetalle))
            {
                try
                {
                    // The transaction is opened before the persistence object is built, so a
                    // failure in the mapping also goes through a catch that rolls back.
                    getInstance().beginTransaction();
                    Ibis1DataBase objectDB=objectToObjectDataBase(ibisDetalle);
                    objectDB.update();
                    getInstance().commitTransaction();
                    // The state is reset only after the commit succeeds. If commit throws, the
                    // object keeps its earlier state and the catch rolls back.
                    ibisDetalle.PersistenceState = PersistenceStateEnum.UNMODIFIED;
                }
                catch (PersistenceException pe)
                {
                    // Here every PersistenceException is wrapped without an ActionOnCatch, unlike
                    // writeIbisDetalle, so PropagateToUI is ignored on updates.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message,ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new Ibis1 row from the object in its own transaction, and only when IsValid
        /// passes. A successful commit marks the object UNMODIFIED.
        /// </summary>
        public void writeIbisDetalle(IbisDetalle ibisDetalle)
        {
            if (isValidIbisDetalle(ibisDetalle))
            {
                try
                {
                    getInstance().beginTransaction();
                    Ibis1DataBase objectDB=objectToObjectDataBase(ibisDetalle);
                    objectDB.write();
                    getInstance().commitTransaction();
                    ibisDetalle.PersistenceState = PersistenceStateEnum.UNMODIFIED;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI picks the action the caller receives. For example, a
                    // PersistenceException with PropagateToUI true becomes SHOW_ALERT and is also
                    // recorded on the object, while one with it false becomes SHOW_ERROR.
                    ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.SHOW_ALERT : ActionOnCatch.SHOW_ERROR;
                    if (pe.PropagateToUI)
                    {
                        // The error is attached to the IBIPROM field of the object, whichever
                        // column actually caused the failure, so the UI can show it next to that
                        // field.
                        ibisDetalle.AddExternalError("IBIPROM", pe.Message);
                    }
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message,ex);
                }
            }
        }

        /// <summary>
        /// Deletes the Ibis1 row with the given four-part key inside its own transaction. The
        /// object overload below calls this one.
        /// </summary>
        public void deleteIbisDetalle(string iBIPROM, string iBICOM, string iBITIPPROD, string iBIPROD)
        {
            try
            {
                getInstance().beginTransaction();
                Ibis1DataBase objectDB=new Ibis1DataBase(dataBaseAccess);
                objectDB.setIBIPROM(iBIPROM);
                objectDB.setIBICOM(iBICOM);
                objectDB.setIBITIPPROD(iBITIPPROD);
                objectDB.setIBIPROD(iBIPROD);
                objectDB.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                // Maps PropagateToUI to SHOW_ALERT or SHOW_ERROR as writeIbisDetalle does, but
                // there is no object here to attach the message to. The object overload does that
                // from the action.
                ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.SHOW_ALERT : ActionOnCatch.SHOW_ERROR;
                throw new OrathorException(pe.Message,pe, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message,ex);
            }
        }

        /// <summary>
        /// Deletes the row for the object's key through the key overload, then marks the object
        /// deleted.
        /// </summary>
        public void deleteIbisDetalle(IbisDetalle ibisDetalle) 
        {
            try
            {
                deleteIbisDetalle(ibisDetalle.IBIPROM,ibisDetalle.IBICOM,ibisDetalle.IBITIPPROD,ibisDetalle.IBIPROD);
                // setDeleted is reached only when the delete committed, because any failure throws
                // before this line.
                ibisDetalle.setDeleted();
            }
            catch (OrathorException oe)
            {
                // SHOW_ALERT is set only when the PersistenceException had PropagateToUI true, so
                // only those failures are recorded on the object's IBIPROM field before the
                // exception is rethrown.
                if (oe.Action == ActionOnCatch.SHOW_ALERT)
                   {
                    ibisDetalle.AddExternalError("IBIPROM", oe.Message);
                   }
                throw oe;
            }
        }

        /// <summary>
        /// Tries to lock the row for the object's key and says why it could not: OK on success,
        /// DELETED when the row no longer exists, LOCKED when it exists but the lock failed.
        /// bUpdate is not read in the code shown.
        /// </summary>
        public LockingResult lockIbisDetalle(IbisDetalle ibisDetalle, bool bUpdate)
        {
            LockingResult result = LockingResult.ERROR;
            try
            {
                // The lock is taken inside a transaction begun here. On the OK path that
                // transaction is not committed or rolled back in this method, so ending it is left
                // to the caller.
                getInstance().beginTransaction();
                Ibis1DataBase objectDB = objectToObjectDataBase(ibisDetalle);
                if (!objectDB.Lock())
                {
                    // Rolls back before calling existsIbisDetalle, so the existence check runs
                    // outside the transaction whose lock attempt failed.
                    getInstance().rollbackTransaction();
                    // existsIbisDetalle is called with the same four key fields that
                    // objectToObjectDataBase copied into the record passed to Lock.
                    if (!existsIbisDetalle(ibisDetalle.IBIPROM,ibisDetalle.IBICOM,ibisDetalle.IBITIPPROD,ibisDetalle.IBIPROD))
                    {
                        result = LockingResult.DELETED;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    result = LockingResult.OK;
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
                // The error text is matched by substring. existsIbisDetalle copies the
                // PersistenceException message into its OrathorException, so a message containing
                // ORA-00054 reaches this check unchanged and gives LOCKED instead of an exception.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    result = LockingResult.LOCKED;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message,ex);
            }
            return result;
        }

        /// <summary>
        /// Searches Ibis1 rows with readByDesc and returns them as IbisDetalle objects marked
        /// UNMODIFIED. This overload differs from the key-based readIbisDetalle only by its
        /// (string, int) signature.
        /// </summary>
        public BusinessContainer<IbisDetalle> readIbisDetalle(string searchText, int rows)
        {
            try
            {
                Ibis1DataBaseContainer objectDBContainer = new Ibis1DataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(searchText, rows);
                BusinessContainer<IbisDetalle> businessContainer = new BusinessContainer<IbisDetalle>();
                foreach (Ibis1DataBase objectDB in objectDBContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDB));
                }

                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns the four key columns of each Ibis1 row, in the order IBIPROM, IBICOM,
        /// IBITIPPROD, IBIPROD. It sizes and fills the array the same way getKeysIbis does.
        /// </summary>
        public string[][] getKeysIbisDetalle()
        {
            try
            {
                Ibis1DataBaseContainer objectDBContainer = new Ibis1DataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(string.Empty, 0);
                string[][] keys = new string[objectDBContainer.Count][];
                int cont = 0;
                foreach (Ibis1DataBase objectDB in objectDBContainer)
                {
                    // The positions 0 to 3 are the order the key-based methods take their
                    // parameters in, so a row can be passed straight back to existsIbisDetalle,
                    // readIbisDetalle or deleteIbisDetalle.
                    string[] keysObject = new string[4];
                    keysObject[0] = (string)objectDB.getIBIPROM();
                    keysObject[1] = (string)objectDB.getIBICOM();
                    keysObject[2] = (string)objectDB.getIBITIPPROD();
                    keysObject[3] = (string)objectDB.getIBIPROD();
                    keys[cont] = keysObject;
                    cont++;
                }
                return keys;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies every Ibis1 column into a new IbisDetalle: the four key columns cast to string
        /// and the other eight assigned as returned. The result is marked UNMODIFIED because it
        /// equals the stored row.
        /// </summary>
        private IbisDetalle objectDataBaseToObject(Ibis1DataBase ibis1DataBase) 
        {
            IbisDetalle ibisDetalle=new IbisDetalle();
            ibisDetalle.IBIPROM= ( string )ibis1DataBase.getIBIPROM();
            ibisDetalle.IBICOM= ( string )ibis1DataBase.getIBICOM();
            ibisDetalle.IBITIPPROD= ( string )ibis1DataBase.getIBITIPPROD();
            ibisDetalle.IBIPROD= ( string )ibis1DataBase.getIBIPROD();
            ibisDetalle.IBIFECCAM = ibis1DataBase.getIBIFECCAM();
            ibisDetalle.IBIPREANT= ibis1DataBase.getIBIPREANT();
            ibisDetalle.IBIPREACT= ibis1DataBase.getIBIPREACT();
            ibisDetalle.IBIPERCOB= ibis1DataBase.getIBIPERCOB();
            ibisDetalle.IBIPRE= ibis1DataBase.getIBIPRE();
            ibisDetalle.IBIPAR= ibis1DataBase.getIBIPAR();
            ibisDetalle.IBISUBP= ibis1DataBase.getIBISUBP();
            ibisDetalle.IBIFECIP = ibis1DataBase.getIBIFECIP();


            ibisDetalle.PersistenceState = PersistenceStateEnum.UNMODIFIED;
            return ibisDetalle;
        }

        /// <summary>
        /// Copies all twelve IbisDetalle fields into a new Ibis1DataBase. update, write and Lock
        /// work on this copy, so changes made to the copy never flow back to the business object.
        /// </summary>
        private Ibis1DataBase objectToObjectDataBase(IbisDetalle ibisDetalle) 
        {
            Ibis1DataBase ibisDetalleDataBase=new Ibis1DataBase(dataBaseAccess);
            ibisDetalleDataBase.setIBIPROM( (string )ibisDetalle.IBIPROM);
            ibisDetalleDataBase.setIBICOM( (string )ibisDetalle.IBICOM);
            ibisDetalleDataBase.setIBITIPPROD( (string )ibisDetalle.IBITIPPROD);
            ibisDetalleDataBase.setIBIPROD( (string )ibisDetalle.IBIPROD);
            ibisDetalleDataBase.setIBIFECCAM(ibisDetalle.IBIFECCAM);
            ibisDetalleDataBase.setIBIPREANT(ibisDetalle.IBIPREANT);
            ibisDetalleDataBase.setIBIPREACT(ibisDetalle.IBIPREACT);
            ibisDetalleDataBase.setIBIPERCOB(ibisDetalle.IBIPERCOB);
            ibisDetalleDataBase.setIBIPRE(ibisDetalle.IBIPRE);
            ibisDetalleDataBase.setIBIPAR(ibisDetalle.IBIPAR);
            ibisDetalleDataBase.setIBISUBP(ibisDetalle.IBISUBP);
            ibisDetalleDataBase.setIBIFECIP(ibisDetalle.IBIFECIP);
            return ibisDetalleDataBase;
        }
        
        /// <summary>
        /// Returns a new, empty ProductosAnexosVL; the methods in this group read, check and lock
        /// Vl_Productos_Anexos rows but do not write them.
        /// </summary>
        public ProductosAnexosVL createProductosAnexosVL() {
            return new ProductosAnexosVL();
        }

        /// <summary>
        /// The key is a pair of codes: codProductoP goes to P_CODIGO and codProductoA to A_CODIGO.
        /// </summary>
        public bool existsProductosAnexosVL(string codProductoP, string codProductoA)
        {
            try
            {
                Vl_Productos_AnexosDataBase objectDB = new Vl_Productos_AnexosDataBase(dataBaseAccess);
                objectDB.setP_CODIGO(codProductoP);
                objectDB.setA_CODIGO(codProductoA);
                return objectDB.exists();            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one ProductosAnexosVL for the P_CODIGO/A_CODIGO pair, returning null when read()
        /// finds no row.
        /// </summary>
        public ProductosAnexosVL readProductosAnexosVL(string codProductoP, string codProductoA)
        {
            try
            {
                Vl_Productos_AnexosDataBase objectDB = new Vl_Productos_AnexosDataBase(dataBaseAccess);
                objectDB.setP_CODIGO(codProductoP);
                objectDB.setA_CODIGO(codProductoA);
                if (!objectDB.read())
                {
                    return null;
                }
                ProductosAnexosVL productosAnexosVL = objectDataBaseToObject(objectDB);
                return productosAnexosVL;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        
        
        /// <summary>
        /// Works like lockIbisDetalle, with the two product codes as the key: OK, DELETED or
        /// LOCKED. A message containing ORA-00054 also maps to LOCKED. On OK the transaction begun
        /// here is left open for the caller.
        /// </summary>
        public LockingResult lockProductosAnexosVL(ProductosAnexosVL productosAnexosVL, bool bUpdate)
        {
            LockingResult result = LockingResult.ERROR;
            try
            {
                getInstance().beginTransaction();
                // The full object is copied into the persistence record, but
                // existsProductosAnexosVL below checks only CodProductoP and CodProductoA.
                Vl_Productos_AnexosDataBase objectDB = objectToObjectDataBase(productosAnexosVL);
                if (!objectDB.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsProductosAnexosVL(productosAnexosVL.CodProductoP,productosAnexosVL.CodProductoA))
                    {
                        result = LockingResult.DELETED;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    result = LockingResult.OK;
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
                else
                {
                    result = LockingResult.LOCKED;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message,ex);
            }
            return result;
        }

        /// <summary>
        /// Searches Vl_Productos_Anexos rows with readByDesc and maps each one to a
        /// ProductosAnexosVL marked UNMODIFIED.
        /// </summary>
        public BusinessContainer<ProductosAnexosVL> readProductosAnexosVL(string searchText, int rows)
        {
            try
            {
                Vl_Productos_AnexosDataBaseContainer objectDBContainer = new Vl_Productos_AnexosDataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(searchText, rows);
                BusinessContainer<ProductosAnexosVL> businessContainer = new BusinessContainer<ProductosAnexosVL>();
                foreach (Vl_Productos_AnexosDataBase objectDB in objectDBContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDB));
                }

                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns a two-element key array per row, in the order P_CODIGO then A_CODIGO, which
        /// matches the parameter order of existsProductosAnexosVL and readProductosAnexosVL.
        /// </summary>
        public string[][] getKeysProductosAnexosVL()
        {
            try
            {
                Vl_Productos_AnexosDataBaseContainer objectDBContainer = new Vl_Productos_AnexosDataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(string.Empty, 0);
                string[][] keys = new string[objectDBContainer.Count][];
                int cont = 0;
                foreach (Vl_Productos_AnexosDataBase objectDB in objectDBContainer)
                {
                    string[] keysObject = new string[2];
                    keysObject[0] = (string)objectDB.getP_CODIGO();
                    keysObject[1] = (string)objectDB.getA_CODIGO();
                    keys[cont] = keysObject;
                    cont++;
                }
                return keys;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Passes both codes to the container's getDataProductosAnexos without reading the
        /// container first. There is no try/catch here, so exceptions reach the caller as thrown,
        /// without the OrathorException wrapping the other methods apply.
        /// </summary>
        public string getDataProductosAnexos(string codprodP, string codprodA) 
        {
            Vl_Productos_AnexosDataBaseContainer objectDBContainer = new Vl_Productos_AnexosDataBaseContainer(dataBaseAccess);
            return objectDBContainer.getDataProductosAnexos(codprodP,codprodA);
        }

        /// <summary>
        /// Copies the P_ columns into the ...P properties and the A_ columns into the ...A
        /// properties, so one object carries both products of the pair. Code, type, promotion,
        /// portal, floor and flat values are cast to string.
        /// </summary>
        private ProductosAnexosVL objectDataBaseToObject(Vl_Productos_AnexosDataBase vl_Productos_AnexosDataBase) 
        {
            ProductosAnexosVL productosAnexosVL=new ProductosAnexosVL();
            productosAnexosVL.CodProductoP= ( string )vl_Productos_AnexosDataBase.getP_CODIGO();
            productosAnexosVL.TipoP= ( string )vl_Productos_AnexosDataBase.getP_TIPO();
            productosAnexosVL.CodPromocionP= ( string )vl_Productos_AnexosDataBase.getP_PROMOCION();
            productosAnexosVL.M2ConstruidosP= vl_Productos_AnexosDataBase.getP_M2CONSTRUIDOS();
            productosAnexosVL.M2UtilesP= vl_Productos_AnexosDataBase.getP_M2UTILES();
            productosAnexosVL.PrecioP= vl_Productos_AnexosDataBase.getP_PRECIO();
            productosAnexosVL.HipotecaP= vl_Productos_AnexosDataBase.getP_HIPOTECA();
            productosAnexosVL.AlquilerP= vl_Productos_AnexosDataBase.getP_ALQUILER();
            productosAnexosVL.NroReservaP= vl_Productos_AnexosDataBase.getP_NRORESERVA();
            productosAnexosVL.PortalP= ( string )vl_Productos_AnexosDataBase.getP_PORTAL();
            productosAnexosVL.PlantaP= ( string )vl_Productos_AnexosDataBase.getP_PLANTA();
            productosAnexosVL.PisoP= ( string )vl_Productos_AnexosDataBase.getP_PISO();
            productosAnexosVL.BLoqueP= vl_Productos_AnexosDataBase.getP_BLOQUE();
            productosAnexosVL.CodProductoA= ( string )vl_Productos_AnexosDataBase.getA_CODIGO();
            productosAnexosVL.TipoA= ( string )vl_Productos_AnexosDataBase.getA_TIPO();
            productosAnexosVL.CodPromocionA= ( string )vl_Productos_AnexosDataBase.getA_PROMOCION();
            productosAnexosVL.M2ConstruidosA= vl_Productos_AnexosDataBase.getA_M2CONSTRUIDOS();
            productosAnexosVL.M2UtilesA= vl_Productos_AnexosDataBase.getA_M2UTILES();
            productosAnexosVL.PrecioA= vl_Productos_AnexosDataBase.getA_PRECIO();
            productosAnexosVL.HipotecaA= vl_Productos_AnexosDataBase.getA_HIPOTECA();
            productosAnexosVL.AlquilerA= vl_Productos_AnexosDataBase.getA_ALQUILER();
            productosAnexosVL.FacturableA= vl_Productos_AnexosDataBase.getA_FACTURABLE();
            productosAnexosVL.NroReservaA = vl_Productos_AnexosDataBase.getA_NRORESERVA();
            productosAnexosVL.PortalA = (string)vl_Productos_AnexosDataBase.getA_PORTAL();
            productosAnexosVL.PlantaA = (string)vl_Productos_AnexosDataBase.getA_PLANTA();
            productosAnexosVL.PisoA = (string)vl_Productos_AnexosDataBase.getA_PISO();
            productosAnexosVL.BloqueA = vl_Productos_AnexosDataBase.getA_BLOQUE();


            // Marked UNMODIFIED because the object was just filled from the stored row.
            productosAnexosVL.PersistenceState = PersistenceStateEnum.UNMODIFIED;
            return productosAnexosVL;
        }

        /// <summary>
        /// Copies every property back into the matching P_ or A_ setter. lockProductosAnexosVL uses
        /// it to build the record it locks.
        /// </summary>
        private Vl_Productos_AnexosDataBase objectToObjectDataBase(ProductosAnexosVL productosAnexosVL) 
        {
            Vl_Productos_AnexosDataBase productosAnexosVLDataBase=new Vl_Productos_AnexosDataBase(dataBaseAccess);
            productosAnexosVLDataBase.setP_CODIGO( (string )productosAnexosVL.CodProductoP);
            productosAnexosVLDataBase.setP_TIPO( (string )productosAnexosVL.TipoP);
            productosAnexosVLDataBase.setP_PROMOCION( (string )productosAnexosVL.CodPromocionP);
            productosAnexosVLDataBase.setP_M2CONSTRUIDOS(productosAnexosVL.M2ConstruidosP);
            productosAnexosVLDataBase.setP_M2UTILES(productosAnexosVL.M2UtilesP);
            productosAnexosVLDataBase.setP_PRECIO(productosAnexosVL.PrecioP);
            productosAnexosVLDataBase.setP_HIPOTECA(productosAnexosVL.HipotecaP);
            productosAnexosVLDataBase.setP_ALQUILER(productosAnexosVL.AlquilerP);
            productosAnexosVLDataBase.setP_NRORESERVA(productosAnexosVL.NroReservaP);
            productosAnexosVLDataBase.setP_PORTAL( (string )productosAnexosVL.PortalP);
            productosAnexosVLDataBase.setP_PLANTA( (string )productosAnexosVL.PlantaP);
            productosAnexosVLDataBase.setP_PISO( (string )productosAnexosVL.PisoP);
            productosAnexosVLDataBase.setP_BLOQUE( productosAnexosVL.BLoqueP);
            productosAnexosVLDataBase.setA_CODIGO( (string )productosAnexosVL.CodProductoA);
            productosAnexosVLDataBase.setA_TIPO( (string )productosAnexosVL.TipoA);
            productosAnexosVLDataBase.setA_PROMOCION( (string )productosAnexosVL.CodPromocionA);
            productosAnexosVLDataBase.setA_M2CONSTRUIDOS(productosAnexosVL.M2ConstruidosA);
            productosAnexosVLDataBase.setA_M2UTILES(productosAnexosVL.M2UtilesA);
            productosAnexosVLDataBase.setA_PRECIO(productosAnexosVL.PrecioA);
            productosAnexosVLDataBase.setA_HIPOTECA(productosAnexosVL.HipotecaA);
            productosAnexosVLDataBase.setA_ALQUILER(productosAnexosVL.AlquilerA);
            productosAnexosVLDataBase.setA_FACTURABLE(productosAnexosVL.FacturableA);
            productosAnexosVLDataBase.setA_NRORESERVA(productosAnexosVL.NroReservaA);
            productosAnexosVLDataBase.setA_PORTAL((string) productosAnexosVL.PortalA);
            productosAnexosVLDataBase.setA_PLANTA((string)productosAnexosVL.PlantaA);
            productosAnexosVLDataBase.setA_PISO((string) productosAnexosVL.PisoA);
            productosAnexosVLDataBase.setA_BLOQUE(productosAnexosVL.BloqueA);
            return productosAnexosVLDataBase;
        }
        
        /// <summary>
        /// Checks for a VL_WProductos_Venta row by the single producto key.
        /// </summary>
        public bool existsVL_WProductos_Venta(string producto)
        {
            try
            {
                VL_WProductos_VentaDataBase objectDB = new VL_WProductos_VentaDataBase(dataBaseAccess);
                objectDB.setProducto(producto);
                return objectDB.exists();            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one VL_WProductos_Venta by producto, returning null when no row is read.
        /// </summary>
        public VL_WProductos_Venta readVL_WProductos_Venta(string producto)
        {
            try
            {
                VL_WProductos_VentaDataBase objectDB = new VL_WProductos_VentaDataBase(dataBaseAccess);
                objectDB.setProducto(producto);
                if (!objectDB.read())
                {
                    return null;
                }
                VL_WProductos_Venta vL_WProductos_Venta = objectDataBaseToObject(objectDB);
                return vL_WProductos_Venta;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Returns countByFilter for a search text. readVL_WProductos_VentaPagination takes the
        /// same text with begin and end bounds, so the two can be used together to page through
        /// results.
        /// </summary>
        public int countVL_WProductos_VentaPagination(string searchText)
        {
            try
            {
                VL_WProductos_VentaDataBaseContainer objectDBContainer = new VL_WProductos_VentaDataBaseContainer(dataBaseAccess);
                return objectDBContainer.countByFilter(searchText);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the rows between begin and end for the search text through readByFilterPagination
        /// and maps each one to a VL_WProductos_Venta.
        /// </summary>
        public BusinessContainer<VL_WProductos_Venta> readVL_WProductos_VentaPagination(string searchText, int begin, int end)
        {
            try
            {
                VL_WProductos_VentaDataBaseContainer objectDBContainer = new VL_WProductos_VentaDataBaseContainer(dataBaseAccess);
                objectDBContainer.readByFilterPagination(searchText, begin, end);
                BusinessContainer<VL_WProductos_Venta> businessContainer = new BusinessContainer<VL_WProductos_Venta>();
                foreach (VL_WProductos_VentaDataBase objectDB in objectDBContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDB));
                }

                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Reads up to the given number of rows through readByDesc, instead of the begin/end paging
        /// used above.
        /// </summary>
        public BusinessContainer<VL_WProductos_Venta> readVL_WProductos_Venta(string searchText, int rows)
        {
            try
            {
                VL_WProductos_VentaDataBaseContainer objectDBContainer = new VL_WProductos_VentaDataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(searchText, rows);
                BusinessContainer<VL_WProductos_Venta> businessContainer = new BusinessContainer<VL_WProductos_Venta>();
                foreach (VL_WProductos_VentaDataBase objectDB in objectDBContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDB));
                }

                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns each VL_WProductos_Venta row as a 26-element string array, for callers that
        /// display columns by position rather than through objects.
        /// </summary>
        public string[][] getVL_WProductos_VentaByDesc(string searchText, int rows)
        {
            try
            {
                VL_WProductos_VentaDataBaseContainer objectDBContainer = new VL_WProductos_VentaDataBaseContainer(dataBaseAccess);
                objectDBContainer.readByDesc(searchText, rows);
                string[][] keys = new string[objectDBContainer.Count][];
                int cont = 0;
                foreach (VL_WProductos_VentaDataBase objectDB in objectDBContainer)
                {
                    // The index of each column is what callers rely on. Adding a column means
                    // growing this size and appending the new column at the end, so existing
                    // indexes stay the same.
                    string[] keysObject = new string[26];
                    keysObject[0] = (string)objectDB.getProducto();
                    keysObject[1] = (string)objectDB.getPromocion();
                    keysObject[2] = (string)objectDB.getTipo();
                    // Non-text columns are converted with ToString and text columns with a
                    // (string) cast. A null getter result is fine for a cast but raises
                    // NullReferenceException on ToString, which the general catch wraps.
                    keysObject[3] = objectDB.getFotos().ToString();
                    keysObject[4] = (string)objectDB.getDireccion();
                    keysObject[5] = (string)objectDB.getPlanta();
                    keysObject[6] = objectDB.getDormitorios().ToString();
                    keysObject[7] = objectDB.getMetros().ToString();
                    keysObject[8] = objectDB.getPrecio().ToString();
                    keysObject[9] = objectDB.getDisponible().ToString();
                    keysObject[10] = (string)objectDB.getEstado();
                    keysObject[11] = objectDB.getBanos().ToString();
                    keysObject[12] = objectDB.getGarajes().ToString();
                    keysObject[13] = objectDB.getTrasteros().ToString();
                    keysObject[14] = (string)objectDB.getBarrio();
                    keysObject[15] = (string)objectDB.getDistrito();
                    keysObject[16] = (string)objectDB.getPoblacion();
                    keysObject[17] = (string)objectDB.getCPostal();
                    keysObject[18] = (string)objectDB.getProvincia();
                    keysObject[19] = (string)objectDB.getPais();
                    keysObject[20] = (string)objectDB.getMuebles();
                    keysObject[21] = (string)objectDB.getAire();
                    keysObject[22] = (string)objectDB.getPortero();
                    keysObject[23] = (string)objectDB.getCalefaccion();
                    keysObject[24] = (string)objectDB.getAscensor();
                    keysObject[25] = (string)objectDB.getBlindada();
                    keys[cont] = keysObject;
                    cont++;
                }
                // As with the key methods, an empty result gives a zero-length outer array.
                return keys;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}

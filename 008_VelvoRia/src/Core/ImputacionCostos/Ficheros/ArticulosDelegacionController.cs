/*
 * Converts ArticulosDelegacion business objects to and from Net03ArticulosDelegacionDataBase
 * persistence records keyed by empresa, articulo, cliente and delegacion, and wraps the reads,
 * writes, updates, deletes, row locks and bulk process updates done on them. Key-based operations
 * build a fresh record, set the four key parts through its setters, then call exists, read, write,
 * update, delete or Lock. objectToObjectDataBase and objectDataBaseToObject are the conversion
 * points that also carry price and discount. Writes run between beginTransaction and
 * commitTransaction on getInstance() and roll back before rethrowing as OrathorException.
 * lockArticulosDelegacion leaves its transaction open when the lock succeeds.
 */
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Every persistence record and container created here is built on the dataBaseAccess inherited
    /// from BaseController, and every transaction call goes through the inherited getInstance().
    /// </summary>
    class ArticulosDelegacionController : BaseController
    {
        /// <summary>
        /// Nothing is stored here; both arguments go straight to the base class.
        /// </summary>
        public ArticulosDelegacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        { }

        #region Factory Method

        /// <summary>
        /// Creates an object without touching the database, so its PersistenceState is whatever the
        /// constructor sets, unlike objectDataBaseToObject, which marks it Persistent.
        /// </summary>
        public ArticulosDelegacion createArticulosDelegacion()
        {
            return new ArticulosDelegacion();
        }

        #endregion Factory Method

        #region CRUD

        /// <summary>
        /// Existence is checked on the full four-part key only. Any failure, not just persistence
        /// ones, is rethrown as OrathorException with the original as inner exception.
        /// </summary>
        public bool existsArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion)
        {
            try
            {
                Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = new Net03ArticulosDelegacionDataBase(dataBaseAccess);

                net03ArticulosDelegacionDataBase.setEMIBCOD(empresa);
                net03ArticulosDelegacionDataBase.setARTCOD(articulo);
                net03ArticulosDelegacionDataBase.setCLTCOD(cliente);
                net03ArticulosDelegacionDataBase.setCLTDICOD(delegacion);

                return net03ArticulosDelegacionDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public ArticulosDelegacion readArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion)
        {
            try
            {
                Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = new Net03ArticulosDelegacionDataBase(dataBaseAccess);

                net03ArticulosDelegacionDataBase.setEMIBCOD(empresa);
                net03ArticulosDelegacionDataBase.setARTCOD(articulo);
                net03ArticulosDelegacionDataBase.setCLTCOD(cliente);
                net03ArticulosDelegacionDataBase.setCLTDICOD(delegacion);

                // A false read means no row for the key, and the caller gets null rather than an
                // exception.
                if (!net03ArticulosDelegacionDataBase.read())
                    return null;
                else
                {
                    ArticulosDelegacion articulosDelegacion = objectDataBaseToObject(net03ArticulosDelegacionDataBase);
                    return articulosDelegacion;
                }
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Validity is decided entirely by the object's own IsValid, with no null check here.
        /// </summary>
        public bool isValidArticulosDelegacion(ArticulosDelegacion articulosDelegacion)
        {
            return articulosDelegacion.IsValid();
        }

        public void updateArticulosDelegacion(ArticulosDelegacion articulosDelegacion)
        {
            // An invalid object is skipped silently: no transaction is opened, nothing is thrown
            // and PersistenceState stays unchanged, so callers must check validity or state to
            // notice.
            if (isValidArticulosDelegacion(articulosDelegacion))
            {
                try
                {
                    //Iniciamos la transaccion
                    getInstance().beginTransaction();

                    Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = objectToObjectDataBase(articulosDelegacion);
                    net03ArticulosDelegacionDataBase.update();

                    //Confirmamos los cambios en la base de datos
                    getInstance().commitTransaction();

                    // The state changes only after the commit succeeds, so a failed update leaves
                    // the previous state in place.
                    articulosDelegacion.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        public void writeArticulosDelegacion(ArticulosDelegacion articulosDelegacion)
        {
            // Same silent skip as in updateArticulosDelegacion when the object is invalid.
            if (isValidArticulosDelegacion(articulosDelegacion))
            {
                try
                {
                    //Iniciamos la transaccion
                    getInstance().beginTransaction();

                    Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = objectToObjectDataBase(articulosDelegacion);
                    net03ArticulosDelegacionDataBase.write();

                    //Confirmamos los cambios en la base de datos
                    getInstance().commitTransaction();

                    articulosDelegacion.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();

                    // By default the exception is tagged ItemExternalError. When the persistence
                    // layer flags PropagateToUI, the message is also attached to the object as an
                    // external error named "Articulo" and the tag becomes PropagateToUI.
                    ActionOnCatch actionOnCatch = ActionOnCatch.ItemExternalError;
                    if (e.PropagateToUI)
                    {
                        articulosDelegacion.AddExternalError("Articulo", e.Message);
                        actionOnCatch = ActionOnCatch.PropagateToUI;
                    }
                    throw new OrathorException(e.Message, e, actionOnCatch);
                }
                catch (System.Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by key inside its own transaction without checking first whether the row exists,
        /// so what happens when nothing matches is up to delete().
        /// </summary>
        public void deleteArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion)
        {
            try
            {
                //Iniciamos la transaccion
                getInstance().beginTransaction();

                Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = new Net03ArticulosDelegacionDataBase(dataBaseAccess);
                net03ArticulosDelegacionDataBase.setEMIBCOD(empresa);
                net03ArticulosDelegacionDataBase.setARTCOD(articulo);
                net03ArticulosDelegacionDataBase.setCLTCOD(cliente);
                net03ArticulosDelegacionDataBase.setCLTDICOD(delegacion);

                net03ArticulosDelegacionDataBase.delete();

                //Confirmamos los cambios en la base de datos
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();

                // This overload has no object to attach the error to, so the PropagateToUI
                // decision travels in the exception's action for the object overload below to act
                // on.
                ActionOnCatch actionOnCatch = ActionOnCatch.ItemExternalError;
                if (e.PropagateToUI)
                    actionOnCatch = ActionOnCatch.PropagateToUI;
                throw new OrathorException(e.Message, e, actionOnCatch);
            }
            catch (System.Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        public void deleteArticulosDelegacion(ArticulosDelegacion articulosDelegacion)
        {
            try
            {
                // Reuses the key-based overload, so the transaction, commit and rollback all
                // happen there.
                deleteArticulosDelegacion(articulosDelegacion.Empresa, articulosDelegacion.Articulo, articulosDelegacion.Cliente, articulosDelegacion.Delegacion);

                // Reached only when the delete committed, so the object is marked deleted only on
                // success.
                articulosDelegacion.setDeleted();
            }
            catch (OrathorException e)
            {
                // Attaches the message under "Articulo" when the key-based overload tagged the
                // error PropagateToUI, then rethrows the same exception.
                if (e.Action == ActionOnCatch.PropagateToUI)
                    articulosDelegacion.AddExternalError("Articulo", e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Returns Locked, NoData or NotModifiedError. The record passed to Lock is built from the
        /// object, so it carries the object's price and discount along with its key.
        /// </summary>
        public LockingResult lockArticulosDelegacion(ArticulosDelegacion articulosDelegacion, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                //Iniciamos la transaccion
                getInstance().beginTransaction();

                Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = objectToObjectDataBase(articulosDelegacion);

                // On failure the transaction is rolled back first, then existsArticulosDelegacion
                // separates a missing row (NoData) from a row that exists but could not be locked
                // (NotModifiedError).
                if (!net03ArticulosDelegacionDataBase.Lock())
                {
                    //Liberamos el candado
                    getInstance().rollbackTransaction();

                    if (!existsArticulosDelegacion(articulosDelegacion.Empresa, articulosDelegacion.Articulo, articulosDelegacion.Cliente, articulosDelegacion.Delegacion))
                        lockingResult =LockingResult.NoData;
                    else
                        lockingResult = LockingResult.NotModifiedError;
                }
                else
                    lockingResult = LockingResult.Locked;
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException oe)
            {
                // An OrathorException raised in the try, such as one from
                // existsArticulosDelegacion, is rethrown unless its message contains ORA-00054,
                // Oracle's resource-busy error, which is reported as NotModifiedError instead.
                getInstance().rollbackTransaction();

                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                lockingResult = LockingResult.NotModifiedError;
            }
            catch (System.Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            // With Locked, the transaction begun above is still open; nothing in this method
            // commits or rolls it back.
            return lockingResult;
        }

        /// <summary>
        /// Search by description text with a row count, handled by readByDesc; each row is
        /// converted to a Persistent object, and no match gives an empty container rather than
        /// null.
        /// </summary>
        public BusinessContainer<ArticulosDelegacion> readArticulosDelegacion(string searchText, int rows)
        {

            try
            {
                Net03ArticulosDelegacionDataBaseContainer net03ArticulosDelegacionDataBaseContainer = new Net03ArticulosDelegacionDataBaseContainer(dataBaseAccess);

                net03ArticulosDelegacionDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ArticulosDelegacion> articulosDelegacionContainer = new BusinessContainer<ArticulosDelegacion>();
                foreach (Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase in net03ArticulosDelegacionDataBaseContainer)
                    articulosDelegacionContainer.Add(objectDataBaseToObject(net03ArticulosDelegacionDataBase));

                return articulosDelegacionContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same conversion as the text search, but rows are selected by client code and delegation
        /// code.
        /// </summary>
        public BusinessContainer<ArticulosDelegacion> readArticulosDelegacionByClienteDeleg(int codCliente, string codDeleg)
        {

            try
            {
                Net03ArticulosDelegacionDataBaseContainer net03ArticulosDelegacionDataBaseContainer = new Net03ArticulosDelegacionDataBaseContainer(dataBaseAccess);

                net03ArticulosDelegacionDataBaseContainer.readByClienteDeleg(codCliente, codDeleg);

                BusinessContainer<ArticulosDelegacion> articulosDelegacionContainer = new BusinessContainer<ArticulosDelegacion>();
                foreach (Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase in net03ArticulosDelegacionDataBaseContainer)
                    articulosDelegacionContainer.Add(objectDataBaseToObject(net03ArticulosDelegacionDataBase));

                return articulosDelegacionContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns one string array per row in container order, laid out as empresa, articulo,
        /// cliente, delegacion; an integer client such as 42 becomes "42", so callers must parse it
        /// back.
        /// </summary>
        public string[][] getKeysArticulosDelegacion()
        {
            try
            {
                Net03ArticulosDelegacionDataBaseContainer net03ArticulosDelegacionDataBaseContainer = new Net03ArticulosDelegacionDataBaseContainer(dataBaseAccess);

                net03ArticulosDelegacionDataBaseContainer.readByDesc(string.Empty, 0);

                // The outer array is sized from Count before the loop, and i fills slots 0 to
                // Count-1 in enumeration order.
                string[][] keys = new string[net03ArticulosDelegacionDataBaseContainer.Count][];
                int i = 0;
                foreach (Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase in net03ArticulosDelegacionDataBaseContainer)
                {
                    string[] keysTemp = new string[4];

                    keysTemp[0] = net03ArticulosDelegacionDataBase.getEMIBCOD();
                    keysTemp[1] = net03ArticulosDelegacionDataBase.getARTCOD();
                    keysTemp[2] = net03ArticulosDelegacionDataBase.getCLTCOD().ToString();
                    keysTemp[3] = net03ArticulosDelegacionDataBase.getCLTDICOD();

                    keys[i] = keysTemp;
                    i++;
                }
                return keys;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion CRUD

        #region Convert methods

        /// <summary>
        /// Copies all six columns and marks the result Persistent, since it came from the database.
        /// </summary>
        private ArticulosDelegacion objectDataBaseToObject(Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase)
        {
            ArticulosDelegacion articulosDelegacion = new ArticulosDelegacion();
            articulosDelegacion.Empresa=  net03ArticulosDelegacionDataBase.getEMIBCOD();
            articulosDelegacion.Articulo=  net03ArticulosDelegacionDataBase.getARTCOD();
            articulosDelegacion.Cliente=  net03ArticulosDelegacionDataBase.getCLTCOD();
            articulosDelegacion.Delegacion=  net03ArticulosDelegacionDataBase.getCLTDICOD();
            articulosDelegacion.Precio=  net03ArticulosDelegacionDataBase.getPRECIO();
            articulosDelegacion.Descuento=  net03ArticulosDelegacionDataBase.getDESCUENTO();
            articulosDelegacion.PersistenceState = PersistenceStateEnum.Persistent;
            return articulosDelegacion;
        }

        /// <summary>
        /// Builds a new, unread record from all six properties; the object's PersistenceState is
        /// not carried over, so write, update and Lock act only on these values.
        /// </summary>
        private Net03ArticulosDelegacionDataBase objectToObjectDataBase(ArticulosDelegacion articulosDelegacion)
        {
            Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = new Net03ArticulosDelegacionDataBase(dataBaseAccess);

            net03ArticulosDelegacionDataBase.setEMIBCOD(articulosDelegacion.Empresa);
            net03ArticulosDelegacionDataBase.setARTCOD(articulosDelegacion.Articulo);
            net03ArticulosDelegacionDataBase.setCLTCOD(articulosDelegacion.Cliente);
            net03ArticulosDelegacionDataBase.setCLTDICOD(articulosDelegacion.Delegacion);
            net03ArticulosDelegacionDataBase.setPRECIO(articulosDelegacion.Precio);
            net03ArticulosDelegacionDataBase.setDESCUENTO(articulosDelegacion.Descuento);


            return net03ArticulosDelegacionDataBase;
        }

        #endregion

        #region Actualizacion desde proceso

        /// <summary>
        /// The client text is converted to int before any try block, so non-numeric input surfaces
        /// as a raw FormatException rather than an OrathorException. Each article returned by
        /// readArticulosPerdidos is copied through Copiar, which commits per row, so a failure
        /// stops the loop but leaves earlier copies committed.
        /// </summary>
        public void copiarArticulo(string sEmpresa, string sDelegacion, string sCliente, string sParametro1, string sParametro2, string sCondicion)
        {
            GArticulDataBaseContainer gArticulDataBaseContainer = new GArticulDataBaseContainer(dataBaseAccess);
            gArticulDataBaseContainer.readArticulosPerdidos(sEmpresa, System.Convert.ToInt32(sCliente), sDelegacion, sParametro1, sParametro2, sCondicion);

            foreach (GArticulDataBase gArticulDataBase in gArticulDataBaseContainer)
                Copiar(gArticulDataBase, sCliente, sDelegacion);
        }

        /// <summary>
        /// The new row takes empresa and articulo from the source article and client and delegation
        /// from the parameters, with price and discount both 0. The record is filled before the
        /// transaction begins.
        /// </summary>
        private void Copiar(GArticulDataBase gArticulDataBase, string sCliente, string sDelegacion)
        {
            try
            {
                Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase = new Net03ArticulosDelegacionDataBase(dataBaseAccess);
                net03ArticulosDelegacionDataBase.setEMIBCOD(gArticulDataBase.getEMIBCOD());
                net03ArticulosDelegacionDataBase.setARTCOD(gArticulDataBase.getARTCOD());
                net03ArticulosDelegacionDataBase.setCLTCOD(System.Convert.ToInt32(sCliente));
                net03ArticulosDelegacionDataBase.setCLTDICOD(sDelegacion);
                net03ArticulosDelegacionDataBase.setPRECIO(0);
                net03ArticulosDelegacionDataBase.setDESCUENTO(0);

                //Iniciamos la transaccion
                getInstance().beginTransaction();

                net03ArticulosDelegacionDataBase.write();

                //Confirmamos los cambios en la base de datos
                getInstance().commitTransaction();

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();

                // Same PropagateToUI mapping as in the delete by key, with no object available to
                // attach the message to.
                ActionOnCatch actionOnCatch = ActionOnCatch.ItemExternalError;
                if (e.PropagateToUI)
                    actionOnCatch = ActionOnCatch.PropagateToUI;
                throw new OrathorException(e.Message, e, actionOnCatch);
            }
            catch (System.Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Rows are selected with the same readArticulosPerdidos filter, but from this table, and
        /// only DESCUENTO is changed before each update, so prices stay as loaded. For example,
        /// three matching rows with dDescuento 5 give three separate transactions each setting
        /// discount 5; if the third fails, the first two stay committed and the exception ends the
        /// loop.
        /// </summary>
        public void actualizarDescuento(string sEmpresa, string sDelegacion, string sCliente, string sParametro1, string sParametro2, string sCondicion, decimal dDescuento)
        {
            Net03ArticulosDelegacionDataBaseContainer net03ArticulosDelegacionDataBaseContainer = new Net03ArticulosDelegacionDataBaseContainer(dataBaseAccess);
            net03ArticulosDelegacionDataBaseContainer.readArticulosPerdidos(sEmpresa, System.Convert.ToInt32(sCliente), sDelegacion, sParametro1, sParametro2, sCondicion);

            foreach (Net03ArticulosDelegacionDataBase net03ArticulosDelegacionDataBase in net03ArticulosDelegacionDataBaseContainer)
            {
                // Set on the loaded record before the transaction starts; only update() writes it
                // to the database.
                net03ArticulosDelegacionDataBase.setDESCUENTO(dDescuento);

                try
                {
                    //Iniciamos la transaccion
                    getInstance().beginTransaction();

                    net03ArticulosDelegacionDataBase.update();

                    //Confirmamos los cambios en la base de datos
                    getInstance().commitTransaction();
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        #endregion
    }

}

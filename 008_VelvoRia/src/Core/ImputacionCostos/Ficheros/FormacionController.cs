using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Controlador de Formacion.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(FormacionController))]
    internal class FormacionController : BaseController
    {
        /// <summary>
        /// Constructor de la clase FormacionController.
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos.</param>
        /// <param name="commonAtributes">Contenedor de atributos comunes.</param>
        public FormacionController(DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
       {
       }

        /// <summary>
        /// Función que crea un objeto Formacion.
        /// </summary>
        /// <returns>Objeto Formacion</returns>
        public Formacion createFormacion()
        {
            return new Formacion();
        }

        /// <summary>
        /// Función que comprueba si existe un obejto Formacion en base de datos.
        /// </summary>
        /// <param name="codigo">Clave del objeto Formacion.</param>
        /// <returns>True si existe, false en caso contrario.</returns>
        public bool existsFormacion(int codigo)
        {
            // Every failure leaves this method as OrathorException. lockFormacion relies on that
            // when it catches by type.
            try
            {
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
                net07ComboFormacionDataBase.setCODIGO(codigo);
                return net07ComboFormacionDataBase.exists();
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Función que busca en base de datos el objeto Formacion.
        /// </summary>
        /// <param name="codigo">Clave del objeto Formacion a buscar.</param>
        /// <returns>Objeto Formacion encontrado o null si no existe.</returns>
        public Formacion readFormacion(int codigo)
        {
            try
            {
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
                net07ComboFormacionDataBase.setCODIGO(codigo);
                // A missing row gives null rather than an exception. Only database failures throw.
                if (!net07ComboFormacionDataBase.read())
                    return null;
                Formacion formacion = objectDataBaseToObject(net07ComboFormacionDataBase);
                return formacion;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Función que busca en base de datos el objeto Formacion por descripcion.
        /// </summary>
        /// <param name="descripcion">Descripcion del objeto Formacion a buscar.</param>
        /// <returns>Objeto Formacion encontrado o null si no existe.</returns>
        public Formacion readFormacionByDesc(string descripcion)
        {
            try
            {
                // Only the description is set before readByDesc. The code is taken from the row
                // that is read, and false from readByDesc gives null.
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
                net07ComboFormacionDataBase.setDESCRIPCION(descripcion);
                if (!net07ComboFormacionDataBase.readByDesc())
                    return null;
                Formacion formacion = objectDataBaseToObject(net07ComboFormacionDataBase);
                return formacion;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Función que verifica la validez del objeto Formacion.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a validar.</param>
        /// <returns>true si es correcto, falso en caso contrario.</returns>
        public bool isValidFormacion(Formacion formacion)
        {
            // Only the object's own rules are checked; no existence query is made. A repeated code
            // therefore surfaces only if the database write itself fails.
            bool ret = formacion.IsValid();
            return ret;
        }

        /// <summary>
        /// Función que actualiza en base de datos un objeto Formacion en caso de que exista.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a actualizar.</param>
        public void updateFormacion(Formacion formacion)
        {
            // An invalid object is not saved and no exception is raised. The outcome shows only in
            // the object's errors and its unchanged PersistenceState.
            if (isValidFormacion(formacion))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = this.objectToObjectDataBase(formacion);
                    net07ComboFormacionDataBase.update();
                    this.getInstance().commitTransaction();
                    // The state becomes Stored only after the commit succeeds. A failed save
                    // leaves the state as it was.
                    formacion.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (Persistence.PersistenceException persistenceEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceEx.Message, persistenceEx);
                }
                catch (System.Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Función que actualiza o inserta en base de datos un objeto Formacion.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a insertar o actualizar.</param>
        public void writeFormacion(Formacion formacion)
        {
            if (isValidFormacion(formacion))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = this.objectToObjectDataBase(formacion);
                    net07ComboFormacionDataBase.write();
                    this.getInstance().commitTransaction();
                    formacion.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (Persistence.PersistenceException persistenceEx)
                {
                    this.getInstance().rollbackTransaction();
                    // When the persistence layer flags the error for the user, the message is
                    // attached to the object under Codigo and the exception is marked Visualize.
                    // Otherwise only the exception carries it, marked NoVisualize.
                    ActionOnCatch action = persistenceEx.PropagateToUI ? ActionOnCatch.Visualize : ActionOnCatch.NoVisualize;
					if (persistenceEx.PropagateToUI)
				        formacion.AddExternalError("Codigo", persistenceEx.Message);
                    throw new OrathorException(persistenceEx.Message, persistenceEx, action);
                }
                catch (System.Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Función que inserta en base de datos un objeto Formacion.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a insertar.</param>
        /// <returns>El codigo del objeto insertado</returns>
        public int writeFormacionBCtl(Formacion formacion)
        {
            // This runs the same validation and transaction pattern as writeFormacion. The
            // difference is that writeBCtl returns a code, which is stored on the object.
            if (isValidFormacion(formacion))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = this.objectToObjectDataBase(formacion);
                    // The persistence object is built with the object's current Codigo. The value
                    // returned by writeBCtl then replaces it, and that value is what the caller
                    // gets back.
                    formacion.Codigo = net07ComboFormacionDataBase.writeBCtl();
                    this.getInstance().commitTransaction();
                    // The state becomes Stored only after the commit succeeds.
                    formacion.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (Persistence.PersistenceException persistenceEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persistenceEx.PropagateToUI ? ActionOnCatch.Visualize : ActionOnCatch.NoVisualize;
					if (persistenceEx.PropagateToUI)
				        formacion.AddExternalError("Codigo", persistenceEx.Message);
                    throw new OrathorException(persistenceEx.Message, persistenceEx, action);
                }
                catch (System.Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            // When validation fails nothing is written and the object's existing Codigo is
            // returned as it was. The object's errors show which case occurred.
            return formacion.Codigo;
        }

        /// <summary>
        /// Función que borra en base de datos el objeto Formacion.
        /// </summary>
        /// <param name="codigo">Clave del objeto Formacion para borrar.</param>
        public void deleteFormacion(int codigo)
        {
            try
            {
                this.getInstance().beginTransaction();
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
                net07ComboFormacionDataBase.setCODIGO(codigo);
                net07ComboFormacionDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                this.getInstance().rollbackTransaction();
                // The Action value is what the object-based delete overload reads to decide
                // whether to attach the message to the object.
                ActionOnCatch action = persistenceEx.PropagateToUI ? ActionOnCatch.Visualize : ActionOnCatch.NoVisualize;
                throw new OrathorException(persistenceEx.Message, persistenceEx, action);
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Función que borra en base de datos un objeto Formacion.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a borrar.</param>
        public void deleteFormacion(Formacion formacion)
        {
            try
            {
                this.deleteFormacion(formacion.Codigo);
                // The object is marked deleted only after the delete has committed. A failed
                // delete leaves it unmarked.
                formacion.setDeleted();
            }
            catch (OrathorException orathorEx)
            {
                // The message is attached to the object only when the inner delete marked it
                // Visualize. The exception is rethrown in both cases.
                if (orathorEx.Action == ActionOnCatch.Visualize)
                    formacion.AddExternalError("Codigo", orathorEx.Message);
                throw orathorEx;
            }
        }

        /// <summary>
        /// Función que bloquea un objeto Formacion.
        /// </summary>
        /// <param name="formacion">Objeto Formacion a bloquear.</param>
        /// <param name="bUpdate">Indica si se esta actualizando el objeto</param>
        /// <returns>Indica el resultado del bloqueo</returns>
        public Utils.Enums.LockingResult lockFormacion(Formacion formacion, bool bUpdate)
        {
            // The result is Success when Lock succeeds. When it fails, the result is DontExist if
            // the code is not in the table and Locked if it is.
            Utils.Enums.LockingResult result = Utils.Enums.LockingResult.Success;
            try
            {
                this.getInstance().beginTransaction();
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = this.objectToObjectDataBase(formacion);
                // On success the transaction begun above is neither committed nor rolled back
                // here. It stays open when this method returns.
                if (!net07ComboFormacionDataBase.Lock())
                {
                    // The rollback comes first, so the existence query runs outside the failed
                    // lock transaction.
                    this.getInstance().rollbackTransaction();
                    if (!this.existsFormacion(formacion.Codigo))
                        result = Utils.Enums.LockingResult.DontExist;
                    else
                        result = Utils.Enums.LockingResult.Locked;
                }
                else
                    result = Utils.Enums.LockingResult.Success;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (OrathorException orathorEx)
            {
                this.getInstance().rollbackTransaction();
                // existsFormacion reports its failures as OrathorException, which lands here. A
                // message containing ORA-00054 becomes Locked, and anything else is rethrown
                // wrapped.
                if (!orathorEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orathorEx.Message, orathorEx);
                result = Utils.Enums.LockingResult.Locked;
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Función que busca en base de datos el objeto Formacion.
        /// </summary>
        /// <param name="searchText">Texto de busqueda para las descripciones de Formacion.</param>
        /// <param name="rows">Número de registros a buscar.</param>
        /// <returns>El contenedor de objetos Formacion encontrados.</returns>
        public BusinessContainer<Formacion> readFormacion(string searchText, int rows)
        {
            try
            {
                Net07ComboFormacionDataBaseContainer net07ComboFormacionDataBaseContainer = new Net07ComboFormacionDataBaseContainer(this.dataBaseAccess);
                // The rows value is passed through unchanged. How zero or negative values behave
                // is decided by readByDesc.
                net07ComboFormacionDataBaseContainer.readByDesc(searchText, rows);
                // Each row becomes a Stored business object. An empty result gives an empty
                // container, never null.
                BusinessContainer<Formacion> formacionContainer = new BusinessContainer<Formacion>();
                System.Collections.IEnumerator iter = net07ComboFormacionDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = (Net07ComboFormacionDataBase)iter.Current;
                    formacionContainer.Add(objectDataBaseToObject(net07ComboFormacionDataBase));
                }
                return formacionContainer;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Función que busca en base de datos las claves de objeto Formacion.
        /// </summary>
        /// <returns>Las claves de los objetos Formacion encontrados.</returns>
        public string[][] getKeysFormacion()
        {
            try
            {
                Net07ComboFormacionDataBaseContainer net07ComboFormacionDataBaseContainer = new Net07ComboFormacionDataBaseContainer(this.dataBaseAccess);
                net07ComboFormacionDataBaseContainer.readByDesc(string.Empty, 0);
                // The array is sized from Count before enumerating. The enumeration must therefore
                // yield exactly Count records for every slot to be filled and the index to stay in
                // range.
                string[][] keys = new string[net07ComboFormacionDataBaseContainer.Count][];
                int i = 0;
                System.Collections.IEnumerator iter = net07ComboFormacionDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = (Net07ComboFormacionDataBase)iter.Current;
                    // Integer codes are turned into strings so the keys have the same string[][]
                    // shape as the family keys. For example, code 7 gives the one-element array
                    // "7".
                    keys[i] = new string[1] { net07ComboFormacionDataBase.getCODIGO().ToString() };
                    i++;
                }
                return keys;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

		/// <summary> 
        /// Realiza la asignación de los atributos de la base de datos al objeto Formacion.
        /// </summary>
        /// <param name="net07ComboFormacionDataBase">Objeto de base de datos.</param>
        /// <returns>Objeto Formacion.</returns>
        private Formacion objectDataBaseToObject(Net07ComboFormacionDataBase net07ComboFormacionDataBase)
        {
            Formacion formacion = new Formacion();
            formacion.Codigo = net07ComboFormacionDataBase.getCODIGO();
            formacion.Descripcion = net07ComboFormacionDataBase.getDESCRIPCION();
            // Objects built here are marked Stored, the same state the write methods set after a
            // successful commit.
            formacion.PersistenceState = PersistenceStateEnum.Stored;
            return formacion;
        }

        /// <summary> 
        /// Realiza la asignación de los atributos del objeto Formacion al objeto de la base de datos.
        /// </summary>
        /// <param name="formacion">Objeto Formacion.</param>
        /// <returns>Objeto de base de datos.</returns>
        private Net07ComboFormacionDataBase objectToObjectDataBase(Formacion formacion)
        {
            // Both the code and the description are copied. A fresh persistence object is created
            // on every call, so no state carries over between operations.
            Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
            net07ComboFormacionDataBase.setCODIGO(formacion.Codigo);
            net07ComboFormacionDataBase.setDESCRIPCION(formacion.Descripcion);
            return net07ComboFormacionDataBase;
        }

        /// <summary>
        /// Función que busca en base de datos el numero de Formacion.
        /// </summary>
        /// <param name="searchText">Texto de busqueda para las descripciones de Formacion.</param>
        /// <returns>Numero de registros encontrados.</returns>
        public int countFormacion(string searchText)
        {
            try
            {
                // The count goes through a single record object, not the container used for reads.
                // searchText is passed to count unchanged, and the number is returned as is.
                Net07ComboFormacionDataBase net07ComboFormacionDataBase = new Net07ComboFormacionDataBase(this.dataBaseAccess);
                return net07ComboFormacionDataBase.count(searchText);

            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Función que busca en base de datos el objeto Formacion.
        /// </summary>
        /// <param name="searchText">Texto de busqueda para las descripciones de Formacion.</param>
        /// <param name="begin">Registro de inicio.</param>
        /// <param name="end">Registro final.</param>
        /// <returns>El contenedor de objetos Formacion encontrados.</returns>
        public BusinessContainer<Formacion> readFormacionPagination(string searchText, int begin, int end)
        {
            try
            {
                Net07ComboFormacionDataBaseContainer net07ComboFormacionDataBaseContainer = new Net07ComboFormacionDataBaseContainer(this.dataBaseAccess);
                // The begin and end values are passed unchanged. Whether the bounds are inclusive,
                // and where counting starts, is decided by readPagination.
                net07ComboFormacionDataBaseContainer.readPagination(searchText, begin, end);
                // Each row in the page becomes a Stored business object. An empty page gives an
                // empty container, never null.
                BusinessContainer<Formacion> formacionContainer = new BusinessContainer<Formacion>();
                System.Collections.IEnumerator iter = net07ComboFormacionDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    Net07ComboFormacionDataBase net07ComboFormacionDataBase = (Net07ComboFormacionDataBase)iter.Current;
                    formacionContainer.Add(objectDataBaseToObject(net07ComboFormacionDataBase));
                }
                return formacionContainer;
            }
            catch (Persistence.PersistenceException persistenceEx)
            {
                throw new OrathorException(persistenceEx.Message, persistenceEx);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}

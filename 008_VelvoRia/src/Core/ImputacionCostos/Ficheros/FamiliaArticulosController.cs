using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Controlador de FamiliaArticulos.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(FamiliaArticulosController))]
    internal class FamiliaArticulosController : BaseController
    {
        /// <summary>
        /// Constructor de la clase FamiliaArticulosController.
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos.</param>
        /// <param name="commonAtributes">Contenedor de atributos comunes.</param>
        public FamiliaArticulosController(DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
       {
       }

        /// <summary>
        /// Función que crea un objeto FamiliaArticulos.
        /// </summary>
        /// <returns>Objeto FamiliaArticulos</returns>
        public FamiliaArticulos createFamiliaArticulos()
        {
            // The new object starts in whatever state FamiliaArticulos gives it by default. Only
            // objects built from database rows are marked Stored.
            return new FamiliaArticulos();
        }

        /// <summary>
        /// Función que comprueba si existe un obejto FamiliaArticulos en base de datos.
        /// </summary>
        /// <param name="codFamilia">Clave del objeto FamiliaArticulos.</param>
        /// <returns>True si existe, false en caso contrario.</returns>
        public bool existsFamiliaArticulos(string codFamilia)
        {
            // Every failure leaves this method as OrathorException. lockFamiliaArticulos relies on
            // that when it catches by type.
            try
            {
                GFamiliaDataBase gFamiliaDataBase = new GFamiliaDataBase(this.dataBaseAccess);
                gFamiliaDataBase.setFAMCOD(codFamilia);
                return gFamiliaDataBase.exists();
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
        /// Función que busca en base de datos el objeto FamiliaArticulos.
        /// </summary>
        /// <param name="codFamilia">Clave del objeto FamiliaArticulos a buscar.</param>
        /// <returns>Objeto FamiliaArticulos encontrado o null si no existe.</returns>
        public FamiliaArticulos readFamiliaArticulos(string codFamilia)
        {
            try
            {
                GFamiliaDataBase gFamiliaDataBase = new GFamiliaDataBase(this.dataBaseAccess);
                gFamiliaDataBase.setFAMCOD(codFamilia);
                // A missing row gives null rather than an exception. Only database failures throw.
                if (!gFamiliaDataBase.read())
                    return null;
                FamiliaArticulos familiaArticulos = objectDataBaseToObject(gFamiliaDataBase);
                return familiaArticulos;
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
        /// Función que verifica la validez del objeto FamiliaArticulos.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos a validar.</param>
        /// <returns>true si es correcto, falso en caso contrario.</returns>
        public bool isValidFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            // The object's own rules run first. The existence query runs only for objects in the
            // Added state, because a Stored object was read from the table under its key.
            bool ret = familiaArticulos.IsValid();
            if ((familiaArticulos.PersistenceState == PersistenceStateEnum.Added) &&
                existsFamiliaArticulos(familiaArticulos.CodFamilia))
            {
                // A duplicate key is recorded on the object as an error, not thrown. Validation
                // then returns false without any exception.
                familiaArticulos.AddExternalError("Codigo", "Clave duplicada, el registro ya existe");
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Función que actualiza en base de datos un objeto FamiliaArticulos en caso de que exista.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos a actualizar.</param>
        public void updateFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            // An invalid object is not saved and no exception is raised. The outcome shows only in
            // the object's errors and its unchanged PersistenceState.
            if (isValidFamiliaArticulos(familiaArticulos))
            {
                try
                {
                    // Any failure after beginTransaction is rolled back before the wrapped
                    // exception is rethrown, so a partial update is never committed here.
                    this.getInstance().beginTransaction();
                    GFamiliaDataBase gFamiliaDataBase = this.objectToObjectDataBase(familiaArticulos);
                    gFamiliaDataBase.update();
                    this.getInstance().commitTransaction();
                    // The state becomes Stored only after the commit succeeds. A failed save
                    // leaves the state as it was, so a retry repeats the duplicate check.
                    familiaArticulos.PersistenceState = PersistenceStateEnum.Stored;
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
        /// Función que actualiza o inserta en base de datos un objeto FamiliaArticulos.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos a insertar o actualizar.</param>
        public void writeFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            if (isValidFamiliaArticulos(familiaArticulos))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    GFamiliaDataBase gFamiliaDataBase = this.objectToObjectDataBase(familiaArticulos);
                    gFamiliaDataBase.write();
                    this.getInstance().commitTransaction();
                    familiaArticulos.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (Persistence.PersistenceException persistenceEx)
                {
                    this.getInstance().rollbackTransaction();
                    // When the persistence layer flags the error for the user, the message is
                    // attached to the object under CodFamilia and the exception is marked
                    // Visualize. Otherwise only the exception carries it, marked NoVisualize.
                    ActionOnCatch action = persistenceEx.PropagateToUI ? ActionOnCatch.Visualize : ActionOnCatch.NoVisualize;
					if (persistenceEx.PropagateToUI)
				        familiaArticulos.AddExternalError("CodFamilia", persistenceEx.Message);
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
        /// Función que borra en base de datos el objeto FamiliaArticulos.
        /// </summary>
        /// <param name="codFamilia">Clave del objeto FamiliaArticulos para borrar.</param>
        public void deleteFamiliaArticulos(string codFamilia)
        {
            try
            {
                this.getInstance().beginTransaction();
                GFamiliaDataBase gFamiliaDataBase = new GFamiliaDataBase(this.dataBaseAccess);
                gFamiliaDataBase.setFAMCOD(codFamilia);
                gFamiliaDataBase.delete();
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
        /// Función que borra en base de datos un objeto FamiliaArticulos.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos a borrar.</param>
        public void deleteFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            try
            {
                this.deleteFamiliaArticulos(familiaArticulos.CodFamilia);
                // The object is marked deleted only after the delete has committed. A failed
                // delete leaves it unmarked.
                familiaArticulos.setDeleted();
            }
            catch (OrathorException orathorEx)
            {
                // The message is attached to the object only when the inner delete marked it
                // Visualize. The exception is rethrown in both cases.
                if (orathorEx.Action == ActionOnCatch.Visualize)
                    familiaArticulos.AddExternalError("CodFamilia", orathorEx.Message);
                throw orathorEx;
            }
        }

        /// <summary>
        /// Función que bloquea un objeto FamiliaArticulos.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos a bloquear.</param>
        /// <param name="bUpdate">Indica si se esta actualizando el objeto</param>
        /// <returns>Indica el resultado del bloqueo</returns>
        public Utils.Enums.LockingResult lockFamiliaArticulos(FamiliaArticulos familiaArticulos, bool bUpdate)
        {
            // The result is Success when Lock succeeds. When it fails, the result is DontExist if
            // the key is not in the table and Locked if it is.
            Utils.Enums.LockingResult result = Utils.Enums.LockingResult.Success;
            try
            {
                this.getInstance().beginTransaction();
                GFamiliaDataBase gFamiliaDataBase = this.objectToObjectDataBase(familiaArticulos);
                // On success the transaction begun above is neither committed nor rolled back
                // here. It stays open when this method returns.
                if (!gFamiliaDataBase.Lock())
                {
                    // The rollback comes first, so the existence query runs outside the failed
                    // lock transaction.
                    this.getInstance().rollbackTransaction();
                    if (!this.existsFamiliaArticulos(familiaArticulos.CodFamilia))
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
                // existsFamiliaArticulos reports its failures as OrathorException, which lands
                // here. A message containing ORA-00054 becomes Locked, and anything else is
                // rethrown wrapped.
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
        /// Función que busca en base de datos el objeto FamiliaArticulos.
        /// </summary>
        /// <param name="searchText">Texto de busqueda para las descripciones de FamiliaArticulos.</param>
        /// <param name="rows">Número de registros a buscar.</param>
        /// <returns>El contenedor de objetos FamiliaArticulos encontrados.</returns>
        public BusinessContainer<FamiliaArticulos> readFamiliaArticulos(string searchText, int rows)
        {
            try
            {
                GFamiliaDataBaseContainer gFamiliaDataBaseContainer = new GFamiliaDataBaseContainer(this.dataBaseAccess);
                // The rows value is passed through unchanged. How zero or negative values behave
                // is decided by readByDesc.
                gFamiliaDataBaseContainer.readByDesc(searchText, rows);
                // Each row becomes a Stored business object. An empty result gives an empty
                // container, never null.
                BusinessContainer<FamiliaArticulos> familiaArticulosContainer = new BusinessContainer<FamiliaArticulos>();
                System.Collections.IEnumerator iter = gFamiliaDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    GFamiliaDataBase gFamiliaDataBase = (GFamiliaDataBase)iter.Current;
                    familiaArticulosContainer.Add(objectDataBaseToObject(gFamiliaDataBase));
                }
                return familiaArticulosContainer;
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
        /// Función que busca en base de datos las claves de objeto FamiliaArticulos.
        /// </summary>
        /// <returns>Las claves de los objetos FamiliaArticulos encontrados.</returns>
        public string[][] getKeysFamiliaArticulos()
        {
            try
            {
                GFamiliaDataBaseContainer gFamiliaDataBaseContainer = new GFamiliaDataBaseContainer(this.dataBaseAccess);
                // The array is sized from Count before enumerating. The enumeration must therefore
                // yield exactly Count records for every slot to be filled and the index to stay in
                // range.
                gFamiliaDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] keys = new string[gFamiliaDataBaseContainer.Count][];
                int i = 0;
                System.Collections.IEnumerator iter = gFamiliaDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    GFamiliaDataBase gFamiliaDataBase = (GFamiliaDataBase)iter.Current;
                    // Each key is a one-element array holding the family code. For example, three
                    // families give three arrays of length one.
                    keys[i] = new string[1] { gFamiliaDataBase.getFAMCOD() };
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
        /// Realiza la asignación de los atributos de la base de datos al objeto FamiliaArticulos.
        /// </summary>
        /// <param name="gFamiliaDataBase">Objeto de base de datos.</param>
        /// <returns>Objeto FamiliaArticulos.</returns>
        private FamiliaArticulos objectDataBaseToObject(GFamiliaDataBase gFamiliaDataBase)
        {
            // Objects built here are marked Stored. This makes isValidFamiliaArticulos skip the
            // duplicate-key query for them.
            FamiliaArticulos familiaArticulos = new FamiliaArticulos();
            familiaArticulos.CodFamilia = gFamiliaDataBase.getFAMCOD();
            familiaArticulos.Descripcion = gFamiliaDataBase.getFAMDES();
            familiaArticulos.PersistenceState = PersistenceStateEnum.Stored;
            return familiaArticulos;
        }

        /// <summary> 
        /// Realiza la asignación de los atributos del objeto FamiliaArticulos al objeto de la base de datos.
        /// </summary>
        /// <param name="familiaArticulos">Objeto FamiliaArticulos.</param>
        /// <returns>Objeto de base de datos.</returns>
        private GFamiliaDataBase objectToObjectDataBase(FamiliaArticulos familiaArticulos)
        {
            // Only the key and description are copied. A fresh persistence object is created on
            // every call, so no state carries over between operations.
            GFamiliaDataBase gFamiliaDataBase = new GFamiliaDataBase(this.dataBaseAccess);
            gFamiliaDataBase.setFAMCOD(familiaArticulos.CodFamilia);
            gFamiliaDataBase.setFAMDES(familiaArticulos.Descripcion);
            return gFamiliaDataBase;
        }

    }
}

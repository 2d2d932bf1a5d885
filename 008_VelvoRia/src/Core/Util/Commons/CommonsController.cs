/*
 * Routes persistence actions for business objects to methods looked up by name on the object
 * returned by getInstance(). A name is built as action plus runtime type name plus "()", e.g.
 * "write" on a type named Pago gives "writePago()", and DynamicMethodInvoker runs it with the
 * object or search text as arguments. confirmData and confirmDataTransacted choose write, update
 * or delete from each object's PersistenceState.
 */
using System;
using System.Collections;

using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using MetodosDinamicos.DynamicExecution;


namespace VelvoRia.Core.Util.Commons {
    internal class CommonsController : BaseController {

        public CommonsController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) {
        }
        
        /// <summary>
        /// Does nothing unless bLockingResult is true; then bCommitParam chooses commit or rollback
        /// on getInstance().
        /// </summary>
        public void release(bool bCommitParam, bool bLockingResult) {
            if (bLockingResult) {
				if (bCommitParam) {
					getInstance().commitTransaction();
				} else {
					getInstance().rollbackTransaction();
				}
            }
        }
        
        /// <summary>
        /// Only update rolls the transaction back on an OrathorException; write and delete let the
        /// exception pass untouched.
        /// </summary>
        public void updateObject(BusinessObject objBusinessObject) {
            try {
                executeMethod(objBusinessObject, "update");

            } catch (OrathorException e) { // error de negocio
                // La BD del API hace rollback pero en Zalvovex actuamos nosotros como controlador de la conexión a la BD
                // y devemos deshacer manualmente. Alternativa: hacer que todos los métodos windows tengan transacciones propias
                // y lanzar un mensaje de falta de datos si no se realiza
                getInstance().rollbackTransaction();
                throw e;
            }
        }
        
        public void writeObject(BusinessObject objBusinessObject) {
            executeMethod(objBusinessObject, "write");
        }
        
        public void deleteObject(BusinessObject objBusinessObject) {
            executeMethod(objBusinessObject, "delete");
        }
        
        /// <summary>
        /// Deletes in container order and stops at the first failure; objects already deleted are
        /// not restored here.
        /// </summary>
        public void deleteObjects(BusinessContainer<BusinessObject> objects) {
            foreach (BusinessObject objBusinessObject in objects) {
                try {
                    deleteObject(objBusinessObject);

                } catch (OrathorException e) { //error de negocio
                    throw e;
                }
            }
        }
        
        /// <summary>
        /// Runs with no transaction of its own, so the caller decides what happens to objects
        /// already confirmed when a later one fails.
        /// </summary>
        public void confirmData(BusinessContainer<BusinessObject> data) {
            foreach (BusinessObject objBusinessObject in data) {
                try {
                    confirmDataInternal(objBusinessObject);

                } catch (OrathorException e) { // error de negocio
                    throw e;
                }
            }
        }
        
        /// <summary>
        /// One transaction covers all objects and is committed only after the last; an
        /// OrathorException rolls it back and is rethrown.
        /// </summary>
        public void confirmDataTransacted(BusinessContainer<BusinessObject> data) {
            try {
				getInstance().beginTransaction();
                foreach (BusinessObject objBusinessObject in data) {
                    confirmDataInternal(objBusinessObject);
                }
				getInstance().commitTransaction();

            } catch (OrathorException e) { // error de negocio
                getInstance().rollbackTransaction();
                throw e;
            }
        }
        
        /// <summary>
        /// States other than new, changed and removed match no case, so such objects are skipped.
        /// </summary>
        private void confirmDataInternal(BusinessObject objBusinessObject) {
            switch (objBusinessObject.PersistenceState) {
                case PersistenceStateEnum.PERSISTENT_NEW: {
					writeObject(objBusinessObject);
					break;
				}
                case PersistenceStateEnum.PERSISTENT_CHANGED: {
					updateObject(objBusinessObject);
					break;
				}
                case PersistenceStateEnum.PERSISTENT_REMOVED: {
					deleteObject(objBusinessObject);
					break;
				}
            }
        }
        
        public bool existsObject(BusinessObject objBusinessObject) {
			// The invoked method's result is unboxed, so it must return a bool; countObject
			// likewise needs an int.
			return (bool)executeMethodObject(objBusinessObject, "exists");
        }
        
        /// <summary>
        /// Object is a type name given as text, e.g. "Pago" gives "countPago()", invoked with
        /// searchText as its only argument.
        /// </summary>
        public int countObject(string Object, string searchText) {
            ArrayList objParameters = new ArrayList();
            objParameters.Add(searchText);

            return (int)executeMethodObject(Object, "count", objParameters);
        }

        /// <summary>
        /// Uses the same count method name as countObject, but with two arguments.
        /// </summary>
        public int countObjectFilter(string Object, string searchText, string otherSearchText) {
            ArrayList objParameters = new ArrayList();
            objParameters.Add(searchText);
            objParameters.Add(otherSearchText);

            return (int)executeMethodObject(Object, "count", objParameters);
        }

        private void executeMethod(BusinessObject objBusinessObject, string action) {
			string actionName = action.Trim() + objBusinessObject.GetType().Name + "()";
			DynamicMethodInvoker executor = new DynamicMethodInvoker(getInstance(), actionName, new object[] { objBusinessObject });
            executor.ExecuteMethod();
        }
        
        private object executeMethodObject(BusinessObject objBusinessObject, string action) {
			string actionName = action.Trim() + objBusinessObject.GetType().Name + "()";
			DynamicMethodInvoker executor = new DynamicMethodInvoker(getInstance(), actionName, new object[] { objBusinessObject });
			object result = executor.ExecuteMethod();
			return result;
        }

        private object executeMethodObject(string Object, string action, ArrayList objParameters) {
            string actionName = action.Trim() + Object + "()";
            DynamicMethodInvoker executor = new DynamicMethodInvoker(getInstance(), actionName, objParameters.ToArray());
            object result = executor.ExecuteMethod();
            return result;
        }

    }
}

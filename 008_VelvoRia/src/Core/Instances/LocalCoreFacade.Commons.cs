/*
 * Gives the facade operations that act on any BusinessObject rather than on one entity type,
 * forwarded to a CommonsController cached per facade. These cover generic write, update, delete
 * and existence checks, batch confirmation of containers, counting, and release. Because the
 * controller shares the facade's dataBaseAccess and commonAttributes, these generic calls work on
 * the same connection state as the typed methods in the other partial files.
 */
using System;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util.Commons;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        public CommonsController getCommonsController()
        {
            if (this.controllersInstances.Contains("CommonsController"))
                return (CommonsController)this.controllersInstances["CommonsController"];

            CommonsController controller = new CommonsController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("CommonsController", controller);

            return controller;
        }

        /// <summary>
        /// Both flags, bCommitParam and bLockingResult, are passed through; the controller decides
        /// what they commit or release.
        /// </summary>
        public void release(bool bCommitParam, bool bLockingResult)
        {
            getCommonsController().release(bCommitParam,bLockingResult);
        }

        public void updateObject(BusinessObject objBusinessObject)
        {
            getCommonsController().updateObject(objBusinessObject);
        }

        public void writeObject(BusinessObject objBusinessObject)
        {
            getCommonsController().writeObject(objBusinessObject);
        }

        public void deleteObject(BusinessObject objBusinessObject)
        {
            getCommonsController().deleteObject(objBusinessObject);
        }

        public void deleteObjects(BusinessContainer<BusinessObject> objects)
        {
            getCommonsController().deleteObjects(objects);
        }

        public void confirmData(BusinessContainer<BusinessObject> data)
        {
            getCommonsController().confirmData(data);
        }

        /// <summary>
        /// Takes the same argument as confirmData; only the controller method it reaches differs.
        /// </summary>
        public void confirmDataTransacted(BusinessContainer<BusinessObject> data)
        {
            getCommonsController().confirmDataTransacted(data);
        }

        /// <summary>
        /// Object is a plain string parameter, not a type; it and searchText go to the controller
        /// exactly as given.
        /// </summary>
        public int countObject(string Object, string searchText)
        {
            return getCommonsController().countObject(Object, searchText);
        }

        public int countObjectFilter(string Object, string searchText, string otherSearchText)
        {
            return getCommonsController().countObjectFilter(Object, searchText, otherSearchText);
        }

        public bool existsObject(BusinessObject objBusinessObject)
        {
            return getCommonsController().existsObject(objBusinessObject);
        }
    }
}

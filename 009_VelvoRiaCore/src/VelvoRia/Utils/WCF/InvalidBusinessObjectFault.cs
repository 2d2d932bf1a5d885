/*
 * Fault payload that carries business objects that failed validation, together with one
 * BusinessObjError per object keyed by its CurrentHashCode. Each error entry copies the object's
 * hash code, its duplicate flag and its internal and external errors. The constructors fill both
 * collections together, so the list and the map describe the same objects.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Schema;

using Zalvovex.BrickControl.Faults;

namespace VelvoRia.Utils.WCF
{
    [DataContract(IsReference = true)]
    public class InvalidBusinessObjectFault
    {
        [DataMember]
        internal VelvoRia.Core.BusinessContainer<Core.BusinessObject> invalidObjectsList;

        [DataMember]
        public System.Collections.Generic.Dictionary<int, BusinessObjError> BusinessObjErrors { get; set; }

        public InvalidBusinessObjectFault()
        {
            invalidObjectsList =
                new VelvoRia.Core.BusinessContainer<Core.BusinessObject>();
            BusinessObjErrors = new System.Collections.Generic.Dictionary<int, BusinessObjError>();  
        }

        /// <summary>
        /// The single object goes into both collections, and its CurrentHashCode is used both as
        /// the map key and as the stored HashCode.
        /// </summary>
        public InvalidBusinessObjectFault(Core.BusinessObject invalidObject)
        {
            invalidObjectsList =
                new VelvoRia.Core.BusinessContainer<Core.BusinessObject>();
            invalidObjectsList.Add(invalidObject);

            BusinessObjErrors = new System.Collections.Generic.Dictionary<int, BusinessObjError>();
            BusinessObjErrors.Add(invalidObject.CurrentHashCode, new BusinessObjError() { HashCode = invalidObject.CurrentHashCode, IsDuplicated = invalidObject.IsDuplicated, ExternalErrors = invalidObject.ExternalErrors, InternalErrors = invalidObject.InternalErrors });
        }

        /// <summary>
        /// The given container becomes the list. Two objects with the same CurrentHashCode make
        /// Dictionary.Add throw ArgumentException, an empty container yields an empty map, and a
        /// null one throws in the foreach.
        /// </summary>
        public InvalidBusinessObjectFault(VelvoRia.Core.BusinessContainer<Core.BusinessObject> invalidObjects)
        {
            invalidObjectsList = invalidObjects;

            BusinessObjErrors = new System.Collections.Generic.Dictionary<int, BusinessObjError>();
            foreach (Core.BusinessObject businessObject in invalidObjects)
            {
                BusinessObjErrors.Add(businessObject.CurrentHashCode, new BusinessObjError() { HashCode = businessObject.CurrentHashCode, IsDuplicated = businessObject.IsDuplicated, ExternalErrors = businessObject.ExternalErrors, InternalErrors = businessObject.InternalErrors });
            }
        }

        /// <summary>
        /// Read-only access to the field; there is no setter, so the data contract serializes the
        /// field itself.
        /// </summary>
        public VelvoRia.Core.BusinessContainer<Core.BusinessObject> InvalidObjects
        {
            get
            {
                return invalidObjectsList;
            }
        }
    }
}

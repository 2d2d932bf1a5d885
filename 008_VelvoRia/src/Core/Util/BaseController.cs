using VelvoRia.Core.Diagnostics;
using VelvoRia.Core.Exceptions;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Securities;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Exceptions;
using VelvoRia.Security.Management;
using VelvoRia.Security.Securities;
using System.Collections.Concurrent;
using VelvoRia.Security.Securities.Attributes;
using VelvoRia.Core.Attributes;

namespace VelvoRia.Core.Util
{
    /// <summary>
    /// Base for controllers that share one database access and one settings container, both
    /// supplied at construction and kept for the controller's lifetime.
    /// </summary>
    internal abstract class BaseController
    {

        protected DataBaseAccess dataBaseAccess;
        protected CommonAttributesContainer commonAttributes;
       

        public BaseController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
        {
            this.dataBaseAccess = dataBaseAccess;
            this.commonAttributes = commonAtributes;
        }

        /// <summary>
        /// The instance is looked up by this controller's ControllerId, so it depends on
        /// commonAttributes having been set by the constructor.
        /// </summary>
        protected LocalCoreFacade getInstance() {
            return LocalCoreFacade.getInstance(commonAttributes.ControllerId);
        }
    }
}

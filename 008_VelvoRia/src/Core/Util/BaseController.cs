/*
 * Stores a database access object and a shared attributes container for derived controllers, and
 * resolves a facade using the container's controller id.
 */
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using System.Collections.Concurrent;

namespace VelvoRia.Core.Util
{
    internal abstract class BaseController
    {

        /// <summary>Order of day, month and year in the dates the user types and reads.</summary>
        public const int INPUT_DATE_FORMAT = VelvoRia.Utils.DateUtil.DDMMYYYY;

        protected DataBaseAccess dataBaseAccess;
        protected CommonAttributesContainer commonAttributes;
       

        public BaseController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
        {
            this.dataBaseAccess = dataBaseAccess;
            this.commonAttributes = commonAtributes;
        }

        /// <summary>
        /// The id is read from commonAttributes at each call, so this relies on the constructor
        /// having set that field.
        /// </summary>
        protected LocalCoreFacade getInstance() {
            return LocalCoreFacade.getInstance(commonAttributes.ControllerId);
        }
    }
}

/*
 * Creates empty BusinessContainer instances for any BusinessObject type, so callers get a typed
 * container through this controller.
 */
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Core.Util.Generics {
    internal class GenericsController : BaseController {

        public GenericsController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) {
        }

        public BusinessContainer<T> createContainer<T>() where T : BusinessObject {
            return new BusinessContainer<T>();
        }

    }
}

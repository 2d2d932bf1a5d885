/*
 * Builds the language controller on the shared BaseController, using the given database access and
 * common attributes, and hands out blank Idioma objects.
 */
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.SysConfiguration
{
    partial class IdiomaController : BaseController
    {
        public IdiomaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        public Idioma createIdioma()
        {
            return new Idioma();
        }
    }
}

/*
 * Static factory that returns ICore instances backed by LocalCoreFacade, choosing its constructor
 * by how many strings the caller passes.
 */
namespace VelvoRia.Core
{
    using VelvoRia.Core.Instances;

    public class CoreFactory{
        #region CreateCore With Parameter
        public static ICore createCore()
        {
            ICore core = new LocalCoreFacade();
            return core;
        }
        public static ICore createCore(string userConnection)
        {
            ICore core = new LocalCoreFacade(userConnection);
            return core;
        }
        public static ICore createCore(string userCode, string userConnection)
        {
            ICore core = new LocalCoreFacade(userCode,userConnection);
            return core;
        }
        #endregion
    }
}

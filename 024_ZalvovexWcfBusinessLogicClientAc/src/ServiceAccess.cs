/*
 * Hands out one shared client per service for the whole process, creating each on its first
 * request under a single shared lock. Once a client exists, later calls return it and ignore the
 * URL they pass, so the first caller's URL is the one used.
 */
namespace Zalvovex.WcfBusinessLogicClientAccess
{
    public class ServiceAccess
    {
        #region Atributos

        static private object syncRoot = new object();
        static private ServiceClientBrickControl brickControlService;
        static private ServiceClientBusinessCall businessCallService;

        #endregion

        static public ServiceClientBrickControl BrickControlService(string sUrlApiBrickControl)
        {
            lock (syncRoot)
            {
                if (brickControlService == null)
                {
                    brickControlService = new ServiceClientBrickControl(sUrlApiBrickControl);
                }
            }
            // Read outside the lock; safe to return because the field is only ever set once.
            return brickControlService;
        }

        static public ServiceClientBusinessCall BusinessCallService(string sApiUrlBusinessCall)
        {
            lock (syncRoot)
            {
                if (businessCallService == null)
                {
                    businessCallService = new ServiceClientBusinessCall(sApiUrlBusinessCall);
                }
            }
            return businessCallService;
        }
    }
}

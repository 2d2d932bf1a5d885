using VelvoRia.Core;

namespace ORATHOR
{
    /// <summary>
    /// The data access the screens share: one core over the main connection, made on first use.
    /// </summary>
    public static class AccesoSoloDatos
    {
        private static ICore objCore;

        public static ICore Core
        {
            get
            {
                if (objCore == null)
                {
                    objCore = CoreFactory.createCore();
                }
                return objCore;
            }
        }
    }
}

/*
 * Declares an empty class with only a parameterless constructor.
 */
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net13ArbolInformesOrathor
    {
        #region Constructor
        public Net13ArbolInformesOrathor()
        {
        }
        #endregion
    }
}

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de tabla G12DocEX.
    /// </summary>
    public class G12DocEx
    {
        /// <summary>
        /// Holds no members.
        /// </summary>
        public G12DocEx()
        {
        }

    }
}

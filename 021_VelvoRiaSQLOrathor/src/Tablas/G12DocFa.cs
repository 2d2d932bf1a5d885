/*
 * Declares G12DocFa with only an empty parameterless constructor.
 */
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class G12DocFa
    {
        public G12DocFa()
        {
        }

    }
}

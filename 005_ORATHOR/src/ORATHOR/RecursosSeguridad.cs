using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR
{
    /// <summary>
    /// Security resources of the session: the roles of the user logged in, read when asked for.
    /// </summary>
    public static class RecursosSeguridad
    {
        public static BusinessContainer<RolOrathor> RolUsuario
        {
            get { return AccesoSoloDatos.Core.readRolesOrathorByUser(DatosUserGeneral.Nombre); }
        }
    }
}

using VelvoRia.Core.PresupuestosObra.Obras;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de Obras for the work reports: every work, and after an OK result getSelectedRow
    /// returns the chosen ObraOrathor (null when no row is active).
    /// </summary>
    public class ObraSearchsBoundForm : ObraSearchBoundForm
    {
        public new ObraOrathor getSelectedRow()
        {
            return getSelectedObject() as ObraOrathor;
        }
    }
}

/*
 * A window that exposes its core and its ErrorProvider.
 */
using System.Windows.Forms;
using VelvoRia.Core;

namespace Zalvovex.WinForms.Util
{
    public interface NormalWindow
    {
        ICore getCore();
        ErrorProvider getErrorProvider();
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace ORATHOR
{
    /// <summary>
    /// The designers of ORATHOR's screens call BeginInit/EndInit on their ErrorProviders directly;
    /// WinForms' ErrorProvider implements ISupportInitialize explicitly, so the calls go through it.
    /// </summary>
    internal static class ErrorProviderInicializacion
    {
        public static void BeginInit(this ErrorProvider objErrorProvider)
        {
            ((ISupportInitialize)objErrorProvider).BeginInit();
        }

        public static void EndInit(this ErrorProvider objErrorProvider)
        {
            ((ISupportInitialize)objErrorProvider).EndInit();
        }
    }
}

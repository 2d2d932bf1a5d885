using System.Windows.Forms;
using WelriTor;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    /// <summary>
    /// Subclass with no members of its own; all behaviour comes from ZalvovexWinGrid through the
    /// parameterless base constructor.
    /// </summary>
    public class ZalvovexWinGridInterna : ZalvovexWinGrid
    {
        public ZalvovexWinGridInterna()
            : base()
        {

        }
    }

}

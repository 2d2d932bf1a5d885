/*
 * Lists the grid option choices, numbered 0 (CopiarFila) to 9 (GraficoEliminar) in declaration
 * order.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Zalvovex.WinForms.Util
{
        public enum GridOptions
        {
            CopiarFila, CopiarCR_CSV, CopiarCR_EXC, Grafico, CrearGrafico, GraficoExistente, MostrarGraficos, GraficoVer, GraficoEditar, GraficoEliminar
        }
    }

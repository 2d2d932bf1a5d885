/*
 * Defines a public class with no fields or methods, created through an empty parameterless
 * constructor.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabbedMdi;
using GarlaVan;

using AlnoTra;


using TelraZo;
using BradeRen;

using VelvoRia;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos
{
    public class LogicaFormIntercambios
    {
        public LogicaFormIntercambios() { }
    }
}

using System.Windows.Forms;

namespace Zalvovex.WinForms.Controllers.Controls
{
    /// <summary>
    /// Text box of the domain controls. Only its size scale is used here: ZalvovexFakeCombo sizes
    /// its fonts by it (6.75, 8.25, 11.25 and 14.25 points).
    /// </summary>
    public class FixedNumericBox : TextBox
    {
        public enum ControlSizeEnum
        {
            SMALL,
            STANDARD,
            BIG,
            HUGE
        }
    }
}

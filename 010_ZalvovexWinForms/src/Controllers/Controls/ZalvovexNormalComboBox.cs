using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Controllers.Controls
{
    /// <summary>
    /// The plain drop-down list the combo controllers fill. Like ZalvovexUserCombo, adding and
    /// clearing items is marshalled to the UI thread when a list is filled from another thread.
    /// </summary>
    public class ZalvovexNormalComboBox : ComboBox
    {
        public delegate void ClearItems();
        public delegate void AddItems(object item);

        public void clearItems()
        {
            if (InvokeRequired)
            {
                Invoke(new ClearItems(clearItems));
            }
            else
            {
                Items.Clear();
            }
        }

        public void addItems(object item)
        {
            if (InvokeRequired)
            {
                Invoke(new AddItems(addItems), new object[] { item });
            }
            else
            {
                Items.Add(item);
            }
        }
    }
}

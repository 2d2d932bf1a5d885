using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Generic;

namespace Zalvovex.WinForms.Controllers.Controls
{
    /// <summary>
    /// One code and description in a ZalvovexNormalComboBox, shown in the controller's display
    /// format. The items of one combo share a CodeLen, so codes are padded to the longest one and
    /// the descriptions line up in the combo's fixed-width font.
    /// </summary>
    public class ComboBoxItem
    {
        public class CodeLen
        {
            public int Length;

            public CodeLen(int length)
            {
                this.Length = length;
            }
        }

        private readonly String code;
        private readonly String description;
        private readonly ComboDisplayFormat displayFormat;
        private readonly CodeLen len;

        public ComboBoxItem(String code, String description, ComboDisplayFormat displayFormat, CodeLen len)
        {
            this.code = code ?? "";
            this.description = description ?? "";
            this.displayFormat = displayFormat;
            this.len = len;
            if (this.code.Length > len.Length)
            {
                len.Length = this.code.Length;
            }
        }

        public String getCode()
        {
            return code;
        }

        public String getDescription()
        {
            return description;
        }

        /// <summary>
        /// What the item shows in the list.
        /// </summary>
        public object Content
        {
            get { return ToString(); }
        }

        public override String ToString()
        {
            switch (displayFormat)
            {
                case ComboDisplayFormat.Code:
                    return code;
                case ComboDisplayFormat.Description:
                    return description;
                default:
                    return code.PadRight(len.Length) + " " + description;
            }
        }

        /// <summary>
        /// Position of the item whose shown text or code is the given text, or -1.
        /// </summary>
        public static int getCboItemLocation(String text, ZalvovexNormalComboBox combo)
        {
            if (text == null)
            {
                return -1;
            }
            for (int i = 0; i < combo.Items.Count; i++)
            {
                ComboBoxItem item = combo.Items[i] as ComboBoxItem;
                if (item != null && (item.ToString().Equals(text) || item.getCode().Equals(text)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Orders the items by what the format shows first: the description for Description, the
        /// code otherwise. The selected item stays selected.
        /// </summary>
        public static void sortCombo(ZalvovexNormalComboBox combo, SortOrder order, ComboDisplayFormat displayFormat)
        {
            if (order == SortOrder.None)
            {
                return;
            }
            object selected = combo.SelectedItem;
            List<ComboBoxItem> items = new List<ComboBoxItem>();
            foreach (object item in combo.Items)
            {
                items.Add((ComboBoxItem)item);
            }
            items.Sort(delegate(ComboBoxItem a, ComboBoxItem b)
            {
                int result = displayFormat == ComboDisplayFormat.Description
                    ? String.Compare(a.description, b.description, StringComparison.CurrentCulture)
                    : String.Compare(a.code, b.code, StringComparison.CurrentCulture);
                return order == SortOrder.Ascending ? result : -result;
            });
            combo.clearItems();
            foreach (ComboBoxItem item in items)
            {
                combo.addItems(item);
            }
            if (selected != null)
            {
                combo.SelectedItem = selected;
            }
        }
    }
}

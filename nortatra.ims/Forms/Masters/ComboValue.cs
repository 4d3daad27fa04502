using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    internal static class ComboValue
    {
        /// <summary>
        /// Selects the item of a bound list with this value, or no item for null. No item is set
        /// twice: under Mono the first -1 from a later item lands on the first item.
        /// </summary>
        internal static void SelectValue(this ComboBox combo, object value)
        {
            combo.SelectedIndex = -1;
            combo.SelectedIndex = -1;
            if (value != null) combo.SelectedValue = value;
        }
    }
}

using System.Windows.Forms;

namespace ComboTools
{
    // Written from its one caller (GridForms.GridReportForm's Load): makes sure a combo box that
    // has items shows one of them, so the range pattern read from its text is never left blank.
    internal class ComboSelectionValidator
    {
        internal void Validate(ComboBox combo)
        {
            if (combo == null || combo.Items.Count == 0)
                return;
            if (combo.SelectedIndex >= 0 || combo.Text.Length > 0)
                return;
            combo.SelectedIndex = 0;
        }
    }
}

// DialogModels.HelpDialog, written from its caller (the weldment options dialog's help link): the help window showing the
// text of the help file at the given path (empty when there is none).
using System.IO;

namespace DialogModels
{
    internal class HelpDialog : HelpDialogs.HelpDialog
    {
        internal HelpDialog(string path)
        {
            if (File.Exists(path))
            {
                HelpText.Text = File.ReadAllText(path);
            }
        }
    }
}

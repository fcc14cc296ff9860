// Two small windows that App/Automation's ConfigurationForm (and Commands.MainForm, App/Forms) open and that no file
// holds, written from their callers: the help window and the row-filter settings window.
using System.IO;
using System.Windows.Forms;

namespace HelpDialogs
{
    /// <summary>
    /// The help window, shown modeless. It shows the program's help page (help.html in the program folder, the name
    /// ReportGridApp's help link uses) as text; without that file it stays empty.
    /// </summary>
    internal class HelpDialog : Form
    {
        internal TextBox HelpText;

        internal HelpDialog()
        {
            HelpText = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            Controls.Add(HelpText);
            ClientSize = new System.Drawing.Size(520, 420);
            string path = AppStorage.UserDataStore.GetExecutableFolder() + "help.html";
            if (File.Exists(path))
            {
                HelpText.Text = File.ReadAllText(path);
            }
        }
    }
}

namespace hwnVxFamNx2RvByOLxp
{
    /// <summary>
    /// The row-filter settings window. Its one option is kept in the settings file under the name of the member that
    /// reads it (as the user-data façade keeps its unnamed values); ConfigurationForm closes itself on showing while
    /// the option is set.
    /// </summary>
    internal class IRowFilterState : Form
    {
        internal CheckBox CloseOption;

        internal IRowFilterState()
        {
            CloseOption = new CheckBox { Dock = DockStyle.Top, Checked = bdqQjJUEoJ2() };
            CloseOption.CheckedChanged += (s, e) => AppStorage.UserDataStore.Write("bdqQjJUEoJ2", CloseOption.Checked);
            Controls.Add(CloseOption);
            ClientSize = new System.Drawing.Size(300, 80);
        }

        internal bool bdqQjJUEoJ2()
        {
            return AppStorage.UserDataStore.ReadFlag("bdqQjJUEoJ2");
        }
    }
}

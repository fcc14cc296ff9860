using System;
using System.Windows.Forms;
using Runtime;

namespace App.Forms2 {
    // Left out of the build (AssemblyTree.props): these handlers open forms that are not in this program's build
    // (SheetAuthorTool.MainForm, App.MainWindow.MainForm and SettingsApp.SettingsForm exist in no file;
    // ToolbarApp.MainForm and BomExport3 are not built).
    internal partial class MainForm : Form {
        void OpenEditorDialog(object sender, EventArgs e) {
            SheetAuthorTool.MainForm editor = new SheetAuthorTool.MainForm();
            editor.Show();
        }

        void EditSettings(object sender, EventArgs e) {
            ToolbarApp.MainForm settings = new ToolbarApp.MainForm();
           if(settings.ShowDialog() == DialogResult.OK) {
                SetItemVisible(Value405, !FeatureFlags.isPaused);
           }
        }

        void ShowLimitDialog(object sender, EventArgs e) {
            SettingsApp.SettingsForm dialog = new SettingsApp.SettingsForm(10);
            if (dialog.ShowDialog() == DialogResult.OK) {
                FinishOperation(Value133);
            }
        }

        void OpenOtherEditor(object sender, EventArgs e) {
            App.MainWindow.MainForm editor = new App.MainWindow.MainForm();
            editor.Show();
        }

        internal static void FinishOperation(object c) { ((BomExport3.BomExporter)c).Finish(); }
    }
}

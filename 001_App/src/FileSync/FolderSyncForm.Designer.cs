// The layout of FolderSyncForm (its designer part is not in the first commit) and the delete
// button's handler that runs the form's DeleteMatchingFiles/DeleteMatchingDirectories, written
// from the form's own fields and methods.
using System.Drawing;
using System.Windows.Forms;

namespace FileSync
{
    internal partial class FolderSyncForm
    {
        private TextBox AddTextBox(string name, int x, int y, int width)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new Point(x, y);
            box.Size = new Size(width, 21);
            Controls.Add(box);
            return box;
        }

        private Button AddButton(string name, object text, int x, int y, System.EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = (string)text;
            button.Location = new Point(x, y);
            button.Size = new Size(110, 25);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            folderPathTextBox = AddTextBox("folderPathTextBox", 12, 12, 340);
            browseFolderButton = AddButton("browseFolderButton", resourceText01, 360, 10, BrowseFolderButton_Click);
            oldExtensionTextBox = AddTextBox("oldExtensionTextBox", 12, 48, 80);
            newExtensionTextBox = AddTextBox("newExtensionTextBox", 100, 48, 80);
            control02 = AddButton("changeExtensionButton", resourceText02, 360, 46, ChangeExtensionButton_Click);
            searchTextBox = AddTextBox("searchTextBox", 12, 84, 160);
            replaceTextBox = AddTextBox("replaceTextBox", 180, 84, 172);
            control03 = AddButton("renameFilesButton", resourceText03, 360, 82, RenameFilesButton_Click);
            renameFoldersButton = AddButton("renameFoldersButton", resourceText04, 360, 112, RenameFoldersButton_Click);
            control05 = AddButton("flattenFoldersButton", resourceText05, 360, 142, FlattenFoldersButton_Click);
            RadioButton exact = new RadioButton();
            exact.Name = "exactMatchRadioButton";
            exact.Text = (string)resourceText06;
            exact.Location = new Point(12, 176);
            exact.AutoSize = true;
            exact.Checked = true;
            Controls.Add(exact);
            exactMatchRadioButton = exact;
            RadioButton partial = new RadioButton();
            partial.Name = "partialMatchRadioButton";
            partial.Text = (string)resourceText07;
            partial.Location = new Point(120, 176);
            partial.AutoSize = true;
            Controls.Add(partial);
            partialMatchRadioButton = partial;
            control06 = AddButton("deleteMatchingButton", resourceText08, 360, 172, DeleteMatchingButton_Click);
            CheckBox overwrite = new CheckBox();
            overwrite.Name = "overwriteCheckBox";
            overwrite.Text = (string)resourceText09;
            overwrite.Location = new Point(12, 116);
            overwrite.AutoSize = true;
            Controls.Add(overwrite);
            overwriteCheckBox = overwrite;
            ClientSize = new Size(484, 212);
            Name = "FolderSyncForm";
            Text = (string)resourceText10;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Deletes, under the folder, the files and then the folders whose lower-cased name matches
        /// the search text (exactly or in part, by the radio buttons), and logs the count of files deleted.
        /// </summary>
        private void DeleteMatchingButton_Click(object sender, System.EventArgs e)
        {
            string name = ((string)GetControlText(searchTextBox)).ToLower();
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox));
            if (name.Length == 0 || !directory.Exists)
            {
                return;
            }
            int count = 0;
            DeleteMatchingFiles(directory, name, ref count);
            DeleteMatchingDirectories(directory, name, ref count);
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(count);
        }
    }
}

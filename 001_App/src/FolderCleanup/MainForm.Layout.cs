using System;
using System.Drawing;
using System.Windows.Forms;

namespace FolderCleanup
{
    /// <summary>
    /// The form's layout and its two commands that have no body in MainForm.cs (pick the folder,
    /// convert the table files), written from its fields, handlers and helpers: the folder box with
    /// its browse button, then one group per job (extension rename, clean-up, flatten, tables).
    /// </summary>
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            folderLabel = new Label();
            folderPathTextBox = new TextBox();
            browseButton = new Button();
            renameGroup = new GroupBox();
            sourceExtensionLabel = new Label();
            sourceExtensionTextBox = new TextBox();
            targetExtensionLabel = new Label();
            targetExtensionTextBox = new TextBox();
            renameButton = new Button();
            treeGroup = new GroupBox();
            cleanupButton = new Button();
            flattenButton = new Button();
            tableGroup = new GroupBox();
            tableButton = new Button();
            folderBrowserDialog = new FolderBrowserDialog();
            renameHintLabel = new Label();
            tableHintLabel = new Label();
            SuspendContainerLayout(renameGroup);
            SuspendContainerLayout(treeGroup);
            SuspendContainerLayout(tableGroup);
            SuspendControlLayout(this);

            Place(folderLabel, "folderLabel", resourceText01, new Point(12, 15), new Size(80, 20), 0);
            SetAutoSize(folderLabel, true);
            Place(folderPathTextBox, "folderPathTextBox", "", new Point(98, 12), new Size(300, 21), 1);
            Place(browseButton, "browseButton", resourceText02, new Point(404, 10), new Size(75, 25), 2);
            AddClickHandler(browseButton, new EventHandler(BrowseButton_Click));

            Place(renameGroup, "renameGroup", resourceText03, new Point(12, 45), new Size(467, 80), 3);
            SetTabStop(renameGroup, false);
            Place(sourceExtensionLabel, "sourceExtensionLabel", resourceText04, new Point(10, 22), new Size(80, 20), 0);
            Place(sourceExtensionTextBox, "sourceExtensionTextBox", "", new Point(96, 19), new Size(80, 21), 1);
            Place(targetExtensionLabel, "targetExtensionLabel", resourceText05, new Point(190, 22), new Size(80, 20), 2);
            Place(targetExtensionTextBox, "targetExtensionTextBox", "", new Point(276, 19), new Size(80, 21), 3);
            Place(renameButton, "renameButton", resourceText06, new Point(370, 17), new Size(85, 25), 4);
            AddClickHandler(renameButton, new EventHandler(RenameButton_Click));
            Place(renameHintLabel, "renameHintLabel", resourceText07, new Point(10, 52), new Size(440, 20), 5);
            AddChildControl(GetControlControls(renameGroup), sourceExtensionLabel);
            AddChildControl(GetControlControls(renameGroup), sourceExtensionTextBox);
            AddChildControl(GetControlControls(renameGroup), targetExtensionLabel);
            AddChildControl(GetControlControls(renameGroup), targetExtensionTextBox);
            AddChildControl(GetControlControls(renameGroup), renameButton);
            AddChildControl(GetControlControls(renameGroup), renameHintLabel);

            Place(treeGroup, "treeGroup", resourceText08, new Point(12, 135), new Size(467, 60), 4);
            SetTabStop(treeGroup, false);
            Place(cleanupButton, "cleanupButton", resourceText09, new Point(10, 22), new Size(215, 25), 0);
            AddClickHandler(cleanupButton, new EventHandler(CleanupButton_Click));
            Place(flattenButton, "flattenButton", resourceText10, new Point(240, 22), new Size(215, 25), 1);
            AddClickHandler(flattenButton, new EventHandler(FlattenButton_Click));
            AddChildControl(GetControlControls(treeGroup), cleanupButton);
            AddChildControl(GetControlControls(treeGroup), flattenButton);

            Place(tableGroup, "tableGroup", resourceText11, new Point(12, 205), new Size(467, 80), 5);
            SetTabStop(tableGroup, false);
            Place(tableButton, "tableButton", resourceText12, new Point(10, 22), new Size(215, 25), 0);
            AddClickHandler(tableButton, new EventHandler(TableButton_Click));
            Place(tableHintLabel, "tableHintLabel", resourceText13, new Point(10, 52), new Size(440, 20), 1);
            AddChildControl(GetControlControls(tableGroup), tableButton);
            AddChildControl(GetControlControls(tableGroup), tableHintLabel);

            SetFolderDescription(folderBrowserDialog, resourceText14);

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(491, 297));
            AddChildControl(GetControls(this), folderLabel);
            AddChildControl(GetControls(this), folderPathTextBox);
            AddChildControl(GetControls(this), browseButton);
            AddChildControl(GetControls(this), renameGroup);
            AddChildControl(GetControls(this), treeGroup);
            AddChildControl(GetControls(this), tableGroup);
            SetControlIdentifier(this, "MainForm");
            SetControlText(this, resourceText15);
            ResumeContainerLayout(renameGroup, false);
            ResumeContainerLayout(treeGroup, false);
            ResumeContainerLayout(tableGroup, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private static void Place(object control, string name, object text, Point location, Size size, int tabIndex)
        {
            SetControlName(control, name);
            SetControlText(control, text);
            SetControlLocation(control, location);
            SetControlSize(control, size);
            SetTabIndex(control, tabIndex);
        }

        /// <summary>
        /// Picks the folder the jobs work on, starting at the last chosen one, and keeps the choice
        /// as the last chosen folder.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            string lastPath = (string)GetLastSelectedPath(GetAppSettings());
            if (lastPath != null && DirectoryExists(lastPath))
            {
                SetSelectedPath(folderBrowserDialog, lastPath);
            }
            if (ShowFolderDialog(folderBrowserDialog) != DialogResult.OK)
            {
                return;
            }
            SetControlText(folderPathTextBox, GetSelectedPath(folderBrowserDialog));
            SetLastSelectedPath(GetSelectedPath(folderBrowserDialog));
        }

        /// <summary>
        /// Converts and merges the table files of the whole tree, then shows how many pairs were
        /// merged and how many failed.
        /// </summary>
        private void TableButton_Click(object sender, EventArgs e)
        {
            ProcessTableFiles(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
            ShowMessage(ConcatFour(resourceText16, processedCount.ToString(), resourceText17, failedCount.ToString()));
        }

        /// <summary>Writes the two tables into one file (TreeXmlExport.TreeExportHelper.SaveTablesToXml).</summary>
        internal static bool MergeTables(object path, object firstTable, object secondTable)
        {
            return TreeXmlExport.TreeExportHelper.SaveTablesToXml(path, firstTable, secondTable);
        }
    }
}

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
            control01 = new Label();
            folderPathTextBox = new TextBox();
            control02 = new Button();
            control03 = new GroupBox();
            control04 = new Label();
            sourceExtensionTextBox = new TextBox();
            control05 = new Label();
            targetExtensionTextBox = new TextBox();
            control06 = new Button();
            control07 = new GroupBox();
            control08 = new Button();
            control09 = new Button();
            control10 = new GroupBox();
            control11 = new Button();
            control12 = new FolderBrowserDialog();
            control13 = new Label();
            control14 = new Label();
            SuspendContainerLayout(control03);
            SuspendContainerLayout(control07);
            SuspendContainerLayout(control10);
            SuspendControlLayout(this);

            Place(control01, "folderLabel", resourceText01, new Point(12, 15), new Size(80, 20), 0);
            SetAutoSize(control01, true);
            Place(folderPathTextBox, "folderPathTextBox", "", new Point(98, 12), new Size(300, 21), 1);
            Place(control02, "browseButton", resourceText02, new Point(404, 10), new Size(75, 25), 2);
            AddClickHandler(control02, new EventHandler(BrowseButton_Click));

            Place(control03, "renameGroup", resourceText03, new Point(12, 45), new Size(467, 80), 3);
            SetTabStop(control03, false);
            Place(control04, "sourceExtensionLabel", resourceText04, new Point(10, 22), new Size(80, 20), 0);
            Place(sourceExtensionTextBox, "sourceExtensionTextBox", "", new Point(96, 19), new Size(80, 21), 1);
            Place(control05, "targetExtensionLabel", resourceText05, new Point(190, 22), new Size(80, 20), 2);
            Place(targetExtensionTextBox, "targetExtensionTextBox", "", new Point(276, 19), new Size(80, 21), 3);
            Place(control06, "renameButton", resourceText06, new Point(370, 17), new Size(85, 25), 4);
            AddClickHandler(control06, new EventHandler(RenameButton_Click));
            Place(control13, "renameHintLabel", resourceText07, new Point(10, 52), new Size(440, 20), 5);
            AddChildControl(GetControlControls(control03), control04);
            AddChildControl(GetControlControls(control03), sourceExtensionTextBox);
            AddChildControl(GetControlControls(control03), control05);
            AddChildControl(GetControlControls(control03), targetExtensionTextBox);
            AddChildControl(GetControlControls(control03), control06);
            AddChildControl(GetControlControls(control03), control13);

            Place(control07, "treeGroup", resourceText08, new Point(12, 135), new Size(467, 60), 4);
            SetTabStop(control07, false);
            Place(control08, "cleanupButton", resourceText09, new Point(10, 22), new Size(215, 25), 0);
            AddClickHandler(control08, new EventHandler(CleanupButton_Click));
            Place(control09, "flattenButton", resourceText10, new Point(240, 22), new Size(215, 25), 1);
            AddClickHandler(control09, new EventHandler(FlattenButton_Click));
            AddChildControl(GetControlControls(control07), control08);
            AddChildControl(GetControlControls(control07), control09);

            Place(control10, "tableGroup", resourceText11, new Point(12, 205), new Size(467, 80), 5);
            SetTabStop(control10, false);
            Place(control11, "tableButton", resourceText12, new Point(10, 22), new Size(215, 25), 0);
            AddClickHandler(control11, new EventHandler(TableButton_Click));
            Place(control14, "tableHintLabel", resourceText13, new Point(10, 52), new Size(440, 20), 1);
            AddChildControl(GetControlControls(control10), control11);
            AddChildControl(GetControlControls(control10), control14);

            SetFolderDescription(control12, resourceText14);

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(491, 297));
            AddChildControl(GetControls(this), control01);
            AddChildControl(GetControls(this), folderPathTextBox);
            AddChildControl(GetControls(this), control02);
            AddChildControl(GetControls(this), control03);
            AddChildControl(GetControls(this), control07);
            AddChildControl(GetControls(this), control10);
            SetControlIdentifier(this, "MainForm");
            SetControlText(this, resourceText15);
            ResumeContainerLayout(control03, false);
            ResumeContainerLayout(control07, false);
            ResumeContainerLayout(control10, false);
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
                SetSelectedPath(control12, lastPath);
            }
            if (ShowFolderDialog(control12) != DialogResult.OK)
            {
                return;
            }
            SetControlText(folderPathTextBox, GetSelectedPath(control12));
            SetLastSelectedPath(GetSelectedPath(control12));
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

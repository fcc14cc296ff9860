using System.Drawing;
using System.Windows.Forms;

namespace FileDropTool
{
    // The form's layout and settings load, written from its fields and handlers (its designer part is
    // not among the files): the folder button on top, the file list (drop, Delete key) on the left and
    // the host panel of the embedded progress dialog on the right.
    partial class MainForm
    {
        private static void BuildLayout(MainForm form)
        {
            Button folderButton = new Button();
            ListBox list = new ListBox();
            Panel host = new Panel();
            form.SuspendLayout();
            folderButton.Location = new Point(12, 12);
            folderButton.Name = "folderButton";
            folderButton.Size = new Size(120, 23);
            folderButton.Text = (string)form.resourceText2;
            folderButton.Click += form.OnFolderButtonClick;
            list.AllowDrop = true;
            list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            list.FormattingEnabled = true;
            list.Location = new Point(12, 44);
            list.Name = "listBoxFiles";
            list.SelectionMode = SelectionMode.MultiExtended;
            list.Size = new Size(300, 380);
            list.DragEnter += form.OnListDragEnter;
            list.DragDrop += form.OnListDragDrop;
            list.KeyDown += form.OnListKeyDown;
            host.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            host.Location = new Point(320, 12);
            host.Name = "progressHost";
            host.Size = new Size(360, 412);
            form.control1 = folderButton;
            form.listBoxFiles = list;
            form.progressHost = host;
            form.ClientSize = new Size(692, 436);
            form.Controls.Add(folderButton);
            form.Controls.Add(list);
            form.Controls.Add(host);
            form.Name = "MainForm";
            form.Text = (string)form.resourceText1;
            form.FormClosing += form.MainForm_FormClosing;
            form.ResumeLayout(false);
        }

        /// <summary>Hands the list's files to the progress panel as the files it runs on.</summary>
        private void HandListToPanel()
        {
            System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
            for (int i = 0; i < GetListCount(GetListItems(listBoxFiles)); i++)
            {
                files.Add((string)GetListItemAt(GetListItems(listBoxFiles), i));
            }
            ((AuthorPanelTools.ProgressDialog)progressDialog).AddFiles(files);
        }

        /// <summary>
        /// The run on one listed file (in no file; written from the helpers beside InvokeDialogStep): behind the check
        /// the other panel runs keep, the file starts a log row and its document, found by its path, is saved.
        /// </summary>
        private string SaveListedFile(SolidWorks.Interop.sldworks.ModelDoc2 model, bool single)
        {
            if (IsSaveSupported())
            {
                return "";
            }
            SetDialogTitle(control8, model.GetPathName());
            SaveModelDocument(InvokeSharedCall(model.GetPathName(), ""));
            return "";
        }

        /// <summary>The list kept by the last closing (saved under listSettingsKey) comes back on opening.</summary>
        private void LoadSettings()
        {
            InvokeFileOperation(listBoxFiles, listSettingsKey, true);
        }
    }
}

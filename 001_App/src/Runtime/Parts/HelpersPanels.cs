// The tool-host panel (SwToolbarApp.ToolbarForm = SwToolbarForms.ToolbarForm) and the progress panel
// (AuthorPanelTools.ProgressDialog), written from their callers. A tool form builds one on Load, moves its
// PresentationHost / ContentPanel into its own window and hands it its run button with the action to run on
// each document. The panel offers the documents to run on, by the digits of the id it is built with:
// 1 the active document, 2 every open document, 3 a list of files (added by button or dropped on it).
// A click on the run button runs the action on each of them in turn, with a progress bar, a stop button and
// the results one a line in the output box; the closing callback runs after the last one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace HelpersPanels
{
    /// <summary>The panel's controls and its run over the documents, shared by both hosts.</summary>
    internal class BatchPanel : Panel
    {
        internal readonly RadioButton ActiveSource = new RadioButton();
        internal readonly RadioButton OpenSource = new RadioButton();
        internal readonly RadioButton ListSource = new RadioButton();
        internal readonly ListBox FileList = new ListBox();
        internal readonly Panel RightPanel = new Panel();
        internal readonly Splitter SplitterPanel = new Splitter();
        internal readonly TextBox OutputTextBox = new TextBox();
        internal readonly ProgressBar Progress = new ProgressBar();
        internal readonly Button StopButton = new Button();
        internal bool StopRequested;

        internal BatchPanel(string id)
        {
            Dock = DockStyle.Fill;
            FlowLayoutPanel sources = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
            ActiveSource.Text = "Active document";
            OpenSource.Text = "Open documents";
            ListSource.Text = "File list";
            ActiveSource.Visible = id.Contains("1");
            OpenSource.Visible = id.Contains("2");
            ListSource.Visible = id.Contains("3");
            sources.Controls.AddRange(new Control[] { ActiveSource, OpenSource, ListSource });
            RadioButton first = ActiveSource.Visible ? ActiveSource : OpenSource.Visible ? OpenSource : ListSource.Visible ? ListSource : ActiveSource;
            first.Checked = true;

            Button addButton = new Button { Text = "Add...", Dock = DockStyle.Top };
            Button removeButton = new Button { Text = "Remove", Dock = DockStyle.Top };
            Button clearButton = new Button { Text = "Clear", Dock = DockStyle.Top };
            addButton.Click += (s, e) => AddFilesFromDialog();
            removeButton.Click += (s, e) => RemoveSelected();
            clearButton.Click += (s, e) => FileList.Items.Clear();
            RightPanel.Width = 90;
            RightPanel.Dock = DockStyle.Right;
            RightPanel.Visible = false;
            RightPanel.Controls.AddRange(new Control[] { clearButton, removeButton, addButton });

            FileList.Dock = DockStyle.Fill;
            FileList.SelectionMode = SelectionMode.MultiExtended;
            FileList.AllowDrop = true;
            FileList.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            FileList.DragDrop += (s, e) => AddFiles((string[])e.Data.GetData(DataFormats.FileDrop));

            SplitterPanel.Dock = DockStyle.Bottom;
            OutputTextBox.Multiline = true;
            OutputTextBox.ReadOnly = true;
            OutputTextBox.ScrollBars = ScrollBars.Vertical;
            OutputTextBox.Dock = DockStyle.Bottom;
            OutputTextBox.Height = 80;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            StopButton.Text = "Stop";
            StopButton.Dock = DockStyle.Right;
            StopButton.Enabled = false;
            StopButton.Click += (s, e) => StopRequested = true;
            Progress.Dock = DockStyle.Fill;
            bottom.Controls.Add(Progress);
            bottom.Controls.Add(StopButton);

            Controls.Add(FileList);
            Controls.Add(RightPanel);
            Controls.Add(sources);
            Controls.Add(SplitterPanel);
            Controls.Add(OutputTextBox);
            Controls.Add(bottom);
        }

        /// <summary>Adds files to the list, each once, and selects the list as the source.</summary>
        internal void AddFiles(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                if (!FileList.Items.Contains(path))
                {
                    FileList.Items.Add(path);
                }
            }
            ListSource.Checked = true;
        }

        private void AddFilesFromDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddFiles(dialog.FileNames);
                }
            }
        }

        private void RemoveSelected()
        {
            for (int i = FileList.SelectedIndices.Count - 1; i >= 0; i--)
            {
                FileList.Items.RemoveAt(FileList.SelectedIndices[i]);
            }
        }

        /// <summary>The paths of the documents the run goes over (only the selected list entries when asked).</summary>
        internal List<string> GetItems(bool selectedOnly)
        {
            List<string> items = new List<string>();
            ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            if (ListSource.Checked)
            {
                foreach (object item in selectedOnly ? (System.Collections.IEnumerable)FileList.SelectedItems : FileList.Items)
                {
                    items.Add((string)item);
                }
            }
            else if (OpenSource.Checked && app != null)
            {
                for (ModelDoc2 doc = (ModelDoc2)app.GetFirstDocument(); doc != null; doc = (ModelDoc2)doc.GetNext())
                {
                    items.Add(doc.GetPathName().Length > 0 ? doc.GetPathName() : doc.GetTitle());
                }
            }
            else if (app != null && app.ActiveDoc != null)
            {
                ModelDoc2 doc = (ModelDoc2)app.ActiveDoc;
                items.Add(doc.GetPathName().Length > 0 ? doc.GetPathName() : doc.GetTitle());
            }
            return items;
        }

        /// <summary>
        /// Runs the action on each document (opened when it is not open yet) and writes each result in the output
        /// box: the document's name and the action's text, or "done" when the text is empty.
        /// With save set each document is saved after its action; with close set a document the run opened is
        /// closed again. The finish callback runs after the last document, also after a stop.
        /// </summary>
        internal void Run(Button button, Func<ModelDoc2, bool, string> action, Action finish, bool save, bool close)
        {
            ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            List<string> items = GetItems(false);
            List<string> lines = new List<string>();
            StopRequested = false;
            button.Enabled = false;
            StopButton.Enabled = true;
            Progress.Minimum = 0;
            Progress.Maximum = Math.Max(items.Count, 1);
            Progress.Value = 0;
            try
            {
                if (app == null)
                {
                    lines.Add("SolidWorks is not running");
                }
                else if (items.Count == 0)
                {
                    lines.Add("No document");
                }
                bool single = ActiveSource.Checked;
                for (int i = 0; app != null && i < items.Count && !StopRequested; i++)
                {
                    string path = items[i];
                    bool wasOpen = app.GetOpenDocument(path) != null;
                    ModelDoc2 doc = wasOpen ? app.GetOpenDocument(path) : BinderServices.SolidWorksSessionManager.OpenDocument(path, true);
                    string result;
                    if (doc == null)
                    {
                        result = "cannot be opened";
                    }
                    else
                    {
                        try
                        {
                            result = action == null ? "" : action(doc, single);
                            if (save)
                            {
                                doc.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            result = ex.Message;
                        }
                        if (close && !wasOpen)
                        {
                            app.CloseDoc(path);
                        }
                    }
                    lines.Add(Path.GetFileName(path) + ": " + (string.IsNullOrEmpty(result) ? "done" : result));
                    Progress.Value = i + 1;
                    OutputTextBox.Lines = lines.ToArray();
                    Application.DoEvents();
                }
                OutputTextBox.Lines = lines.ToArray();
                finish?.Invoke();
            }
            finally
            {
                StopButton.Enabled = false;
                button.Enabled = true;
            }
        }
    }
}

namespace SwToolbarApp
{
    internal partial class ToolbarForm
    {
        /// <summary>The action run on each document: its result text, empty when it went well.</summary>
        internal delegate string MenuItemPredicate(ModelDoc2 model, bool single);

        /// <summary>Runs once after the last document.</summary>
        internal delegate void ActionHandler();

        internal static object ResourceLabel = "";
        internal static object EmptyValue = "";

        /// <summary>The screen's scale against 96 dpi (1 where it can't be read).</summary>
        internal static float ScaleFactor = ReadScale();

        /// <summary>The documents of the last tool that handed its items on (read by the tool it opens).</summary>
        internal static List<string> ItemNames = new List<string>();

        private readonly HelpersPanels.BatchPanel panel;

        internal object ShapesTarget;

        internal ToolbarForm(string id, Form parent)
        {
            Owner = parent;
            panel = new HelpersPanels.BatchPanel(id);
            Controls.Add(panel);
        }

        internal Control PresentationHost => panel;
        internal Control RightPanel => panel.RightPanel;
        internal Control SplitterPanel => panel.SplitterPanel;
        internal TextBox OutputTextBox => panel.OutputTextBox;
        internal Button StopButton => panel.StopButton;

        internal List<string> GetItems(bool selectedOnly) { return panel.GetItems(selectedOnly); }

        /// <summary>Adds files to the panel's list.</summary>
        internal void AddFiles(IEnumerable<string> paths) { panel.AddFiles(paths); }

        /// <summary>Runs the batch now, for the button whose click handler calls this (its callers all do).</summary>
        internal void ConfigureButton(object exporter, Button button, MenuItemPredicate action, ActionHandler handler)
        {
            panel.Run(button, action == null ? null : new Func<ModelDoc2, bool, string>(action), handler == null ? null : new Action(handler), false, true);
        }

        internal void RegisterExportButton(object exporter, Button button, MenuItemPredicate action, ActionHandler handler, bool save, bool close)
        {
            Func<ModelDoc2, bool, string> run = action == null ? null : new Func<ModelDoc2, bool, string>(action);
            Action finish = handler == null ? null : new Action(handler);
            button.Click += (s, e) => panel.Run(button, run, finish, save, close);
        }

        private static float ReadScale()
        {
            try
            {
                using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return graphics.DpiX / 96f;
                }
            }
            catch (Exception)
            {
                return 1f;
            }
        }
    }
}

namespace SwToolbarForms
{
    /// <summary>The tool-host panel SwToolbarApp.ToolbarForm, under the name its tool forms build it by.</summary>
    internal class ToolbarForm : SwToolbarApp.ToolbarForm
    {
        internal ToolbarForm(string id, Form parent) : base(id, parent) { }
    }
}

namespace AuthorPanelTools
{
    /// <summary>The progress panel of the slide/property tools: the same run as the tool-host panel.</summary>
    internal class ProgressDialog : Form
    {
        /// <summary>The action run on each document: its result text, empty when it went well.</summary>
        internal delegate string ActionKind(ModelDoc2 model, bool single);

        /// <summary>Runs once after the last document.</summary>
        internal delegate void ActionCallback();

        private readonly HelpersPanels.BatchPanel panel;

        internal ProgressDialog(string id, Form parent)
        {
            Owner = parent;
            panel = new HelpersPanels.BatchPanel(id);
            Controls.Add(panel);
        }

        internal Control ContentPanel => panel;
        internal Control xHZQTHtkcua => panel;
        internal Control HostPanel => panel;
        internal Control RightPanel => panel.RightPanel;
        internal Button StopButton => panel.StopButton;
        internal TextBox OutputTextBox => panel.OutputTextBox;

        internal List<string> GetItems(bool selectedOnly) { return panel.GetItems(selectedOnly); }

        internal void AddFiles(IEnumerable<string> paths) { panel.AddFiles(paths); }

        /// <summary>Runs the batch now, for the button whose click handler calls this (its callers all do).</summary>
        internal void Run(object exporter, Button button, ActionKind action, ActionCallback callback, bool save, bool close)
        {
            panel.Run(button, action == null ? null : new Func<ModelDoc2, bool, string>(action), callback == null ? null : new Action(callback), save, close);
        }

        internal void RunWithOptions(object exporter, Button button, ActionKind action, ActionCallback callback, bool save, bool close) { Run(exporter, button, action, callback, save, close); }
        internal void Run(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback, false, true); }
        internal void ShowPanel(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback); }
        internal void Start(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback); }
        internal void RunAction(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback); }
        internal void AttachAction(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback); }
        internal void RunStep(object exporter, Button button, ActionKind action, ActionCallback callback) { Run(exporter, button, action, callback); }
    }
}

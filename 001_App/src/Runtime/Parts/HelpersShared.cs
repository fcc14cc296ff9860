// Shared helpers that many tool folders call and the first commit lacks, each written from its callers:
// the message collector (ProcessAutomation.WindowAutomator, also called ShellHelpers.ProcessLauncher), the
// shell/help openers (Toolkit.Reporting.Workspace2 = Authoring.ShellHelper), the small input checks of
// StartupDialogs.DialogHelper and the tree-view file (TreeInfo.TreeViewSeri).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace ProcessAutomation
{
    /// <summary>
    /// Collects the messages of one run (a batch over documents) and shows them together at its end.
    /// </summary>
    internal static partial class WindowAutomator
    {
        internal static readonly List<string> Entries = new List<string>();

        internal static void ResetEntries() { Entries.Clear(); }
        internal static void Reset(object value) { ResetEntries(); }

        internal static void AddEntry(object entry) { Entries.Add(Convert.ToString(entry)); }
        internal static void WriteMessage(object entry) { AddEntry(entry); }
        internal static void ReportError(object entry) { AddEntry(entry); }

        /// <summary>Adds the entry only when the flag is set.</summary>
        internal static void SetEntryFlag(object entry, bool flag)
        {
            if (flag)
            {
                AddEntry(entry);
            }
        }

        /// <summary>Adds the text followed by its value ("name: " + value).</summary>
        internal static void ApplyReplacement(object text, object value) { AddEntry(Convert.ToString(text) + Convert.ToString(value)); }
        internal static void AddReplacedEntry(object text, object value) { ApplyReplacement(text, value); }

        /// <summary>Adds the text, its value and the detail after a space (e.g. "GetRadName: " + name + " " + error).</summary>
        internal static void ApplyTwoReplacements(object text, object value, object detail)
        {
            AddEntry(Convert.ToString(text) + Convert.ToString(value) + " " + Convert.ToString(detail));
        }

        /// <summary>All entries, one a line.</summary>
        internal static string BuildLines(object title)
        {
            string text = Convert.ToString(title);
            foreach (string entry in Entries)
            {
                text = text.Length == 0 ? entry : text + Environment.NewLine + entry;
            }
            return text;
        }

        /// <summary>Shows the collected entries under the title when there are any, and logs them.</summary>
        internal static void ProcessEntries(object title) { bfiYamMDoba(title, true); }

        internal static void bfiYamMDoba(object title, bool show)
        {
            if (Entries.Count == 0)
            {
                return;
            }
            ComHelpers.ComHelper.ShowReport(BuildLines(title), show, false, true);
        }

        /// <summary>Shows a text in a message window.</summary>
        internal static void SendTextToWindow(object text) { MessageBox.Show(Convert.ToString(text)); }

        internal static void Activate(object window) { ((Form)window).Activate(); }
        internal static void Register(object window) { ((Form)window).BringToFront(); }

        internal static void ReleaseHandle(object value) { ReleaseComObject(value); }

        internal static void ReleaseComObject(object value)
        {
            if (value != null && Marshal.IsComObject(value))
            {
                Marshal.ReleaseComObject(value);
            }
        }
    }
}

namespace ShellHelpers
{
    /// <summary>The message collector ProcessAutomation.WindowAutomator, under its other callers' names.</summary>
    internal static class ProcessLauncher
    {
        internal static void UpdateStatus() { ProcessAutomation.WindowAutomator.ResetEntries(); }
        internal static void Reset(object value) { ProcessAutomation.WindowAutomator.ResetEntries(); }
        internal static void AddEntry(object entry) { ProcessAutomation.WindowAutomator.AddEntry(entry); }
        internal static void RunSimple(object entry) { ProcessAutomation.WindowAutomator.AddEntry(entry); }
        internal static void AppendReplaced(object text, object value) { ProcessAutomation.WindowAutomator.ApplyReplacement(text, value); }
        internal static void AddReplacedLine(object text, object value) { ProcessAutomation.WindowAutomator.ApplyReplacement(text, value); }
        internal static void AppendReplacedTwice(object text, object value, object detail) { ProcessAutomation.WindowAutomator.ApplyTwoReplacements(text, value, detail); }
        internal static void ProcessFileContent(object title) { ProcessAutomation.WindowAutomator.ProcessEntries(title); }
        internal static void LoadFile(object title, bool show) { ProcessAutomation.WindowAutomator.bfiYamMDoba(title, show); }
        internal static string JoinLines(object title) { return ProcessAutomation.WindowAutomator.BuildLines(title); }
        internal static void Release(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
        internal static void ReleaseItem(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
        internal static void ReleaseObject(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
    }
}

namespace Toolkit.Reporting
{
    internal static partial class Workspace2
    {
        /// <summary>The page of a help topic: help/&lt;id&gt;.htm beside the program.</summary>
        internal static string HelpTopicPath(int id)
        {
            return Path.Combine(Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), "help"), id + ".htm");
        }

        /// <summary>Opens the page of a help topic.</summary>
        internal static void LogId(int id) { LogEntry(HelpTopicPath(id)); }

        /// <summary>Opens a folder (or file) in the shell.</summary>
        internal static void Open(object path) { LogEntry(path); }

        internal static void LogCodeWithMessage(int code, object message) { DiagnosticsLogging.DiagnosticLogger.LogCode(code, message); }

        /// <summary>Logs a measured value with what it belongs to.</summary>
        internal static void LogValueWithDetail(float value, object detail) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(value + " " + Convert.ToString(detail)); }

        internal static void Release(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }

        internal static void DisposeItem(object value)
        {
            if (value is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }
}

namespace Authoring
{
    internal static partial class ShellHelper
    {
        internal static void WriteMessage(object target) { Toolkit.Reporting.Workspace2.LogEntry(target); }
        internal static void Open(object target) { Toolkit.Reporting.Workspace2.LogEntry(target); }
        internal static void OpenPath(object target) { Toolkit.Reporting.Workspace2.LogEntry(target); }
        internal static void OpenFolder(object target) { Toolkit.Reporting.Workspace2.LogEntry(target); }
        internal static void WriteIntegerLine(int topic) { Toolkit.Reporting.Workspace2.LogId(topic); }
        internal static void LogFloat(float value, object detail) { Toolkit.Reporting.Workspace2.LogValueWithDetail(value, detail); }
        internal static void Release(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
    }
}

namespace StartupDialogs
{
    internal static partial class DialogHelper
    {
        internal static bool ValidateFields(object value) { return ValidateInput(value); }

        /// <summary>True when both values read as the same text.</summary>
        internal static bool ValidateInputPair(object first, object second) { return Convert.ToString(first) == Convert.ToString(second); }

        /// <summary>True when both texts are equal, ignoring case when the third value is true.</summary>
        internal static bool ValidateInputTriple(object first, object second, object ignoreCase)
        {
            return string.Compare(Convert.ToString(first), Convert.ToString(second), Convert.ToBoolean(ignoreCase)) == 0;
        }

        internal static bool AreEqual(object first, object second) { return Equals(first, second); }

        /// <summary>Shows the message with its detail.</summary>
        internal static void ShowMessageWithDetail(object message, object detail) { ShowMessage(Convert.ToString(message) + Convert.ToString(detail)); }
    }
}

namespace TreeInfo
{
    /// <summary>Saves a tree view's nodes to an XML file and loads them back (text, name, tag, images, checks).</summary>
    internal class TreeViewSeri
    {
        internal void SaveTVData(TreeView treeView, string path)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("TreeView");
            document.AppendChild(root);
            foreach (TreeNode node in treeView.Nodes)
            {
                SaveNode(document, root, node);
            }
            document.Save(path);
        }

        private static void SaveNode(XmlDocument document, XmlElement parent, TreeNode node)
        {
            XmlElement element = document.CreateElement("node");
            element.SetAttribute("text", node.Text);
            element.SetAttribute("name", node.Name);
            element.SetAttribute("tag", node.Tag == null ? "" : node.Tag.ToString());
            element.SetAttribute("imageindex", node.ImageIndex.ToString());
            element.SetAttribute("selectedimageindex", node.SelectedImageIndex.ToString());
            element.SetAttribute("checked", node.Checked.ToString());
            parent.AppendChild(element);
            foreach (TreeNode child in node.Nodes)
            {
                SaveNode(document, element, child);
            }
        }

        /// <summary>Replaces the tree's nodes with those in the file.</summary>
        internal void LoadTVData(TreeView treeView, string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (XmlNode child in document.DocumentElement.ChildNodes)
            {
                if (child is XmlElement element)
                {
                    treeView.Nodes.Add(LoadNode(element));
                }
            }
            treeView.EndUpdate();
        }

        private static TreeNode LoadNode(XmlElement element)
        {
            TreeNode node = new TreeNode(element.GetAttribute("text"));
            node.Name = element.GetAttribute("name");
            string tag = element.GetAttribute("tag");
            node.Tag = tag.Length == 0 ? null : tag;
            node.ImageIndex = int.Parse(element.GetAttribute("imageindex"));
            node.SelectedImageIndex = int.Parse(element.GetAttribute("selectedimageindex"));
            node.Checked = bool.Parse(element.GetAttribute("checked"));
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement childElement)
                {
                    node.Nodes.Add(LoadNode(childElement));
                }
            }
            return node;
        }
    }
}

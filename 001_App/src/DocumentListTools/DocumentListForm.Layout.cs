using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DocumentListTools
{
    // The form's layout and its list members, in no file of the first commit. The layout is written from the fields
    // and the tool-strip helpers of DocumentListForm.cs: one drop-down menu (ExtraText, shown by ComponentRenamer under its
    // documents button) with five groups whose items run the handlers; captions are the form's own text fields.
    internal partial class DocumentListForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ExtraText = new ContextMenuStrip((System.ComponentModel.IContainer)components);
            SuspendControlLayout(ExtraText);
            SuspendContainerLayout(this);
            element01 = NewItem("element01", text04, null);
            element06 = NewItem("SettingsButton", text05, SettingsButton_Click);
            AddToolStripItems(GetDropDownItems(element01), new ToolStripItem[] { element06 });
            element02 = NewItem("element02", text06, null);
            element07 = NewItem("ActiveDocumentOnly", text07, ActiveDocumentOnly_Click);
            element08 = NewItem("RebuildAndRefresh", text08, RebuildAndRefresh_Click);
            element09 = NewItem("RebuildWithComponents", text09, RebuildWithComponents_Click);
            element10 = NewItem("LoadComponents", text10, LoadComponents_Click);
            element11 = NewItem("LoadActiveDocument", text11, LoadActiveDocument_Click);
            element12 = NewItem("CollectLevelTwo", text12, CollectLevelTwo_Click);
            element13 = NewItem("CollectLevelOne", text13, CollectLevelOne_Click);
            element14 = NewItem("CollectLevelEleven", text14, CollectLevelEleven_Click);
            element15 = NewItem("CollectLevelTwoWithActive", text15, CollectLevelTwoWithActive_Click);
            AddToolStripItems(GetDropDownItems(element02), new ToolStripItem[] { element07, element08, element09, element10, element11, element12, element13, element14, element15 });
            element03 = NewItem("element03", text16, null);
            element16 = NewItem("RefreshListFirst", text17, RefreshListFirst_Click);
            element17 = NewItem("RefreshListSecond", text18, RefreshListSecond_Click);
            element18 = NewItem("RefreshListBoth", text19, RefreshListBoth_Click);
            element19 = NewItem("LoadDocumentsOn", text20, LoadDocumentsOn_Click);
            element20 = NewItem("LoadDocumentsOff", text21, LoadDocumentsOff_Click);
            AddToolStripItems(GetDropDownItems(element03), new ToolStripItem[] { element16, element17, element18, element19, element20 });
            element04 = NewItem("element04", text22, null);
            element21 = NewItem("RelatedDocuments", text23, RelatedDocuments_Click);
            element22 = NewItem("RelatedDocumentsSecond", text24, RelatedDocumentsSecond_Click);
            element23 = NewItem("RelatedDocumentsFirst", text25, RelatedDocumentsFirst_Click);
            element24 = NewItem("UpdateListFirst", text26, UpdateListFirst_Click);
            element25 = NewItem("UpdateListNone", text27, UpdateListNone_Click);
            element26 = NewItem("UpdateListBoth", text28, UpdateListBoth_Click);
            element27 = NewItem("UpdateListSecond", text29, UpdateListSecond_Click);
            AddToolStripItems(GetDropDownItems(element04), new ToolStripItem[] { element21, element22, element23, element24, element25, element26, element27 });
            element05 = NewItem("element05", text30, null);
            element28 = NewItem("ClearButton", text31, ClearButton_Click);
            element29 = NewItem("FilterFirstType", text32, FilterFirstType_Click);
            element30 = NewItem("FilterSecondType", text33, FilterSecondType_Click);
            element31 = NewItem("KeepActiveType", text34, KeepActiveType_Click);
            element32 = NewItem("RemoveActiveType", text35, RemoveActiveType_Click);
            element33 = NewItem("RemoveSecondType", text36, RemoveSecondType_Click);
            element34 = NewItem("RemoveTwoTypes", text37, RemoveTwoTypes_Click);
            AddToolStripItems(GetDropDownItems(element05), new ToolStripItem[] { element28, element29, element30, element31, element32, element33, element34 });
            AddToolStripItems(GetToolStripItems(ExtraText), new ToolStripItem[] { element01, element02, element03, element04, element05 });
            SetToolStripImage(element01, GetOpenIcon());
            SetToolStripImage(element02, GetFolderIcon());
            SetToolStripImage(element03, GetRefreshIcon());
            SetToolStripImage(element04, GetBrowseIcon());
            SetToolStripImage(element05, GetCloseIcon());
            SetControlName(ExtraText, "ExtraText");
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(284, 61));
            SetNamedControlName(this, "DocumentListForm");
            AddFormLoadHandler(this, new EventHandler(EmptyHandler));
            ResumeControlLayout(ExtraText, false);
            ResumeContainerLayout(this, false);
        }

        private static ToolStripMenuItem NewItem(string name, object text, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            SetToolStripName(item, name);
            SetToolStripSize(item, new Size(180, 22));
            SetToolStripText(item, text);
            if (handler != null)
                AddToolStripClick(item, handler);
            return item;
        }

        /// <summary>The lines of the output text box (empty ones dropped).</summary>
        private List<string> ReadListedPaths()
        {
            List<string> paths = new List<string>();
            foreach (string line in (string[])GetTextLines(OutputTextBox))
                if (GetStringLength(line.Trim()) > 0)
                    paths.Add(line.Trim());
            return paths;
        }

        /// <summary>Hands DocumentPaths on: each path not yet listed is added as a line of the output text box and, when a
        /// grid is attached, as a row of it (first cell).</summary>
        internal void FillGrid()
        {
            if (DocumentPaths == null)
                return;
            List<string> listed = ReadListedPaths();
            foreach (string path in DocumentPaths)
            {
                if (listed.Contains(path))
                    continue;
                listed.Add(path);
                if (GridControl != null && ((DataGridView)GridControl).ColumnCount > 0)
                    ((DataGridViewRowCollection)GetGridRows(GridControl)).Add(path);
            }
            SetControlText(OutputTextBox, string.Join(Environment.NewLine, listed));
        }

        /// <summary>Opens every listed file that exists in SolidWorks; with activate the last one opened is made active.
        /// A list with no existing file is reported (inferred).</summary>
        internal void LoadDocuments(bool activate)
        {
            if (!HasActiveDocument())
                return;
            object last = null;
            foreach (string path in ReadListedPaths())
                if (FileExists(path))
                    last = UnwrapValue(path) ?? last;
            if (last == null)
                ShowMessageBox(text01);
            else if (activate)
                ActiveDocumentAccess.SolidWorksDocumentHelper.ActivateDocument(last);
        }

        /// <summary>Replaces each listed path by the path with the other extension (text21: the drawing); includeOriginal
        /// keeps the listed path too, existingOnly drops the built paths that do not exist (FileHelper.BuildPaths) (inferred).</summary>
        internal void UpdateDocumentList(bool includeOriginal, bool existingOnly)
        {
            List<string> listed = ReadListedPaths();
            List<string> built = FileTools.FileHelper.BuildPaths(listed, text21, existingOnly);
            DocumentPaths = includeOriginal ? new List<string>(listed) : new List<string>();
            foreach (string path in built)
                if (!DocumentPaths.Contains(path))
                    DocumentPaths.Add(path);
            SetControlText(OutputTextBox, "");
            FillGrid();
        }

        /// <summary>Keeps the listed paths whose extension is keep (when given) and drops those whose extension is remove
        /// (when given); extensions compare without case.</summary>
        internal void FilterDocuments(string keep, string remove)
        {
            List<string> kept = new List<string>();
            foreach (string path in ReadListedPaths())
            {
                string extension = ((string)GetComValue(path)).ToLower();
                if (GetStringLength(keep) > 0 && extension != keep.ToLower())
                    continue;
                if (GetStringLength(remove) > 0 && extension == remove.ToLower())
                    continue;
                kept.Add(path);
            }
            DocumentPaths = kept;
            SetControlText(OutputTextBox, "");
            FillGrid();
        }
    }
}

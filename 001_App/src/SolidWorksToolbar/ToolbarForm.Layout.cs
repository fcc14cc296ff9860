using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksToolbar
{
    // The file-list form's layout and list members, in no file of the first commit. Written from its fields and
    // tool-strip helpers, as its twin DocumentListTools.DocumentListForm (same handlers, same menu of five groups):
    // control01 is the menu strip, control02..06 the groups, control07..35 the items; captions are text04..text37.
    // ToolbarApp2.ToolbarForm drives it as ownerForm (ClickSettingsButton, ProcessDocuments, ProcessSelection are the names it calls).
    partial class ToolbarForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            control01 = new MenuStrip();
            SuspendControlLayout(control01);
            SuspendLayoutOfControl(this);
            control02 = NewItem("control02", text04, null);
            control07 = NewItem("SettingsButton", text05, SettingsButton_Click);
            AddToolStripItems(GetDropDownItems(control02), new ToolStripItem[] { (ToolStripItem)control07 });
            control03 = NewItem("control03", text06, null);
            control08 = NewItem("ActiveDocumentButton", text07, ActiveDocumentButton_Click);
            control09 = NewItem("ActiveAndOpenButton", text08, ActiveAndOpenButton_Click);
            control10 = NewItem("ActiveWithComponentsButton", text09, ActiveWithComponentsButton_Click);
            control11 = NewItem("ComponentsButton", text10, ComponentsButton_Click);
            control12 = NewItem("ActiveOnlyButton", text11, ActiveOnlyButton_Click);
            control13 = NewItem("ComponentsMode2", text12, ComponentsMode2_Click);
            control14 = NewItem("ComponentsMode1", text13, ComponentsMode1_Click);
            control15 = NewItem("ComponentsMode11", text14, ComponentsMode11_Click);
            control16 = NewItem("ComponentsWithAssembly", text15, ComponentsWithAssembly_Click);
            AddToolStripItems(GetDropDownItems(control03), Items(control08, control09, control10, control11, control12, control13, control14, control15, control16));
            control04 = NewItem("control04", text16, null);
            control17 = NewItem("OpenDocumentsFirst", text17, OpenDocumentsFirst_Click);
            control18 = NewItem("OpenDocumentsSecond", text18, OpenDocumentsSecond_Click);
            control19 = NewItem("OpenDocumentsBoth", text19, OpenDocumentsBoth_Click);
            control20 = NewItem("ProcessDocumentsOn", text20, ProcessDocumentsOn_Click);
            control21 = NewItem("ProcessDocumentsOff", text21, ProcessDocumentsOff_Click);
            AddToolStripItems(GetDropDownItems(control04), Items(control17, control18, control19, control20, control21));
            control05 = NewItem("control05", text22, null);
            control22 = NewItem("ReferencesButton", text23, ReferencesButton_Click);
            control23 = NewItem("AllReferencesButton", text24, AllReferencesButton_Click);
            control24 = NewItem("ReferencesWithFlagButton", text25, ReferencesWithFlagButton_Click);
            control25 = NewItem("ProcessSelection1", text26, ProcessSelection1_Click);
            control26 = NewItem("ProcessSelection2", text27, ProcessSelection2_Click);
            control27 = NewItem("ProcessSelection3", text28, ProcessSelection3_Click);
            control28 = NewItem("ProcessSelection4", text29, ProcessSelection4_Click);
            AddToolStripItems(GetDropDownItems(control05), Items(control22, control23, control24, control25, control26, control27, control28));
            control06 = NewItem("control06", text30, null);
            control29 = NewItem("ClearButton", text31, ClearButton_Click);
            control30 = NewItem("FilterInclude1", text32, FilterInclude1_Click);
            control31 = NewItem("FilterInclude2", text33, FilterInclude2_Click);
            control32 = NewItem("FilterInclude3", text34, FilterInclude3_Click);
            control33 = NewItem("FilterExclude1", text35, FilterExclude1_Click);
            control34 = NewItem("FilterExclude2", text36, FilterExclude2_Click);
            control35 = NewItem("FilterExclude3", text37, FilterExclude3_Click);
            AddToolStripItems(GetDropDownItems(control06), Items(control29, control30, control31, control32, control33, control34, control35));
            AddToolStripItems(GetToolStripItems(control01), Items(control02, control03, control04, control05, control06));
            SetItemImage(control02, GetIconResource());
            SetItemImage(control03, GetPartIcon());
            SetItemImage(control04, GetAssemblyIcon());
            SetItemImage(control05, GetDrawingIcon());
            SetItemImage(control06, GetMenuIcon());
            SetControlName(control01, "control01");
            ((Control)control01).Dock = DockStyle.Top;
            Controls.Add((Control)control01);
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(284, 61));
            SetFormName(this, "ToolbarForm");
            AddLoadHandler(this, new EventHandler(ToolbarForm_Load));
            ResumeControlLayout(control01, false);
            ResumeLayoutOfControl(this, false);
        }

        private static ToolStripMenuItem NewItem(string name, object text, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            SetItemName(item, name);
            SetItemSize(item, new Size(180, 22));
            SetItemText(item, text);
            if (handler != null)
                AddItemClickHandler(item, handler);
            return item;
        }

        private static ToolStripItem[] Items(params object[] items)
        {
            return Array.ConvertAll(items, i => (ToolStripItem)i);
        }

        /// <summary>The lines of the output box PathLabel (empty ones dropped).</summary>
        private List<string> ReadListedPaths()
        {
            List<string> paths = new List<string>();
            foreach (string line in (string[])GetTextLines(PathLabel))
                if (GetStringLength(line.Trim()) > 0)
                    paths.Add(line.Trim());
            return paths;
        }

        /// <summary>Hands DocumentPaths on: each path not yet listed becomes a line of PathLabel and, when a grid is
        /// attached, a row of it.</summary>
        internal void RefreshGrid()
        {
            if (DocumentPaths == null)
                return;
            List<string> listed = ReadListedPaths();
            foreach (string path in DocumentPaths)
            {
                if (listed.Contains(path))
                    continue;
                listed.Add(path);
                if (ComponentGrid != null && ((DataGridView)ComponentGrid).ColumnCount > 0)
                    ((DataGridViewRowCollection)GetGridRows(ComponentGrid)).Add(path);
            }
            SetControlText(PathLabel, string.Join(Environment.NewLine, listed));
        }

        /// <summary>Opens every listed file that exists; with c the last one opened is made active. A list with no
        /// existing file is reported (inferred, as the twin).</summary>
        internal void ProcessDocuments(bool c)
        {
            if (!IsAssemblyMode())
                return;
            object last = null;
            foreach (string path in ReadListedPaths())
                if (FileExists(path))
                    last = UnwrapValue(path) ?? last;
            if (last == null)
                ShowMessage(text01);
            else if (c)
                ActiveDocumentAccess.SolidWorksDocumentHelper.ActivateDocument(last);
        }

        /// <summary>Replaces each listed path by the path with the other extension (text21); c keeps the listed path
        /// too, d drops the built paths that do not exist (inferred, as the twin).</summary>
        internal void ProcessSelection(bool c, bool d)
        {
            List<string> listed = ReadListedPaths();
            DocumentPaths = c ? new List<string>(listed) : new List<string>();
            foreach (string path in listed)
            {
                string built = (string)CombineValues(path, text21);
                if ((!d || FileExists(built)) && !DocumentPaths.Contains(built))
                    DocumentPaths.Add(built);
            }
            SetControlText(PathLabel, "");
            RefreshGrid();
        }

        /// <summary>Keeps the listed paths whose extension is c (when given) and drops those whose extension is d (when
        /// given); extensions compare without case.</summary>
        internal void ApplyFilter(string c, string d)
        {
            List<string> kept = new List<string>();
            foreach (string path in ReadListedPaths())
            {
                string extension = ((string)ConvertToNative(path)).ToLower();
                if (GetStringLength(c) > 0 && extension != c.ToLower())
                    continue;
                if (GetStringLength(d) > 0 && extension == d.ToLower())
                    continue;
                kept.Add(path);
            }
            DocumentPaths = kept;
            SetControlText(PathLabel, "");
            RefreshGrid();
        }

        // The name ToolbarApp2.ToolbarForm calls for its run-command button (the settings handler, the one handler it
        // can reach by (sender, e); inferred join); its activate/deactivate buttons and run-source step call ProcessDocuments and ProcessSelection.
        internal void ClickSettingsButton(object sender, EventArgs e) { SettingsButton_Click(sender, e); }
    }
}

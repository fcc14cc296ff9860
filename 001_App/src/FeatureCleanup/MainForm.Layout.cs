// The pieces of FeatureCleanup.MainForm that the first commit lacks (layout, style, the delete and drop handlers),
// written from the form's fields, its helpers and the handlers its other code names.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace FeatureCleanup
{
    internal partial class MainForm
    {
        /// <summary>The dialog font for the form and everything it holds.</summary>
        internal static void ApplyFormStyle(object form)
        {
            SetFont(form, SystemFonts.MessageBoxFont);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            control1 = new Button();
            control2 = new ListBox();
            control3 = new Label();
            control4 = new Button();
            control5 = new Label();
            optionsControl = new CheckBox();
            optionControl1 = new CheckBox();
            optionControl2 = new CheckBox();
            optionControl3 = new CheckBox();
            hostPanel = new Panel();
            SuspendOwnerLayout(this);
            // control1: the delete button.
            SetFlatStyle(control1, FlatStyle.Flat);
            SetImageAlign(control1, ContentAlignment.MiddleLeft);
            SetLocation(control1, new Point(12, 232));
            SetControlName(control1, "control1");
            SetSize(control1, new Size(120, 28));
            SetTabIndex(control1, 0);
            SetText(control1, textResource3);
            SetUseVisualStyleBackColor(control1, true);
            AddClickHandler(control1, new System.EventHandler(OnDeleteClick));
            // control2: the list of dropped model files.
            SetAnchor(control2, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetAllowDrop(control2, true);
            SetFormattingEnabled(control2, true);
            SetItemHeight(control2, 15);
            SetLocation(control2, new Point(12, 32));
            SetControlName(control2, "control2");
            SetSize(control2, new Size(360, 94));
            SetTabIndex(control2, 1);
            AddDragDropHandler(control2, new DragEventHandler(OnFileDragDrop));
            AddDragEnterHandler(control2, new DragEventHandler(OnFileDragEnter));
            AddKeyDownHandler(control2, new KeyEventHandler(ListBox_KeyDown));
            // control3: the result line.
            SetAutoSize(control3, true);
            SetForeColor(control3, GetBlackColor());
            SetLocation(control3, new Point(12, 268));
            SetControlName(control3, "control3");
            SetTabIndex(control3, 2);
            SetText(control3, currentText);
            SetVisible(control3, false);
            // control4: empties the list.
            SetFlatStyle(control4, FlatStyle.Flat);
            SetLocation(control4, new Point(252, 232));
            SetControlName(control4, "control4");
            SetSize(control4, new Size(120, 28));
            SetTabIndex(control4, 3);
            SetText(control4, textResource4);
            SetUseVisualStyleBackColor(control4, true);
            AddClickHandler(control4, new System.EventHandler(OnClearClick));
            // control5: the caption of the list.
            SetAutoSize(control5, true);
            SetLocation(control5, new Point(12, 12));
            SetControlName(control5, "control5");
            SetTabIndex(control5, 4);
            SetText(control5, textResource5);
            // optionsControl: the files of the list (checked) or the active model (unchecked).
            SetAutoSize(optionsControl, true);
            SetLocation(optionsControl, new Point(12, 134));
            SetControlName(optionsControl, "optionsControl");
            SetTabIndex(optionsControl, 5);
            SetText(optionsControl, textResource6);
            SetUseVisualStyleBackColor(optionsControl, true);
            // optionControl1: save each model after deleting.
            SetAutoSize(optionControl1, true);
            SetChecked(optionControl1, true);
            SetCheckState(optionControl1, CheckState.Checked);
            SetLocation(optionControl1, new Point(12, 158));
            SetControlName(optionControl1, "optionControl1");
            SetTabIndex(optionControl1, 6);
            SetText(optionControl1, textResource7);
            SetUseVisualStyleBackColor(optionControl1, true);
            // optionControl2: close the files opened from the list.
            SetAutoSize(optionControl2, true);
            SetChecked(optionControl2, true);
            SetCheckState(optionControl2, CheckState.Checked);
            SetLocation(optionControl2, new Point(12, 182));
            SetControlName(optionControl2, "optionControl2");
            SetTabIndex(optionControl2, 7);
            SetText(optionControl2, textResource8);
            SetUseVisualStyleBackColor(optionControl2, true);
            // optionControl3: rebuild each model after deleting.
            SetAutoSize(optionControl3, true);
            SetLocation(optionControl3, new Point(12, 206));
            SetControlName(optionControl3, "optionControl3");
            SetTabIndex(optionControl3, 8);
            SetText(optionControl3, textResource9);
            SetUseVisualStyleBackColor(optionControl3, true);
            // hostPanel: holds the settings panel built in OnFormLoad.
            SetDock(hostPanel, DockStyle.Bottom);
            SetLocation(hostPanel, new Point(0, 292));
            SetControlName(hostPanel, "hostPanel");
            SetSize(hostPanel, new Size(384, 30));
            SetTabIndex(hostPanel, 9);
            SetAutoScaleDimensions(this, new SizeF(7f, 15f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(384, 322));
            foreach (object control in new object[] { hostPanel, control1, control2, control3, control4, control5, optionsControl, optionControl1, optionControl2, optionControl3 })
                AddControl(GetControls(this), control);
            SetKeyPreview(this, true);
            SetFormName(this, "MainForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, textResource1);
            AddFormClosingHandler(this, new FormClosingEventHandler(MainForm_FormClosing));
            AddLoadHandler(this, new System.EventHandler(OnFormLoad));
            ResumeOwnerLayout(this, false);
            PerformControlLayout(this);
        }

        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            // Every dropped file not yet listed joins the list; the cursor set in OnFileDragEnter goes back.
            string[] files = (string[])GetDataValue(GetDragData(e), DataFormats.FileDrop);
            object items = GetListItems(control2);
            if (files != null)
            {
                foreach (string file in files)
                {
                    if (!((ListBox.ObjectCollection)items).Contains(file))
                        ((ListBox.ObjectCollection)items).Add(file);
                }
            }
            SetCursor(this, GetDefaultCursor());
        }

        private void OnClearClick(object sender, System.EventArgs e)
        {
            ClearListItems(GetListItems(control2));
        }

        /// <summary>
        /// Deletes every feature FindFeature finds, in the active model or (optionsControl checked) in each file of
        /// the list, and shows how many went per model. Also reached from the list's Delete key with null arguments.
        /// </summary>
        private void OnDeleteClick(object sender, System.EventArgs e)
        {
            List<string> lines = new List<string>();
            currentText = "";
            if (IsChecked(optionsControl))
            {
                object items = GetListItems(control2);
                if (GetItemCount(items) == 0)
                {
                    ShowMessage(textResource17, textResource1, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                ISldWorks app = AppHost.ControlStateOperations.GetSession();
                for (int i = 0; i < GetItemCount(items); i++)
                {
                    string path = (string)GetItemAt(items, i);
                    if (!FileExists(path))
                    {
                        lines.Add((string)ConcatThreeStrings(path, ": ", textResource18));
                        continue;
                    }
                    int errors = 0, warnings = 0;
                    string extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
                    int type = extension == ".sldasm" ? (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocASSEMBLY : (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART;
                    ModelDoc2 model = app.OpenDoc6(path, type, 1, "", ref errors, ref warnings);
                    if (model == null)
                    {
                        lines.Add((string)ConcatThreeStrings(path, ": ", textResource19));
                        continue;
                    }
                    lines.Add((string)ConcatThreeStrings(path, ": ", DeleteFeatures(model).ToString()));
                    if (IsChecked(optionControl2))
                        app.CloseDoc(path);
                }
            }
            else
            {
                ModelDoc2 model = (ModelDoc2)GetActiveDocument();
                if (model == null)
                {
                    ShowMessage(textResource16, textResource1, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                lines.Add((string)ConcatThreeStrings(model.GetTitle(), ": ", DeleteFeatures(model).ToString()));
            }
            foreach (string line in lines)
                currentText = ConcatStrings(currentText, ConcatStrings(line, GetNewLine()));
            SetText(control3, currentText);
            SetVisible(control3, true);
            RefreshControl(control3);
        }

        /// <summary>Selects and deletes the features FindFeature finds until none is left; then rebuilds and saves as the
        /// options say. Returns how many were deleted.</summary>
        private int DeleteFeatures(ModelDoc2 model)
        {
            int count = 0;
            Feature feature = FindFeature(model);
            while (feature != null && feature.Select2(false, 0))
            {
                DeleteModelEdit(model);
                count++;
                feature = FindFeature(model);
            }
            if (count > 0)
            {
                if (IsChecked(optionControl3))
                    model.EditRebuild3();
                if (IsChecked(optionControl1))
                {
                    int errors = 0, warnings = 0;
                    model.Save3(1, ref errors, ref warnings);
                }
            }
            return count;
        }
    }
}

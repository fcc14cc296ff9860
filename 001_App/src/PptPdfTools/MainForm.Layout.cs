using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PptPdfTools
{
    // The pieces of MainForm that were missing: its layout (written from the fields and the layout helpers of
    // MainForm.cs) and the merge run of its button, written from the helpers that remain for it.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            control1 = new System.Windows.Forms.TabControl();
            control2 = new System.Windows.Forms.TabPage();
            control3 = new System.Windows.Forms.TabPage();
            hostPanel = new System.Windows.Forms.Panel();
            optionControl1 = new System.Windows.Forms.RadioButton();
            optionControl2 = new System.Windows.Forms.RadioButton();
            optionControl3 = new System.Windows.Forms.TextBox();
            optionControl4 = new System.Windows.Forms.CheckBox();
            optionControl5 = new System.Windows.Forms.CheckBox();
            control4 = new System.Windows.Forms.LinkLabel();
            control5 = new System.Windows.Forms.Button();
            SuspendControlLayout(this);
            SuspendChildLayout(control1);
            SuspendChildLayout(control2);
            SuspendChildLayout(control3);

            SetControlAnchor(control1, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetTabControlItemSize(control1, new Size(120, 22));
            SetControlLocation(control1, new Point(4, 4));
            SetTabControlPadding(control1, new Point(6, 3));
            SetControlName(control1, "tabControl");
            SetControlSize(control1, new Size(452, 330));
            SetControlTabIndex(control1, 0);

            // First page: the tool-host panel with the PDF files to merge.
            SetTabPageLocation(control2, new Point(4, 26));
            SetControlPadding(control2, new Padding(3));
            SetControlName(control2, "filesPage");
            SetControlSize(control2, new Size(444, 300));
            SetTabPageTabIndex(control2, 0);
            SetControlText(control2, resourceText1);
            SetTabPageUseVisualStyleBackColor(control2, true);
            SetControlAnchor(hostPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetControlLocation(hostPanel, new Point(3, 3));
            SetControlName(hostPanel, "hostPanel");
            SetControlSize(hostPanel, new Size(438, 294));
            AddControlToCollection(GetControlControls(control2), hostPanel);

            // Second page: the five saved options.
            SetTabPageLocation(control3, new Point(4, 26));
            SetControlPadding(control3, new Padding(3));
            SetControlName(control3, "optionsPage");
            SetControlSize(control3, new Size(444, 300));
            SetTabPageTabIndex(control3, 1);
            SetControlText(control3, resourceText2);
            SetTabPageUseVisualStyleBackColor(control3, true);
            object[] options = { optionControl1, optionControl2, optionControl3, optionControl4, optionControl5 };
            object[] names = { "singleFileRadioButton", "perSizeRadioButton", "outputNameTextBox", "openResultCheckBox", "closeViewersCheckBox" };
            object[] texts = { resourceText3, resourceText4, "", resourceText5, resourceText6 };
            for (int i = 0; i < options.Length; i++)
            {
                SetControlAutoSize(options[i], i != 2);
                SetControlLocation(options[i], new Point(10, 12 + i * 28));
                SetControlName(options[i], names[i]);
                SetControlText(options[i], texts[i]);
                SetControlTabIndex(options[i], i);
                AddControlToCollection(GetControlControls(control3), options[i]);
            }
            SetControlSize(optionControl3, new Size(420, 20));
            SetRadioTabStop(optionControl1, true);
            SetRadioTabStop(optionControl2, true);
            SetRadioChecked(optionControl1, true);

            AddControlToCollection(GetControlControls(control1), control2);
            AddControlToCollection(GetControlControls(control1), control3);
            SetTabControlSelectedIndex(control1, 0);

            SetControlAnchor(control4, AnchorStyles.Bottom | AnchorStyles.Left);
            SetControlAutoSize(control4, true);
            SetControlForeColor(control4, GetBlueColor());
            SetControlLocation(control4, new Point(8, 348));
            SetControlName(control4, "helpLinkLabel");
            SetLinkLabelTabStop(control4, true);
            SetControlText(control4, resourceText7);
            AddLinkLabelClicked(control4, new LinkLabelLinkClickedEventHandler(HelpLinkLabel_LinkClicked));

            SetControlAnchor(control5, AnchorStyles.Bottom | AnchorStyles.Right);
            SetButtonFlatStyle(control5, FlatStyle.Standard);
            SetButtonImageAlign(control5, ContentAlignment.MiddleLeft);
            SetButtonTextImageRelation(control5, TextImageRelation.ImageBeforeText);
            SetControlLocation(control5, new Point(336, 342));
            SetControlName(control5, "mergeButton");
            SetControlSize(control5, new Size(120, 28));
            SetControlTabIndex(control5, 2);
            SetControlText(control5, resourceText8);
            SetButtonUseVisualStyleBackColor(control5, true);
            AddControlClick(control5, new EventHandler(MergeButton_Click));

            SetContainerAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetContainerAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(460, 378));
            object controls = GetControlsOf(this);
            AddControlToCollection(controls, control1);
            AddControlToCollection(controls, control4);
            AddControlToCollection(controls, control5);
            SetNamedControlName(this, "MainForm");
            SetFormStartPosition(this, FormStartPosition.CenterScreen);
            SetControlText(this, resourceText9);
            AddFormClosing(this, new FormClosingEventHandler(MainForm_FormClosing));
            AddFormLoad(this, new EventHandler(MainForm_Load));
            ResumeChildLayout(control3, false);
            ResumeChildLayout(control2, false);
            ResumeChildLayout(control1, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private void HelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StartProcess(resourceText10);
        }

        /// <summary>
        /// The merge: every PDF of the panel's list is read page by page; each page goes into the output file, one for
        /// all pages (the path in the text box, its folder made when missing; a text that is no such path puts its
        /// file name in the first PDF's folder; with no text, the first PDF's name with resourceText11 before the extension) or, with the per-size option, one for each paper size (the
        /// size's name added to that name). The results are closed and listed in the panel's output box; with the
        /// options the first result is opened and viewers the run opened are closed.
        /// </summary>
        private void MergeButton_Click(object sender, EventArgs e)
        {
            SwToolbarForms.ToolbarForm toolbar = (SwToolbarForms.ToolbarForm)toolbarForm;
            List<string> files = toolbar.GetItems(false);
            List<string> lines = new List<string>();
            if (GetListCount(files) == 0)
            {
                lines.Add((string)resourceText12);
                toolbar.OutputTextBox.Lines = lines.ToArray();
                return;
            }
            string basePath = (string)GetControlText(optionControl3);
            if (basePath.Length == 0)
            {
                basePath = (string)ReplaceText(files[0], System.IO.Path.GetExtension(files[0]), ConcatText(resourceText11, ".pdf"));
            }
            else if (!IsPathValid(basePath))
            {
                // Not a path whose folder is there or could be made: the name goes into the first PDF's folder.
                basePath = System.IO.Path.Combine((string)GetDirectoryPath(files[0]), System.IO.Path.GetFileName(basePath));
            }
            if (!EndsWithText(basePath.ToLower(), ".pdf"))
            {
                basePath = (string)ConcatText(basePath, ".pdf");
            }
            bool perSize = GetRadioChecked(optionControl2);
            PdfMerging.PdfMerger merger = new PdfMerging.PdfMerger();
            foreach (string file in files)
            {
                if (!EndsWithText(file.ToLower(), ".pdf"))
                {
                    continue;
                }
                iTextSharp.text.pdf.PdfReader reader = (iTextSharp.text.pdf.PdfReader)GetSlideProperty(merger, file);
                if (reader == null)
                {
                    lines.Add((string)ConcatThreeText(file, ": ", resourceText13));
                    continue;
                }
                try
                {
                    int count = GetPdfPageCount(reader);
                    for (int page = 1; page <= count; page++)
                    {
                        iTextSharp.text.Rectangle size = (iTextSharp.text.Rectangle)GetPdfPageSize(reader, page);
                        string output = basePath;
                        if (perSize)
                        {
                            // Points to millimetres for the paper-size bands.
                            string paper = (string)ComputePoint(drawingViewHelper, GetRectangleWidth(size) * 25.4 / 72.0, GetRectangleHeight(size) * 25.4 / 72.0);
                            output = (string)ReplaceText(basePath, ".pdf", ConcatThreeText("_", paper, ".pdf"));
                        }
                        PageImport.PageImportItem item = merger.FindItem(output) ?? (PageImport.PageImportItem)ProcessPdfPage(merger, size, output);
                        MergePdfPage(merger, reader, page, item);
                    }
                    lines.Add((string)ConcatThreeText(file, ": ", count.ToString()));
                }
                catch (Exception ex)
                {
                    ReleaseComObject(GetExceptionMessage(ex));
                    lines.Add((string)ConcatThreeText(file, ": ", GetExceptionMessage(ex)));
                }
                reader.Close();
            }
            foreach (PageImport.PageImportItem item in merger.Items)
            {
                CloseiTextDocument(item.Document);
                lines.Add((string)item.Value);
            }
            if (GetCheckBoxChecked(optionControl5))
            {
                CloseDocument(merger);
            }
            toolbar.OutputTextBox.Lines = lines.ToArray();
            RefreshControl(toolbar.OutputTextBox);
            if (merger.Items.Count > 0 && GetCheckBoxChecked(optionControl4))
            {
                StartProcess(merger.Items[0].Value);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;

namespace SheetExport2
{
    // The missing layout of ExportForm, written from its fields, handlers and layout helpers: the progress panel's host on
    // top and below it the stored options in ActionControls order (the option box, shown by the load handler only when
    // there is pending text, in the 19th place; the last one a text box).
    internal partial class ExportForm
    {
        private void InitializeComponent()
        {
            dialogHost = new Panel();
            control01 = new CheckBox();
            control02 = new CheckBox();
            control03 = new CheckBox();
            control04 = new CheckBox();
            control05 = new CheckBox();
            control06 = new CheckBox();
            control07 = new CheckBox();
            control08 = new CheckBox();
            control09 = new CheckBox();
            control10 = new CheckBox();
            control11 = new CheckBox();
            control12 = new CheckBox();
            control13 = new CheckBox();
            control14 = new CheckBox();
            control15 = new CheckBox();
            control16 = new CheckBox();
            control17 = new CheckBox();
            control18 = new CheckBox();
            optionCheckBox = new CheckBox();
            control20 = new TextBox();
            SuspendFormLayout(this);

            SetAnchor(dialogHost, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(dialogHost, new Point(0, 0));
            SetSize(dialogHost, new Size(520, 250));
            SetControlName(dialogHost, "dialogHost");
            SetTabIndex(dialogHost, 0);
            AddControlTo(GetControls(this), dialogHost);

            object[] options = { control01, control02, control03, control04, control05, control06, control07, control08, control09,
                                 control10, control11, control12, control13, control14, control15, control16, control17, control18,
                                 optionCheckBox };
            object[] texts = { text01, text02, text03, text04, text05, text06, text07, text08, text09, text10, text11, text12,
                               text13, text14, text15, text16, text17, text18, text19 };
            for (int i = 0; i < options.Length; i++)
            {
                SetAutoSize(options[i], true);
                SetLocation(options[i], new Point(8 + (i % 2) * 256, 258 + (i / 2) * 22));
                SetText(options[i], texts[i]);
                SetTabIndex(options[i], 1 + i);
                AddControlTo(GetControls(this), options[i]);
            }
            SetControlName(optionCheckBox, "optionCheckBox");
            SetVisible(optionCheckBox, false);
            AddCheckedChanged(optionCheckBox, new EventHandler(HandleOptionCheckedChanged));

            SetAnchor(control20, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(control20, new Point(8, 482));
            SetSize(control20, new Size(504, 20));
            SetControlName(control20, "control20");
            SetTabIndex(control20, 20);
            AddControlTo(GetControls(this), control20);

            element01 = new Button();
            SetLocation(element01, new Point(422, 508));
            SetSize(element01, new Size(90, 23));
            SetText(element01, text21);
            SetControlName(element01, "runButton");
            ((Button)element01).Click += new EventHandler(RunButton_Click);
            AddControlTo(GetControls(this), element01);

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(520, 540));
            SetKeyPreview(this, true);
            SetName(this, "ExportForm");
            SetText(this, text20);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            AddFormClosing(this, new FormClosingEventHandler(HandleFormClosing));
            AddFormLoad(this, new EventHandler(HandleRunClick));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
            private void RunButton_Click(object sender, EventArgs e)
        {
            // A new log for each run; the progress panel walks its documents and runs ExportDrawing on each.
            MainPanel = new PptExport.SlideExporter();
            InvokeRunStep(progressDialog, MainPanel, sender, new AuthorPanelTools.ProgressDialog.ActionKind(ExportDrawing), null);
        }

        /// <summary>
        /// The run on one document (in no file; inferred from the form's boxes and wrappers): the document is activated and
        /// starts a log row; of a drawing the views that keep a scale of their own (neither the sheet's nor the parent
        /// view's) are listed in it (name and scale); it is rebuilt and zoomed to fit, and its PDF (SheetPdfExporter's export data, the current
        /// sheet) is saved in the output folder of the text box (made when missing; the document's own when empty).
        /// The PDF path goes in the row's body. "" when done, else the file that could not be written.
        /// </summary>
        private string ExportDrawing(SolidWorks.Interop.sldworks.ModelDoc2 model, bool single)
        {
            if (IsLicensed())
            {
                return "";
            }
            IsFileValid(model);
            AddItemText(MainPanel, model.GetPathName());
            object folder = TrimText(GetControlText(control20));
            if (GetLength(folder) == 0)
            {
                folder = GetDirectoryPath(model.GetPathName());
            }
            else if (!DirectoryExists(folder))
            {
                CreateDirectoryAt(folder);
            }
            textListA = new List<string>();
            if (model.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                SolidWorks.Interop.sldworks.DrawingDoc drawing = (SolidWorks.Interop.sldworks.DrawingDoc)model;
                string active = ((SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet()).GetName();
                foreach (string sheetName in (string[])drawing.GetSheetNames())
                {
                    drawing.ActivateSheet(sheetName);
                    foreach (SolidWorks.Interop.sldworks.IView view in (object[])((SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet()).GetViews())
                    {
                        if (GetUseSheetScale(view) == 0 && !GetUseParentScale(view))
                        {
                            textListA.Add((string)ConcatThree(view.GetName2(), " ", GetScaleDecimal(view).ToString(System.Globalization.CultureInfo.InvariantCulture)));
                        }
                    }
                }
                drawing.ActivateSheet(active);
                AddLine(MainPanel, string.Join((string)GetNewLine(), textListA));
            }
            RebuildModel(model);
            ZoomToFit(model);
            object data = ExportDocument(new SheetExport.SheetPdfExporter(), model, false, 0);
            object path = System.IO.Path.Combine((string)folder, (string)ConcatTwo(System.IO.Path.GetFileNameWithoutExtension(model.GetPathName()), ".pdf"));
            if (!ProcessDocument(new SolidWorksDocumentTasks.SolidWorksDocumentHelper(), model, path, data))
            {
                return (string)InvokeDynamic(text22, path, false);
            }
            SetFileName(MainPanel, path);
            return "";
        }
    }
}

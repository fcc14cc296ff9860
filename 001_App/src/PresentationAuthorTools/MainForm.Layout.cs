using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace PresentationAuthorTools
{
    // The missing layout of MainForm (SetupControls), written from its fields, handlers and layout helpers: the progress
    // panel's host on top, below it the stored options (GetSettingControls order), the text option and sheet-name boxes,
    // the sheet picker link, the two help buttons and the run button; the run's handler and the job it hands to the panel.
    internal partial class MainForm
    {
        private void SetupControls()
        {
            dialogHost = new Panel();
            settingControl1 = new CheckBox();
            settingControl2 = new CheckBox();
            settingControl3 = new CheckBox();
            settingControl4 = new CheckBox();
            settingControl5 = new CheckBox();
            settingControl6 = new CheckBox();
            settingControl7 = new CheckBox();
            settingControl8 = new CheckBox();
            settingControl9 = new CheckBox();
            settingControl10 = new CheckBox();
            settingControl11 = new CheckBox();
            settingCheckBox = new CheckBox();
            settingControl13 = new TextBox();
            sheetNameControl = new TextBox();
            uiElement1 = new LinkLabel();
            uiElement2 = new Button();
            uiElement3 = new Button();
            SuspendControlLayout(this);

            SetAnchor(dialogHost, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(dialogHost, new Point(0, 0));
            SetSize(dialogHost, new Size(520, 250));
            SetControlName(dialogHost, "dialogHost");
            SetTabIndex(dialogHost, 0);
            AddControl(GetChildControls(this), dialogHost);

            object[] options = { settingControl1, settingControl2, settingControl3, settingControl4, settingControl5, settingControl6,
                                 settingControl7, settingControl8, settingControl9, settingControl10, settingControl11 };
            object[] texts = { caption1, caption2, caption3, caption4, caption5, caption6, caption7, caption8, caption9, caption10,
                               caption11 };
            for (int i = 0; i < options.Length; i++)
            {
                SetAutoSize(options[i], true);
                SetLocation(options[i], new Point(8 + (i % 2) * 256, 258 + (i / 2) * 22));
                SetText(options[i], texts[i]);
                SetTabIndex(options[i], 1 + i);
                AddControl(GetChildControls(this), options[i]);
            }

            SetAutoSize(settingCheckBox, true);
            SetLocation(settingCheckBox, new Point(8, 414));
            SetText(settingCheckBox, caption12);
            SetControlName(settingCheckBox, "settingCheckBox");
            SetTabIndex(settingCheckBox, 20);
            AddCheckedChangedHandler(settingCheckBox, new EventHandler(OnSettingCheckBoxCheckedChanged));
            AddControl(GetChildControls(this), settingCheckBox);

            SetAnchor(settingControl13, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(settingControl13, new Point(8, 438));
            SetSize(settingControl13, new Size(504, 20));
            SetControlName(settingControl13, "textOptionBox");
            SetTabIndex(settingControl13, 21);
            AddControl(GetChildControls(this), settingControl13);

            SetLocation(sheetNameControl, new Point(8, 466));
            SetSize(sheetNameControl, new Size(380, 20));
            SetControlName(sheetNameControl, "sheetNameControl");
            SetTabIndex(sheetNameControl, 22);
            AddControl(GetChildControls(this), sheetNameControl);

            SetAutoSize(uiElement1, true);
            SetLocation(uiElement1, new Point(396, 469));
            SetText(uiElement1, caption15);
            SetControlName(uiElement1, "selectSheetLink");
            SetTabStop(uiElement1, true);
            AddLinkClickedHandler(uiElement1, new LinkLabelLinkClickedEventHandler(OnSelectSheetLinkClicked));
            AddControl(GetChildControls(this), uiElement1);

            SetLocation(uiElement2, new Point(8, 496));
            SetSize(uiElement2, new Size(90, 23));
            SetText(uiElement2, caption16);
            SetControlName(uiElement2, "firstActionButton");
            SetUseVisualStyleBackColor(uiElement2, true);
            AddClickHandler(uiElement2, new EventHandler(OnShowForm52Click));
            AddControl(GetChildControls(this), uiElement2);

            SetLocation(uiElement3, new Point(104, 496));
            SetSize(uiElement3, new Size(90, 23));
            SetText(uiElement3, caption17);
            SetControlName(uiElement3, "secondActionButton");
            SetUseVisualStyleBackColor(uiElement3, true);
            AddClickHandler(uiElement3, new EventHandler(OnShowForm6Click));
            AddControl(GetChildControls(this), uiElement3);

            uiElement4 = new Button();
            SetLocation(uiElement4, new Point(422, 496));
            SetSize(uiElement4, new Size(90, 23));
            SetText(uiElement4, caption19);
            SetControlName(uiElement4, "runButton");
            SetUseVisualStyleBackColor(uiElement4, true);
            AddClickHandler(uiElement4, new EventHandler(RunButton_Click));
            AddControl(GetChildControls(this), uiElement4);

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(520, 528));
            SetKeyPreview(this, true);
            SetFormName(this, "MainForm");
            SetText(this, caption18);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            AddFormClosingHandler(this, new FormClosingEventHandler(MainForm_FormClosing));
            AddLoadHandler(this, new EventHandler(OnOpenPageDialogClick));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
            private void RunButton_Click(object sender, EventArgs e)
        {
            // A new log for each run; the progress panel walks its documents and runs ExportDocument on each.
            uiElement12 = new PptExport.SlideExporter();
            SetStepTitle(uiElement12, caption18);
            ConfigureWizardStep(progressDialog, uiElement12, sender, new AuthorPanelTools.ProgressDialog.ActionKind(ExportDocument), null);
        }

        /// <summary>
        /// The run on one document (in no file; the same job as its twin SheetConfigTools.SheetConfigForm's, inferred from
        /// the form's boxes and wrappers): each sheet of a drawing (a part or an assembly as one page) is saved as a PDF
        /// with its export data (SheetPdfExporter), named from the sheet-name pattern (the document's name when the box is
        /// empty), in the folder of the text box (the document's own with the setting box or no folder). Each PDF path is
        /// logged. "" when done, else the failed file.
        /// </summary>
        private string ExportDocument(ModelDoc2 model, bool single)
        {
            if (HasValidLicense())
            {
                return "";
            }
            IsEmptyValue(model);
            ((PathUtilities.OutputPathBuilder)authorSettings).basePath = (string)GetControlText(settingControl13);
            object pattern = TrimString(GetControlText(sheetNameControl));
            ((SolidWorksSheetDialog.SheetNameForm)sheetSelector).SetSheetName((string)pattern);
            sheetNames = new List<string>();
            if (model.GetType() == 3)
            {
                sheetNames.AddRange((string[])((DrawingDoc)model).GetSheetNames());
            }
            else
            {
                sheetNames.Add("");
            }
            string folder = System.IO.Path.GetDirectoryName(model.GetPathName());
            foreach (string sheetName in sheetNames)
            {
                Sheet sheet = null;
                if (GetStringLength(sheetName) > 0)
                {
                    ((DrawingDoc)model).ActivateSheet(sheetName);
                    sheet = (Sheet)((DrawingDoc)model).GetCurrentSheet();
                }
                object name = GetStringLength(pattern) > 0 ? ReadSheetValue(sheetSelector, model, sheet, "") : System.IO.Path.GetFileNameWithoutExtension(model.GetPathName());
                object path = LookupSetting(authorSettings, System.IO.Path.Combine(folder, (string)ConcatStrings(name, ".pdf")), ".pdf");
                object data = GetDocumentSheetInfo(new SheetExport.SheetPdfExporter(), model, false, 0);
                if (!ProcessSheetNames(new SolidWorksDocumentTasks.SolidWorksDocumentHelper(), model, path, data))
                {
                    return (string)InvokeMember(caption20, path, false);
                }
                AddEntry(uiElement12, path);
            }
            return "";
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SheetConfigTools
{
    // The missing layout of SheetConfigForm, written from its fields, handlers and layout helpers: the tool-host panel on
    // top, below it the stored options (SettingControls order), the output-folder and sheet-name boxes, the sheet picker
    // link, the two help buttons and the run button; the run's handler and the job it hands to the tool-host panel.
    internal partial class SheetConfigForm
    {
        private void InitializeComponent()
        {
            hostPanel = new Panel();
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
            defaultDirectoryCheckBox = new CheckBox();
            settingControl12 = new TextBox();
            sheetNameTextBox = new TextBox();
            settingControl13 = new CheckBox();
            settingControl14 = new CheckBox();
            element1 = new LinkLabel();
            element2 = new Button();
            element3 = new Button();
            SuspendControlLayout(this);

            SetAnchor(hostPanel, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(hostPanel, new Point(0, 0));
            SetSize(hostPanel, new Size(520, 250));
            SetControlName(hostPanel, "hostPanel");
            SetTabIndex(hostPanel, 0);
            AddControl(GetFormControls(this), hostPanel);

            object[] options = { settingControl1, settingControl2, settingControl3, settingControl4, settingControl5, settingControl6,
                                 settingControl7, settingControl8, settingControl9, settingControl10, settingControl11, settingControl13,
                                 settingControl14 };
            object[] texts = { caption1, caption2, caption3, caption4, caption5, caption6, caption7, caption8, caption9, caption10,
                               caption11, caption13, caption14 };
            for (int i = 0; i < options.Length; i++)
            {
                SetAutoSize(options[i], true);
                SetLocation(options[i], new Point(8 + (i % 2) * 256, 258 + (i / 2) * 22));
                SetText(options[i], texts[i]);
                SetTabIndex(options[i], 1 + i);
                AddControl(GetFormControls(this), options[i]);
            }
            SetControlName(settingControl13, "settingControl13");
            SetControlName(settingControl14, "settingControl14");

            SetAutoSize(defaultDirectoryCheckBox, true);
            SetLocation(defaultDirectoryCheckBox, new Point(8, 414));
            SetText(defaultDirectoryCheckBox, caption12);
            SetControlName(defaultDirectoryCheckBox, "defaultDirectoryCheckBox");
            SetTabIndex(defaultDirectoryCheckBox, 20);
            AddCheckedChangedHandler(defaultDirectoryCheckBox, new EventHandler(OnDefaultDirectoryChanged));
            AddControl(GetFormControls(this), defaultDirectoryCheckBox);

            SetAnchor(settingControl12, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(settingControl12, new Point(8, 438));
            SetSize(settingControl12, new Size(504, 20));
            SetControlName(settingControl12, "outputFolderTextBox");
            SetTabIndex(settingControl12, 21);
            AddControl(GetFormControls(this), settingControl12);

            SetLocation(sheetNameTextBox, new Point(8, 466));
            SetSize(sheetNameTextBox, new Size(380, 20));
            SetControlName(sheetNameTextBox, "sheetNameTextBox");
            SetTabIndex(sheetNameTextBox, 22);
            AddControl(GetFormControls(this), sheetNameTextBox);

            SetAutoSize(element1, true);
            SetLocation(element1, new Point(396, 469));
            SetText(element1, caption15);
            SetControlName(element1, "selectSheetLink");
            SetLinkTabStop(element1, true);
            AddLinkClickedHandler(element1, new LinkLabelLinkClickedEventHandler(OnSelectSheetLinkClicked));
            AddControl(GetFormControls(this), element1);

            SetLocation(element2, new Point(8, 496));
            SetSize(element2, new Size(90, 23));
            SetText(element2, caption16);
            SetControlName(element2, "firstActionButton");
            SetUseVisualStyle(element2, true);
            AddClickHandler(element2, new EventHandler(HandleFirstAction));
            AddControl(GetFormControls(this), element2);

            SetLocation(element3, new Point(104, 496));
            SetSize(element3, new Size(90, 23));
            SetText(element3, caption17);
            SetControlName(element3, "secondActionButton");
            SetUseVisualStyle(element3, true);
            AddClickHandler(element3, new EventHandler(HandleSecondAction));
            AddControl(GetFormControls(this), element3);

            element4 = new Button();
            SetLocation(element4, new Point(422, 496));
            SetSize(element4, new Size(90, 23));
            SetText(element4, caption19);
            SetControlName(element4, "runButton");
            SetUseVisualStyle(element4, true);
            AddClickHandler(element4, new EventHandler(RunButton_Click));
            AddControl(GetFormControls(this), element4);

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(520, 528));
            SetKeyPreview(this, true);
            SetFormName(this, "SheetConfigForm");
            SetText(this, caption18);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            AddFormClosingHandler(this, new FormClosingEventHandler(SheetConfigForm_FormClosing));
            AddLoadHandler(this, new EventHandler(OnFormLoad));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
            private void RunButton_Click(object sender, EventArgs e)
        {
            // A new log for each run; the panel walks its documents and runs ExportDocument on each.
            element12 = new DrawingDocs.SlideExporter();
            SetSheetTitle(element12, caption18);
            ShowPickerDialog(toolbar, element12, sender, new SwToolbarForms.ToolbarForm.MenuItemPredicate(ExportDocument), null);
        }

        /// <summary>
        /// The run on one document (in no file; inferred from the form's boxes and wrappers): each sheet of a drawing
        /// (a part or an assembly as one page) is saved as a PDF with its export data, named from the sheet-name pattern
        /// (SheetNameForm's tokens; the document's name when the box is empty), in the output folder (the document's own
        /// with the default-directory box or no folder). Each PDF path is logged. "" when done, else the failed file.
        /// </summary>
        private string ExportDocument(ModelDoc2 model, bool single)
        {
            if (IsSheetModeEnabled())
            {
                return "";
            }
            IsEmptyValue(model);
            ((PathUtilities.OutputPathBuilder)outputPath).basePath = (string)GetControlText(settingControl12);
            object pattern = TrimText(GetControlText(sheetNameTextBox));
            SolidWorksSheetDialog.SheetNameForm names = (SolidWorksSheetDialog.SheetNameForm)sheetNameForm;
            names.SetSheetName((string)pattern);
            sheetNames = new List<string>();
            if (model.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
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
                object name = GetStringLength(pattern) > 0 ? GetSheetByName(names, model, sheet, "") : System.IO.Path.GetFileNameWithoutExtension(model.GetPathName());
                object path = ReadSheetProperty(outputPath, System.IO.Path.Combine(folder, (string)ConcatTwo(name, ".pdf")), ".pdf");
                object data = GetCustomValue(new DrawingPdfExport.DrawingPdfExporter(), model, false, 0);
                if (!TryApplyProperty(new SolidWorksDocumentTasks.SolidWorksDocumentHelper(), model, path, data))
                {
                    return (string)GetSheetProperty(caption20, path, false);
                }
                AddSheetName(element12, path);
            }
            return "";
        }
    }
}

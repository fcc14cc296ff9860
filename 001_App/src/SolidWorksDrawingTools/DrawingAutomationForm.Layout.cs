// DrawingAutomationForm's layout (App/ConfigEditor opens this dialog), from its fields and handlers
// (no designer file held it), and its ProcessModel step (inferred: its only caller says nothing of its body).
namespace SolidWorksDrawingTools
{
    using SolidWorks.Interop.sldworks;
    using SolidWorksAutomation2;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using View = SolidWorks.Interop.sldworks.View;

    internal partial class DrawingAutomationForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FlowLayoutPanel views = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Location = new Point(12, 12), Size = new Size(180, 250) };
            viewOptionsPanel = views;
            // each view box: first character the view key, the rest its model view name
            string[] viewNames = { "1*Front", "2*Top", "3*Right", "4*Isometric", "5*Back", "6*Bottom", "7*Left", "8*Trimetric", "9*Dimetric" };
            CheckBox[] boxes = new CheckBox[viewNames.Length];
            for (int i = 0; i < viewNames.Length; i++) { boxes[i] = new CheckBox { Text = viewNames[i], Checked = i == 0, AutoSize = true }; views.Controls.Add(boxes[i]); }
            settingControl8 = boxes[0]; settingControl9 = boxes[1]; settingControl10 = boxes[2]; settingControl11 = boxes[3]; settingControl12 = boxes[4];
            settingControl13 = boxes[5]; settingControl14 = boxes[6]; settingControl15 = boxes[7]; settingControl16 = boxes[8];
            ComboBox Digits(int top, string first) { ComboBox box = new ComboBox { Location = new Point(300, top), Width = 120 }; box.Items.AddRange(new object[] { "1", "2", "3", "4", "5" }); box.Text = first; return box; }
            viewScaleBox = Digits(12, "1"); zoomStepsBox = Digits(40, "1"); marginTopBox = Digits(68, "1");
            // sheet sizes as DrawingViewConfig.ParseSheetSize reads them: width, its separator text, height
            string sep = StringResources.StringTable.GetString(63796);
            ComboBox sheet = new ComboBox { Location = new Point(300, 96), Width = 120, Text = "360" + sep + "260" };
            sheet.Items.AddRange(new object[] { "297" + sep + "210", "360" + sep + "260", "420" + sep + "297", "594" + sep + "420", "841" + sep + "594" }); sheetSizeBox = sheet;
            marginLeftBox = new TextBox { Location = new Point(300, 124), Width = 120, Text = "0" };
            settingControl1 = new CheckBox { Location = new Point(200, 152), AutoSize = true };
            OutputBox = new CheckBox { Location = new Point(200, 176), AutoSize = true };
            outputEnabledCheckBox = new CheckBox { Location = new Point(200, 200), AutoSize = true };
            outputPathBox = new TextBox { Location = new Point(200, 228), Width = 220 };
            folderPathBox = new TextBox { Location = new Point(200, 256), Width = 220 };
            settingControl19 = new CheckBox { Location = new Point(12, 270), AutoSize = true };
            settingControl20 = new CheckBox { Location = new Point(12, 294), AutoSize = true };
            settingControl21 = new CheckBox { Location = new Point(12, 318), AutoSize = true };
            Button outputBrowse = new Button { Location = new Point(426, 226), Size = new Size(30, 23), Text = "..." };
            outputBrowse.Click += OutputBrowseButton_Click;
            Button folderBrowse = new Button { Location = new Point(426, 254), Size = new Size(30, 23), Text = "..." };
            folderBrowse.Click += FolderBrowseButton_Click;
            Button start = new Button { Location = new Point(200, 340), Size = new Size(80, 26), Text = (string)resourceText1, DialogResult = DialogResult.OK };
            start.Click += RunButton_Click;
            startButton = start;
            Button run = new Button { Location = new Point(286, 340), Size = new Size(80, 26), Text = (string)resourceText2, DialogResult = DialogResult.OK };
            run.Click += RunButton_Click;
            formControl11 = run;
            Button active = new Button { Location = new Point(372, 340), Size = new Size(84, 26), Text = (string)resourceText3 };
            active.Click += RunButton_Click;
            activeModelButton = active;
            Controls.AddRange(new Control[] { views, (Control)viewScaleBox, (Control)zoomStepsBox, (Control)marginTopBox, sheet, (Control)marginLeftBox,
                (Control)settingControl1, (Control)OutputBox, (Control)outputEnabledCheckBox, (Control)outputPathBox, (Control)folderPathBox,
                (Control)settingControl19, (Control)settingControl20, (Control)settingControl21, outputBrowse, folderBrowse, start, run, active });
            AcceptButton = start;
            ClientSize = new Size(470, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DrawingAutomationForm";
            Text = (string)resourceText4;
            Load += DrawingAutomationForm_Load;
            FormClosing += DrawingAutomationForm_FormClosing;
        }

        /// <summary>
        /// Makes the model's drawing: a new drawing with one view per checked view box (ViewTable), aligned, saved as
        /// "title.slddrw" in OutputPath, or beside the model when no output folder is set. Inferred.
        /// </summary>
        internal string ProcessModel(string path)
        {
            ISldWorks app = (ISldWorks)SolidWorksLauncher.GetApplication();
            if (app == null || string.IsNullOrEmpty(path) || !File.Exists(path)) return "";
            int errors = 0, warnings = 0;
            int type = path.ToLower().EndsWith(".sldasm") ? 2 : 1;
            ModelDoc2 model = app.OpenDoc6(path, type, 0, "", ref errors, ref warnings);
            if (model == null) return "";
            DrawingDoc drawing = (DrawingDoc)app.NewDocument("drawing.drwdot", 0, 0, 0);
            List<View> views = new List<View>();
            IDictionary table = ViewTable as IDictionary ?? new Hashtable { { "1", "*Front" } };
            double x = 0.1;
            foreach (object key in new SortedList(table).Keys)
            {
                View view = drawing.CreateDrawViewFromModelView3(path, (string)table[key], x, 0.15, 0);
                if (view != null) { views.Add(view); x += 0.1; }
            }
            AlignDrawingViews(model, drawing, views);
            string folder = ((string)OutputPath).Length > 0 ? (string)OutputPath : Path.GetDirectoryName(path);
            string target = Path.Combine(folder, Path.GetFileNameWithoutExtension(path) + ".slddrw");
            ((ModelDoc2)drawing).SaveAs(target);
            return target;
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAddIn
{
    // Layout and the on/off job of the add-in's option window, written from its fields and handlers: two command buttons
    // (on/off), five setting boxes saved with the window, the settings button and the BOM exporter's text output.
    partial class MainForm
    {
        private void InitializeForm(object form)
        {
            SuspendControlLayout(form);
            element1 = new Button { Text = (string)text1, Location = new Point(12, 12), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            element2 = new Button { Text = (string)text2, Location = new Point(130, 12), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            element3 = new Button { Text = (string)text3, Location = new Point(248, 12), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            AddClickHandler(element1, new EventHandler(OptionOnButton_Click));
            AddClickHandler(element2, new EventHandler(OptionOffButton_Click));
            AddClickHandler(element3, new EventHandler(SettingsButton_Click));
            object[] texts = { text4, text5, text6, text7, text8 };
            CheckBox[] boxes = new CheckBox[5];
            for (int i = 0; i < boxes.Length; i++) boxes[i] = new CheckBox { Name = "settingControl" + (i + 1), AutoSize = true, Text = (string)texts[i], Location = new Point(12, 50 + i * 24) };
            settingControl1 = boxes[0]; settingControl2 = boxes[1]; settingControl3 = boxes[2]; settingControl4 = boxes[3]; settingControl5 = boxes[4];
            outputTextBox = new TextBox { Name = "outputTextBox", Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White, Location = new Point(12, 176), Size = new Size(346, 120) };
            foreach (object control in new object[] { element1, element2, element3, settingControl1, settingControl2, settingControl3, settingControl4, settingControl5, outputTextBox }) AddControl(GetControls(form), control);
            ((Form)form).ClientSize = new Size(370, 308);
            SetName(form, "MainForm");
            SetText(form, text9);
            ResumeControlLayout(form, false);
            PerformControlLayout(form);
        }

        private void InitializeComponent()
        {
            AddLoadHandler(this, new EventHandler(MainForm_Load));
            AddFormClosingHandler(this, new FormClosingEventHandler(MainForm_FormClosing));
        }

        /// <summary>Inferred (its callers are the on/off buttons): switches the option on or off for the active model: the state
        /// is kept in the add-in's data file (DataFilePath) and the model is rebuilt. Without an active model it says so.</summary>
        private void RunCommand(bool on)
        {
            IModelDoc2 model = ((ISldWorks)GetSolidWorksApp())?.ActiveDoc as IModelDoc2;
            if (model == null)
            {
                ShowMessage(text10);
                return;
            }
            File.WriteAllText(DataFilePath, on ? "1" : "0");
            RebuildModel(model);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Toolbar
{
    // The parts of MainForm that the form's own code uses and that the file does not hold: its layout (written from the
    // fields, handlers and layout helpers of MainForm.cs), the breakdown of an amount and the opening of a bundled document.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            control1 = new GroupBox();
            control2 = new Label();
            pathTextBox = new TextBox();
            control3 = new Label();
            resultTextBox = new TextBox();
            control4 = new GroupBox();
            amountTextBox = new TextBox();
            control5 = new ComboBox();
            countLabel = new Label();
            delayTextBox = new TextBox();
            control6 = new Button();
            control7 = new Button();
            control8 = new Button();
            control9 = new LinkLabel();
            control10 = new Label();
            SuspendControl(control1);
            SuspendControl(control4);
            SuspendContainer(this);

            // Settings: the delay (ms) and the folder.
            AddControl(GetControls(control1), control2);
            AddControl(GetControls(control1), delayTextBox);
            AddControl(GetControls(control1), control3);
            AddControl(GetControls(control1), pathTextBox);
            SetLocation(control1, new Point(12, 232));
            SetSize(control1, new Size(360, 80));
            SetAnchor(control1, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetGroupTabStop(control1, false);
            SetText(control1, text1);
            SetName(control1, "control1");
            SetAutoSize(control2, true);
            SetLocation(control2, new Point(8, 22));
            SetText(control2, text2);
            SetName(control2, "control2");
            SetLocation(delayTextBox, new Point(120, 19));
            SetSize(delayTextBox, new Size(80, 21));
            SetTabIndex(delayTextBox, 5);
            SetName(delayTextBox, "delayTextBox");
            SetAutoSize(control3, true);
            SetLocation(control3, new Point(8, 50));
            SetText(control3, text3);
            SetName(control3, "control3");
            SetLocation(pathTextBox, new Point(120, 47));
            SetSize(pathTextBox, new Size(230, 21));
            SetAnchor(pathTextBox, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetTabIndex(pathTextBox, 6);
            SetName(pathTextBox, "pathTextBox");

            // Calculator: amount, the list of values, the breakdown and its count.
            AddControl(GetControls(control4), control10);
            AddControl(GetControls(control4), amountTextBox);
            AddControl(GetControls(control4), control5);
            AddControl(GetControls(control4), control6);
            AddControl(GetControls(control4), resultTextBox);
            AddControl(GetControls(control4), countLabel);
            SetLocation(control4, new Point(12, 12));
            SetSize(control4, new Size(360, 214));
            SetAnchor(control4, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetGroupTabStop(control4, false);
            SetText(control4, text4);
            SetName(control4, "control4");
            SetAutoSize(control10, true);
            SetLocation(control10, new Point(8, 22));
            SetText(control10, text5);
            SetName(control10, "control10");
            SetLocation(amountTextBox, new Point(120, 19));
            SetSize(amountTextBox, new Size(120, 21));
            SetTabIndex(amountTextBox, 0);
            SetName(amountTextBox, "amountTextBox");
            SetFormattingEnabled(control5, true);
            AddItems(GetItems(control5), new object[] { text11, text12, text13 });
            SetLocation(control5, new Point(8, 47));
            SetSize(control5, new Size(232, 20));
            SetTabIndex(control5, 1);
            SetName(control5, "control5");
            AddTextChanged(control5, new EventHandler(ResetValues));
            SetLocation(control6, new Point(250, 18));
            SetSize(control6, new Size(100, 49));
            SetFlatStyle(control6, FlatStyle.Flat);
            SetTabIndex(control6, 2);
            SetText(control6, text6);
            SetTag(control6, "calculate");
            SetVisualStyleBackColor(control6, true);
            SetName(control6, "control6");
            AddClick(control6, new EventHandler(Calculate_Click));
            SetMultiline(resultTextBox, true);
            SetReadOnly(resultTextBox, true);
            SetBackColor(resultTextBox, Color.White);
            SetFont(resultTextBox, new Font(FontFamily.GenericMonospace, 9f));
            SetLocation(resultTextBox, new Point(8, 74));
            SetSize(resultTextBox, new Size(342, 110));
            SetAnchor(resultTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetTabIndex(resultTextBox, 3);
            SetName(resultTextBox, "resultTextBox");
            SetAutoSize(countLabel, true);
            SetLocation(countLabel, new Point(8, 190));
            SetAnchor(countLabel, AnchorStyles.Bottom | AnchorStyles.Left);
            SetForeColor(countLabel, BlackColor());
            SetName(countLabel, "countLabel");

            // The two bundled documents and the link to toolbar command 51.
            SetLocation(control7, new Point(12, 318));
            SetSize(control7, new Size(120, 25));
            SetAnchor(control7, AnchorStyles.Bottom | AnchorStyles.Left);
            SetTabIndex(control7, 7);
            SetText(control7, text7);
            SetVisualStyleBackColor(control7, true);
            SetName(control7, "control7");
            AddClick(control7, new EventHandler(OpenFirstDocument_Click));
            SetLocation(control8, new Point(138, 318));
            SetSize(control8, new Size(120, 25));
            SetAnchor(control8, AnchorStyles.Bottom | AnchorStyles.Left);
            SetTabIndex(control8, 8);
            SetText(control8, text8);
            SetVisualStyleBackColor(control8, true);
            SetName(control8, "control8");
            AddClick(control8, new EventHandler(OpenSecondDocument_Click));
            SetAutoSize(control9, true);
            SetLocation(control9, new Point(270, 324));
            SetAnchor(control9, AnchorStyles.Bottom | AnchorStyles.Right);
            SetLinkTabStop(control9, true);
            SetText(control9, text9);
            SetName(control9, "control9");
            AddLinkClicked(control9, new LinkLabelLinkClickedEventHandler(CommandLink_LinkClicked));

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(384, 352));
            AddControl(GetFormControls(this), control4);
            AddControl(GetFormControls(this), control1);
            AddControl(GetFormControls(this), control7);
            AddControl(GetFormControls(this), control8);
            AddControl(GetFormControls(this), control9);
            SetFormName(this, "MainForm");
            SetShowIcon(this, false);
            SetText(this, text10);
            AddLoad(this, new EventHandler(MainForm_Load));
            AddFormClosing(this, new FormClosingEventHandler(MainForm_FormClosing));
            ResumeControl(control1, false);
            PerformControlLayout(control1);
            ResumeControl(control4, false);
            PerformControlLayout(control4);
            ResumeContainer(this, false);
            PerformControlLayout(this);
        }

        /// <summary>
        /// The stock lengths that make up amount, as its sister copy SolidWorksToolbar.ProfileCutForm.BuildSequence builds
        /// them: the list (cached until the value box changes) sorted largest first, each length taken once while it still
        /// fits; total gets their sum.
        /// </summary>
        private string BuildDetails(double amount, ref double total)
        {
            if (values == null)
            {
                values = new List<double>();
                foreach (string piece in ((string)ReplaceText(GetText(control5), GetNewLine(), "")).Split(new char[] { ',', '\uFF0C' }))
                {
                    try
                    {
                        values.Add(ParseDouble(piece));
                    }
                    catch
                    {
                    }
                }
                SortValues(values);
                if (GetValueCount(values) > 0 && values[0] < values[GetValueCount(values) - 1])
                {
                    ReverseValues(values);
                }
            }
            if (GetValueCount(values) == 0 || amount < values[GetValueCount(values) - 1])
            {
                return (string)LookupString(58800);
            }
            string details = "";
            for (int i = 0; i < GetValueCount(values); i++)
            {
                if (values[i] <= amount && total + values[i] <= amount)
                {
                    total += values[i];
                    details = (string)ConcatThree(details, values[i].ToString(), LookupString(2890));
                }
            }
            return details.TrimEnd(new char[] { '+' });
        }

        /// <summary>
        /// Opens a bundled document in SolidWorks; a missing file is named in a message instead.
        /// </summary>
        private void OpenDocument(string path)
        {
            if (!FileExists(path))
            {
                ShowMessage(path);
                return;
            }
            global::SolidWorksAutomation2.SolidWorksLauncher.OpenDocument(path);
        }
    }
}

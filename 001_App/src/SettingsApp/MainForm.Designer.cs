using System.Drawing;
using System.Windows.Forms;

namespace SettingsApp
{
    internal partial class MainForm
    {
        // Layout written from the form's fields and handlers: the delay (textBox2) and stock list (textBox1) kept in the
        // settings, the length to fill (textBox5) with its result (textBox4) and total (textBox3), two buttons opening the
        // bundled documents, the help link.
        private void InitializeComponent()
        {
            Label delayLabel = new Label();
            Label stockLabel = new Label();
            Label lengthLabel = new Label();
            Label resultLabel = new Label();
            GroupBox settingsGroup = new GroupBox();
            GroupBox calculationGroup = new GroupBox();
            Button firstDocument = new Button();
            Button secondDocument = new Button();
            LinkLabel help = new LinkLabel();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.control1 = settingsGroup;
            this.control2 = calculationGroup;
            this.control3 = delayLabel;
            this.control4 = stockLabel;
            this.control5 = lengthLabel;
            this.control6 = resultLabel;
            this.control7 = firstDocument;
            this.control8 = secondDocument;
            this.control9 = help;
            SuspendControlLayout(this);
            SetLocation(settingsGroup, new Point(12, 8));
            SetSize(settingsGroup, new Size(460, 120));
            SetControlText(settingsGroup, this.resourceText1);
            SetLocation(delayLabel, new Point(10, 22));
            SetSize(delayLabel, new Size(150, 20));
            SetControlText(delayLabel, this.resourceText2);
            SetName(this.textBox2, "textBox2");
            SetLocation(this.textBox2, new Point(170, 20));
            SetSize(this.textBox2, new Size(120, 20));
            SetLocation(stockLabel, new Point(10, 48));
            SetSize(stockLabel, new Size(150, 20));
            SetControlText(stockLabel, this.resourceText3);
            SetName(this.textBox1, "textBox1");
            SetMultiline(this.textBox1, true);
            SetLocation(this.textBox1, new Point(170, 46));
            SetSize(this.textBox1, new Size(280, 64));
            AddTextChanged(this.textBox1, new System.EventHandler(this.ClearSamples));
            AddControl(GetControls(settingsGroup), delayLabel);
            AddControl(GetControls(settingsGroup), this.textBox2);
            AddControl(GetControls(settingsGroup), stockLabel);
            AddControl(GetControls(settingsGroup), this.textBox1);
            SetLocation(calculationGroup, new Point(12, 134));
            SetSize(calculationGroup, new Size(460, 104));
            SetControlText(calculationGroup, this.resourceText4);
            SetLocation(lengthLabel, new Point(10, 22));
            SetSize(lengthLabel, new Size(150, 20));
            SetControlText(lengthLabel, this.resourceText5);
            SetName(this.textBox5, "textBox5");
            SetLocation(this.textBox5, new Point(170, 20));
            SetSize(this.textBox5, new Size(120, 20));
            AddTextChanged(this.textBox5, new System.EventHandler(this.Calculate_Click));
            SetLocation(resultLabel, new Point(10, 48));
            SetSize(resultLabel, new Size(150, 20));
            SetControlText(resultLabel, this.resourceText6);
            SetName(this.textBox4, "textBox4");
            SetReadOnly(this.textBox4, true);
            SetLocation(this.textBox4, new Point(170, 46));
            SetSize(this.textBox4, new Size(280, 20));
            SetName(this.textBox3, "textBox3");
            SetReadOnly(this.textBox3, true);
            SetLocation(this.textBox3, new Point(170, 72));
            SetSize(this.textBox3, new Size(280, 20));
            AddControl(GetControls(calculationGroup), lengthLabel);
            AddControl(GetControls(calculationGroup), this.textBox5);
            AddControl(GetControls(calculationGroup), resultLabel);
            AddControl(GetControls(calculationGroup), this.textBox4);
            AddControl(GetControls(calculationGroup), this.textBox3);
            SetName(firstDocument, "firstDocumentButton");
            SetBackColor(firstDocument, MakeColor(180, 240, 180));
            SetFlatStyle(firstDocument, FlatStyle.Flat);
            SetLocation(firstDocument, new Point(12, 248));
            SetSize(firstDocument, new Size(150, 26));
            SetControlText(firstDocument, this.resourceText7);
            AddClick(firstDocument, new System.EventHandler(this.OpenFirstDocument_Click));
            SetName(secondDocument, "secondDocumentButton");
            SetBackColor(secondDocument, MakeColor(180, 240, 180));
            SetFlatStyle(secondDocument, FlatStyle.Flat);
            SetLocation(secondDocument, new Point(172, 248));
            SetSize(secondDocument, new Size(150, 26));
            SetControlText(secondDocument, this.resourceText8);
            AddClick(secondDocument, new System.EventHandler(this.OpenSecondDocument_Click));
            SetAutoSize(help, true);
            SetLocation(help, new Point(380, 254));
            SetControlText(help, this.resourceText9);
            AddLinkClicked(help, new LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked));
            SetClientSize(this, new Size(484, 286));
            AddControl(GetControls(this), settingsGroup);
            AddControl(GetControls(this), calculationGroup);
            AddControl(GetControls(this), firstDocument);
            AddControl(GetControls(this), secondDocument);
            AddControl(GetControls(this), help);
            SetControlName(this, "MainForm");
            SetShowIcon(this, false);
            SetControlText(this, this.resourceText10);
            AddFormLoad(this, new System.EventHandler(this.MainForm_Load));
            AddFormClosing(this, new FormClosingEventHandler(this.MainForm_FormClosing));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}

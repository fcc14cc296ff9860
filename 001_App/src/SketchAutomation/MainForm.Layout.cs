using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SketchAutomation
{
   // Written layout (the designer part is in no file): built from the fields the handlers and
   // GetAllControls use, with the captions the constructor reads; the apply and export buttons start the handlers of
   // MainForm.Apply.cs.
   internal partial class MainForm
   {
      private static void InitializeFormComponents(MainForm f)
      {
         f.components = new Container();
         DataGridView grid = new DataGridView { Name = "dgvValues", Location = new Point(270, 12), Size = new Size(330, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White };
         grid.Columns.Add("colName", (string)f.textValue18);
         grid.Columns.Add("colValue", (string)f.textValue19);
         f.control01 = grid;
         RadioButton versionA = Radio("rbVersionA", f.textValue01, 12, 12, true), versionB = Radio("rbVersionB", f.textValue02, 130, 12, false);
         f.versionRadioA = versionA; f.versionRadioB = versionB;
         versionA.CheckedChanged += f.VersionOption_CheckedChanged; versionB.CheckedChanged += f.VersionOption_CheckedChanged;
         Panel panelA = new Panel { Name = "pnlVersionA", Location = new Point(12, 36), Size = new Size(250, 84) };
         Panel panelB = new Panel { Name = "pnlVersionB", Location = new Point(12, 124), Size = new Size(250, 60), Enabled = false };
         f.versionPanelA = panelA; f.versionPanelB = panelB;
         TextBox primary = Box("txtPrimary", 0, 0), alternate = Box("txtAlternate", 0, 28);
         alternate.ReadOnly = true;
         f.primaryTextBox = primary; f.alternateTextBox = alternate;
         CheckBox lockBox = new CheckBox { Name = "chkLock", Text = (string)f.textValue03, Location = new Point(130, 0), AutoSize = true };
         lockBox.CheckedChanged += f.LockCheckBox_CheckedChanged;
         f.lockCheckBox = lockBox;
         TextBox c24 = Box("txtValue1", 0, 56), c29 = Box("txtValue2", 130, 28), c81 = Box("txtValue3", 130, 56);
         f.control24 = c24; f.control29 = c29; f.control81 = c81;
         panelA.Controls.AddRange(new Control[] { primary, alternate, lockBox, c24, c29, c81 });
         TextBox c03 = Box("txtValue4", 0, 0), c06 = Box("txtValue5", 130, 0), c08 = Box("txtValue6", 0, 28), c10 = Box("txtValue7", 130, 28);
         f.control03 = c03; f.control06 = c06; f.control08 = c08; f.control10 = c10;
         panelB.Controls.AddRange(new Control[] { c03, c06, c08, c10 });
         GroupBox firstGroup = Group("grpTemplate1", f.textValue04, 190), secondGroup = Group("grpTemplate2", f.textValue05, 240);
         RadioButton first = Radio("rbTemplate1", f.textValue06, 6, 18, true), firstLegacy = Radio("rbTemplate1Legacy", f.textValue07, 126, 18, false);
         RadioButton second = Radio("rbTemplate2", f.textValue08, 6, 18, true), secondLegacy = Radio("rbTemplate2Legacy", f.textValue09, 126, 18, false);
         f.firstTemplateOption = first; f.firstTemplateLegacyOption = firstLegacy; f.secondTemplateOption = second; f.secondTemplateLegacyOption = secondLegacy;
         firstGroup.Controls.AddRange(new Control[] { first, firstLegacy });
         secondGroup.Controls.AddRange(new Control[] { second, secondLegacy });
         GroupBox logoGroup = Group("grpLogo", f.textValue10, 290);
         RadioButton logo1 = Radio("rbLogo1", f.textValue11, 6, 18, true), logo2 = Radio("rbLogo2", f.textValue12, 86, 18, false), logo3 = Radio("rbLogo3", f.textValue13, 166, 18, false);
         f.logoOptionRadio1 = logo1; f.logoOptionRadio2 = logo2; f.logoOptionRadio3 = logo3;
         logo1.CheckedChanged += f.LogoOption_CheckedChanged; logo2.CheckedChanged += f.LogoOption_CheckedChanged; logo3.CheckedChanged += f.LogoOption_CheckedChanged;
         logoGroup.Controls.AddRange(new Control[] { logo1, logo2, logo3 });
         PictureBox picture = new PictureBox { Name = "picLogo", Location = new Point(12, 340), Size = new Size(250, 60), SizeMode = PictureBoxSizeMode.Zoom, TabStop = false };
         f.logoPictureBox = picture;
         CheckBox newVersion = new CheckBox { Name = "chkNewVersion", Text = (string)f.textValue14, Location = new Point(270, 320), AutoSize = true };
         f.newVersionOptionControl = newVersion;
         Label notice = new Label { Name = "lblLegacy", Text = (string)f.textValue15, Location = new Point(270, 345), AutoSize = true, ForeColor = Color.Red, Visible = false };
         f.legacyNoticeControl = notice;
         TextBox c12 = Box("txtValue8", 270, 370), c92 = Box("txtValue9", 400, 370);
         f.control12 = c12; f.control92 = c92; f.focusTargetControl = c12;
         Label hint = new Label { Name = "lblHint", Text = (string)f.textValue16, Location = new Point(270, 400), AutoSize = true, ForeColor = Color.Blue, Visible = false };
         f.control93 = hint;
         Button apply = new Button { Name = "btnApply", Text = (string)f.textValue37, Location = new Point(270, 430), Size = new Size(160, 26) };
         Button export = new Button { Name = "btnExport", Text = (string)f.textValue65, Location = new Point(440, 430), Size = new Size(160, 26) };
         apply.Click += f.ApplyButton_Click; export.Click += f.ExportButton_Click;
         f.control04 = apply; f.control05 = export;
         f.SuspendLayout();
         f.AutoScaleDimensions = new SizeF(6F, 13F);
         f.AutoScaleMode = AutoScaleMode.Font;
         f.ClientSize = new Size(612, 466);
         f.Name = "MainForm";
         f.Controls.AddRange(new Control[] { grid, versionA, versionB, panelA, panelB, firstGroup, secondGroup, logoGroup, picture, newVersion, notice, c12, c92, hint, apply, export });
         foreach (Control c in f.Controls) c.MouseMove += f.Control_MouseMove;
         f.MouseMove += f.Control_MouseMove;
         picture.Click += f.SetFocusHandler;
         f.ResumeLayout(false);
         f.PerformLayout();
      }

      private static RadioButton Radio(string name, object text, int x, int y, bool check)
      {
         return new RadioButton { Name = name, Text = (string)text, Location = new Point(x, y), AutoSize = true, Checked = check };
      }

      private static TextBox Box(string name, int x, int y)
      {
         return new TextBox { Name = name, Location = new Point(x, y), Size = new Size(120, 20) };
      }

      private static GroupBox Group(string name, object text, int y)
      {
         return new GroupBox { Name = name, Text = (string)text, Location = new Point(12, y), Size = new Size(250, 46) };
      }

      /// <summary>Restores the values saved under the form's name into the controls GetAllControls lists, in its order.</summary>
      private void LoadFormSettings()
      {
         string stored = SettingsStore.SettingsManager.ReadStringSetting(Name);
         if (stored.Length > 0)
            SettingsStore.SettingsManager.CountMatchingItems(GetAllControls(), stored);
      }

      /// <summary>Shows or hides the hover hint (inferred: the mouse-move handler hides it).</summary>
      private void SpDir(bool show)
      {
         SetControlVisible(this.control93, show);
      }
   }
}

// The pieces of PrintSetupForm that are in no file, written from its fields, handlers and wrappers: the layout,
// reload/apply of the stored options, the enabling of dependent options and the header/footer field fill-in.
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace PrintSetup
{
    internal partial class PrintSetupForm
    {
        private static void ApplyFormDefaults(object form)
        {
            ((Form)form).StartPosition = FormStartPosition.CenterScreen;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            component1 = new ToolTip(components);
            control08 = new MenuStrip(); control09 = new ToolStripMenuItem((string)text01);
            control09.Click += OnMenuButtonClick;
            control08.Items.Add(control09);
            control01 = new TabControl { Dock = DockStyle.Fill };
            control02 = new TabPage((string)text02); control03 = new TabPage((string)text03); control04 = new TabPage((string)text04);
            control01.TabPages.AddRange(new[] { control02, control03, control04 });
            comboPrinter = new ComboBox { Location = new System.Drawing.Point(8, 8), Width = 260, FormattingEnabled = true };
            buttonSelectPrinter = new Button { Location = new System.Drawing.Point(274, 7), Size = new System.Drawing.Size(30, 23), Text = "..." };
            buttonSelectPrinter.Click += OnSelectPrinterClick;
            option08 = new RadioButton { Text = (string)text05, Checked = !landscape };
            option09 = new RadioButton { Text = (string)text06, Checked = landscape };
            option10 = new CheckBox { Text = (string)text07, Checked = colorPrint };
            option11 = new CheckBox { Text = (string)text08, Checked = fitToPage };
            option12 = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 100 };
            option13 = new NumericUpDown { Minimum = 1, Maximum = 999, Value = defaultCopies };
            option14 = new CheckBox { Text = (string)text09, Checked = printToFile };
            option15 = new TextBox { Width = 200 };
            option16 = new CheckBox { Text = (string)text10 };
            option17 = new CheckBox { Text = (string)text11, Checked = preview };
            option18 = new CheckBox { Text = (string)text12, Checked = rebuildNeeded };
            option19 = new CheckBox { Text = (string)text13, Checked = !singleSheet };
            option21 = new ComboBox(); option22 = new ComboBox();
            option23 = new CheckBox { Text = (string)text14 };
            option24 = new CheckBox { Text = (string)text15 };
            option25 = new CheckBox { Text = (string)text16 };
            option27 = new CheckBox { Text = (string)text17, Checked = draftMode };
            option28 = new RadioButton { Text = (string)text18 };
            option29 = new RadioButton { Text = (string)text19, Checked = true };
            FlowLayoutPanel general = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8, 36, 8, 8) };
            general.Controls.AddRange(new Control[] { option08, option09, option10, option11, option12, option13, option14, option15, option16, option17, option18, option19, option21, option22, option23, option24, option25, option27, option28, option29 });
            control02.Controls.Add(comboPrinter); control02.Controls.Add(buttonSelectPrinter); control02.Controls.Add(general);
            option07 = new CheckBox { Text = (string)text20 };
            option01 = new TextBox(); option02 = new TextBox(); option03 = new TextBox();
            option04 = new TextBox(); option05 = new TextBox(); option06 = new TextBox();
            labelFont = new LinkLabel { AutoSize = true, Text = (string)text21 };
            labelFont.LinkClicked += OnFontLinkClicked;
            FlowLayoutPanel texts = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            texts.Controls.AddRange(new Control[] { option07, option01, option02, option03, option04, option05, option06, labelFont });
            control03.Controls.Add(texts);
            gridSettings = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToResizeRows = false };
            gridSettings.Columns.Add("key", (string)text22); gridSettings.Columns.Add("value1", (string)text23);
            gridSettings.Columns.Add("value2", (string)text24); gridSettings.Columns.Add("value3", (string)text25);
            gridSettings.CellValueChanged += OnGridCellValueChanged;
            control04.Controls.Add(gridSettings);
            control05 = new Button { Text = (string)text26, Dock = DockStyle.Right }; control05.Click += OnApplyClick;
            control06 = new Button { Text = (string)text27, Dock = DockStyle.Left }; control06.Click += OnReloadClick;
            control07 = new Button { Text = (string)text28, Dock = DockStyle.Left }; control07.Click += OnHelpClick;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { control05, control07, control06 });
            foreach (Control c in new Control[] { option07, option11, option14 })
                ((CheckBox)c).CheckedChanged += OnSettingChanged;
            Controls.Add(control01); Controls.Add(buttons); Controls.Add(control08);
            MainMenuStrip = control08;
            Name = "PrintSetupForm";
            Text = (string)text29;
            ClientSize = new System.Drawing.Size(460, 600);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            OnReloadClick(null, null);
        }

        /// <summary>Restores the options stored under the form's name and the sheet grid from the settings file.</summary>
        private void ReloadSettings()
        {
            isLoading = true;
            try
            {
                string stored = SettingsStore.SettingsManager.ReadStringSetting(Name);
                if (!string.IsNullOrEmpty(stored))
                    CountMatchingItems(SettingControls, stored);
                gridSettings.Rows.Clear();
                if (FileExists(SettingsFilePath))
                    foreach (string line in System.IO.File.ReadAllLines(SettingsFilePath))
                        if (line.Length > 0)
                            AddGridRow(GetGridRows(gridSettings), line.Split('\t'));
                SetControlTag(gridSettings, null);
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>Takes the header/footer texts and font from their controls and enables the options that depend on others.</summary>
        private void OnSettingChanged(object sender, System.EventArgs e)
        {
            useHeaderFooter = option07.Checked;
            leftHeader = option01.Text; centerHeader = option02.Text; rightHeader = option03.Text;
            leftFooter = option04.Text; centerFooter = option05.Text; rightFooter = option06.Text;
            if (labelFont.Text.Length > 0 && headerFooterFont == null)
                headerFooterFont = labelFont.Font;
            foreach (Control c in new Control[] { option01, option02, option03, option04, option05, option06, labelFont })
                c.Enabled = useHeaderFooter;
            option12.Enabled = !option11.Checked;
            option15.Enabled = option14.Checked;
        }

        /// <summary>Stores the options and the sheet grid, then prints the drawings: the active one, or every open one.</summary>
        private void ApplySettings()
        {
            OnSettingChanged(null, null);
            headerFooterFont = labelFont.Font;
            ReadGridValues();
            MatchesControlValue(SettingControls, Name);
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow row in gridSettings.Rows)
                if (!row.IsNewRow && row.Cells[0].Value != null)
                    lines.Add(string.Join("\t", new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value }));
            System.IO.File.WriteAllLines(SettingsFilePath, lines);
            ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            if (app == null)
                return;
            ModelDoc2 document = (ModelDoc2)(option28.Checked ? app.GetFirstDocument() : app.ActiveDoc);
            while (document != null)
            {
                if (document.GetType() == (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING)
                    PrintDrawing(document);
                if (!option28.Checked)
                    break;
                document = (ModelDoc2)document.GetNext();
            }
        }

        private void PrintDrawing(ModelDoc2 document)
        {
            if (option18.Checked)
                RebuildDocument(document);
            PageSetup pageSetup = (PageSetup)document.PageSetup;
            pageSetup.Orientation = option09.Checked ? 2 : 1;
            pageSetup.ScaleToFit = option11.Checked;
            pageSetup.Scale2 = (double)option12.Value;
            pageSetup.HighQuality = option16.Checked;
            ApplyHeaderFooter(pageSetup, document);
            int sheets = document is IDrawingDoc drawing ? drawing.GetSheetCount() : 1;
            int[] pages = option19.Checked ? new[] { 1, sheets } : new[] { 1, 1 };
            string file = "";
            if (option14.Checked)
                file = System.IO.Path.Combine(option15.Text, System.IO.Path.GetFileNameWithoutExtension(document.GetPathName()) + ".prn");
            document.Extension.PrintOut3(pages, (int)option13.Value, option23.Checked, comboPrinter.Text, file, option14.Checked);
        }

        /// <summary>Replaces each [name] field with the document's custom property of that name; unknown fields stay.</summary>
        private string ResolveFieldText(string text, ModelDoc2 document)
        {
            CustomPropertyManager properties = document.Extension.get_CustomPropertyManager("");
            return System.Text.RegularExpressions.Regex.Replace(text, @"\[([^\]]+)\]", m =>
            {
                string value = properties.Get(m.Groups[1].Value);
                return string.IsNullOrEmpty(value) ? m.Value : value;
            });
        }
    }
}

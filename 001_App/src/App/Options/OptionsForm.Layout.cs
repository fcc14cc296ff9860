namespace App.Options
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The pieces of OptionsForm.Grids.cs that the first commit lacks, written from the form's own fields,
    /// handlers and helpers: the layout (a toolbar host above three tabs, one grid with its filter combo
    /// on each, hide boxes for the second and third grid, about and help links), the settings load that
    /// lists the table files the combos choose from, and the grid fill from the chosen table file.
    /// </summary>
    internal partial class OptionsForm
    {
        private static void InitializeLayout(OptionsForm form)
        {
            form.components = new System.ComponentModel.Container();
            form.toolbarHostPanel = new Panel();
            form.draggablePanel = new TabControl();
            form.control03 = new TabPage();
            form.control04 = new TabPage();
            form.control05 = new TabPage();
            form.firstGrid = new DataGridView();
            form.secondGrid = new DataGridView();
            form.thirdGrid = new DataGridView();
            form.firstCombo = new ComboBox();
            form.secondCombo = new ComboBox();
            form.thirdCombo = new ComboBox();
            form.control06 = new Label();
            form.secondGridLabel = new Label();
            form.thirdGridLabel = new Label();
            form.secondGridHideCheckBox = new CheckBox();
            form.thirdGridHideCheckBox = new CheckBox();
            form.settingControl1 = new CheckBox();
            form.settingControl2 = new CheckBox();
            form.settingControl3 = new CheckBox();
            form.control02 = new Panel();
            form.control07 = new LinkLabel();
            form.control08 = new LinkLabel();
            SuspendControlLayout(form);

            SetControlName(form.toolbarHostPanel, "toolbarHostPanel");
            SetDock(form.toolbarHostPanel, DockStyle.Left);
            SetSize(form.toolbarHostPanel, new Size(300, 460));

            SetControlName(form.control02, "bottomPanel");
            SetDock(form.control02, DockStyle.Bottom);
            SetSize(form.control02, new Size(900, 28));
            AddOption(form.control02, form.settingControl1, form.resourceText01, 4);
            AddOption(form.control02, form.settingControl2, form.resourceText02, 160);
            AddOption(form.control02, form.settingControl3, form.resourceText03, 316);
            AddCheckedChangedHandler(form.settingControl2, new EventHandler(form.HandleOptionsChanged));
            AddLink(form.control02, form.control07, form.resourceText04, 600, new LinkLabelLinkClickedEventHandler(form.HandleAboutLinkClicked));
            AddLink(form.control02, form.control08, form.resourceText05, 720, new LinkLabelLinkClickedEventHandler(form.HandleHelpLinkClicked));

            SetControlName(form.draggablePanel, "tabControl");
            SetDock(form.draggablePanel, DockStyle.Fill);
            AddGridPage(form, form.control03, form.captionText01, form.control06, form.firstCombo, form.firstGrid, null, new EventHandler(form.HandleFirstComboChanged));
            AddGridPage(form, form.control04, form.captionText02, form.secondGridLabel, form.secondCombo, form.secondGrid, form.secondGridHideCheckBox, new EventHandler(form.HandleSecondComboChanged));
            AddGridPage(form, form.control05, form.captionText03, form.thirdGridLabel, form.thirdCombo, form.thirdGrid, form.thirdGridHideCheckBox, new EventHandler(form.HandleThirdComboChanged));
            AddCheckedChangedHandler(form.secondGridHideCheckBox, new EventHandler(form.HandleSecondGridToggle));
            AddCheckedChangedHandler(form.thirdGridHideCheckBox, new EventHandler(form.HandleThirdGridToggle));
            SetSelectedTab(form.draggablePanel, 0);

            AddControl(GetControls(form), form.draggablePanel);
            AddControl(GetControls(form), form.toolbarHostPanel);
            AddControl(GetControls(form), form.control02);
            SetAutoScaleMode(form, AutoScaleMode.None);
            SetClientSize(form, new Size(900, 488));
            SetWindowName(form, "OptionsForm");
            SetControlText(form, form.captionText04);
            SetKeyPreview(form, true);
            SetStartPosition(form, FormStartPosition.CenterScreen);
            AddLoadHandler(form, new EventHandler(form.HandleApplyClick));
            AddFormClosingHandler(form, new FormClosingEventHandler(form.HandleFormClosing));
            ResumeControlLayout(form, false);
            PerformControlLayout(form);
        }

        private static void AddOption(object panel, object checkBox, object text, int left)
        {
            SetControlText(checkBox, text);
            SetLocation(checkBox, new Point(left, 4));
            SetSize(checkBox, new Size(150, 20));
            AddControl(GetControls(panel), checkBox);
        }

        private static void AddLink(object panel, object link, object text, int left, LinkLabelLinkClickedEventHandler handler)
        {
            SetControlText(link, text);
            SetLocation(link, new Point(left, 6));
            SetAutoSize(link, true);
            AddLinkClickedHandler(link, handler);
            AddControl(GetControls(panel), link);
        }

        /// <summary>One tab: label and filter combo (and the hide box) on a top row, the grid below.</summary>
        private static void AddGridPage(OptionsForm form, object page, object caption, object label, object combo, object grid, object hideCheckBox, EventHandler comboChanged)
        {
            SetControlText(page, caption);
            SetControlText(label, caption);
            SetLocation(label, new Point(4, 8));
            SetSize(label, new Size(120, 20));
            SetLocation(combo, new Point(128, 4));
            SetSize(combo, new Size(260, 21));
            ((ComboBox)combo).DropDownStyle = ComboBoxStyle.DropDownList;
            AddComboChangedHandler(combo, comboChanged);
            BeginComponentInit(grid);
            SetLocation(grid, new Point(4, 32));
            SetSize(grid, new Size(580, 380));
            SetAnchor(grid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetAllowRowResize(grid, false);
            SetRowHeadersVisible(grid, false);
            SetColumnHeaderSizeMode(grid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn flagColumn = new DataGridViewTextBoxColumn();
            SetColumnName(nameColumn, "NameColumn");
            SetHeaderText(nameColumn, form.captionText05);
            SetColumnName(valueColumn, "ValueColumn");
            SetHeaderText(valueColumn, form.captionText06);
            SetAutoSizeMode(valueColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetColumnName(flagColumn, "FlagColumn");
            SetHeaderText(flagColumn, form.captionText07);
            AddGridColumns(GetGridColumns(grid), new DataGridViewColumn[] { nameColumn, valueColumn, flagColumn });
            AddDataErrorHandler(grid, new DataGridViewDataErrorEventHandler(form.HandleGridDataError));
            EndComponentInit(grid);
            AddControl(GetControls(page), label);
            AddControl(GetControls(page), combo);
            AddControl(GetControls(page), grid);
            if (hideCheckBox != null)
            {
                SetControlText(hideCheckBox, form.captionText08);
                SetLocation(hideCheckBox, new Point(400, 6));
                SetSize(hideCheckBox, new Size(180, 20));
                AddControl(GetControls(page), hideCheckBox);
            }
            AddControl(GetControls(form.draggablePanel), page);
        }

        /// <summary>
        /// Lists the table files of the program folder in the three filter combos (by name, without
        /// the extension, which each combo keeps in its Tag for the fill).
        /// </summary>
        private void LoadSettings()
        {
            ComboBox[] combos = { (ComboBox)firstCombo, (ComboBox)secondCombo, (ComboBox)thirdCombo };
            foreach (ComboBox combo in combos)
            {
                combo.Tag = RuleTableFiles.Extension;
                combo.Items.Clear();
            }
            RuleTableFiles.ListInto((string)GetAddinFolder(), combos);
        }

        /// <summary>
        /// Refills the grid from the table file the combo names (program folder + name + extension):
        /// one row per table row, its first three cells. The marked rows are kept as the grid's row
        /// snapshots. A missing or unreadable file leaves the grid empty.
        /// </summary>
        private void FillGridFromCombo(DataGridView grid, ComboBox combo)
        {
            List<GridRowSnapshots.DataRowSnapshot> rows = new List<GridRowSnapshots.DataRowSnapshot>();
            string path = (string)ConcatThreeStrings(GetAddinFolder(), GetControlText(combo), GetControlTag(combo) as string);
            foreach (DataRow row in RuleTableFiles.FillGrid(grid, GetControlText(combo) as string, path))
            {
                GridRowSnapshots.DataRowSnapshot snapshot = new GridRowSnapshots.DataRowSnapshot(row);
                if (snapshot.IsMarked)
                {
                    rows.Add(snapshot);
                }
            }
            if (grid == firstGrid)
            {
                firstRows = rows;
            }
            else if (grid == secondGrid)
            {
                secondRows = rows;
            }
            else
            {
                thirdRows = rows;
            }
        }
    }
}

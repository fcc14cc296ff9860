// The pieces of ReportGridForm that the first commit lacks (constructor and layout), written from its fields and handlers
// in the form of its fuller sibling ReportViewer.MainForm: the grid of text lines (text, the "RowCol" option written by the
// row menu, X and Y offsets), the option radios and reverse box, the links and buttons, and the hidden preview panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReportGridApp
{
    internal partial class ReportGridForm
    {
        /// <summary>mode is the settings (FontColorForm) mode its links open; its callers pass 0.</summary>
        internal ReportGridForm(int mode)
        {
            settingsMode = mode;
            previewLabels = new List<Label>();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridView grid = new DataGridView();
            ContextMenuStrip menu = new ContextMenuStrip((System.ComponentModel.IContainer)components);
            RadioButton radio1 = new RadioButton();
            RadioButton radio2 = new RadioButton();
            RadioButton radio3 = new RadioButton();
            CheckBox reverse = new CheckBox();
            Panel preview = new Panel();
            PictureBox area = new PictureBox();
            LinkLabel settingsLink = new LinkLabel();
            LinkLabel helpLink = new LinkLabel();
            LinkLabel contactLink = new LinkLabel();
            LinkLabel showPreviewLink = new LinkLabel();
            LinkLabel hidePreviewLink = new LinkLabel();
            LinkLabel refreshPreviewLink = new LinkLabel();
            Button mergeRowsButton = new Button();
            Button closeButton = new Button();
            Button okButton = new Button();
            SuspendLayout();

            grid.Columns.Add("TextCol", "Text");
            grid.Columns.Add("RowCol", "RowCol");
            grid.Columns.Add("X", "X");
            grid.Columns.Add("Y", "Y");
            grid.Columns[0].Width = 260;
            grid.Location = new Point(8, 8);
            grid.Size = new Size(520, 240);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            grid.ContextMenuStrip = menu;
            for (int i = 1; i <= 3; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(i.ToString());
                item.Click += OnRowMenuItemClick;
                menu.Items.Add(item);
            }

            radio1.Text = "1";
            radio1.Location = new Point(8, 256);
            radio1.AutoSize = true;
            radio1.Checked = true;
            radio2.Text = "2";
            radio2.Location = new Point(60, 256);
            radio2.AutoSize = true;
            radio3.Text = "3";
            radio3.Location = new Point(112, 256);
            radio3.AutoSize = true;
            reverse.Name = reverse.Text = "reverseCheckBox";
            reverse.Location = new Point(164, 256);
            reverse.AutoSize = true;

            LinkLabel[] links = { settingsLink, showPreviewLink, helpLink, contactLink };
            string[] names = { "settingsLink", "showPreviewLink", "helpLink", "contactLink" };
            LinkLabelLinkClickedEventHandler[] handlers = { OnSettingsLinkClicked, OnShowPreviewLinkClicked, OnHelpLinkClicked, OnContactLinkClicked };
            for (int i = 0; i < links.Length; i++)
            {
                links[i].Name = links[i].Text = names[i];
                links[i].Location = new Point(8 + i * 112, 288);
                links[i].AutoSize = true;
                links[i].LinkClicked += handlers[i];
            }
            mergeRowsButton.Name = mergeRowsButton.Text = "mergeRowsButton";
            mergeRowsButton.Location = new Point(8, 316);
            mergeRowsButton.Size = new Size(120, 26);
            mergeRowsButton.Click += OnMergeRowsClick;
            closeButton.Name = closeButton.Text = "closeButton";
            closeButton.Location = new Point(448, 316);
            closeButton.Size = new Size(80, 26);
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.Click += OnCloseClick;
            okButton.Name = okButton.Text = "okButton";
            okButton.Location = new Point(360, 316);
            okButton.Size = new Size(80, 26);
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.OK;

            area.Location = new Point(20, 40);
            area.Size = new Size(460, 320);
            area.BorderStyle = BorderStyle.FixedSingle;
            hidePreviewLink.Name = hidePreviewLink.Text = "hidePreviewLink";
            hidePreviewLink.Location = new Point(4, 4);
            hidePreviewLink.AutoSize = true;
            hidePreviewLink.LinkClicked += OnHidePreviewLinkClicked;
            refreshPreviewLink.Name = refreshPreviewLink.Text = "refreshPreviewLink";
            refreshPreviewLink.Location = new Point(120, 4);
            refreshPreviewLink.AutoSize = true;
            refreshPreviewLink.LinkClicked += OnRefreshPreviewLinkClicked;
            preview.Controls.Add(area);
            preview.Controls.Add(hidePreviewLink);
            preview.Controls.Add(refreshPreviewLink);
            preview.BorderStyle = BorderStyle.FixedSingle;
            preview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            preview.Visible = false;

            rowsGrid = grid;
            firstOptionButton = radio1;
            secondOptionButton = radio2;
            thirdOptionButton = radio3;
            reverseCheckBox = reverse;
            previewPanel = preview;
            previewArea = area;
            // Callers that show the form as a dialog hide its own close button and take the rows on OK.
            sharedControl = closeButton;

            ClientSize = new Size(536, 350);
            Controls.Add(preview);
            Controls.Add(grid);
            Controls.AddRange(new Control[] { radio1, radio2, radio3, reverse, mergeRowsButton, closeButton, okButton });
            Controls.AddRange(links);
            Name = "ReportGridForm";
            Text = "ReportGridForm";
            StartPosition = FormStartPosition.CenterScreen;
            Load += OnFormHelperClick;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

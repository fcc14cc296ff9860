/*
 * A Windows Forms window that edits a grid of text rows, each with an option cell and start and
 * end values, and turns them into LayoutMetrics objects. CollectLayouts reads the grid and feeds
 * the preview refresh, which places one pooled Label per metric inside the preview area and shifts
 * it by the justification from freshly built FontColorForm settings. Other handlers merge all rows
 * into the first, fill a column from a context menu, join the row text, and open settings or help.
 * Most controls are held as object fields and cast at each use, so the assigned control types must
 * match those casts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnnotationTools;
using App.Layout;
using AppHelpers;
using DrawingAnnotations;
using Factories;
using FontColorPicker;
using Toolkit.Reporting;

namespace ReportGridApp
{
    internal partial class ReportGridForm : Form
    {
        /// <summary>
        /// Codes compared with AnnotationBuilder.Justification in the preview; any other value
        /// leaves a label's left edge at its computed position.
        /// </summary>
        private const int CenterJustification = 2;

        private const int RightJustification = 3;

        private object control01;

        private object control02;

        private object control03;

        private object control04;

        private object control05;

        /// <summary>
        /// Passed to every FontColorForm built here, in both the settings link and the preview
        /// refresh.
        /// </summary>
        private int settingsMode;

        private object control06;

        /// <summary>
        /// Replaced whenever the settings dialog returns and on every preview refresh; the preview
        /// casts it to AnnotationBuilder.
        /// </summary>
        private object currentSettings;

        /// <summary>
        /// Label pool for the preview: it only grows, and labels beyond the current metric count
        /// are hidden rather than removed; it must exist before the preview is refreshed.
        /// </summary>
        private List<Label> previewLabels;

        private object control07;

        private object control08;

        private object control09;

        private object control10;

        private object control11;

        private object control12;

        private object control13;

        private object control14;

        private object control15;

        private object control16;

        private object control17;

        private object control18;

        private object control19;

        private object control20;

        private object control21;

        private object control22;

        private object control23;

        private object control24;

        private object control25;

        private object control26;

        private object control27;

        private object control28;

        private object control29;

        private object control30;

        private object control31;

        private object control32;

        private object control33;

        private object control34;

        private object control35;

        private object control36;

        private object components;

        private object rowsGrid;

        private object control37;

        private object control38;

        private object control39;

        private object control40;

        private object control41;

        private object control42;

        private object control43;

        private object control44;

        private object control45;

        private object control46;

        private object control47;

        private object control48;

        private object control49;

        private object control50;

        private object control51;

        private object control52;

        private object thirdOptionButton;

        private object secondOptionButton;

        private object firstOptionButton;

        private object control53;

        private object control54;

        private object control55;

        internal object sharedControl;

        private object control56;

        private object control57;

        private object previewPanel;

        private object previewArea;

        private object control58;

        private object control59;

        private object control60;

        private object control61;

        private object control62;

        private object reverseCheckBox;

        private Control[] GetOptionControls()
        {
            // Fixed order: the three option buttons, then the reverse check box.
            Control[] result = new Control[4]
            {
                (Control)firstOptionButton,
                (Control)secondOptionButton,
                (Control)thirdOptionButton,
                (Control)reverseCheckBox
            };

            return result;
        }

        private void OnSettingsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FontColorForm settingsForm = new FontColorForm(settingsMode);
            // Modal; BuildSettings runs after the dialog returns, whatever its result.
            settingsForm.ShowDialog();
            currentSettings = settingsForm.BuildSettings();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnFormHelperClick(object sender, EventArgs e)
        {
            ShellHelper.ApplyToForm(FindForm(), true);
        }

        private void OnRowMenuItemClick(object sender, EventArgs e)
        {
            // The menu item's caption is written into the "RowCol" cell of each row that has a
            // selected cell; several selected cells in one row just write the same value again.
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            DataGridView grid = (DataGridView)rowsGrid;
            foreach (DataGridViewCell item in grid.SelectedCells)
            {
                int rowIndex = item.RowIndex;
                grid.Rows[rowIndex].Cells["RowCol"].Value = toolStripMenuItem.Text;
            }
        }

        /// <summary>
        /// Blank rows are skipped, and start and end values that fail to convert default to 0
        /// before scaling by 0.001, so 1500 becomes 1.5; any other exception in a row drops that
        /// row silently.
        /// </summary>
        internal List<LayoutMetrics> CollectLayouts()
        {
            List<LayoutMetrics> result = new List<LayoutMetrics>();
            int rowIndex = 0;
            // Static value shared by all LayoutMetrics instances, reset before each new list is
            // built.
            LayoutMetrics.LastMeasure = -1.0;
            foreach (DataGridViewRow item in ((DataGridView)rowsGrid).Rows)
            {
                try
                {
                    // A null first cell throws here and is caught by the outer handler.
                    string text = item.Cells[0].Value.ToString().Trim();
                    if (text.Length == 0)
                    {
                        continue;
                    }
                    double start = 0.0;
                    try
                    {
                        start = Convert.ToDouble(item.Cells[2].Value);
                    }
                    catch
                    {
                    }
                    double end = 0.0;
                    try
                    {
                        end = Convert.ToDouble(item.Cells[3].Value);
                    }
                    catch
                    {
                    }
                    LayoutMetrics metrics = new LayoutMetrics(text, start * 0.001, end * 0.001, 6);
                    try
                    {
                        string option = item.Cells[1].Value.ToString();
                        // An absent option cell leaves the metric with whatever ApplyOption would
                        // otherwise have set.
                        metrics.ApplyOption(option);
                    }
                    catch
                    {
                    }
                    result.Add(metrics);
                    // Only the metric built while rowIndex is still 0 is anchored; continue skips
                    // the increment, so rows whose text trims to empty don't count, but a row
                    // whose first cell is null throws, is caught and does count.
                    metrics.IsAnchored = rowIndex == 0;
                    metrics.IsReversed = ((CheckBox)reverseCheckBox).Checked;
                }
                catch
                {
                }
                rowIndex++;
            }
            return result;
        }

        /// <summary>
        /// Non-empty trimmed row texts joined with a blank line between, so rows "A", "", "B" give
        /// "A", two newlines, "B"; rows with null text are skipped.
        /// </summary>
        internal string GetGridText()
        {
            string text = "";
            foreach (DataGridViewRow item in ((DataGridView)rowsGrid).Rows)
            {
                try
                {
                    string line = item.Cells[0].Value.ToString().Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    if (text.Length > 0)
                    {
                        text = text + Environment.NewLine + Environment.NewLine;
                    }
                    text = text + line;
                }
                catch
                {
                }
            }
            return text;
        }

        /// <summary>
        /// Returns 3 both when the third button is checked and when neither of the first two is.
        /// </summary>
        internal int GetSelectedOption()
        {
            if (((RadioButton)firstOptionButton).Checked)
            {
                return 1;
            }
            if (((RadioButton)secondOptionButton).Checked)
            {
                return 2;
            }
            return 3;
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No separator is inserted between the base path and the file name; the window opens
            // non-modally.
            FormsUi.MainForm helpDialog = new FormsUi.MainForm(SettingsStore2.GetBasePath() + "help.html");
            helpDialog.Show();
        }

        private void OnContactLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes a fixed contact string to Workspace2.LogEntry.
            Workspace2.LogEntry("zentenia@zentenia.si");
        }

        private void OnShowPreviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Control panel = (Control)previewPanel;
            panel.Visible = true;
            panel.Width = 500;
            panel.Height = 400;
            panel.BringToFront();
            // Pins the 500x400 panel to the bottom-right client corner with a 2-pixel margin,
            // using the client size from before the form is enlarged below.
            panel.Top = ClientRectangle.Height - panel.Height - 2;
            panel.Left = ClientRectangle.Width - panel.Width - 2;
            Width = Math.Max(Width, 900);
            Height = Math.Max(Height, 600);
            // Null arguments are fine because the refresh handler ignores them.
            OnRefreshPreviewLinkClicked(null, null);
        }

        private void OnHidePreviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((Control)previewPanel).Visible = false;
        }

        private void OnRefreshPreviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List<LayoutMetrics> list = CollectLayouts();
            Control panel = (Control)previewPanel;
            // Adds labels only when there are more metrics than pooled labels; each new label is
            // parented to the preview panel.
            while (previewLabels.Count < list.Count)
            {
                Label newLabel = new Label();
                newLabel.AutoSize = true;
                previewLabels.Add(newLabel);
                panel.Controls.Add(newLabel);
            }
            for (int index = 0; index < previewLabels.Count; index++)
            {
                previewLabels[index].Visible = index < list.Count;
            }
            Control area = (Control)previewArea;
            double areaWidth = area.Width;
            double areaHeight = area.Height;
            int areaLeft = area.Left;
            int areaTop = area.Top;
            // The form is never shown; it only builds settings for the current settingsMode.
            FontColorForm settingsForm = new FontColorForm(settingsMode);
            currentSettings = settingsForm.BuildSettings();
            for (int index = 0; index < list.Count; index++)
            {
                LayoutMetrics metrics = list[index];
                // Combined with the 0.001 scaling in CollectLayouts this is a net factor of 3, so
                // a grid value of 100 becomes 300 before ComputeLayout sees the area size.
                metrics.StartPosition *= 3000.0;
                metrics.EndPosition *= 3000.0;
                metrics.ComputeLayout(areaWidth, areaHeight);
                Label label = previewLabels[index];
                label.Text = metrics.SourceText;
                // Convert.ToInt16 rounds to the nearest integer and throws OverflowException
                // outside the short range.
                label.Left = Convert.ToInt16(metrics.CurrentValue) + areaLeft;
                // Offset is measured up from the area's bottom, and each later label is raised one
                // pixel more: top 10, height 200, offset 50, index 2 gives 158.
                label.Top = areaTop + (area.Height - Convert.ToInt16(metrics.Offset)) - index;
                label.BringToFront();
                // Width is read after the new text has been assigned.
                int labelWidth = label.ClientRectangle.Width;
                int justification = ((AnnotationBuilder)currentSettings).Justification;
                if (justification == CenterJustification)
                {
                    // Centring moves the label left by half its width; a width of 81 gives 40.5,
                    // which ToInt16 rounds to 40.
                    label.Left = label.Left - Convert.ToInt16(labelWidth * 0.5);
                }
                else if (justification == RightJustification)
                {
                    label.Left = label.Left - labelWidth;
                }
            }
            // Keeps the area behind the labels placed on top of it.
            area.SendToBack();
        }

        private void OnMergeRowsClick(object sender, EventArgs e)
        {
            string text = "";
            DataGridViewRowCollection rows = ((DataGridView)rowsGrid).Rows;
            // With one row or none there is nothing to merge.
            if (rows.Count <= 1)
            {
                return;
            }
            // Row 0's own text is included; each non-empty trimmed line gets a trailing newline,
            // so "a", " b ", "" give "a", newline, "b", newline.
            foreach (DataGridViewRow item in rows)
            {
                string line = "";
                try
                {
                    line = item.Cells[0].Value.ToString().Trim();
                }
                catch
                {
                }
                if (line.Length > 0)
                {
                    text = text + line;
                    text = text + Environment.NewLine;
                }
            }
            rows[0].Cells[0].Value = text;
            // Removing from the last index down keeps lower indices valid; a row that can't be
            // removed, such as the grid's new-row placeholder, throws and is skipped.
            int index = rows.Count - 1;
            while (index >= 1)
            {
                try
                {
                    rows.RemoveAt(index);
                }
                catch
                {
                }
                index--;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    ((IDisposable)components).Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

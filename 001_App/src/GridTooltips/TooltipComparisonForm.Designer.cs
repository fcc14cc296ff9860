using System.Drawing;
using System.Windows.Forms;

namespace GridTooltips
{
    // The layout (missing from the files), written from what the form's code uses: the target grid
    // with its two columns (current value, earlier value from the cell's note), a confirm button
    // that clears the notes, and a close button; the texts are the form's own string fields.
    internal partial class TooltipComparisonForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            targetGrid = new DataGridView();
            currentColumn = new DataGridViewTextBoxColumn();
            earlierColumn = new DataGridViewTextBoxColumn();
            confirmButton = new Button();
            closeButton = new Button();
            BeginInitialize(targetGrid);
            SuspendControlLayout(this);

            SetAnchor(targetGrid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetColumnHeadersHeightSizeMode(targetGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddColumns(GetColumns(targetGrid), new DataGridViewColumn[] { (DataGridViewColumn)currentColumn, (DataGridViewColumn)earlierColumn });
            SetLocation(targetGrid, new Point(8, 8));
            SetName(targetGrid, "targetGrid");
            SetRowHeight(GetRowTemplate(targetGrid), 21);
            SetSize(targetGrid, new Size(384, 340));
            SetTabIndex(targetGrid, 0);

            SetAutoSizeMode(currentColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(currentColumn, uiControl2);
            SetColumnName(currentColumn, "currentColumn");
            SetReadOnly(currentColumn, true);
            SetAutoSizeMode(earlierColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(earlierColumn, uiControl3);
            SetColumnName(earlierColumn, "earlierColumn");
            SetReadOnly(earlierColumn, true);

            SetAnchor(confirmButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetLocation(confirmButton, new Point(226, 358));
            SetName(confirmButton, "confirmButton");
            SetSize(confirmButton, new Size(80, 28));
            SetTabIndex(confirmButton, 1);
            SetText(confirmButton, uiControl4);
            SetFlatStyle(confirmButton, FlatStyle.Standard);
            SetUseVisualStyleBackColor(confirmButton, true);
            AddClickHandler(confirmButton, new System.EventHandler(ConfirmButton_Click));

            SetAnchor(closeButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(closeButton, DialogResult.OK);
            SetLocation(closeButton, new Point(312, 358));
            SetName(closeButton, "closeButton");
            SetSize(closeButton, new Size(80, 28));
            SetTabIndex(closeButton, 2);
            SetText(closeButton, uiControl5);
            SetUseVisualStyleBackColor(closeButton, true);

            SetAutoScaleDimensions(this, new SizeF(7F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(400, 394));
            AddControl(GetControls(this), closeButton);
            AddControl(GetControls(this), confirmButton);
            AddControl(GetControls(this), targetGrid);
            SetControlName(this, "TooltipComparisonForm");
            SetText(this, uiControl1);
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.Manual);
            AddLoadHandler(this, new System.EventHandler(FormLoaded));
            EndInitialize(targetGrid);
            ResumeControlLayout(this, false);
        }
    }
}

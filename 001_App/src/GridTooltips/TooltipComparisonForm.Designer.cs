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
            uiControl7 = new DataGridViewTextBoxColumn();
            uiControl8 = new DataGridViewTextBoxColumn();
            uiControl9 = new Button();
            uiControl10 = new Button();
            BeginInitialize(targetGrid);
            SuspendControlLayout(this);

            SetAnchor(targetGrid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetColumnHeadersHeightSizeMode(targetGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddColumns(GetColumns(targetGrid), new DataGridViewColumn[] { (DataGridViewColumn)uiControl7, (DataGridViewColumn)uiControl8 });
            SetLocation(targetGrid, new Point(8, 8));
            SetName(targetGrid, "targetGrid");
            SetRowHeight(GetRowTemplate(targetGrid), 21);
            SetSize(targetGrid, new Size(384, 340));
            SetTabIndex(targetGrid, 0);

            SetAutoSizeMode(uiControl7, DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(uiControl7, uiControl2);
            SetColumnName(uiControl7, "currentColumn");
            SetReadOnly(uiControl7, true);
            SetAutoSizeMode(uiControl8, DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(uiControl8, uiControl3);
            SetColumnName(uiControl8, "earlierColumn");
            SetReadOnly(uiControl8, true);

            SetAnchor(uiControl9, AnchorStyles.Bottom | AnchorStyles.Right);
            SetLocation(uiControl9, new Point(226, 358));
            SetName(uiControl9, "confirmButton");
            SetSize(uiControl9, new Size(80, 28));
            SetTabIndex(uiControl9, 1);
            SetText(uiControl9, uiControl4);
            SetFlatStyle(uiControl9, FlatStyle.Standard);
            SetUseVisualStyleBackColor(uiControl9, true);
            AddClickHandler(uiControl9, new System.EventHandler(ConfirmButton_Click));

            SetAnchor(uiControl10, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(uiControl10, DialogResult.OK);
            SetLocation(uiControl10, new Point(312, 358));
            SetName(uiControl10, "closeButton");
            SetSize(uiControl10, new Size(80, 28));
            SetTabIndex(uiControl10, 2);
            SetText(uiControl10, uiControl5);
            SetUseVisualStyleBackColor(uiControl10, true);

            SetAutoScaleDimensions(this, new SizeF(7F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(400, 394));
            AddControl(GetControls(this), uiControl10);
            AddControl(GetControls(this), uiControl9);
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

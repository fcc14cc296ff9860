// The pieces of ModelExportApp.ModelExportForm that the first commit lacks (layout and the hover step its mouse handler
// calls), written from the form's fields, handlers and layout helpers; the grid's two columns (name, value) and the
// apply and export buttons start the handlers of ModelExportForm.Apply.cs, as in the model wizard's layout.
using System.Drawing;
using System.Windows.Forms;

namespace ModelExportApp
{
    internal partial class ModelExportForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Panel panel = new Panel();
            GroupBox versionGroup = new GroupBox();
            this.control01 = panel;
            this.control02 = versionGroup;
            this.defaultOptionRadio = new RadioButton();
            this.legacyOption1 = new RadioButton();
            this.legacyOption2 = new RadioButton();
            this.logoPictureBox = new PictureBox();
            this.focusTarget = new TextBox();
            this.PublicDataSource = new DataGridView();
            this.control03 = new Button();
            this.control04 = new Button();
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
            SuspendControlLayout(this);
            BeginComponentInit(this.logoPictureBox);
            BeginComponentInit(this.PublicDataSource);
            SetControlText(versionGroup, this.text01);
            SetControlLocation(versionGroup, new Point(12, 12));
            SetControlSize(versionGroup, new Size(300, 100));
            SetControlText(this.defaultOptionRadio, this.text02);
            SetControlLocation(this.defaultOptionRadio, new Point(10, 20));
            SetRadioChecked(this.defaultOptionRadio, true);
            SetControlText(this.legacyOption1, this.text03);
            SetControlLocation(this.legacyOption1, new Point(10, 45));
            SetControlText(this.legacyOption2, this.text04);
            SetControlLocation(this.legacyOption2, new Point(10, 70));
            versionGroup.Controls.AddRange(new Control[] { (Control)this.defaultOptionRadio, (Control)this.legacyOption1, (Control)this.legacyOption2 });
            SetControlLocation(this.focusTarget, new Point(12, 120));
            SetControlSize(this.focusTarget, new Size(300, 20));
            SetPictureBoxSizeMode(this.logoPictureBox, PictureBoxSizeMode.Zoom);
            SetControlLocation(this.logoPictureBox, new Point(330, 12));
            SetControlSize(this.logoPictureBox, new Size(120, 60));
            SetPictureBoxTabStop(this.logoPictureBox, false);
            SetGridAllowUserToAddRows(this.PublicDataSource, false);
            SetControlLocation(this.PublicDataSource, new Point(12, 150));
            SetControlSize(this.PublicDataSource, new Size(440, 180));
            SetColumnName(nameColumn, "colName");
            SetColumnHeaderText(nameColumn, this.text16);
            SetColumnName(valueColumn, "colValue");
            SetColumnHeaderText(valueColumn, this.text17);
            AddGridColumns(GetGridColumns(this.PublicDataSource), new DataGridViewColumn[] { nameColumn, valueColumn });
            SetControlName(this.control03, "btnApply");
            SetControlText(this.control03, this.text19);
            SetControlLocation(this.control03, new Point(132, 340));
            SetControlSize(this.control03, new Size(160, 26));
            AddControlClickHandler(this.control03, new System.EventHandler(this.OnApplyClick));
            SetControlName(this.control04, "btnExport");
            SetControlText(this.control04, this.text20);
            SetControlLocation(this.control04, new Point(292, 340));
            SetControlSize(this.control04, new Size(160, 26));
            AddControlClickHandler(this.control04, new System.EventHandler(this.OnExportClick));
            SetScrollableAutoScroll(panel, true);
            SetControlDock(panel, DockStyle.Fill);
            SetControlBackColor(panel, GetWhiteColor());
            panel.Controls.AddRange(new Control[] { versionGroup, (Control)this.focusTarget, (Control)this.logoPictureBox, (Control)this.PublicDataSource, (Control)this.control03, (Control)this.control04 });
            AddControlClickHandler(panel, new System.EventHandler(this.OnFocusRequest));
            AddControlMouseMoveHandler(panel, new MouseEventHandler(this.OnControlMouseMove));
            SetContainerAutoScaleDimensions(this, new SizeF(6f, 13f));
            SetContainerAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(464, 376));
            AddControlToCollection(GetControlChildren(this), panel);
            SetControlName(this, "ModelExportForm");
            AddFormLoadHandler(this, new System.EventHandler(this.NoOpHandler));
            EndComponentInit(this.logoPictureBox);
            EndComponentInit(this.PublicDataSource);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>Leaving the logo (hovering false) gives back the default cursor; over it, the hand.</summary>
        private void UpdateHoverState(bool hovering)
        {
            SetControlCursor(this.logoPictureBox, hovering ? GetHandCursor() : GetDefaultCursor());
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace App.GridViewer
{
  // The form's layout (in no file), written from its fields and handlers: a tab with the loaded table, a tab with the
  // column mapping for the target grid, an open button and an OK button.
  internal partial class GridViewerForm
  {
    private void InitializeComponent()
    {
      formControl1 = new TabControl();
      formControl2 = new TabPage();
      formControl3 = new TabPage();
      dataGrid = new DataGridView();
      mappingGrid = new DataGridView();
      formControl4 = new Button();
      formControl5 = new Button();
      SuspendLayout();
      formControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      formControl1.Location = new Point(8, 8);
      formControl1.Size = new Size(624, 380);
      formControl1.Controls.Add(formControl2);
      formControl1.Controls.Add(formControl3);
      formControl2.Text = (string)text1;
      formControl3.Text = (string)text2;
      dataGrid.Name = "dataGrid";
      dataGrid.Dock = DockStyle.Fill;
      dataGrid.AllowUserToAddRows = false;
      mappingGrid.Name = "mappingGrid";
      mappingGrid.Dock = DockStyle.Fill;
      mappingGrid.AllowUserToAddRows = false;
      formControl2.Controls.Add(dataGrid);
      formControl3.Controls.Add(mappingGrid);
      formControl4.Name = "openButton";
      formControl4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      formControl4.Location = new Point(8, 396);
      formControl4.Size = new Size(96, 28);
      formControl4.Text = (string)text3;
      formControl4.Click += OpenButton_Click;
      formControl5.Name = "okButton";
      formControl5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      formControl5.Location = new Point(536, 396);
      formControl5.Size = new Size(96, 28);
      formControl5.Text = (string)text4;
      formControl5.DialogResult = DialogResult.OK;
      ClientSize = new Size(640, 432);
      Controls.Add(formControl1);
      Controls.Add(formControl4);
      Controls.Add(formControl5);
      Name = "GridViewerForm";
      Text = (string)text5;
      Load += GridViewerForm_Load;
      FormClosing += GridViewerForm_FormClosing;
      ResumeLayout(false);
    }
  }
}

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
      tabs = new TabControl();
      dataPage = new TabPage();
      mappingPage = new TabPage();
      dataGrid = new DataGridView();
      mappingGrid = new DataGridView();
      openButton = new Button();
      okButton = new Button();
      SuspendLayout();
      tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabs.Location = new Point(8, 8);
      tabs.Size = new Size(624, 380);
      tabs.Controls.Add(dataPage);
      tabs.Controls.Add(mappingPage);
      dataPage.Text = (string)text1;
      mappingPage.Text = (string)text2;
      dataGrid.Name = "dataGrid";
      dataGrid.Dock = DockStyle.Fill;
      dataGrid.AllowUserToAddRows = false;
      mappingGrid.Name = "mappingGrid";
      mappingGrid.Dock = DockStyle.Fill;
      mappingGrid.AllowUserToAddRows = false;
      dataPage.Controls.Add(dataGrid);
      mappingPage.Controls.Add(mappingGrid);
      openButton.Name = "openButton";
      openButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      openButton.Location = new Point(8, 396);
      openButton.Size = new Size(96, 28);
      openButton.Text = (string)text3;
      openButton.Click += OpenButton_Click;
      okButton.Name = "okButton";
      okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      okButton.Location = new Point(536, 396);
      okButton.Size = new Size(96, 28);
      okButton.Text = (string)text4;
      okButton.DialogResult = DialogResult.OK;
      ClientSize = new Size(640, 432);
      Controls.Add(tabs);
      Controls.Add(openButton);
      Controls.Add(okButton);
      Name = "GridViewerForm";
      Text = (string)text5;
      Load += GridViewerForm_Load;
      FormClosing += GridViewerForm_FormClosing;
      ResumeLayout(false);
    }
  }
}

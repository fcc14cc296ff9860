// The layout of FileListing.MainForm and the small members its handlers call, which the first
// commit lacks; written from the form's own fields and handlers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileListing {
  internal partial class MainForm {
    private Button deleteButton;
    private Button removeButton;
    private Button helpButton;

    private void InitializeComponent() {
      components = new Container();
      fileListBox = new ListBox();
      backgroundWorker = new BackgroundWorker();
      progressBar = new ProgressBar();
      progressLabel = new Label();
      deleteButton = new Button();
      removeButton = new Button();
      helpButton = new Button();
      SuspendLayout();
      fileListBox.AllowDrop = true;
      fileListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      fileListBox.HorizontalScrollbar = true;
      fileListBox.Location = new Point(12, 12);
      fileListBox.Name = "fileListBox";
      fileListBox.SelectionMode = SelectionMode.MultiExtended;
      fileListBox.Size = new Size(460, 290);
      fileListBox.DragDrop += fileListBox_DragDrop;
      fileListBox.DragEnter += fileListBox_DragEnter;
      fileListBox.KeyDown += fileListBox_KeyDown;
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
      progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      progressBar.Location = new Point(12, 308);
      progressBar.Name = "progressBar";
      progressBar.Size = new Size(460, 12);
      progressLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      progressLabel.AutoSize = true;
      progressLabel.Location = new Point(12, 330);
      progressLabel.Name = "progressLabel";
      progressLabel.Visible = false;
      removeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      removeButton.Location = new Point(235, 326);
      removeButton.Name = "removeButton";
      removeButton.Size = new Size(75, 25);
      removeButton.Text = text1;
      removeButton.Click += removeButton_Click;
      deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      deleteButton.Location = new Point(316, 326);
      deleteButton.Name = "deleteButton";
      deleteButton.Size = new Size(75, 25);
      deleteButton.Text = text2;
      deleteButton.Click += deleteButton_Click;
      helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      helpButton.Location = new Point(397, 326);
      helpButton.Name = "helpButton";
      helpButton.Size = new Size(75, 25);
      helpButton.Text = text3;
      helpButton.Click += helpButton_Click;
      AllowDrop = true;
      ClientSize = new Size(484, 361);
      Controls.Add(fileListBox);
      Controls.Add(progressBar);
      Controls.Add(progressLabel);
      Controls.Add(removeButton);
      Controls.Add(deleteButton);
      Controls.Add(helpButton);
      KeyPreview = true;
      Name = "MainForm";
      Text = text4;
      Load += MainForm_Load;
      FormClosing += MainForm_FormClosing;
      KeyDown += MainForm_KeyDown;
      DragEnter += MainForm_DragEnter;
      DragDrop += fileListBox_DragDrop;
      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>Empties the whole list (Delete in the list removes only the selected items).</summary>
    private void deleteButton_Click(object sender, EventArgs e) {
      fileListBox.Items.Clear();
    }

    /// <summary>Turns the list and the buttons off while the files are handled, and back on.</summary>
    private void EnableControls(bool enabled) {
      fileListBox.Enabled = enabled;
      removeButton.Enabled = enabled;
      deleteButton.Enabled = enabled;
    }

    /// <summary>
    /// The handling of one listed file. The first commit holds no more of it than this call: it
    /// records the file as the last one handled.
    /// </summary>
    private void ProcessFile(string path) {
      lastInfo = path;
    }
  }
}

/*
 * Keeps a list box of file paths that is restored from settings when the form loads, saved again
 * when it closes, and filled by dragging files or folders onto it. Every dropped path goes through
 * AddFile, which keeps only paths that contain a resource-loaded marker and end in one
 * resource-loaded extension. ProcessAllFiles walks filesToProcess in order, calls ProcessFile on
 * each entry, updates a counter label after each one, and then re-enables the controls. Progress
 * events from the background worker drive the progress bar, and the bar's range is reset when an
 * event carries a state value. All display text comes from GetText, which looks strings up by
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AppHost;
using ExitService;
using Interop2;
using ResourceProvider;

namespace FileListing {
  internal partial class MainForm : Form {
    /// <summary>
    /// These initializers run before the constructor body, so every string is loaded before
    /// InitializeComponent builds the controls.
    /// </summary>
    private string text1 = GetText(38644);
    private string text2 = GetText(39044);
    private string text3 = GetText(213492);
    private string text4 = GetText(39096);
    private string text5 = GetText(39252);
    private string text6 = GetText(213544);
    private string text7 = GetText(13154);
    private string text8 = GetText(210158);
    private string text9 = GetText(1670);
    private string text10 = GetText(39448);
    private string text11 = GetText(213676);
    private string text12 = GetText(213728);
    private string text13 = GetText(154510);
    private string text14 = GetText(213756);
    private string text15 = GetText(98116);
    private string text16 = GetText(98168);
    private string text17 = GetText(92980);
    private string text18 = GetText(93160);
    private string text19 = GetText(67296);
    private string text20 = GetText(213784);
    private string text21 = GetText(210458);
    private string text22 = GetText(205280);
    private string text23 = GetText(17394);
    private string text24 = GetText(211198);
    private object extraData;
    private List<string> sourceFiles;
    /// <summary>
    /// ProcessAllFiles reads Count on this list, so it must be assigned before that method runs or
    /// a NullReferenceException follows.
    /// </summary>
    private List<string> filesToProcess;
    /// <summary>
    /// These are typed as object but start as empty strings, so a reader sees a non-null value
    /// until one is assigned.
    /// </summary>
    internal object lastError = "";
    internal object lastWarning = "";
    internal object lastInfo = "";
    private string text25 = GetText(213876);
    private string text26 = GetText(213992);
    private string text27 = GetText(37584);
    private string text28 = GetText(214340);
    private string text29 = GetText(37636);
    private string text30 = GetText(37688);
    private string text31 = GetText(37740);
    private string text32 = GetText(37792);
    private string text33 = GetText(37844);
    private string text34 = GetText(37960);
    private string text35 = GetText(50088);
    private string text36 = GetText(50156);
    private string text37 = GetText(38012);
    private string text38 = GetText(38080);
    private string text39 = GetText(50224);
    private string text40 = GetText(124338);
    private string text41 = GetText(50368);
    private string text42 = GetText(38424);
    private string text43 = GetText(38540);
    private string text44 = GetText(38592);
    private string text45 = GetText(12336);
    private string text46 = GetText(100384);
    private string text47 = GetText(100412);
    private IContainer components;
    private object control1;
    private object control2;
    private object control3;
    private ListBox fileListBox;
    private object control4;
    private object control5;
    private BackgroundWorker backgroundWorker;
    private ProgressBar progressBar;
    private object control6;
    private object control7;
    private object control8;
    private object control9;
    private object control10;
    private object control11;
    internal object statusMessage;
    private Label progressLabel;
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

    internal MainForm() {
      InitializeComponent();
    }

    /// <summary>
    /// The settings key used here matches the one in FormClosing, which is why the list carries
    /// over between runs.
    /// </summary>
    internal void MainForm_Load(object sender, EventArgs e) {
      AppSettings.RestoreListBoxItems(fileListBox, GetText(214560), true);
      DocumentService.SetTopMost(FindForm(), true);
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
      AppSettings.SaveListBoxItems(fileListBox, GetText(214560));
    }

    /// <summary>
    /// The form-level Delete key routes to deleteButton_Click, while the list box's own Delete key
    /// routes to removeButton_Click.
    /// </summary>
    private void MainForm_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Delete) {
        deleteButton_Click(null, null);
      }
    }

    /// <summary>
    /// Only file drops set an effect; any other data keeps the default effect and is refused. The
    /// hand cursor is reset in fileListBox_DragDrop.
    /// </summary>
    private void MainForm_DragEnter(object sender, DragEventArgs e) {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
        e.Effect = DragDropEffects.All;
        Cursor = Cursors.Hand;
      }
    }

    private void AddFile(string path) {
      // Paths without this marker, or without a dot, are dropped before the extension is read.
      if (path.IndexOf(GetText(71806)) == -1 || path.LastIndexOf('.') == -1) {
        return;
      }
      // The extension keeps its dot and comes from the last dot in the path, so "C:\a\b.TXT" gives
      // ".txt".
      string extension = path.Substring(path.LastIndexOf('.')).ToLower();
      // There is no duplicate check, so dropping the same file twice adds it twice.
      if (extension == GetText(214590)) {
        fileListBox.Items.Add(path);
      }
    }

    private void removeButton_Click(object sender, EventArgs e) {
      if (fileListBox.SelectedItems.Count <= 0) {
        return;
      }
      int count = fileListBox.SelectedItems.Count;
      // Removing an item shrinks SelectedItems, so the loop walks from the end to keep index
      // remaining - 1 valid. With three items selected it reads indices 2, 1 and then 0.
      for (int remaining = count; remaining > 0; remaining--) {
        object item = fileListBox.SelectedItems[remaining - 1];
        fileListBox.Items.Remove(item);
      }
    }

    private void fileListBox_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Delete) {
        removeButton_Click(null, null);
      }
    }

    private void fileListBox_DragEnter(object sender, DragEventArgs e) {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
        e.Effect = DragDropEffects.All;
        Cursor = Cursors.Hand;
      }
    }

    private void fileListBox_DragDrop(object sender, DragEventArgs e) {
      Cursor = Cursors.Default;
      string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
      foreach (string path in paths) {
        if (File.Exists(path)) {
          AddFile(path);
        } else if (Directory.Exists(path)) {
          DirectoryInfo directory = new DirectoryInfo(path);
          // GetFiles with a pattern searches only the folder's top level, so files in subfolders
          // are never added.
          FileInfo[] files = directory.GetFiles(GetText(214608));
          foreach (FileInfo file in files) {
            AddFile(file.FullName);
          }
        }
      }
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      if (e.UserState == null) {
        // ProgressBar throws ArgumentOutOfRangeException if Value falls outside Minimum..Maximum,
        // so a report must stay within the range last set.
        progressBar.Value = e.ProgressPercentage;
        return;
      }
      progressBar.Minimum = 0;
      // A non-null UserState is taken as the new maximum. For example, a state of 40 with a
      // percentage of 10 shows a quarter-filled bar.
      progressBar.Maximum = Convert.ToInt32(e.UserState);
      progressBar.Value = e.ProgressPercentage;
    }

    private void ProcessAllFiles() {
      int processed = 0;
      int total = filesToProcess.Count;
      progressLabel.Text = GetText(40208) + total.ToString() + GetText(8200);
      progressLabel.Visible = true;
      foreach (string file in filesToProcess) {
        ProcessFile(file);
        processed++;
        // The label shows the total, a separator, the processed count and a suffix. With 5 files,
        // after the second one it reads prefix, "5", separator, "2", suffix.
        progressLabel.Text = GetText(40208) + total.ToString() + GetText(8200) + processed.ToString() + GetText(40214);
        // The loop holds the thread until every file is done, so these calls force repaints and
        // let the progress show while it runs.
        progressLabel.Refresh();
        Refresh();
      }
      progressLabel.Visible = false;
      EnableControls(true);
    }

    private void helpButton_Click(object sender, EventArgs e) {
      HelpLauncher.ShowHelpTopic(16);
    }

    protected override void Dispose(bool disposing) {
      // The designer components are released only on an explicit dispose; the base class is
      // disposed in both cases.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// GetText is static so the field initializers above can call it before any instance state
    /// exists.
    /// </summary>
    internal static string GetText(int id) {
      return ResourceLoader.GetString(id);
    }
  }
}

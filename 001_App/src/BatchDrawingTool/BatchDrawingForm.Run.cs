/*
 * Runs a batch of drawing jobs from this form. The click handler checks the template boxes and the
 * SolidWorks connection, copies the form settings into fields, fills in missing template paths,
 * builds an empty result table and collects the file paths. It then either runs the batch directly
 * or starts a background worker. The worker handler adds one result row per file and records any
 * exception in that row, so one failing file does not stop the loop. ReadRunOptions must run
 * before the template checks, because those checks read the fields it sets.
 */
using System;
using System.Data;
using SolidWorks.Interop.sldworks;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BatchDrawingTool
{
  internal partial class BatchDrawingForm : Form
  {
    /// <summary>
    /// Copies template paths, margins, checkbox states and the annotation choice from the controls
    /// into fields and SheetUtilities.ViewBounds, so later steps read fields rather than controls.
    /// </summary>
    private void ReadRunOptions()
    {
      // This result is read once here and later decides whether IsPrintable may stay true.
      bool flag = Jyxg1v3aUyP8V1IauLYt();
      this.defaultTemplate = ControlText(this.templateBox);
      this.secondTemplate = ControlText(this.secondTemplateBox);
      this.thirdTemplate = ControlText(this.thirdTemplateBox);
      this.tableTemplate = ControlText(this.tableTemplateBox);
      // Templates are searched for only when all three drawing template boxes are empty; the table
      // template is not part of this test.
      if (LengthOf(this.defaultTemplate) == 0 && LengthOf(this.secondTemplate) == 0 && LengthOf(this.thirdTemplate) == 0)
      {
        List<string> list = DebugChecker.AppHolder.UDbJrh0umyJ();
        foreach (string text in list)
        {
          // A result of 0 does not count, so an entry that starts with the search text is skipped.
          // Later entries overwrite earlier matches, so the last matching entry wins.
          if (IndexOfText(LowerText(text), DecodeText(52698)) > 0)
          {
            this.defaultTemplate = text;
          }
          else if (IndexOfText(LowerText(text), DecodeText(52706)) > 0)
          {
            // A single match fills both the second and third templates.
            this.thirdTemplate = text;
            this.secondTemplate = text;
          }
        }
      }
      // These are static fields, so the margins are shared with any code that reads
      // SheetUtilities.ViewBounds.
      SheetUtilities.ViewBounds.LeftMargin = ToDouble(NumericValue(this.leftMarginBox));
      SheetUtilities.ViewBounds.EdgeMargin = ToDouble(NumericValue(this.edgeMarginBox));
      SheetUtilities.ViewBounds.BottomReserve = ToDouble(NumericValue(this.bottomReserveBox));
      this.CreateViews = IsCheckBoxChecked(this.viewsCheckBox);
      this.AddModelView = IsCheckBoxChecked(this.modelViewCheckBox);
      this.AddFlatPattern = IsCheckBoxChecked(this.flatPatternCheckBox);
      this.FlipFlatPattern = IsCheckBoxChecked(this.flipFlatPatternCheckBox);
      this.InsertTable = IsCheckBoxChecked(this.tableCheckBox);
      this.IsFolderLocked = IsCheckBoxChecked(this.finishSource);
      this.IsFileMissing = IsCheckBoxChecked(this.pageSource);
      this.DeleteDuplicates = IsCheckBoxChecked(this.duplicatesCheckBox);
      this.HasTemplate = IsRadioButtonChecked(this.saveSource);
      this.IsPrintable = IsCheckBoxChecked(this.commentBox);
      if (!flag)
      {
        this.IsPrintable = false;
      }
      // The first checked option wins. If none are checked, annotationStep keeps the value from the
      // previous run.
      if (IsRadioButtonChecked(this.noAnnotationsRadio))
      {
        this.annotationStep = 0;
      }
      else if (IsRadioButtonChecked(this.autoDimensionRadio))
      {
        this.annotationStep = 1;
      }
      else if (IsRadioButtonChecked(this.modelAnnotationsRadio))
      {
        this.annotationStep = 2;
      }
      else if (IsRadioButtonChecked(this.allModelAnnotationsRadio))
      {
        this.annotationStep = 3;
      }
    }

    private void OnRunButtonClick(object sender, EventArgs e)
    {
      // This check reads the raw box text before ReadRunOptions runs and covers only the first two
      // template boxes.
      if (EndsWithText(LowerText(ControlText(this.templateBox)), DecodeText(16742)) || EndsWithText(LowerText(ControlText(this.secondTemplateBox)), DecodeText(16742)))
      {
        string message = DecodeText(52714);
        message = (string)FormatText(message, NewLineText(), NewLineText());
        message = AppendText(message, DecodeText(52780));
        ShowNotice(message, DecodeText(52816));
        FocusControl(this.templateBox);
        return;
      }
      if (GetSolidWorks() == null)
      {
        ShowNotice(DecodeText(52850), DecodeText(52906));
        return;
      }
      // The same call that gates IsPrintable also sets IsBatchFinished, which later decides
      // whether the ten-file cap applies.
      this.IsBatchFinished = Jyxg1v3aUyP8V1IauLYt();
      if (!r4jJ9L3a1BhgZcs07ffn())
      {
        return;
      }
      if (!zwZ3iU3aPveyIXc43AM1(true))
      {
        return;
      }
      // While the button shows its running caption and a message loop exists, a click cancels the
      // worker, resets the progress bar and returns without starting a new run.
      if (AreStringsEqual(ControlText(this.runButton), DecodeText(5132)) && !HasNoMessageLoop())
      {
        SetControlText(this.runButton, DecodeText(5140));
        CancelWorker(this.runWorker);
        ResetProgress(this.runProgressBar);
        SetVisible(this.runProgressBar, false);
        return;
      }
      // An empty list is stopped here, before ReadRunOptions writes any field.
      if (CountItems(ListItems(this.fileListBox)) == 0)
      {
        ShowMessageBox(DecodeText(5148), DecodeText(3584), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      this.ReadRunOptions();
      if (LengthOf(this.defaultTemplate) == 0 || !FileExists(this.defaultTemplate))
      {
        ShowNotice(DecodeText(52918), DecodeText(3584));
        FocusControl(this.templateBox);
        return;
      }
      // Fallbacks chain: a missing second template becomes the default, and a missing third
      // becomes the second, which may already be the default. The boxes are updated so the user
      // sees the substitution.
      if (LengthOf(this.secondTemplate) == 0 || !FileExists(this.secondTemplate))
      {
        string name = this.defaultTemplate;
        SetControlText(this.secondTemplateBox, this.defaultTemplate);
        this.secondTemplate = name;
      }
      if (LengthOf(this.thirdTemplate) == 0 || !FileExists(this.thirdTemplate))
      {
        string caption = this.secondTemplate;
        SetControlText(this.thirdTemplateBox, this.secondTemplate);
        this.thirdTemplate = caption;
      }
      if (LengthOf(this.tableTemplate) == 0 || !FileExists(this.tableTemplate))
      {
        // Unlike the other fallbacks, the table template path is not written back to its box.
        this.tableTemplate = AppendText(GetBaseFolder(), DecodeText(52958));
      }
      // If IsBatchFinished is false and the list holds 14 entries, the last 4 are removed until 10
      // remain.
      if (CountItems(ListItems(this.fileListBox)) > 10 && !this.IsBatchFinished)
      {
        ShowMessageBox(DecodeText(5172), DecodeText(5244), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        while (CountItems(ListItems(this.fileListBox)) > 10)
        {
          RemoveItemAt(ListItems(this.fileListBox), CountItems(ListItems(this.fileListBox)) - 1);
        }
      }
      this.resultTable = new DataTable();
      // The result table has three columns. OnRunDoWork writes the file path into column 1 and
      // any error text into column 0.
      AddColumn(TableColumns(this.resultTable), DecodeText(3584), typeof(string));
      AddColumn(TableColumns(this.resultTable), DecodeText(5292), typeof(string));
      AddColumn(TableColumns(this.resultTable), DecodeText(45814), typeof(string));
      if (GetSolidWorks() == null)
      {
        return;
      }
      this.failedItems = new List<string>();
      this.fileNames = new List<string>();
      System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetEnumeratorOf(ListItems(this.fileListBox));
      try
      {
        while (MoveNextItem(enumerator))
        {
          object current = GetCurrentItem(enumerator);
          // Only entries that contain a backslash are kept as paths, so fileNames can be shorter
          // than the list box. The worker's total and the progress maximum use fileNames.
          if (IndexOfChar(current.ToString(), '\\') != -1)
          {
            this.fileNames.Add(current.ToString());
          }
        }
      }
      finally
      {
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
        {
          DisposeObject(disposable);
        }
      }
      this.excludedFiles = this.activeDocument.v1VJReTYnuI(true);
      // A return here leaves resultTable and fileNames already rebuilt for this run.
      if (this.annotationStep == 1 && SolidWorksMajorVersion() < 21)
      {
        ShowNotice(DecodeText(53014), DecodeText(53080));
        return;
      }
      AbortRequested = true;
      // CancelPending is cleared so the worker loop does not stop on a request left over from an
      // earlier run.
      CancelPending = false;
      // The question box appears only when IsPrintable is set and the list holds more than 10
      // entries.
      if (this.IsPrintable && CountItems(ListItems(this.fileListBox)) > 10 && ShowMessageBox(DecodeText(53096), DecodeText(3584), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        this.HasUserCancelled = true;
      }
      // With a null sender, all preparation is done but only the run button is disabled; no
      // processing starts.
      if (sender == null)
      {
        SetEnabled(this.runButton, false);
        return;
      }
      // The batch runs synchronously when there is no message loop or exactly one path was
      // collected.
      if (HasNoMessageLoop() || CountItems(this.fileNames) == 1)
      {
        RunBatch();
        return;
      }
      SetControlText(this.runButton, DecodeText(5132));
      SetVisible(this.runProgressBar, true);
      ShowControl(this.runProgressBar);
      SetProgressMinimum(this.runProgressBar, 0);
      // The maximum equals the worker's total, so one step per file fills the bar.
      SetProgressMaximum(this.runProgressBar, CountItems(this.fileNames));
      SetProgressValue(this.runProgressBar, 0);
      SetProgressStep(this.runProgressBar, 1);
      StartWorker(this.runWorker, null);
    }

    /// <summary>
    /// Walks fileNames on the worker thread and reports the completed count after each file.
    /// </summary>
    private void OnRunDoWork(object sender, DoWorkEventArgs e)
    {
      var backgroundWorker = sender as BackgroundWorker;
      int done = 0;
      int total = CountItems(this.fileNames);
      ReportWorkerProgress(backgroundWorker, done, total);
      // model and drawing are passed by reference and kept between iterations, so each file's call
      // receives what the previous call left in them.
      ModelDoc2 model = null;
      DrawingDoc drawing = null;
      foreach (string file in this.fileNames)
      {
        // The row is added before processing, so a file that throws still has a row with its path
        // in column 1.
        var dataRow = (DataRow)NewTableRow(this.resultTable);
        dataRow[1] = file;
        AddTableRow(TableRows(this.resultTable), dataRow);
        try
        {
          ProcessDrawingFile(file, ref dataRow, ref model, ref drawing);
        }
        catch (Exception ex)
        {
          // The error is appended after any text already in column 0, followed by a separator and
          // errorContext.
          string[] array = new string[5];
          array[0] = dataRow[0].ToString();
          array[1] = DecodeText(53138);
          array[2] = ex.Message;
          array[3] = DecodeText(3926);
          array[4] = (string)this.errorContext;
          dataRow[0] = ConcatParts(array);
        }
        done++;
        // Cancellation is checked only after the current file finishes. The count is reported and
        // e.Cancel is set before the loop breaks.
        if (backgroundWorker.CancellationPending)
        {
          e.Cancel = true;
          ReportWorkerProgress(backgroundWorker, done, total);
          break;
        }
        ReportWorkerProgress(backgroundWorker, done, total);
        // CancelPending ends the loop without setting e.Cancel, so the worker does not end as
        // cancelled.
        if (CancelPending)
        {
          break;
        }
      }
      // The notice appears only when failedItems is empty and the SolidWorks connection is gone.
      if (CountItems(this.failedItems) == 0 && GetSolidWorks() == null)
      {
        ShowNotice(DecodeText(5302), DecodeText(5390));
      }
      // The last count is reported again, so listeners get a final value even after a break.
      ReportWorkerProgress(backgroundWorker, done, total);
    }
  }
}

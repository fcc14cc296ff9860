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
    /// Copies the dialog's control state into fields before the export runs; the export reads only
    /// these fields, not the controls.
    /// </summary>
    private void ProcessDrawingList()
    {
      bool flag = Jyxg1v3aUyP8V1IauLYt();
      this.scTcpPZ8oe = yKY3PT3WCIh094kQAm54(this.drawingSource);
      this.currentName = yKY3PT3WCIh094kQAm54(this.nameSource);
      this.captionText = yKY3PT3WCIh094kQAm54(this.nameBox);
      this.footerText = yKY3PT3WCIh094kQAm54(this.configPathBox);
      // A name or caption typed in the controls overrides the recognised items; the fallback runs
      // only when all three are empty.
      if (NQ9yHw3BeZu6N6UDHwfU(this.scTcpPZ8oe) == 0 && NQ9yHw3BeZu6N6UDHwfU(this.currentName) == 0 && NQ9yHw3BeZu6N6UDHwfU(this.captionText) == 0)
      {
        List<string> list = DebugChecker.AppHolder.UDbJrh0umyJ();
        foreach (string text in list)
        {
          // When several items match, the last one wins, because each match overwrites the earlier
          // value.
          if (YLsmYL3atuAvV5q65cZq(kDFjc03awebB8c3v6ord(text), WM5muN3W8MLmWelRAGH4(52698)) > 0)
          {
            this.scTcpPZ8oe = text;
          }
          else if (YLsmYL3atuAvV5q65cZq(kDFjc03awebB8c3v6ord(text), WM5muN3W8MLmWelRAGH4(52706)) > 0)
          {
            this.captionText = text;
            this.currentName = text;
          }
        }
      }
      SheetUtilities.ViewBounds.MAumZElDsI = G4IZyB3ao3IuoseWlkAy(yUcHFQ3agehyOTpHDHjq(this.errorSource));
      SheetUtilities.ViewBounds.Br8monennA = G4IZyB3ao3IuoseWlkAy(yUcHFQ3agehyOTpHDHjq(this.detailPanel));
      SheetUtilities.ViewBounds.EP7mLu5RYL = G4IZyB3ao3IuoseWlkAy(yUcHFQ3agehyOTpHDHjq(this.listPanel));
      this.IsDrawingOpen = flmSEr3B6MIEkr0qkHIT(this.backButton);
      this.IsModelVisible = flmSEr3B6MIEkr0qkHIT(this.modelSource);
      this.IsViewReady = flmSEr3B6MIEkr0qkHIT(this.leftToolbar);
      this.IsSheetValid = flmSEr3B6MIEkr0qkHIT(this.fileMenu);
      this.IsExportEnabled = flmSEr3B6MIEkr0qkHIT(this.exportTarget);
      this.IsFolderLocked = flmSEr3B6MIEkr0qkHIT(this.finishSource);
      this.IsFileMissing = flmSEr3B6MIEkr0qkHIT(this.pageSource);
      this.IsSaveConfirmed = flmSEr3B6MIEkr0qkHIT(this.documentBox);
      this.HasTemplate = jmj3kL3aafQb7ngnGu9g(this.saveSource);
      this.IsPrintable = flmSEr3B6MIEkr0qkHIT(this.commentBox);
      // IsPrintable is kept only when the same check that opens this method passes; otherwise it
      // is forced off whatever the control says.
      if (!flag)
      {
        this.IsPrintable = false;
      }
      // The first checked option wins. If none are checked, processStep keeps the value from the
      // previous run.
      if (jmj3kL3aafQb7ngnGu9g(this.cancelSource))
      {
        this.processStep = 0;
      }
      else if (jmj3kL3aafQb7ngnGu9g(this.categoryBox))
      {
        this.processStep = 1;
      }
      else if (jmj3kL3aafQb7ngnGu9g(this.nameBox2))
      {
        this.processStep = 2;
      }
      else if (jmj3kL3aafQb7ngnGu9g(this.pathBox))
      {
        this.processStep = 3;
      }
    }

    private void OnExportButtonClick(object sender, EventArgs e)
    {
      if (J70K6C3aFS0J39jGIc3c(kDFjc03awebB8c3v6ord(yKY3PT3WCIh094kQAm54(this.drawingSource)), WM5muN3W8MLmWelRAGH4(16742)) || J70K6C3aFS0J39jGIc3c(kDFjc03awebB8c3v6ord(yKY3PT3WCIh094kQAm54(this.nameSource)), WM5muN3W8MLmWelRAGH4(16742)))
      {
        string message = (string)WM5muN3W8MLmWelRAGH4(52714);
        message = (string)IuSjOy3ahxyYQyZnLXVu(message, ldv3A53aZ5ZRyLS7Ssck(), ldv3A53aZ5ZRyLS7Ssck());
        message = (string)un71TO3BlEFqfZQ9Sv5P(message, WM5muN3W8MLmWelRAGH4(52780));
        hi3J4k3abrFRfjMw7THl(message, WM5muN3W8MLmWelRAGH4(52816));
        HiMZ1T3aM6ntblCf65g4(this.drawingSource);
        return;
      }
      if (cLVgUq3BTv4rp0kuA1uH() == null)
      {
        hi3J4k3abrFRfjMw7THl(WM5muN3W8MLmWelRAGH4(52850), WM5muN3W8MLmWelRAGH4(52906));
        return;
      }
      this.IsBatchFinished = Jyxg1v3aUyP8V1IauLYt();
      if (!r4jJ9L3a1BhgZcs07ffn())
      {
        return;
      }
      if (!zwZ3iU3aPveyIXc43AM1(true))
      {
        return;
      }
      // When the worker is already busy, this click acts as a stop request: it resets the busy
      // control, signals the worker and clears the progress control instead of starting a second
      // batch.
      if (EahfG03BbApA9P7xVoVG(yKY3PT3WCIh094kQAm54(this.busyIndicator), WM5muN3W8MLmWelRAGH4(5132)) && !R8MbLh3akscS2mUg5dpu())
      {
        b4eSx23Bvo4SX58S3lDw(this.busyIndicator, WM5muN3W8MLmWelRAGH4(5140));
        QZGT353apTYvGJONvZDu(this.busyIndicator2);
        aavRk33aLNshbkiJdR05(this.checkSlotA);
        oBGsoI3ai8Sfi1ULbo2T(this.checkSlotA, false);
        return;
      }
      // An empty list is stopped here, before ProcessDrawingList writes any field.
      if (rt5a3L3BwV6IyyR0BPnA(AM22U33BdWt1QTXFcmMg(this.activeListControl)) == 0)
      {
        Ayaclj3aW9hU9qq0pNSo(WM5muN3W8MLmWelRAGH4(5148), WM5muN3W8MLmWelRAGH4(3584), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      this.ProcessDrawingList();
      if (NQ9yHw3BeZu6N6UDHwfU(this.scTcpPZ8oe) == 0 || !nAj8Ai3a2Cjt9AQvhHVe(this.scTcpPZ8oe))
      {
        hi3J4k3abrFRfjMw7THl(WM5muN3W8MLmWelRAGH4(52918), WM5muN3W8MLmWelRAGH4(3584));
        HiMZ1T3aM6ntblCf65g4(this.drawingSource);
        return;
      }
      // An empty or rejected name falls back to the drawing value. The caption then falls back to
      // that name, so the order of these two blocks matters.
      if (NQ9yHw3BeZu6N6UDHwfU(this.currentName) == 0 || !nAj8Ai3a2Cjt9AQvhHVe(this.currentName))
      {
        string name = (string)this.scTcpPZ8oe;
        b4eSx23Bvo4SX58S3lDw(this.nameSource, this.scTcpPZ8oe);
        this.currentName = name;
      }
      if (NQ9yHw3BeZu6N6UDHwfU(this.captionText) == 0 || !nAj8Ai3a2Cjt9AQvhHVe(this.captionText))
      {
        string caption = (string)this.currentName;
        b4eSx23Bvo4SX58S3lDw(this.nameBox, this.currentName);
        this.captionText = caption;
      }
      if (NQ9yHw3BeZu6N6UDHwfU(this.footerText) == 0 || !nAj8Ai3a2Cjt9AQvhHVe(this.footerText))
      {
        this.footerText = un71TO3BlEFqfZQ9Sv5P(mM30It3B5yoQkUheh68H(), WM5muN3W8MLmWelRAGH4(52958));
      }
      // Past 10 entries the list is cut down to 10 from the end. For example, 14 entries lose the
      // last 4. IsBatchFinished was set at the start of this handler and skips the cut.
      if (rt5a3L3BwV6IyyR0BPnA(AM22U33BdWt1QTXFcmMg(this.activeListControl)) > 10 && !this.IsBatchFinished)
      {
        Ayaclj3aW9hU9qq0pNSo(WM5muN3W8MLmWelRAGH4(5172), WM5muN3W8MLmWelRAGH4(5244), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        while (rt5a3L3BwV6IyyR0BPnA(AM22U33BdWt1QTXFcmMg(this.activeListControl)) > 10)
        {
          xpmO7S3a9670HVEFVKXW(AM22U33BdWt1QTXFcmMg(this.activeListControl), rt5a3L3BwV6IyyR0BPnA(AM22U33BdWt1QTXFcmMg(this.activeListControl)) - 1);
        }
      }
      this.YdTcho22dD = new DataTable();
      // The result table has three columns. OnExportDoWork writes the file path into column 1 and
      // any error text into column 0.
      JYmAFD3aKVbFklQ7QOE1(Aqhnsm3aEBriDDZM7QEU(this.YdTcho22dD), WM5muN3W8MLmWelRAGH4(3584), typeof(string));
      JYmAFD3aKVbFklQ7QOE1(Aqhnsm3aEBriDDZM7QEU(this.YdTcho22dD), WM5muN3W8MLmWelRAGH4(5292), typeof(string));
      JYmAFD3aKVbFklQ7QOE1(Aqhnsm3aEBriDDZM7QEU(this.YdTcho22dD), WM5muN3W8MLmWelRAGH4(45814), typeof(string));
      if (cLVgUq3BTv4rp0kuA1uH() == null)
      {
        return;
      }
      this.failedItems = new List<string>();
      this.fileNames = new List<string>();
      System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)Wp7V993a8dmPPu8YX0hw(AM22U33BdWt1QTXFcmMg(this.activeListControl));
      try
      {
        while (IiJcKK3BQXpldBVsaf45(enumerator))
        {
          object current = mTnvY23BaT1DK0XaN7oW(enumerator);
          // Only entries containing a backslash are taken as file paths; other entries are skipped
          // silently.
          if (ClkxgA3aH06s1wuHvJsk(current.ToString(), '\\') != -1)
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
          Y4s1PS3BIffg6aZtk3si(disposable);
        }
      }
      this.excludedFiles = ((DocumentUtilities.ConfigurationPathResolver)this.activeDocument).v1VJReTYnuI(true);
      // Step 1 is refused when the returned value is below 21, before any flags are reset or the
      // worker starts.
      if (this.processStep == 1 && toUjTP3amwdilbXb7IEM() < 21)
      {
        hi3J4k3abrFRfjMw7THl(WM5muN3W8MLmWelRAGH4(53014), WM5muN3W8MLmWelRAGH4(53080));
        return;
      }
      AbortRequested = true;
      CancelPending = false;
      if (this.IsPrintable && rt5a3L3BwV6IyyR0BPnA(AM22U33BdWt1QTXFcmMg(this.activeListControl)) > 10 && Ayaclj3aW9hU9qq0pNSo(WM5muN3W8MLmWelRAGH4(53096), WM5muN3W8MLmWelRAGH4(3584), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        this.HasUserCancelled = true;
      }
      // A call with no sender only clears the busy control and returns, after all the settings
      // above are in place.
      if (sender == null)
      {
        UT3Qw53s34KcBykZTy3a(this.busyIndicator, false);
        return;
      }
      // A single file, or the condition checked first, runs the export on the calling thread
      // instead of in the background worker.
      if (R8MbLh3akscS2mUg5dpu() || BRMwY13BjLplRT79mP6T(this.fileNames) == 1)
      {
        ExportDrawings();
        return;
      }
      b4eSx23Bvo4SX58S3lDw(this.busyIndicator, WM5muN3W8MLmWelRAGH4(5132));
      oBGsoI3ai8Sfi1ULbo2T(this.checkSlotA, true);
      llvdF83aNoPMoLgvmGCf(this.checkSlotA);
      D9MONf3aOqxy6MM6B5qR(this.checkSlotA, 0);
      // The progress range is sized to fileNames, the filtered list, not to the entries in the
      // list control.
      lRClRk3aCkvMP8UpXVg4(this.checkSlotA, BRMwY13BjLplRT79mP6T(this.fileNames));
      vBuaJa3a45D6W30h5muV(this.checkSlotA, 0);
      JIOiyA3azDWgYN5U42qs(this.checkSlotA, 1);
      JPix413sY6gDNEDJkBkF(this.busyIndicator2, null);
    }

    /// <summary>
    /// Runs on the worker thread. Each file gets a row in the result table before it is processed,
    /// so a failure can still be recorded against it.
    /// </summary>
    private void OnExportDoWork(object sender, DoWorkEventArgs e)
    {
      var backgroundWorker = sender as BackgroundWorker;
      int num = 0;
      int p = BRMwY13BjLplRT79mP6T(this.fileNames);
      SQRxlg3sJ7xiMutuJWW5(backgroundWorker, num, p);
      ModelDoc2 model = null;
      DrawingDoc drawing = null;
      foreach (string file in this.fileNames)
      {
        var dataRow = (DataRow)UFB9lX3seZ76VqU14bVN(this.YdTcho22dD);
        dataRow[1] = file;
        YTMsub3svd8Tjcv6ddwV(qw0K3E3slJ6I4Y93wQbA(this.YdTcho22dD), dataRow);
        try
        {
          // The model and drawing are passed by ref, so the same references carry over from one
          // file to the next.
          ProcessDrawingFile(file, ref dataRow, ref model, ref drawing);
        }
        catch (Exception ex)
        {
          // The exception is caught per file: its message goes into column 0 of that row and the
          // loop goes on with the next file.
          var row = dataRow;
          int v = 0;
          string[] array = new string[5];
          array[0] = dataRow[0].ToString();
          array[1] = (string)WM5muN3W8MLmWelRAGH4(53138);
          array[2] = ex.Message;
          array[3] = (string)WM5muN3W8MLmWelRAGH4(3926);
          array[4] = (string)this.errorContext;
          row[v] = y8kpdd3sBljL7xykb7Jl(array);
        }
        num++;
        // On cancellation, progress is reported once more before the break, so the final count
        // includes the current file.
        if (backgroundWorker.CancellationPending)
        {
          e.Cancel = true;
          SQRxlg3sJ7xiMutuJWW5(backgroundWorker, num, p);
          break;
        }
        SQRxlg3sJ7xiMutuJWW5(backgroundWorker, num, p);
        // CancelPending ends the loop without setting e.Cancel, so the run counts as finished
        // rather than cancelled.
        if (CancelPending)
        {
          break;
        }
      }
      if (BRMwY13BjLplRT79mP6T(this.failedItems) == 0 && cLVgUq3BTv4rp0kuA1uH() == null)
      {
        hi3J4k3abrFRfjMw7THl(WM5muN3W8MLmWelRAGH4(5302), WM5muN3W8MLmWelRAGH4(5390));
      }
      SQRxlg3sJ7xiMutuJWW5(backgroundWorker, num, p);
    }
  }
}

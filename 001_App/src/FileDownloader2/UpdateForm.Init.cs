// The parts of the update form the first commit lacks (constructor, InitializeComponent, the end of the
// download), written from its fields, handlers and callers in the plainest form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace FileDownloader2
{
	internal partial class UpdateForm
	{
		/// <summary>Opens the form for the update text CheckForUpdate returned (the update XML's inner XML):
		/// the root element's text is the download address, the file lands in the program folder.</summary>
		internal UpdateForm(string updateXml)
		{
			this.InitializeComponent();
			this.zipUtility = new ZipTasks.ZipUtility();
			XmlDocument xmlDocument = new XmlDocument();
			UpdateForm.LoadXmlString(xmlDocument, updateXml);
			string url = (string)UpdateForm.TrimText(UpdateForm.GetInnerText(UpdateForm.GetDocumentElement(xmlDocument)));
			this.downloadUrl = url;
			this.localFilePath = UpdateForm.ConcatThree(((string)UpdateForm.GetSolidWorksApp()).TrimEnd('\\', '/'), "\\", UpdateForm.SubstringFrom(url, UpdateForm.FindLastIndexOf(url, '/') + 1));
			UpdateForm.SetText(this.control2, updateXml);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.control1 = new Button();
			this.control2 = new TextBox();
			this.statusLabel = new Label();
			this.progressBar = new ProgressBar();
			this.downloadWorker = new BackgroundWorker();
			UpdateForm.SuspendControlLayout(this);
			UpdateForm.SetAnchor(this.control2, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			UpdateForm.SetLocation(this.control2, new Point(12, 12));
			UpdateForm.SetMultiline(this.control2, true);
			UpdateForm.SetScrollBars(this.control2, ScrollBars.Vertical);
			UpdateForm.SetSize(this.control2, new Size(360, 150));
			UpdateForm.SetTabIndex(this.control2, 0);
			UpdateForm.SetAnchor(this.statusLabel, AnchorStyles.Bottom | AnchorStyles.Left);
			UpdateForm.SetAutoSize(this.statusLabel, true);
			UpdateForm.SetLocation(this.statusLabel, new Point(12, 170));
			UpdateForm.SetAnchor(this.progressBar, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			UpdateForm.SetLocation(this.progressBar, new Point(12, 190));
			UpdateForm.SetSize(this.progressBar, new Size(279, 23));
			UpdateForm.SetAnchor(this.control1, AnchorStyles.Bottom | AnchorStyles.Right);
			UpdateForm.SetLocation(this.control1, new Point(297, 190));
			UpdateForm.SetSize(this.control1, new Size(75, 23));
			UpdateForm.SetTabIndex(this.control1, 1);
			UpdateForm.SetUseVisualStyleBackColor(this.control1, true);
			UpdateForm.AddClickHandler(this.control1, new EventHandler(this.CancelButton_Click));
			UpdateForm.SetWorkerReportsProgress(this.downloadWorker, true);
			UpdateForm.SetWorkerSupportsCancellation(this.downloadWorker, true);
			UpdateForm.AddDoWorkHandler(this.downloadWorker, new DoWorkEventHandler(this.DownloadWorker_DoWork));
			UpdateForm.AddRunWorkerCompletedHandler(this.downloadWorker, new RunWorkerCompletedEventHandler(this.DownloadWorker_RunWorkerCompleted));
			UpdateForm.AddProgressChangedHandler(this.downloadWorker, new ProgressChangedEventHandler(this.DownloadWorker_ProgressChanged));
			UpdateForm.SetAutoScaleDimensions(this, new SizeF(6f, 13f));
			UpdateForm.SetAutoScaleMode(this, AutoScaleMode.Font);
			UpdateForm.SetClientSize(this, new Size(384, 225));
			UpdateForm.AddControl(UpdateForm.GetControls(this), this.control2);
			UpdateForm.AddControl(UpdateForm.GetControls(this), this.statusLabel);
			UpdateForm.AddControl(UpdateForm.GetControls(this), this.progressBar);
			UpdateForm.AddControl(UpdateForm.GetControls(this), this.control1);
			UpdateForm.SetFormName(this, "UpdateForm");
			UpdateForm.AddLoadHandler(this, new EventHandler(this.UpdateForm_Load));
			UpdateForm.AddFormClosingHandler(this, new FormClosingEventHandler(this.UpdateForm_FormClosing));
			UpdateForm.ResumeControlLayout(this, false);
			UpdateForm.PerformControlLayout(this);
		}

		/// <summary>The download has ended: a finished archive is unpacked beside it and the update completes.</summary>
		private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (UpdateForm.WasCancelled(e))
			{
				return;
			}
			if (UpdateForm.GetCompletedError(e) != null)
			{
				UpdateForm.LogError(UpdateForm.GetExceptionMessage(UpdateForm.GetCompletedError(e)));
				UpdateForm.SetText(this.statusLabel, UpdateForm.GetExceptionMessage(UpdateForm.GetCompletedError(e)));
				return;
			}
			UpdateForm.StartDownload(this.zipUtility, this.localFilePath, this.GetTargetFolder(), "", true, false);
			this.CompleteUpdate();
		}

		/// <summary>Marks the update as done for the next start and closes the form.</summary>
		private void CompleteUpdate()
		{
			UpdateForm.SetProgressValue(this.progressBar, UpdateForm.GetProgressMaximum(this.progressBar));
			UpdateForm.SetAfterUpdateFlag(true);
			UpdateForm.CloseForm(this);
		}
	}
}

/*
 * Downloads an update archive with resume support, extracts it next to the downloaded file, and
 * decides from a remote XML document whether an update is offered. CheckForUpdate reads two
 * numeric attributes from that document's root and compares them with
 * SwToolbarApp.ToolbarForm.ScaleFactor. The form's Load handler either starts downloadWorker or,
 * when the archive is already on disk, extracts it once and completes the update. The worker
 * writes into a partial data file plus a companion file that records the expected total size, and
 * reports progress back to the progress bar on the form. The many small static members cast their
 * object arguments and forward to one framework or application call each.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;

namespace FileDownloader2
{
	internal partial class UpdateForm : Form
	{
		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets the base Form
		/// release its own handle and child controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				UpdateForm.DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns the remote document's inner XML, one of two looked-up strings, or an empty
		/// string. An empty string comes back when the first attribute is empty or when anything
		/// throws, and the exception is logged first. Example: attribute 2.50 against ScaleFactor
		/// 2.48 gives a difference of 0.02, which is at least 0.01, so the whole XML is returned.
		/// Attribute 2.485 gives 0.005, so unless an update is in progress the second attribute
		/// decides the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CheckForUpdate()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				UpdateForm.LoadXmlFromUrl(xmlDocument, UpdateForm.GetSettingsSource());
				// Blocks the calling thread for two seconds after the document has loaded and
				// before any attribute is read.
				UpdateForm.Sleep(2000);
				XmlElement xmlElement = (XmlElement)UpdateForm.GetDocumentElement(xmlDocument);
				// XmlElement.GetAttribute returns an empty string for a missing attribute, so an
				// absent attribute takes the early empty return rather than throwing.
				string b = (string)UpdateForm.GetAttributeValue(xmlElement, UpdateForm.LookupString(171310));
				if (UpdateForm.GetLength(b) == 0)
				{
					return "";
				}
				// Text that is not a number throws a FormatException here, which the outer catch
				// logs before the method returns an empty string.
				float num = UpdateForm.ParseFloat(b);
				float num2 = 0f;
				string text;
				// A failure on the second attribute is swallowed, leaving num2 at 0 so that the
				// decision rests on the first attribute alone.
				try
				{
					text = (string)UpdateForm.GetAttributeValue(xmlElement, UpdateForm.LookupString(171328));
					if (UpdateForm.GetLength(text) > 0)
					{
						num2 = UpdateForm.ParseFloat(text);
					}
				}
				catch
				{
				}
				// The gap between the remote value and the current ScaleFactor; small float
				// differences below 0.01 are not treated as a full update.
				float num3 = num - SwToolbarApp.ToolbarForm.ScaleFactor;
				string result;
				if (num > SwToolbarApp.ToolbarForm.ScaleFactor)
				{
					// When UpdateChecker.UpdateInProgress is set, the full XML is returned even if
					// the gap is under 0.01.
					if (AppUpdate.UpdateChecker.UpdateInProgress || (double)num3 >= 0.01)
					{
						result = (string)UpdateForm.GetInnerXml(xmlDocument);
					}
					else if (num2 > SwToolbarApp.ToolbarForm.ScaleFactor)
					{
						result = (string)UpdateForm.LookupString(171352);
					}
					else
					{
						result = (string)UpdateForm.LookupString(171372);
					}
				}
				else if (num2 > SwToolbarApp.ToolbarForm.ScaleFactor)
				{
					result = (string)UpdateForm.LookupString(171352);
				}
				else
				{
					result = (string)UpdateForm.LookupString(171372);
				}
				return result;
			}
			catch (Exception ex)
			{
				// Errors are reported through DiagnosticLogger.ReportSilently and never reach the
				// caller, who only sees an empty string.
				UpdateForm.LogError(UpdateForm.ConcatStrings(UpdateForm.LookupString(171388), UpdateForm.GetExceptionMessage(ex)));
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetTargetFolder()
		{
			return (string)UpdateForm.RemoveFrom(this.localFilePath, UpdateForm.FindLastIndexOf(this.localFilePath, '\\'));
		}

		/// <summary>
		/// Passes the form that contains this control, as found by FindForm, to
		/// AppMonitor.SetFormFlag with true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormFlagRequested(object sender, EventArgs e)
		{
			UpdateForm.SetFormFlag(UpdateForm.GetParentForm(this), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// CancelAsync only raises CancellationPending, which the worker checks after each chunk it
		/// reads. The form closes at once, without waiting for the worker to stop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelButton_Click(object sender, EventArgs e)
		{
			UpdateForm.CancelWorker(this.downloadWorker);
			UpdateForm.CloseForm(this);
		}

		/// <summary>
		/// With no archive on disk, the worker is started with the URL and the target path. With an
		/// archive present, it is extracted only when the folder named after the archive without
		/// its extension is absent, and CompleteUpdate runs in both cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateForm_Load(object sender, EventArgs e)
		{
			if (!UpdateForm.FileExists(this.localFilePath))
			{
				string[] argument = new string[]
				{
					(string)this.downloadUrl,
					(string)this.localFilePath
				};
				// The range 0..100000 is provisional: the worker's first progress report carries
				// the real total as user state, and the ProgressChanged handler then resets the
				// maximum.
				UpdateForm.SetProgressMinimum(this.progressBar, 0);
				UpdateForm.SetProgressMaximum(this.progressBar, 100000);
				UpdateForm.SetProgressValue(this.progressBar, 0);
				UpdateForm.SetProgressStep(this.progressBar, 1);
				// The argument order (URL first, local path second) must match how
				// DownloadWorker_DoWork unpacks the array.
				UpdateForm.RunWorkerAsync2(this.downloadWorker, argument);
				return;
			}
			string str = (string)UpdateForm.RemoveFrom(this.localFilePath, UpdateForm.FindLastIndexOf(this.localFilePath, '.'));
			if (!UpdateForm.DirectoryExists(str))
			{
				// Extracts the archive into the folder that holds it, as given by GetTargetFolder,
				// with the remaining arguments passed through unchanged to
				// ZipUtility.ExtractArchive.
				UpdateForm.StartDownload(this.zipUtility, this.localFilePath, this.GetTargetFolder(), "", true, false);
			}
			CompleteUpdate();
		}

		/// <summary>
		/// Downloads on the worker thread into the target path plus a suffix (text3), keeping the
		/// expected total byte count as text in a second file (text4). The data is renamed to the
		/// target path only when the download was not cancelled, so a cancelled run leaves both
		/// files behind for a later resume.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			string[] array = (string[])UpdateForm.GetWorkerArgument(e);
			string text = array[0];
			string text2 = array[1];
			string text3 = (string)UpdateForm.ConcatStrings(text2, UpdateForm.LookupString(6366));
			string text4 = (string)UpdateForm.ConcatStrings(text2, UpdateForm.LookupString(6380));
			FileStream fileStream;
			HttpWebRequest httpWebRequest;
			long num4;
			int num;
			// Each pass opens the data file and asks the server for the bytes after those already
			// saved. If the companion file was missing it records the total and stops looping; if
			// the recorded total matches the new one it resumes. Otherwise both files are deleted,
			// and the next pass finds them missing and starts from zero.
			while (true)
			{
				FileInfo fileInfo = new FileInfo(text3);
				FileInfo fileInfo2 = new FileInfo(text4);
				// Appending is used only when both files exist; otherwise FileMode.Create
				// truncates any stale data file, and the download starts at offset 0.
				if (UpdateForm.IsExisting(fileInfo) && UpdateForm.IsExisting(fileInfo2))
				{
					fileStream = new FileStream(text3, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				}
				else
				{
					fileStream = new FileStream(text3, FileMode.Create);
				}
				try
				{
					// The current file length is the resume offset. A file of more than
					// Int32.MaxValue bytes makes Convert.ToInt32 throw an OverflowException.
					num = UpdateForm.LongToInt(UpdateForm.GetStreamLength(fileStream));
					httpWebRequest = (HttpWebRequest)UpdateForm.CreateWebRequest(text);
					UpdateForm.SetRequestTimeout(httpWebRequest, 10000);
					// Asks the server only for the bytes from the offset onward; with an offset of
					// 0 this requests the whole resource.
					UpdateForm.AddRequestRange(httpWebRequest, num);
					// ContentLength covers only the requested range, and it is -1 when the server
					// sends no Content-Length header.
					num4 = UpdateForm.GetContentLength(UpdateForm.GetResponse2(httpWebRequest));
				}
				catch
				{
					// The data file is released before the exception is rethrown. The exception
					// leaves DoWork, and BackgroundWorker delivers it as the completion error.
					UpdateForm.DisposeStream(fileStream);
					throw;
				}
				// Turns the range length into the full size. Example: 40000 bytes on disk plus a
				// 60000-byte range response gives 100000.
				num4 += num;
				// FileInfo.Exists keeps the state cached by the earlier check in this pass, so it
				// reflects whether the files existed before the stream was opened, not after
				// FileMode.Create made the data file.
				if (!UpdateForm.IsExisting(fileInfo) || !UpdateForm.IsExisting(fileInfo2))
				{
					// The first time through, the computed total is stored as UTF-8 text so that a
					// later run can validate a resume.
					UpdateForm.LogDownloadStatus(text4, num4.ToString(), UpdateForm.GetUtf8Encoding());
					break;
				}
				// Non-numeric content in the companion file throws a FormatException from
				// Convert.ToInt32.
				string s = (string)UpdateForm.TrimText(UpdateForm.GetHeaderValue(text4));
				int num2 = UpdateForm.ParseInt(s);
				// A matching total means the partial data belongs to the same remote file, so
				// downloading continues by appending.
				if (num2 == num4)
				{
					break;
				}
				// A mismatch discards both files; the next pass then sees neither file and
				// restarts from zero.
				UpdateForm.CloseStream(fileStream);
				UpdateForm.DisposeStream(fileStream);
				UpdateForm.DeleteFile(text3);
				UpdateForm.DeleteFileInfo(fileInfo2);
			}
			// Opens the body of the response obtained for this request, which holds the bytes from
			// the offset onward.
			Stream stream = (Stream)UpdateForm.GetResponseStream3(UpdateForm.GetResponse2(httpWebRequest));
			// The first report passes the bytes already saved as the percentage and the total as
			// user state. The user state is what makes the UI reset the bar's maximum.
			UpdateForm.ReportWorkerProgress(backgroundWorker, num, num4);
			int count = 2048;
			byte[] buffer = new byte[count];
			// One read happens before the loop so that the loop condition can test for a zero-byte
			// read, which marks the end of the stream.
			int num3 = UpdateForm.ReadStream(stream, buffer, 0, count);
			num += num3;
			// Each pass writes the previous chunk, reads the next one, then checks for
			// cancellation. Progress reports carry only the byte count, so the UI changes only the
			// bar's value.
			while (num3 > 0)
			{
				UpdateForm.WriteStream(fileStream, buffer, 0, num3);
				buffer = new byte[count];
				num3 = UpdateForm.ReadStream(stream, buffer, 0, count);
				num += num3;
				if (UpdateForm.IsCancellationPending(backgroundWorker))
				{
					UpdateForm.SetCancel(e, true);
					break;
				}
				UpdateForm.ReportWorkerPercent(backgroundWorker, num);
			}
			// Both streams are closed before the move, because File.Move cannot rename a file that
			// is still open for writing here.
			UpdateForm.CloseStream(stream);
			UpdateForm.DisposeStream(stream);
			UpdateForm.CloseStream(fileStream);
			UpdateForm.DisposeStream(fileStream);
			UpdateForm.CollectGarbage();
			// File.Move throws if the target path already exists. Such errors are shown in a
			// message box instead of leaving the worker.
			if (!UpdateForm.IsCancelled(e))
			{
				try
				{
					UpdateForm.MoveFile(text3, text2);
					UpdateForm.DeleteFile(text4);
				}
				catch (Exception ex)
				{
					UpdateForm.ShowMessage(UpdateForm.GetExceptionMessage(ex));
				}
			}
			// The final report carries the total again, so the bar's maximum is refreshed to match
			// the last value.
			UpdateForm.ReportWorkerProgress(backgroundWorker, num, num4);
			UpdateForm.SetWorkerResult(e, null);
		}

		/// <summary>
		/// BackgroundWorker raises this handler on the thread that started the worker, so the
		/// progress bar can be touched directly. Setting Value outside Minimum..Maximum throws,
		/// which is why the maximum is set before the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (UpdateForm.GetUserState(e) != null)
			{
				UpdateForm.SetProgressMinimum(this.progressBar, 0);
				// Example: a total of 100000 with 40000 bytes saved sets the maximum to 100000 and
				// the value to 40000. A total beyond Int32 range makes ToInt32 throw.
				UpdateForm.SetProgressMaximum(this.progressBar, UpdateForm.ToInt32(UpdateForm.GetUserState(e)));
				UpdateForm.SetProgressValue(this.progressBar, UpdateForm.GetProgressPercentage(e));
				return;
			}
			UpdateForm.SetProgressValue(this.progressBar, UpdateForm.GetProgressPercentage(e));
		}

		/// <summary>
		/// Runs EmbeddedResourceLoader.EnsureInitialized before any static member of the form is
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static UpdateForm()
		{
			UpdateForm.InitializeStatics();
		}

		/// <summary>
		/// Like the wrappers below, this casts its object argument to the expected type, so passing
		/// the wrong type fails with an InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object x0)
		{
			((IDisposable)x0).Dispose();
		}

		/// <summary>
		/// Suspending layout batches control changes; it must be paired with ResumeControlLayout,
		/// or the control keeps deferring its layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object x0)
		{
			((Control)x0).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object x0, AnchorStyles x1)
		{
			((Control)x0).Anchor = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object x0, Point x1)
		{
			((Control)x0).Location = x1;
		}

		/// <summary>
		/// Fetches a string by numeric index from StringResources.StringTable. All user-visible and
		/// attribute-name strings in this form come through here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int index)
		{
			return StringResources.StringTable.GetString(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object x0, object value)
		{
			((Control)x0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object x0, Size x1)
		{
			((Control)x0).Size = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object x0, int x1)
		{
			((Control)x0).TabIndex = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object x0, object value)
		{
			((Control)x0).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object x0, bool x1)
		{
			((ButtonBase)x0).UseVisualStyleBackColor = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object x0, object value)
		{
			((Control)x0).Click += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object x0, bool x1)
		{
			((TextBoxBase)x0).Multiline = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object x0, ScrollBars x1)
		{
			((TextBox)x0).ScrollBars = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object x0, bool x1)
		{
			((Control)x0).AutoSize = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object x0, bool x1)
		{
			((BackgroundWorker)x0).WorkerReportsProgress = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerSupportsCancellation(object x0, bool x1)
		{
			((BackgroundWorker)x0).WorkerSupportsCancellation = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWorkHandler(object x0, object value)
		{
			((BackgroundWorker)x0).DoWork += (DoWorkEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompletedHandler(object x0, object value)
		{
			((BackgroundWorker)x0).RunWorkerCompleted += (RunWorkerCompletedEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProgressChangedHandler(object x0, object value)
		{
			((BackgroundWorker)x0).ProgressChanged += (ProgressChangedEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object x0, SizeF x1)
		{
			((ContainerControl)x0).AutoScaleDimensions = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object x0, AutoScaleMode x1)
		{
			((ContainerControl)x0).AutoScaleMode = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object x0, Size x1)
		{
			((Form)x0).ClientSize = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object x0)
		{
			return ((Control)x0).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object x0, object value)
		{
			((Control.ControlCollection)x0).Add((Control)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object x0, object value)
		{
			((Control)x0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object x0, object value)
		{
			((Form)x0).Load += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object x0, object value)
		{
			((Form)x0).FormClosing += (FormClosingEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object x0, bool x1)
		{
			((Control)x0).ResumeLayout(x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object x0)
		{
			((Control)x0).PerformLayout();
		}

		/// <summary>
		/// CheckForUpdate passes this value straight to XmlDocument.Load, so it must be a path or
		/// URL that Load accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsSource()
		{
			return ProcessMonitor.Utilities.AppMonitor.GetDisplayName();
		}

		/// <summary>
		/// With XmlResolver set to null, the loaded document does not resolve external DTDs or
		/// entities that it refers to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadXmlFromUrl(object x0, object value)
		{
			XmlDocument xmlDocument = (XmlDocument)x0;
			xmlDocument.XmlResolver = null;
			xmlDocument.Load((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Sleep(int millisecondsTimeout)
		{
			Thread.Sleep(millisecondsTimeout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentElement(object x0)
		{
			return ((XmlDocument)x0).DocumentElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAttributeValue(object x0, object name)
		{
			return ((XmlElement)x0).GetAttribute((string)name);
		}

		/// <summary>
		/// A null argument throws a NullReferenceException. CheckForUpdate only passes GetAttribute
		/// results, which are never null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object x0)
		{
			return ((string)x0).Length;
		}

		/// <summary>
		/// The invariant culture means "." is always the decimal separator, for example "1.25"
		/// gives 1.25 on any locale. A null string gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ParseFloat(object x0)
		{
			return Convert.ToSingle((string)x0, CultureInfo.InvariantCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerXml(object x0)
		{
			return ((XmlNode)x0).InnerXml;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object x0)
		{
			return ((Exception)x0).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object x0, object x1)
		{
			return string.Concat((string)x0, (string)x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object x0)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportSilently(x0);
		}

		/// <summary>
		/// Returns -1 when the character does not occur. RemoveFrom then throws for that value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndexOf(object x0, char x1)
		{
			return ((string)x0).LastIndexOf(x1);
		}

		/// <summary>
		/// Keeps only the characters before the given index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object x0, int x1)
		{
			return ((string)x0).Remove(x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseResources()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		/// <summary>
		/// Applies the same resolver setting as LoadXmlFromUrl, but parses the XML from a string
		/// instead of a location.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadXmlString(object x0, object value)
		{
			XmlDocument xmlDocument = (XmlDocument)x0;
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object x0)
		{
			return MessageBox.Show((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerCase(object x0)
		{
			return ((string)x0).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object x0, object x1)
		{
			return (string)x0 == (string)x1;
		}

		/// <summary>
		/// Returns whatever AppStorage.UserDataStore.GetExecutableFolder yields, whatever the
		/// method's name suggests.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSolidWorksApp()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		/// <summary>
		/// Returns the result of TextHelpers2.WriteText for the two arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ObjectsEqual(object x0, object x1)
		{
			return TextFileTools.TextHelpers2.WriteText(x0, x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectSingleNode2(object x0, object value)
		{
			return ((XmlNode)x0).SelectSingleNode((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerText(object x0)
		{
			return ((XmlNode)x0).InnerText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAttributes(object x0)
		{
			return ((XmlNode)x0).Attributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAttributeByName(object x0, object value)
		{
			return ((XmlAttributeCollection)x0)[(string)value];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeValue(object x0)
		{
			return ((XmlNode)x0).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object x0, int startIndex)
		{
			return ((string)x0).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object x0, object x1, object x2)
		{
			return string.Concat((string)x0, (string)x1, (string)x2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryName(object x0)
		{
			return Path.GetDirectoryName((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object x0)
		{
			return Directory.Exists((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object x0)
		{
			return Directory.CreateDirectory((string)x0);
		}

		/// <summary>
		/// Reads the shared static UserDataStore.bAfterUpdate, so every caller sees the same flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAfterUpdateFlag()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAfterUpdateFlag(bool value)
		{
			AppStorage.UserDataStore.bAfterUpdate = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFiles4(object x0, object pattern, SearchOption searchOption)
		{
			return ((DirectoryInfo)x0).GetFiles((string)pattern, searchOption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object x0)
		{
			return ((FileSystemInfo)x0).Extension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFullName(object x0)
		{
			return ((FileSystemInfo)x0).FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object x0)
		{
			return File.Exists((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetLastWriteTime(object x0)
		{
			return File.GetLastWriteTime((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEarlierThan(DateTime x0, DateTime x1)
		{
			return x0 < x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object x0, bool x1)
		{
			((Control)x0).Enabled = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object x0)
		{
			return ((Control)x0).Text;
		}

		/// <summary>
		/// FindForm returns null when the control sits on no form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object x0)
		{
			return ((Control)x0).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormFlag(object x0, bool x1)
		{
			ProcessMonitor.Utilities.AppMonitor.SetFormFlag(x0, x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CancelWorker(object x0)
		{
			((BackgroundWorker)x0).CancelAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object x0)
		{
			((Form)x0).Close();
		}

		/// <summary>
		/// Forwards all six arguments, in order, to ZipUtility.ExtractArchive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartDownload(object x0, object x1, object x2, object x3, bool x4, bool x5)
		{
			((ZipTasks.ZipUtility)x0).ExtractArchive((string)x1, (string)x2, (string)x3, x4, x5);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMinimum(object x0, int x1)
		{
			((ProgressBar)x0).Minimum = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMaximum(object x0, int x1)
		{
			((ProgressBar)x0).Maximum = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object x0, int x1)
		{
			((ProgressBar)x0).Value = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressStep(object x0, int x1)
		{
			((ProgressBar)x0).Step = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunWorkerAsync2(object x0, object value)
		{
			((BackgroundWorker)x0).RunWorkerAsync(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWorkerArgument(object x0)
		{
			return ((DoWorkEventArgs)x0).Argument;
		}

		/// <summary>
		/// FileSystemInfo.Exists is cached after its first read and is not refreshed by later file
		/// changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsExisting(object x0)
		{
			return ((FileSystemInfo)x0).Exists;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetStreamLength(object x0)
		{
			return ((Stream)x0).Length;
		}

		/// <summary>
		/// Throws an OverflowException for values outside the Int32 range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LongToInt(long x0)
		{
			return Convert.ToInt32(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateWebRequest(object x0)
		{
			return WebRequest.Create((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRequestTimeout(object x0, int x1)
		{
			((WebRequest)x0).Timeout = x1;
		}

		/// <summary>
		/// Adds a Range header asking for bytes from the given offset to the end of the resource.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRequestRange(object x0, int x1)
		{
			((HttpWebRequest)x0).AddRange(x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResponse2(object x0)
		{
			return ((WebRequest)x0).GetResponse();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetContentLength(object x0)
		{
			return ((WebResponse)x0).ContentLength;
		}

		/// <summary>
		/// Reads a file's text through TextHelpers2.ReadTextFile. The worker uses it to read the
		/// companion file that holds the total size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHeaderValue(object x0)
		{
			return TextFileTools.TextHelpers2.ReadTextFile(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object x0)
		{
			return ((string)x0).Trim();
		}

		/// <summary>
		/// Unlike ParseFloat, this uses the current culture. A null string gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object x0)
		{
			return Convert.ToInt32((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object x0)
		{
			((Stream)x0).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeStream(object x0)
		{
			((Stream)x0).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object x0)
		{
			File.Delete((string)x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFileInfo(object x0)
		{
			((FileSystemInfo)x0).Delete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// Writes the text to the path with the given encoding through
		/// TextHelpers2.WriteTextWithEncoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LogDownloadStatus(object x0, object x1, object x2)
		{
			return TextFileTools.TextHelpers2.WriteTextWithEncoding(x0, x1, x2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResponseStream3(object x0)
		{
			return ((WebResponse)x0).GetResponseStream();
		}

		/// <summary>
		/// ReportProgress throws an InvalidOperationException unless WorkerReportsProgress was set
		/// to true on the worker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportWorkerProgress(object x0, int x1, object x2)
		{
			((BackgroundWorker)x0).ReportProgress(x1, x2);
		}

		/// <summary>
		/// Returns the number of bytes actually read, which may be fewer than requested; 0 means
		/// the end of the stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object x0, object x1, int x2, int x3)
		{
			return ((Stream)x0).Read((byte[])x1, x2, x3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream(object x0, object x1, int x2, int x3)
		{
			((Stream)x0).Write((byte[])x1, x2, x3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCancellationPending(object x0)
		{
			return ((BackgroundWorker)x0).CancellationPending;
		}

		/// <summary>
		/// Setting Cancel on DoWorkEventArgs marks the run as cancelled for the completion event
		/// and for the rename check in DoWork.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancel(object x0, bool x1)
		{
			((CancelEventArgs)x0).Cancel = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportWorkerPercent(object x0, int x1)
		{
			((BackgroundWorker)x0).ReportProgress(x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CollectGarbage()
		{
			GC.Collect();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCancelled(object x0)
		{
			return ((CancelEventArgs)x0).Cancel;
		}

		/// <summary>
		/// Throws an IOException when the destination exists, and it needs the source file to be
		/// closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object x0, object x1)
		{
			File.Move((string)x0, (string)x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerResult(object x0, object x1)
		{
			((DoWorkEventArgs)x0).Result = x1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserState(object x0)
		{
			return ((ProgressChangedEventArgs)x0).UserState;
		}

		/// <summary>
		/// DoWork stores the total as a long in the user state, and Convert.ToInt32 throws above
		/// Int32.MaxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(object x0)
		{
			return Convert.ToInt32(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressPercentage(object x0)
		{
			return ((ProgressChangedEventArgs)x0).ProgressPercentage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressMaximum(object x0)
		{
			return ((ProgressBar)x0).Maximum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressValue(object x0)
		{
			return ((ProgressBar)x0).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object x0)
		{
			return ((BackgroundWorker)x0).IsBusy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WasCancelled(object x0)
		{
			return ((AsyncCompletedEventArgs)x0).Cancelled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCompletedError(object x0)
		{
			return ((AsyncCompletedEventArgs)x0).Error;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfString(object x0, object value)
		{
			return ((string)x0).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object x0)
		{
			((Control)x0).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckObjectValid(object x0)
		{
			return StartupDialogs.DialogHelper.ValidateInput(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProcess()
		{
			return Process.GetCurrentProcess();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMainModule(object x0)
		{
			return ((Process)x0).MainModule;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModuleFileName(object x0)
		{
			return ((ProcessModule)x0).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle x0)
		{
			return Type.GetTypeFromHandle(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateArgumentInfo(CSharpArgumentInfoFlags x0, object x1)
		{
			return CSharpArgumentInfo.Create(x0, (string)x1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object x0, object x1)
		{
			return MessageBox.Show((string)x0, (string)x1);
		}

		/// <summary>
		/// Forwards its argument to StartupDialogs.DialogHelper.ShowMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object x0)
		{
			StartupDialogs.DialogHelper.ShowMessage(x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenFile(object x0, FileMode x1, FileAccess x2, FileShare x3)
		{
			return File.Open((string)x0, x1, x2, x3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLine5(object x0, object value)
		{
			((TextWriter)x0).WriteLine((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object x0)
		{
			return string.Concat((string[])x0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWriter(object x0)
		{
			((TextWriter)x0).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeWriter(object x0)
		{
			((TextWriter)x0).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseHandle(object x0)
		{
			Authoring.ShellHelper.Release(x0);
		}

		/// <summary>
		/// Calls ExitApp on the ISldWorks instance passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitSolidWorks(object x0)
		{
			((ISldWorks)x0).ExitApp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitApplication()
		{
			Application.Exit();
		}

		/// <summary>
		/// Called from the static constructor, so it runs once per application domain before any
		/// static member runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private object control1;

		private object control2;

		private object control3;

		private object control4;

		/// <summary>
		/// Released in Dispose only when disposing is true and the field is non-null.
		/// </summary>
		private object components;

		private object control5;

		private object control6;

		private object control7;

		internal object statusLabel;

		/// <summary>
		/// Written by the ProgressChanged handler on the UI thread. Its maximum is reset from each
		/// progress report that carries a total.
		/// </summary>
		private object progressBar;

		/// <summary>
		/// Must have WorkerReportsProgress and WorkerSupportsCancellation set to true, because
		/// DoWork reports progress and the Cancel button calls CancelAsync.
		/// </summary>
		private object downloadWorker;

		private object control8;

		private object control9;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		private object control15;

		private object control16;

		private object control17;

		private object control18;

		/// <summary>
		/// Cast to ZipTasks.ZipUtility when an archive that is already on disk is extracted.
		/// </summary>
		private object zipUtility;

		/// <summary>
		/// Passed as the first element of the worker argument and used as the address for every
		/// ranged request.
		/// </summary>
		private object downloadUrl;

		/// <summary>
		/// The final archive path. It must contain a backslash and a dot, because GetTargetFolder
		/// and the Load handler trim at the last of each.
		/// </summary>
		private object localFilePath;
	}
}

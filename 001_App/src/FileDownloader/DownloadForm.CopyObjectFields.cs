/*
 * Downloads a URL to a local path on a background worker and shows the progress in a dialog,
 * resuming an earlier partial download when one was left behind. The Load handler arranges for the
 * start button to be clicked once the window is shown. The worker's DoWork handler streams the
 * response into a side file next to the target and reports scaled byte counts, and the
 * ProgressChanged handler turns those counts into the progress bar's range and value. A second
 * side file records the expected total length; together the two let a later run append where the
 * last one stopped, and they are renamed or deleted only when a run ends without cancellation.
 * Closing the form requests cancellation, which the copy loop checks between chunks.
 */
using System;
using System.IO;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using Microsoft.Win32;

namespace FileDownloader
{
	internal partial class DownloadForm : Form
	{
		/// <summary>
		/// The resourceText fields hold strings fetched by numeric id through LookupString while
		/// the form is constructed; the ids are opaque keys into the resource loader.
		/// </summary>
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		private object resourceText5;
		private object resourceText6;
		private object resourceText7;
		internal bool AutoStart;
		/// <summary>
		/// These three start as empty strings and receive the constructor arguments only at the
		/// very end of construction.
		/// </summary>
		private object downloadUrl;
		private object destinationPath;
		private object extraArgument;
		private object resourceText8;
		private object components;
		private object startButton;
		internal object pendingState;
		private object progressBar;
		private object downloadWorker;

		internal DownloadForm(string downloadUrl, string destinationPath, string extraArgument)
		{
			// The startup helper runs before any resource lookup or control setup in this
			// constructor.
			DownloadForm.LoadSavedSettings();
			this.resourceText1 = DownloadForm.LookupString(14866);
			this.resourceText2 = DownloadForm.LookupString(175468);
			this.resourceText3 = DownloadForm.LookupString(18292);
			this.resourceText4 = DownloadForm.LookupString(18344);
			this.resourceText5 = DownloadForm.LookupString(19140);
			this.resourceText6 = DownloadForm.LookupString(175664);
			this.resourceText7 = DownloadForm.LookupString(175692);
			this.AutoStart = true;
			this.downloadUrl = (object)"";
			this.destinationPath = (object)"";
			this.extraArgument = (object)"";
			this.resourceText8 = DownloadForm.LookupString(175744);
			DownloadForm.InitializeInstance(this);
			this.InitializeComponent();
			// The arguments overwrite the empty defaults only after InitializeComponent, so
			// anything run during control setup still sees empty strings in these three fields.
			this.downloadUrl = (object)downloadUrl;
			this.destinationPath = (object)destinationPath;
			this.extraArgument = (object)extraArgument;
		}

		/// <summary>
		/// Starting the download is done by clicking the start button, so showing the window begins
		/// the transfer at once.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			// Subscribing from Load works because Shown is raised after Load, and only on the
			// first display.
			this.Shown += (s, a) => DownloadForm.ClickButton(this.startButton);
			// FindForm on a Form returns the form itself, so the flag is set on this dialog.
			DownloadForm.SetFormFlag(DownloadForm.GetOwningForm(this), true);
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancellation is cooperative: CancelAsync only sets CancellationPending, and the
			// worker keeps running until the copy loop in OnDoWork polls it after its next read.
			if (DownloadForm.IsWorkerBusy(this.downloadWorker))
			{
				DownloadForm.CancelWorker(this.downloadWorker);
			}
		}

		/// <summary>
		/// Runs on the worker thread; the argument is a two-element string array holding the URL
		/// and the final file path.
		/// </summary>
		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			string[] arguments = (string[])DownloadForm.GetWorkArgument((object)e);
			string url = arguments[0];
			string targetPath = arguments[1];
			// Data goes to a partial file and the expected total to a length file, both named by
			// appending resource suffixes to the target path; the target itself appears only
			// through the rename at the end.
			string partialPath = (string)DownloadForm.ConcatStrings((object)targetPath, DownloadForm.LookupString(19404));
			string lengthPath = (string)DownloadForm.ConcatStrings((object)targetPath, DownloadForm.LookupString(19418));
			FileStream output;
			long downloaded;
			long totalLength;
			HttpWebRequest request;
			// Each pass opens the partial file and requests bytes from its current length onward.
			// The loop ends on a fresh start or when the resumed total matches the recorded one;
			// otherwise both side files are deleted and the next pass finds none and starts from
			// zero.
			while (true)
			{
				FileInfo partialInfo = new FileInfo(partialPath);
				FileInfo lengthInfo = new FileInfo(lengthPath);
				string directory = (string)DownloadForm.GetDirectoryName((object)partialPath);
				if (!DownloadForm.DirectoryExists((object)directory))
				{
					DownloadForm.CreateDirectory((object)directory);
				}
				// Appending happens only when both side files exist; a partial file without its
				// length file is truncated by FileMode.Create, because there is no recorded total
				// to check it against.
				if (DownloadForm.FileSystemInfoExists((object)partialInfo) && DownloadForm.FileSystemInfoExists((object)lengthInfo))
				{
					// FileMode.Append positions the stream at the end, so its Length is the number
					// of bytes kept from the earlier run.
					output = new FileStream(partialPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				}
				else
				{
					output = new FileStream(partialPath, FileMode.Create);
				}
				try
				{
					// The bytes already on disk become the start of the requested range.
					downloaded = DownloadForm.GetStreamLength((object)output);
					request = (HttpWebRequest)DownloadForm.CreateWebRequest((object)url);
					DownloadForm.SetRequestTimeout((object)request, 10000);
					// AddRange asks for bytes from this offset to the end of the resource; on a
					// fresh file the offset is 0.
					DownloadForm.AddRequestRange((object)request, downloaded);
					// ContentLength is the size of the returned range, or -1 when the server sends
					// none. Adding the offset gives the full file size: 1000 bytes on disk and a
					// 4000-byte reply give 5000. An unknown length stays -1 and turns off every
					// progress report below.
					totalLength = DownloadForm.GetContentLength(DownloadForm.GetWebResponse((object)request));
					if (totalLength >= 0)
					{
						totalLength += downloaded;
					}
				}
				catch
				{
					// On a failed request the file handle is released before the exception leaves
					// the worker.
					DownloadForm.CloseStream((object)output);
					DownloadForm.DisposeStream((object)output);
					throw;
				}
				new FileTextUtilities.FileHelper();
				// On a fresh start a known total is recorded so an interrupted run can be resumed
				// later, and the stream opened above is used as is.
				if (!DownloadForm.FileSystemInfoExists((object)partialInfo) || !DownloadForm.FileSystemInfoExists((object)lengthInfo))
				{
					// Nothing is recorded for an unknown length, so a later run finds no length
					// file and restarts from zero.
					if (totalLength >= 0)
					{
						DownloadForm.WriteTextToFile((object)lengthPath, totalLength.ToString(), DownloadForm.GetUtf8Encoding());
					}
					break;
				}
				// Convert.ToInt64 throws on text that is not a number, which ends the work with
				// that exception.
				long savedLength = DownloadForm.ParseIntText(DownloadForm.TrimString(DownloadForm.ReadFileContent((object)lengthPath)));
				// A match means the server still reports the same full size, for example saved
				// 5000 against 1000 on disk plus 4000 remaining. With an unknown length of -1 this
				// never matches.
				if (savedLength == totalLength)
				{
					break;
				}
				// On a mismatch the kept bytes cannot be trusted, so the handle is released before
				// both side files are deleted and the loop begins again.
				DownloadForm.CloseStream((object)output);
				DownloadForm.DisposeStream((object)output);
				DownloadForm.DeleteFile((object)partialPath);
				DownloadForm.DeleteFileSystemInfo((object)lengthInfo);
			}
			Stream input = null;
			try
			{
				// Calling GetResponse again on the same HttpWebRequest returns the response
				// already obtained when the length was read; the request is not sent again.
				input = (Stream)DownloadForm.GetResponseStream2(DownloadForm.GetWebResponse((object)request));
				if (totalLength >= 0)
				{
					// This first report sets up the bar. The percentage slot carries the scaled
					// byte count already on disk, and the user state carries the scaled total,
					// which OnProgressChanged uses as the maximum.
					DownloadForm.ReportWorkerProgress((object)worker, DownloadForm.ScaleToInt(downloaded, totalLength), (object)DownloadForm.ScaleToInt(totalLength, totalLength));
				}
				// Reading continues until Read returns 0 at end of stream, and each write uses
				// only the count actually read.
				int bufferSize = 2048;
				byte[] buffer = new byte[bufferSize];
				int read = DownloadForm.ReadStream((object)input, (object)buffer, 0, bufferSize);
				downloaded += read;
				while (read > 0)
				{
					DownloadForm.WriteStream((object)output, (object)buffer, 0, read);
					buffer = new byte[bufferSize];
					read = DownloadForm.ReadStream((object)input, (object)buffer, 0, bufferSize);
					downloaded += read;
					// Setting e.Cancel marks the run as cancelled and makes the code after the
					// finally skip the rename, so the partial and length files remain for a later
					// resume.
					if (DownloadForm.IsCancellationPending((object)worker))
					{
						DownloadForm.SetCancelFlag((object)e, true);
						break;
					}
					if (totalLength >= 0)
					{
						// Later reports carry only the scaled count, so OnProgressChanged changes
						// the value without touching the range.
						DownloadForm.ReportProgressPercent((object)worker, DownloadForm.ScaleToInt(downloaded, totalLength));
					}
				}
			}
			finally
			{
				// input is null when getting the response stream threw; output is closed in every
				// case so that the file can be moved below.
				if (input != null)
				{
					DownloadForm.CloseStream((object)input);
					DownloadForm.DisposeStream((object)input);
				}
				DownloadForm.CloseStream((object)output);
				DownloadForm.DisposeStream((object)output);
			}
			DownloadForm.CollectGarbage();
			// File.Move fails if the target already exists. The message is then shown and the
			// length file is kept, because its deletion comes after the move.
			if (!DownloadForm.GetCancelFlag((object)e))
			{
				try
				{
					DownloadForm.MoveFile((object)partialPath, (object)targetPath);
					DownloadForm.DeleteFile((object)lengthPath);
				}
				catch (Exception ex)
				{
					DownloadForm.ShowMessage(DownloadForm.GetExceptionMessage((object)ex));
				}
			}
			if (totalLength >= 0)
			{
				DownloadForm.ReportWorkerProgress((object)worker, DownloadForm.ScaleToInt(downloaded, totalLength), (object)DownloadForm.ScaleToInt(totalLength, totalLength));
			}
			// The result is null; the completion side learns of cancellation through e.Cancel and
			// of failures through any exception thrown out of this method.
			DownloadForm.SetWorkResult((object)e, null);
		}

		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A report with a user state resets the range to zero through the scaled total before
			// setting the value, so the value falls inside the new maximum. A report without one
			// changes only the value.
			if (DownloadForm.GetUserState((object)e) == null)
			{
				DownloadForm.SetProgressValue(this.progressBar, DownloadForm.GetProgressPercentage((object)e));
				return;
			}
			DownloadForm.SetProgressMinimum(this.progressBar, 0);
			DownloadForm.SetProgressMaximum(this.progressBar, DownloadForm.ToProgressValue(DownloadForm.GetUserState((object)e)));
			DownloadForm.SetProgressValue(this.progressBar, DownloadForm.GetProgressPercentage((object)e));
		}

		protected override void Dispose(bool disposing)
		{
			// components may be null when the designer created none.
			if (disposing && this.components != null)
			{
				DownloadForm.DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		static DownloadForm()
		{
			// A static constructor runs before the first instance is built, so this initializer
			// has already run when the constructor calls LoadSavedSettings.
			DownloadForm.InitializeStaticResources();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadSavedSettings()
		{
			Startup3.StartupHelper.Initialize();
		}

		internal static object LookupString(int id)
		{
			return ResourceProvider.ResourceLoader.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClickButton(object button)
		{
			((Button)button).PerformClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwningForm(object control)
		{
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormFlag(object form, bool value)
		{
			AppHost.DocumentService.SetFormFlag(form, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object worker)
		{
			return ((BackgroundWorker)worker).IsBusy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CancelWorker(object worker)
		{
			((BackgroundWorker)worker).CancelAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object control, object value)
		{
			((Control)control).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartTransfer(object source, object first, object second, bool firstFlag, bool secondFlag)
		{
			TransferService.StartTransfer(source, first, second, firstFlag, secondFlag);
		}

		internal static void SetProgressMinimum(object progressBar, int value)
		{
			((ProgressBar)progressBar).Minimum = value;
		}

		internal static void SetProgressMaximum(object progressBar, int value)
		{
			((ProgressBar)progressBar).Maximum = value;
		}

		internal static void SetProgressValue(object progressBar, int value)
		{
			((ProgressBar)progressBar).Value = value;
		}

		internal static void SetProgressStep(object progressBar, int value)
		{
			((ProgressBar)progressBar).Step = value;
		}

		internal static void RunWorker(object worker, object argument)
		{
			((BackgroundWorker)worker).RunWorkerAsync(argument);
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static int IndexOfString(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static object GetWorkArgument(object args)
		{
			return ((DoWorkEventArgs)args).Argument;
		}

		internal static object GetDirectoryName(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		internal static object CreateDirectory(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		internal static bool FileSystemInfoExists(object info)
		{
			return ((FileSystemInfo)info).Exists;
		}

		internal static long GetStreamLength(object stream)
		{
			return ((Stream)stream).Length;
		}

		/// <summary>
		/// Divides a byte count by the smallest whole factor that keeps the total within int range.
		/// </summary>
		internal static int ScaleToInt(long value, long total)
		{
			// Example: for a total of 5,000,000,000 the divisor is 5,000,000,000 / 2,147,483,647 +
			// 1 = 3, so 3,000,000,000 bytes becomes 1,000,000,000. Any total up to int.MaxValue
			// uses divisor 1 and passes the bytes through unchanged.
			return (int)(value / (total / int.MaxValue + 1));
		}

		internal static object CreateWebRequest(object url)
		{
			return WebRequest.Create((string)url);
		}

		internal static void SetRequestTimeout(object request, int timeout)
		{
			((WebRequest)request).Timeout = timeout;
		}

		/// <summary>
		/// Adds a Range header asking for bytes from start to the end of the resource.
		/// </summary>
		internal static void AddRequestRange(object request, long start)
		{
			((HttpWebRequest)request).AddRange(start);
		}

		internal static object GetWebResponse(object request)
		{
			return ((WebRequest)request).GetResponse();
		}

		internal static long GetContentLength(object response)
		{
			return ((WebResponse)response).ContentLength;
		}

		internal static object ReadFileContent(object path)
		{
			return FileTextUtilities.FileHelper.ReadFileText(path);
		}

		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		internal static long ParseIntText(object text)
		{
			return Convert.ToInt64((string)text);
		}

		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		internal static void DisposeStream(object stream)
		{
			((Stream)stream).Dispose();
		}

		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		internal static void DeleteFileSystemInfo(object info)
		{
			((FileSystemInfo)info).Delete();
		}

		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		internal static bool WriteTextToFile(object path, object text, object encoding)
		{
			return FileTextUtilities.FileHelper.WriteText(path, text, encoding);
		}

		internal static object GetResponseStream2(object response)
		{
			return ((WebResponse)response).GetResponseStream();
		}

		internal static void ReportWorkerProgress(object worker, int percent, object userState)
		{
			((BackgroundWorker)worker).ReportProgress(percent, userState);
		}

		internal static int ReadStream(object stream, object buffer, int offset, int count)
		{
			// Read may return fewer bytes than requested; 0 means the end of the stream.
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		internal static void WriteStream(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		internal static bool IsCancellationPending(object worker)
		{
			return ((BackgroundWorker)worker).CancellationPending;
		}

		internal static void SetCancelFlag(object args, bool value)
		{
			((CancelEventArgs)args).Cancel = value;
		}

		internal static void ReportProgressPercent(object worker, int percent)
		{
			((BackgroundWorker)worker).ReportProgress(percent);
		}

		internal static void CollectGarbage()
		{
			GC.Collect();
		}

		internal static bool GetCancelFlag(object args)
		{
			return ((CancelEventArgs)args).Cancel;
		}

		internal static void MoveFile(object source, object destination)
		{
			File.Move((string)source, (string)destination);
		}

		internal static void SetWorkResult(object args, object result)
		{
			((DoWorkEventArgs)args).Result = result;
		}

		internal static object GetUserState(object args)
		{
			return ((ProgressChangedEventArgs)args).UserState;
		}

		internal static int ToProgressValue(object value)
		{
			// Unboxes the scaled total sent as user state so it can be used as the progress bar's
			// maximum.
			return Convert.ToInt32(value);
		}

		internal static int GetProgressPercentage(object args)
		{
			return ((ProgressChangedEventArgs)args).ProgressPercentage;
		}

		internal static int GetProgressMaximum(object progressBar)
		{
			return ((ProgressBar)progressBar).Maximum;
		}

		internal static int GetProgressValue(object progressBar)
		{
			return ((ProgressBar)progressBar).Value;
		}

		internal static object GetAsyncError(object args)
		{
			// Error holds an exception thrown from DoWork, and Cancelled reflects the e.Cancel
			// flag set there.
			return ((AsyncCompletedEventArgs)args).Error;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static bool IsAsyncCancelled(object args)
		{
			return ((AsyncCompletedEventArgs)args).Cancelled;
		}

		internal static DialogResult ShowMessageWithCaption(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static void DisposeForm(object form, bool disposing)
		{
			((DownloadForm)form).Dispose(disposing);
		}

		/// <summary>
		/// Layout suspended here is meant to be paired with ResumeControlLayout, which can
		/// optionally run the pending layout.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void SetScrollBars(object textBox, ScrollBars value)
		{
			((TextBox)textBox).ScrollBars = value;
		}

		internal static void SetWorkerReportsProgress(object worker, bool value)
		{
			((BackgroundWorker)worker).WorkerReportsProgress = value;
		}

		internal static void SetWorkerSupportsCancellation(object worker, bool value)
		{
			((BackgroundWorker)worker).WorkerSupportsCancellation = value;
		}

		internal static void AddDoWorkHandler(object worker, object handler)
		{
			((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
		}

		internal static void AddRunWorkerCompletedHandler(object worker, object handler)
		{
			((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
		}

		internal static void AddProgressChangedHandler(object worker, object handler)
		{
			((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
		}

		internal static void SetAutoScaleDimensions(object control, SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		/// <summary>
		/// Sets Name exactly as SetControlName does.
		/// </summary>
		internal static void SetControlIdentifier(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void InitializeStaticResources()
		{
			// Called from the static constructor, before any instance exists.
			Bootstrap2.StaticInitializer.Initialize();
		}
	}
}

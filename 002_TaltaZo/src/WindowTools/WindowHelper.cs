/*
 * Formats text, such as timestamped messages, placeholder substitutions and collected batches of
 * lines, and delivers each result to a child window of a newly started process through
 * SendMessage. Every delivery goes through SendTextToWindow to SendToProcessWindow on a fresh
 * instance, so each send starts its own process. Static state holds a pending line list and the
 * time it was opened. AddLine and AddUniqueLine create that state on first use, and SaveLines
 * writes it out and optionally clears it. WaitForTimeout remembers the id and time of its last
 * send to suppress repeats.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowTools
{
	internal class WindowHelper
	{
		/// <summary>
		/// Ticks of the last send by WaitForTimeout; only consulted when the caller's id equals
		/// lastTimeoutId.
		/// </summary>
		private static long lastTimeoutTicks;

		private static int lastTimeoutId;

		/// <summary>
		/// Null means no batch is open, which SaveLines handles differently from an open but empty
		/// list.
		/// </summary>
		private static List<string> lines;

		/// <summary>
		/// Holds the long-time text of when the batch opened, or "" when none is open.
		/// </summary>
		private static object startTime;

		[DllImport("User32.DLL", EntryPoint = "SendMessage")]
		internal static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, string lParam);

		[DllImport("User32.DLL", EntryPoint = "FindWindowEx")]
		internal static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowTitle);

		static WindowHelper()
		{
			// Runs before the field assignments below, and every instance constructor runs it
			// again, so each send triggers it.
			InitializeFields();
			lastTimeoutTicks = 0L;
			lastTimeoutId = -1;
			lines = null;
			startTime = "";
		}

		public WindowHelper()
		{
			InitializeFields();
		}

		/// <summary>
		/// The text becomes current time + resource 6628 + o, and every occurrence of resource 6648
		/// in it is then replaced by a newline before sending.
		/// </summary>
		internal static void LogTimestamp(object o)
		{
			WindowHelper helper = new WindowHelper();
			DateTime now = GetNow();
			o = ConcatThree(now.ToLongTimeString(), GetResourceString(6628), o);
			SendTextToWindow(helper, ReplaceText(o, GetResourceString(6648), GetNewLine()));
		}

		/// <summary>
		/// o must be a string[]; AppendLine ends every element with a newline, and an empty array
		/// sends an empty string.
		/// </summary>
		internal static void SendLines(object o)
		{
			WindowHelper helper = new WindowHelper();
			StringBuilder stringBuilder = new StringBuilder();
			string[] array = (string[])o;
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				AppendLine2(stringBuilder, text);
			}
			SendTextToWindow(helper, stringBuilder.ToString());
		}

		/// <summary>
		/// Throttles repeats per id. With t = 5 and x = 3 after a send for id 3 at 10:00:00, a call
		/// at 10:00:03 has elapsed 3 s &lt; 5 s and returns, but one at 10:00:06 sends. A different
		/// id sends at once and takes over the slot, so alternating ids never suppress each other.
		/// </summary>
		internal static void WaitForTimeout(object o, int t, int x)
		{
			if (lastTimeoutId == x)
			{
				DateTime now = GetNow();
				long elapsed = now.Ticks - lastTimeoutTicks;
				if (elapsed < t * TimeSpan.TicksPerSecond)
				{
					return;
				}
			}
			WindowHelper helper = new WindowHelper();
			DateTime stamp = GetNow();
			o = ConcatThree(stamp.ToLongTimeString(), GetResourceString(6628), o);
			SendTextToWindow(helper, ReplaceText(o, GetResourceString(6648), GetNewLine()));
			// The time is read after sending, so the wait for the process window is not counted
			// toward t.
			DateTime sent = GetNow();
			lastTimeoutTicks = sent.Ticks;
			lastTimeoutId = x;
		}

		/// <summary>
		/// Produces t + 6660 + 6628 + o + 6628 + time, with the time last, unlike LogTimestamp; the
		/// 6648 replacement then applies to the whole string.
		/// </summary>
		internal static void BuildMessage(object o, object t)
		{
			WindowHelper helper = new WindowHelper();
			string text = (string)ConcatTwo(t, GetResourceString(6660));
			text = (string)ConcatTwo(text, GetResourceString(6628));
			text = (string)ConcatTwo(text, o);
			text = (string)ConcatTwo(text, GetResourceString(6628));
			text = (string)ConcatTwo(text, GetNow().ToLongTimeString());
			SendTextToWindow(helper, ReplaceText(text, GetResourceString(6648), GetNewLine()));
		}

		/// <summary>
		/// No placeholder replacement here; a blank line separates the time from the text.
		/// SaveLines also reports its errors through this path.
		/// </summary>
		internal static void ShowMessage(object o)
		{
			WindowHelper helper = new WindowHelper();
			DateTime now = GetNow();
			o = ConcatFour(now.ToLongTimeString(), GetNewLine(), GetNewLine(), o);
			SendTextToWindow(helper, o);
		}

		internal void SendToProcessWindow(string o)
		{
			Process process;
			try
			{
				process = new Process();
				SetFileName(GetStartInfo(process), GetResourceString(6666));
				SetUseShellExecute(GetStartInfo(process), false);
				SetRedirectStandardInput(GetStartInfo(process), true);
				SetRedirectStandardOutput(GetStartInfo(process), true);
				StartProcess(process);
			}
			catch
			{
				process = null;
			}
			if (process == null)
			{
				return;
			}
			// MainWindowHandle is cached by Process, so Refresh is needed for the loop to see the
			// window once it exists; the loop polls with no delay.
			while (IsSameHandle(GetMainWindowHandle(process), IntPtr.Zero))
			{
				RefreshProcess(process);
			}
			// Takes the first child whose class matches resource 6692, ignoring its title, then
			// passes the text as lParam of message 12.
			IntPtr editHandle = FindWindowEx(GetMainWindowHandle(process), IntPtr.Zero, (string)GetResourceString(6692), null);
			SendMessage(editHandle, 12U, 0, o);
		}

		/// <summary>
		/// Any lines still pending are discarded, not saved.
		/// </summary>
		internal static void ResetLines()
		{
			lines = new List<string>();
			DateTime now = GetNow();
			startTime = now.ToLongTimeString();
		}

		/// <summary>
		/// Duplicates are kept; see AddUniqueLine for the filtered variant.
		/// </summary>
		internal static void AddLine(object text)
		{
			if (lines == null)
			{
				lines = new List<string>();
				DateTime now = GetNow();
				startTime = now.ToLongTimeString();
			}
			lines.Add((string)text);
		}

		internal static void AddReplacedLine(object o, object t)
		{
			ForwardAddLine(ReplaceText(o, GetResourceString(6704), t));
		}

		internal static void AddLineWithTwoReplacements(object o, object t, object x)
		{
			// Replacements run in order 6704, 6714, 6724, so if t itself contains the 6714
			// placeholder, that part of t is replaced by x too.
			ForwardAddLine(ReplaceText(ReplaceText(o, GetResourceString(6704), t), GetResourceString(6714), x));
		}

		internal static void AddLineWithThreeReplacements(object o, object t, object x, object y)
		{
			ForwardAddLine(ReplaceText(ReplaceText(ReplaceText(o, GetResourceString(6704), t), GetResourceString(6714), x), GetResourceString(6724), y));
		}

		internal static void AddUniqueLine(object text)
		{
			if (lines != null)
			{
				// List.Contains uses exact, case-sensitive string equality.
				if (lines.Contains((string)text))
				{
					return;
				}
				lines.Add((string)text);
				return;
			}
			lines = new List<string>();
			DateTime now = GetNow();
			startTime = now.ToLongTimeString();
			lines.Add((string)text);
		}

		internal static void AddUniqueReplacedLine(object o, object t)
		{
			ForwardAddUniqueLine(ReplaceText(o, GetResourceString(6704), t));
		}

		internal static void AddUniqueLineWithTwoReplacements(object o, object t, object x)
		{
			ForwardAddUniqueLine(ReplaceText(ReplaceText(o, GetResourceString(6704), t), GetResourceString(6714), x));
		}

		internal static void SaveLinesWithReplacements(object o, bool t, object x, object y)
		{
			SaveLinesCore(ReplaceText(ReplaceText(o, GetResourceString(6704), x), GetResourceString(6714), y), t);
		}

		/// <summary>
		/// o is a header line; t asks for the batch to be closed afterwards.
		/// </summary>
		internal static void SaveLines(object o, bool t)
		{
			try
			{
				// With no batch open, nothing is sent unless the header contains resource 6734. In
				// that case a header with an empty start time is still sent.
				if (lines == null && IndexOfText(o, GetResourceString(6734)) == -1)
				{
					return;
				}
				// An open but empty batch sends nothing, yet the clearing below still happens when
				// t is true.
				if (lines == null || GetLineCount(lines) > 0)
				{
					// Header: start time + 6742 + current time, then o if it is non-empty, then
					// each pending line, each ending in a newline.
					string text = (string)ConcatFour(startTime, GetResourceString(6742), GetNow().ToLongTimeString(), GetNewLine());
					if (GetTextLength(o) > 0)
					{
						text = (string)ConcatThree(text, o, GetNewLine());
					}
					for (int i = 0; lines != null && i < GetLineCount(lines); i++)
					{
						text = (string)ConcatThree(text, lines[i], GetNewLine());
					}
					WindowHelper helper = new WindowHelper();
					SendTextToWindow(helper, text);
				}
				if (t)
				{
					lines = null;
					startTime = "";
				}
			}
			catch (Exception ex)
			{
				// Errors are shown via ShowMessage with resource 6748 as prefix, which starts
				// another process of its own.
				ShowError(ConcatTwo(GetResourceString(6748), GetExceptionMessage(ex)));
			}
		}

		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		internal static object GetResourceString(int o)
		{
			return Localization.ResourceLookup.GetString(o);
		}

		internal static object ConcatThree(object o, object t, object x)
		{
			return string.Concat((string)o, (string)t, (string)x);
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static object ReplaceText(object o, object t, object x)
		{
			return ((string)o).Replace((string)t, (string)x);
		}

		internal static void SendTextToWindow(object o, object text)
		{
			((WindowHelper)o).SendToProcessWindow((string)text);
		}

		internal static object AppendLine2(object builder, object text)
		{
			return ((StringBuilder)builder).AppendLine((string)text);
		}

		internal static object ConcatTwo(object o, object t)
		{
			return string.Concat((string)o, (string)t);
		}

		internal static object ConcatFour(object o, object t, object x, object y)
		{
			return string.Concat((string)o, (string)t, (string)x, (string)y);
		}

		internal static object GetStartInfo(object o)
		{
			return ((Process)o).StartInfo;
		}

		internal static void SetFileName(object o, object fileName)
		{
			((ProcessStartInfo)o).FileName = (string)fileName;
		}

		internal static void SetUseShellExecute(object o, bool value)
		{
			((ProcessStartInfo)o).UseShellExecute = value;
		}

		internal static void SetRedirectStandardInput(object o, bool value)
		{
			((ProcessStartInfo)o).RedirectStandardInput = value;
		}

		internal static void SetRedirectStandardOutput(object o, bool value)
		{
			((ProcessStartInfo)o).RedirectStandardOutput = value;
		}

		internal static bool StartProcess(object o)
		{
			return ((Process)o).Start();
		}

		internal static void RefreshProcess(object o)
		{
			((Process)o).Refresh();
		}

		internal static IntPtr GetMainWindowHandle(object o)
		{
			return ((Process)o).MainWindowHandle;
		}

		/// <summary>
		/// Compares raw handle values, so a zero handle means no main window yet.
		/// </summary>
		internal static bool IsSameHandle(IntPtr o, IntPtr t)
		{
			return o == t;
		}

		internal static void ForwardAddLine(object o)
		{
			AddLine(o);
		}

		internal static void ForwardAddUniqueLine(object o)
		{
			AddUniqueLine(o);
		}

		internal static void SaveLinesCore(object o, bool t)
		{
			SaveLines(o, t);
		}

		internal static int IndexOfText(object o, object t)
		{
			return ((string)o).IndexOf((string)t);
		}

		internal static int GetLineCount(object o)
		{
			return ((List<string>)o).Count;
		}

		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static void ShowError(object o)
		{
			ShowMessage(o);
		}

		internal static void InitializeFields()
		{
			StartupHelper.StartupHelper.Initialize();
		}
	}
}

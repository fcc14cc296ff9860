/*
 * Builds a runner that, on construction, loads 27 resource strings into private fields and sets
 * two counters. It also offers static helpers that each take loosely typed object arguments, cast
 * them to the expected string, SolidWorks interop or application type, and forward a single call,
 * returning its result. The static helpers share no state with each other or with the instance
 * fields. A wrong argument type makes the cast throw InvalidCastException before the wrapped call
 * runs.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DrawingSteps
{
	internal partial class DrawingStepRunner
	{
		public DrawingStepRunner()
		{
			// Each lookup runs once here, so the text fields hold whatever ResourceLookup returns
			// at construction time and are never refreshed afterwards.
			this.text01 = Resources.ResourceLookup.GetString(81374);
			this.text02 = Resources.ResourceLookup.GetString(81506);
			this.text03 = Resources.ResourceLookup.GetString(30630);
			this.text04 = Resources.ResourceLookup.GetString(28234);
			this.text05 = Resources.ResourceLookup.GetString(81638);
			this.text06 = Resources.ResourceLookup.GetString(81666);
			this.text07 = Resources.ResourceLookup.GetString(28262);
			this.text08 = Resources.ResourceLookup.GetString(28178);
			this.text09 = Resources.ResourceLookup.GetString(81694);
			this.text10 = Resources.ResourceLookup.GetString(81978);
			this.text11 = Resources.ResourceLookup.GetString(82094);
			this.text12 = Resources.ResourceLookup.GetString(82402);
			this.text13 = Resources.ResourceLookup.GetString(82470);
			this.text14 = Resources.ResourceLookup.GetString(82562);
			this.text15 = Resources.ResourceLookup.GetString(82614);
			this.text16 = Resources.ResourceLookup.GetString(82666);
			this.text17 = Resources.ResourceLookup.GetString(82718);
			this.text18 = Resources.ResourceLookup.GetString(76426);
			this.text19 = Resources.ResourceLookup.GetString(82770);
			this.text20 = Resources.ResourceLookup.GetString(82822);
			this.text21 = Resources.ResourceLookup.GetString(82850);
			this.text22 = Resources.ResourceLookup.GetString(83198);
			this.text23 = Resources.ResourceLookup.GetString(83354);
			this.text24 = Resources.ResourceLookup.GetString(83446);
			this.text25 = Resources.ResourceLookup.GetString(83578);
			this.text26 = Resources.ResourceLookup.GetString(83822);
			this.text27 = Resources.ResourceLookup.GetString(83978);
			// ProgressStep and RetryCount start at 4 and 1; they are internal and can be changed
			// by other members of this partial class.
			this.ProgressStep = 4;
			this.RetryCount = 1;
		}

		/// <summary>
		/// NoInlining keeps the JIT from inlining this and every other helper below, so each call
		/// stays a separate stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadCounter()
		{
			// Forwards straight to the session manager; the int is its major version number.
			return BinderServices.SolidWorksSessionManager.GetMajorVersion();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object a, object b)
		{
			// The first argument is the message body and the second the window caption; both must
			// be strings or null.
			return MessageBox.Show((string)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object value)
		{
			// A null argument throws NullReferenceException rather than returning 0.
			return ((string)value).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object value)
		{
			// File.Exists returns false instead of throwing for null, empty or malformed paths.
			return File.Exists((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadDefaultValue()
		{
			return Factories.SettingsStore2.GetExecutableFolder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FetchValue(int value)
		{
			return Resources.ResourceLookup.GetString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object v1, object v2)
		{
			// string.Concat treats a null part as empty, so ConcatStrings(null, "x") yields "x".
			return string.Concat((string)v1, (string)v2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object value)
		{
			// Passes the value through without casting, so the type check is left to
			// ParseSearchPattern.
			return FileUtilities.FileTools.ParseSearchPattern(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object value)
		{
			// ToLower uses the current culture, so the same input can lower differently on
			// machines with different culture settings.
			return ((string)value).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferentText(object v1, object v2)
		{
			// String inequality compares ordinally and accepts nulls: two nulls are equal, while
			// null and "" differ.
			return (string)v1 != (string)v2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshSession()
		{
			// Runs the session closer's shutdown sequence; nothing is returned to report success.
			Flags.SessionCloser.RunShutdownSequence();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildModel(object value)
		{
			// Returns the rebuild result reported by SolidWorks for the cast model document.
			return ((IModelDoc2)value).EditRebuild3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnCount(object value)
		{
			return ((ITableAnnotation)value).ColumnCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object value)
		{
			return ((ITableAnnotation)value).RowCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object value, object oldValue, object newValue)
		{
			// Throws if the value or the old text is null, or if the old text is empty.
			return ((string)value).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object value)
		{
			return ((string)value).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object value1, object value2)
		{
			// Returns -1 when the second text is absent; this string overload compares using the
			// current culture.
			return ((string)value1).IndexOf((string)value2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object value, object args)
		{
			// A null or empty separator array makes Split break on white space.
			return ((string)value).Split((char[])args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(object value1, object value2)
		{
			// Converts a column name through the given exporter, for example a letter column name
			// to its number.
			return ((ExcelExport.ExcelExporter)value1).ColumnNameToNumber((string)value2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object value)
		{
			// Null yields 0; text that is not a number throws FormatException, and the decimal
			// separator follows the current culture.
			return Convert.ToDouble((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object value)
		{
			return ((Exception)value).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object v1, object v2, object v3)
		{
			return string.Concat((string)v1, (string)v2, (string)v3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendToLog(object value)
		{
			ErrorReporting.ErrorLogger.Report(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckFlag()
		{
			return Flags.SessionCloser.CanCloseSession();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshFeatureTree(object value)
		{
			((IFeatureManager)value).UpdateFeatureTree();
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEqualText(object v1, object v2)
		{
			// Uses the same ordinal, null-tolerant comparison as IsDifferentText and returns its
			// opposite.
			return (string)v1 == (string)v2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsKeepLinkedToBom(object value)
		{
			return ((IView)value).GetKeepLinkedToBOM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object value)
		{
			// Reports the value to the error logger without a stack trace; nothing is released
			// here.
			ErrorReporting.ErrorLogger.ReportNoStack(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemValue(object value)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
		}




		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateSessionObject()
		{
			// Runs the update check and returns its result as an object.
			return UpdateCheck.UpdateChecker.CheckForUpdate();
		}

		internal int ProgressStep;

		internal int RetryCount;

		/// <summary>
		/// text01 through text27 each hold one resource string from the constructor, in declaration
		/// order.
		/// </summary>
		private object text01;

		private object text02;

		private object text03;

		private object text04;

		private object text05;

		private object text06;

		private object text07;

		private object text08;

		private object text09;

		private object text10;

		private object text11;

		private object text12;

		private object text13;

		private object text14;

		private object text15;

		private object text16;

		private object text17;

		private object text18;

		private object text19;

		private object text20;

		private object text21;

		private object text22;

		private object text23;

		private object text24;

		private object text25;

		private object text26;

		private object text27;
	}
}

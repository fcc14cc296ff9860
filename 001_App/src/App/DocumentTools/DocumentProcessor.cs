/*
 * Reads a text file by trying several encodings in turn, replaces one resource-defined substring,
 * and writes the result back in the system default encoding. The remaining static members are thin
 * wrappers over string, file, encoding, DataTable, SolidWorks interop and dynamic-binder calls.
 * Each takes object arguments, casts them to the concrete type and forwards them to a single call.
 * The four instance fields hold texts resolved from the resource table by token. They are filled
 * when an instance is built, before the constructor body runs.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;

namespace App.DocumentTools
{
	internal partial class DocumentProcessor
	{
		private object firstText = ResolveConstant(475288);

		private object secondText = ResolveConstant(475420);

		private object thirdText = ResolveConstant(411730);

		private object fourthText = ResolveConstant(82822);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DocumentProcessor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReadNormalizedText(string path)
		{
			string text = (string)GetEncodedString(path, GetDefaultEncoding());
			// The system default encoding is tried first; each time IsDecodedWhole rejects the text,
			// the next one is tried: ASCII, UTF-8, then UTF-16 little-endian (Encoding.Unicode).
			if (!IsDecodedWhole(text))
			{
				text = (string)GetEncodedString(path, GetAsciiEncoding());
				if (!IsDecodedWhole(text))
				{
					text = (string)GetEncodedString(path, GetUtf8Encoding());
					if (!IsDecodedWhole(text))
					{
						text = (string)GetEncodedString(path, GetUnicodeEncoding());
						if (!IsDecodedWhole(text))
						{
							// This is the last fallback and its result is not checked, so the
							// replacement and the save below run even if no encoding passed
							// IsDecodedWhole.
							text = (string)GetEncodedString(path, GetEncodingByName(ResolveConstant(8908)));
						}
					}
				}
			}
			// The replacement runs on whichever decoding was kept by the chain above, so the text
			// saved next already carries the substitution.
			text = (string)ReplaceText(text, ResolveConstant(475472), ResolveConstant(445450));
			// The file is written back with Encoding.Default whichever encoding succeeded in
			// reading it. A file that was decoded as UTF-8 or UTF-16, for example, is stored in
			// the default encoding. The bool from the write is not checked, and the text is
			// returned in either case.
			TryStoreValue(path, text, GetDefaultEncoding());
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveConstant(int token)
		{
			return global::Resources.ResourceLookup.GetString(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedString(object path, object encoding)
		{
			return ValueComparison.TextFileHelper.ReadTextFileWithEncoding(path, encoding);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingByName(object name)
		{
			// Encoding.GetEncoding throws ArgumentException when no encoding has the given name.
			return Encoding.GetEncoding((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryStoreValue(object path, object text, object encoding)
		{
			return ValueComparison.TextFileHelper.WriteTextWithEncoding(path, text, encoding);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfSubstring(object text, object value)
		{
			// Returns -1 when the value does not occur. This overload compares using the current
			// culture.
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WrapValue(object pattern)
		{
			return FileUtilities.FileTools.ParseSearchPattern(pattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			// ToLower uses the current culture, so the result can differ between locales.
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			// This EndsWith overload is case-sensitive and culture-sensitive.
			return ((string)text).EndsWith((string)suffix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetFileWriteTime(object path)
		{
			// For a file that does not exist, File.GetLastWriteTime returns a fixed earliest
			// file-time value instead of throwing. IsLaterThan therefore treats a missing file as
			// older than any existing one.
			return File.GetLastWriteTime((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLaterThan(DateTime first, DateTime second)
		{
			// The comparison is strict, so equal times give false. DateTime comparison looks only
			// at ticks and ignores Kind.
			return first > second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object path, object encoding)
		{
			return CsvImport.CsvTableLoader.ReadDelimitedTable(path, encoding);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object collection)
		{
			// The DataRowCollection from GetRows can be passed here because it derives from
			// InternalDataCollectionBase.
			return ((InternalDataCollectionBase)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object path, object configuration)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(path, configuration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object model)
		{
			// Calls the SolidWorks IModelDoc2.GetType, which returns the document type as an int,
			// not object.GetType.
			return ((IModelDoc2)model).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Type ToType(RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags flags, System.Type type, System.Type context)
		{
			// Returns a CallSiteBinder for a dynamic conversion to type, resolved with context as
			// the accessing type.
			return Binder.Convert(flags, type, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object first, object second)
		{
			// string == compares by value ordinally and is true for two nulls. A non-string
			// argument makes the cast throw InvalidCastException.
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAnnotationType(object annotation)
		{
			// Reads the table kind from the SolidWorks table annotation as an int.
			return ((ITableAnnotation)annotation).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object target)
		{
			ShellHelpers.ProcessLauncher.AddEntry(target);
		}
	}
}

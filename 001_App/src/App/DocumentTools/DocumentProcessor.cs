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

		/// <summary>
		/// Reads path by trying encodings in a fixed order, replaces one fragment, writes the
		/// result back over the same file and returns it.
		/// </summary>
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
			// Every occurrence is replaced, on every call.
			text = (string)ReplaceText(text, ResolveConstant(475472), ResolveConstant(445450));
			// The file is always rewritten in the default encoding, whichever encoding read it, so
			// a file decoded as UTF-8 or UTF-16 is saved in a different encoding. The write result
			// is ignored, so the text is returned even if the save fails.
			TryStoreValue(path, text, GetDefaultEncoding());
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveConstant(int token)
		{
			return global::Resources.ResourceLookup.AKyLaFQkogw(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedString(object object_0, object object_1)
		{
			return ValueComparison.TextFileHelper.ReadTextFileWithEncoding(object_0, object_1);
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
		internal static object GetEncodingByName(object object_0)
		{
			return Encoding.GetEncoding((string)object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object object_0, object object_1, object object_2)
		{
			return ((string)object_0).Replace((string)object_1, (string)object_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryStoreValue(object object_0, object object_1, object object_2)
		{
			return ValueComparison.TextFileHelper.WriteTextWithEncoding(object_0, object_1, object_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfSubstring(object object_0, object object_1)
		{
			// Culture-sensitive search. Returns -1 when the fragment is absent and 0 for an empty
			// fragment.
			return ((string)object_0).IndexOf((string)object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object object_0)
		{
			return ((string)object_0).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WrapValue(object object_0)
		{
			return FileUtilities.FileTools.ParseSearchPattern(object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object object_0)
		{
			// Lower-cases using the current culture.
			return ((string)object_0).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object object_0, object object_1)
		{
			return ((string)object_0).EndsWith((string)object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object object_0, object object_1, object object_2, object object_3)
		{
			return string.Concat((string)object_0, (string)object_1, (string)object_2, (string)object_3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object object_0)
		{
			return File.Exists((string)object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetFileWriteTime(object object_0)
		{
			return File.GetLastWriteTime((string)object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLaterThan(DateTime object_0, DateTime object_1)
		{
			// Strictly later: equal timestamps give false.
			return object_0 > object_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object object_0, object object_1)
		{
			return CsvImport.CsvTableLoader.ReadDelimitedTable(object_0, object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object object_0)
		{
			return ((DataTable)object_0).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object object_0)
		{
			// Works for both DataRowCollection and DataColumnCollection, since both derive from
			// InternalDataCollectionBase.
			return ((InternalDataCollectionBase)object_0).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object object_0, object object_1)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(object_0, object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object object_0)
		{
			return ((IModelDoc2)object_0).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Type ToType(RuntimeTypeHandle runtimeTypeHandle_0)
		{
			return System.Type.GetTypeFromHandle(runtimeTypeHandle_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags cSharpBinderFlags_0, System.Type type_0, System.Type type_1)
		{
			return Binder.Convert(cSharpBinderFlags_0, type_0, type_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object object_0, object object_1)
		{
			// Compares the strings ordinally by value. Two nulls are equal.
			return (string)object_0 == (string)object_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAnnotationType(object object_0)
		{
			return ((ITableAnnotation)object_0).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object object_0, object object_1, object object_2)
		{
			return string.Concat((string)object_0, (string)object_1, (string)object_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object object_0)
		{
			ShellHelpers.ProcessLauncher.ah0QZN8vBkQ(object_0);
		}
	}
}

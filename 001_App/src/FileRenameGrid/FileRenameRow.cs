/*
 * Wraps one DataGridView row and reads and writes its cells by column name, with each column name
 * fetched from resources through LookupText. The first constructor takes the kind from the number
 * already in the caption cell, then builds a PathResolver from the fullpath and newName cells. The
 * second parses an entry string, derives the kind from it, and fills the caption, path and name
 * cells before building the resolver. Row, Kind and RenameOperation are the shared state. Every
 * cell accessor goes through Row, so Row must be set before any of them runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace FileRenameGrid
{
	internal partial class FileRenameRow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileRenameRow(System.Windows.Forms.DataGridViewRow c)
		{
			Initialize();
			resourceValue = LookupText(133104);
			Row = c;
			// The caption cell holds the kind as decimal text. If it is empty, Kind keeps its
			// default of 0, and then every IsMode predicate returns false.
			string d = Caption();
			if (TextLength(d) > 0)
			{
				// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
				// outside -32768..32767. The short result is widened into the int field.
				Kind = ParseKind(d);
			}
			// The resolver takes the current cell values, so it must come after Row is assigned.
			RenameOperation = new DataPaths.PathResolver(fullpath, newName, Kind);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileRenameRow(System.Windows.Forms.DataGridViewRow c, string d)
		{
			Initialize();
			resourceValue = LookupText(133104);
			Row = c;
			// Row is assigned first because ParseRenameEntry writes cells through it.
			ParseRenameEntry(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ParseRenameEntry(string c)
		{
			// d[1] is used below, so the parsed array needs at least two elements, otherwise
			// IndexOutOfRangeException is thrown.
			string[] d = (string[])ConvertToArray(c);
			// The category comes from the whole entry string c, not from the split parts.
			Kind = ParseKindCode(c);
			// This writes Kind back as text, so Kind 2 is stored as "2", which the first
			// constructor's ParseKind reads back as 2.
			Caption(Kind.ToString());
			fullpath = c;
			// Both name cells start equal to d[1], so a freshly parsed row has no pending rename
			// until newName is edited.
			oldName = (newName = d[1]);
			// The resolver gets the raw entry string c as its path, the same value just written
			// into fullpath.
			RenameOperation = new DataPaths.PathResolver(c, d[1], Kind);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal System.Windows.Forms.DataGridViewCell ThumbnailCell()
		{
			// This uses the same resource key as the IMG setter, so IMG writes into the cell
			// returned here.
			return (System.Windows.Forms.DataGridViewCell)GetCellByName(GetCells(Row), LookupText(133190));
		}

		internal System.Drawing.Image colIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCellValue(GetCellByName(GetCells(Row), LookupText(311412)), value);
			}
		}

		internal System.Drawing.Image col2D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCellValue(GetCellByName(GetCells(Row), LookupText(311424)), value);
			}
		}

		internal System.Drawing.Image IMG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCellValue(GetCellByName(GetCells(Row), LookupText(133190)), value);
			}
		}

		/// <summary>
		/// Reads go through FormatCellValue and writes through SetValue, both in GridHelper,
		/// instead of touching the cell Value directly as the image setters do.
		/// </summary>
		internal string oldName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)FormatCellValue(GetCellByName(GetCells(Row), LookupText(133200)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(GetCellByName(GetCells(Row), LookupText(133200)), value);
			}
		}

		internal string newName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)FormatCellValue(GetCellByName(GetCells(Row), LookupText(133144)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(GetCellByName(GetCells(Row), LookupText(133144)), value);
			}
		}

		/// <summary>
		/// This uses the same key as newName, so it returns the cell that property reads and
		/// writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal System.Windows.Forms.DataGridViewCell NewNameCell()
		{
			return (System.Windows.Forms.DataGridViewCell)GetCellByName(GetCells(Row), LookupText(133144));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string SecondaryText()
		{
			return (string)FormatCellValue(GetCellByName(GetCells(Row), LookupText(133162)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SecondaryText(string c)
		{
			SetValue(GetCellByName(GetCells(Row), LookupText(133162)), c);
		}

		internal string fullpath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)FormatCellValue(GetCellByName(GetCells(Row), LookupText(4116)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(GetCellByName(GetCells(Row), LookupText(4116)), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Remark(string c)
		{
			SetValue(GetCellByName(GetCells(Row), LookupText(133178)), c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string Caption()
		{
			return (string)FormatCellValue(GetCellByName(GetCells(Row), LookupText(133132)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Caption(string c)
		{
			SetValue(GetCellByName(GetCells(Row), LookupText(133132)), c);
		}

		/// <summary>
		/// Kind only holds what ParseKind or ParseKindCode produced. The predicates below check the
		/// values 1, 2 and 3 alone or in pairs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsModeOne()
		{
			return Kind == 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsModeTwo()
		{
			return Kind == 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsModeThree()
		{
			return Kind == 3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsModeOneOrTwo()
		{
			return Kind == 1 || Kind == 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsModeTwoOrThree()
		{
			return Kind == 2 || Kind == 3;
		}

		/// <summary>
		/// The CLR runs this once, before the first instance or static member is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FileRenameRow()
		{
			InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupText(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int TextLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseKind(object c)
		{
			return System.Convert.ToInt16((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToArray(object c)
		{
			return FileUtilities.FileTools.ParseSearchPattern(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseKindCode(object c)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCells(object c)
		{
			return ((System.Windows.Forms.DataGridViewRow)c).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object c, object d)
		{
			// The DataGridViewCellCollection string indexer throws ArgumentException when no
			// column has that name.
			return ((System.Windows.Forms.DataGridViewCellCollection)c)[(string)d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object c, object d)
		{
			((System.Windows.Forms.DataGridViewCell)c).Value = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatCellValue(object c)
		{
			return App.GridHelpers.GridHelper.FormatCellValue(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SetValue(object c, object d)
		{
			return App.GridHelpers.GridHelper.EyskfaKdD5(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			// The == operator compares string content ordinally, and two nulls count as equal.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			Startup5.StaticInitializer.Initialize();
		}

		private object resourceValue;

		/// <summary>
		/// Row is typed as object, and GetCells casts it to DataGridViewRow, so a value of any
		/// other type makes every accessor throw InvalidCastException.
		/// </summary>
		internal object Row;

		internal object RenameOperation;

		internal int Kind;
	}
}

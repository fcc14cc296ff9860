/*
 * Provides static helpers that read and rewrite the lines of a WinForms TextBox: finding and
 * selecting the caret's line, swapping it with a neighbour, removing, appending, merging,
 * numbering and filtering lines, and turning dropped file paths into lines. Each edit reads the
 * whole Lines array, builds a new array or list, and assigns it back to Lines. FilterLines is the
 * shared path for InsertLine, InsertLines and the drag-and-drop handlers. The many one-line
 * NoInlining wrappers cast plain object arguments to WinForms or string types and forward a single
 * call, so a wrong argument type fails with an InvalidCastException inside the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;

namespace App.TextBoxTools
{
    /// <summary>
    /// Stateless collection of static methods; no field is shared, so every method works only on
    /// the TextBox and values passed to it.
    /// </summary>
    class TextBoxLines
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int c)
		{
			// Resource strings are fetched by numeric id; the methods below use the returned
			// object as a string prefix or message without checking it.
			return global::Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			// Casting to Exception throws if the argument is not one, so callers must pass the
			// caught exception object itself.
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowMessage(object c)
		{
			ErrorReporting.ErrorLogger.ShowMessage(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLines(object c, object d)
		{
			((TextBoxBase)c).Lines = (String[])d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineStartIndex(object c, int d)
		{
			return ((TextBoxBase)c).GetFirstCharIndexFromLine(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			return ((String)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object c)
		{
			return ((String)c).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object c, object d)
		{
			// Uses string equality, so the comparison is ordinal and case-sensitive and two nulls
			// count as equal.
			return (String)c == (String)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToArray2(object c)
		{
			return ((List<String>)c).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowError(object c)
		{
			ErrorReporting.ErrorLogger.ShowError(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			return ((String)c).StartsWith((String)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemValue(object c)
		{
			// Key extraction used by FilterLines; an empty result there makes FilterLines skip the
			// line.
			return FileUtilities.FileTools.GetTrailingName(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (String)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ValueComparison.TextFileHelper.RemoveAfterSuffix(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat((String)c, (String)d, (String)e, (String)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object c, bool d)
		{
			((Control)c).AllowDrop = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object c)
		{
			return ((Control)c).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreNotEqual(object c, object d)
		{
			return (String)c != (String)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetName(object c)
		{
			return ((Control)c).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveDragDropHandler(object c, object d)
		{
			((Control)c).DragDrop -= (DragEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveDragEnterHandler(object c, object d)
		{
			((Control)c).DragEnter -= (DragEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragDropHandler(object c, object d)
		{
			((Control)c).DragDrop += (DragEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragEnterHandler(object c, object d)
		{
			((Control)c).DragEnter += (DragEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object c)
		{
			return ((DragEventArgs)c).Data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasDataFormat(object c, object d, bool e)
		{
			// The boolean is passed straight to GetDataPresent as its autoConvert flag.
			return ((IDataObject)c).GetDataPresent((String)d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object c, DragDropEffects d)
		{
			((DragEventArgs)c).Effect = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCursor(object c, object d)
		{
			((Control)c).Cursor = (Cursor)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragDataObject(object c, object d)
		{
			// Returns whatever GetData gives for the format name; OnDragDrop casts the FileDrop
			// result to a string array.
			return ((IDataObject)c).GetData((String)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return System.IO.File.Exists((String)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsMultiline(object c)
		{
			return ((TextBoxBase)c).Multiline;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			return ((String)c).IndexOf((String)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object c)
		{
			return ((List<String>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object c)
		{
			return ((Control)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object c)
		{
			return ((String)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentLineStart(object c)
		{
			return ((TextBoxBase)c).GetFirstCharIndexOfCurrentLine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineFromIndex(object c, int d)
		{
			return ((TextBoxBase)c).GetLineFromCharIndex(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLines(object c)
		{
			return ((TextBoxBase)c).Lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectRange(object c, int d, int e)
		{
			((TextBoxBase)c).Select(d, e);
		}

				/// <summary>
				/// GetFirstCharIndexOfCurrentLine works on display lines, so with word wrap it can
				/// point inside a logical line; GetLogicalLineIndex maps it to the right Lines
				/// index. Example: text "ab\r\ncd" with the caret in "cd" gives index 4, one '\n'
				/// before it, so Lines[1] = "cd" is returned.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetCurrentLine(ref TextBox c)
		{
			string s = "";
			// Kiểm tra nếu độ dài tối thiểu của TextBox là 1
			// Nếu TextBox trống, trả về giá trị rỗng
			if (c.Text.Length <= 0)
			{
				return "";
			}

			// Lấy vị trí ký tự đầu tiên của dòng hiện tại
			int firstIndex = c.GetFirstCharIndexOfCurrentLine();

			// Lấy số thứ tự của dòng hiện tại
			int currentLine = GetLogicalLineIndex(c, firstIndex);

			// Lấy giá trị của dòng hiện tại
			s = c.Lines[currentLine];

			// Trả về giá trị của dòng hiện tại sau cùng
			return s;
		}

		// logical line (Lines index) holding the given character index, ignoring word wrap
		private static int GetLogicalLineIndex(TextBox c, int index)
		{
			// Counts newline characters before the index, so "a\r\nb\r\nc" with index 6 gives 2,
			// the third line.
			return c.Text.Substring(0, index).Count(ch => ch == '\n');
		}
        
        // get list of lines selected or not select

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> GetTextLines(ref TextBox c /* TextBox object*/, bool p /* if check selected'*/)
		{
			String temp = "";

			// A null TextBox leaves temp empty, so the empty string is still split and a list is
			// returned rather than null.
			if (c != null)
			{
				// When p is true only the selected text is split, so lines partly covered by the
				// selection come back partly.
				if (p)
				{
					temp = c.SelectedText;
				}
				else
				{
					temp = c.Text;
				}
			}

			// Splits on Environment.NewLine, matching the separator the Lines setter writes.
			return App.Text.StringListUtil.SplitToList(temp, Environment.NewLine, false);
		}

		// select current line

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectCurrentLine(ref TextBox c)
		{
			if (c.Text.Length <= 0)
			{
				return;
			}

			try
			{
				// mark position cursor 
				int firstIndex = c.GetFirstCharIndexOfCurrentLine();
				// get position current line 
				int currentLine = GetLogicalLineIndex(c, firstIndex);
				// get string
				String result = c.Lines[currentLine];
				// select current line 
				c.Select(firstIndex == 0 ? 0 : c.Text.LastIndexOf('\n', firstIndex - 1) + 1, result.Length);
			}
			catch (Exception er)
			{
				// Any failure (for example an index from an odd caret position) is reported to the
				// user rather than thrown.
				ShowMessage(LookupString(389814) + er.Message);
			}
		}

		// move up current line

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveLineUp(ref TextBox c)
		{
			Int32 firstIndex = Int32.Parse(0.ToString());
			Int32 currentLine = Int32.Parse(0.ToString());
			String[] oldLines = null;
			String s = "";

			firstIndex = c.GetFirstCharIndexOfCurrentLine();
			currentLine = GetLogicalLineIndex(c, firstIndex);

			// The first line has nothing above it, so the text stays unchanged.
			if (currentLine == 0)
			{
				return;
			}

			// Lines returns an array, and the swap is written back through the setter so the
			// control is updated.
			oldLines = c.Lines;
			s = oldLines[currentLine - 1];
			oldLines[currentLine - 1] = oldLines[currentLine];
			oldLines[currentLine] = s;
			c.Lines = oldLines;
			// The start sums each earlier line plus a newline. Example: ["a","bb","c"] with the
			// caret on "c" becomes ["a","c","bb"]; the start is 1+2 = 3 and the length 1, so the
			// moved "c" stays selected.
			c.Select(oldLines.Take(currentLine - 1).Sum(l => l.Length + Environment.NewLine.Length), oldLines[currentLine - 1].Length);
		}

		// move down current line

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveLineDown(ref TextBox c)
		{
			Int32 firstIndex = Int32.Parse(0.ToString());
			Int32 currentLine = Int32.Parse(0.ToString());
			String[] oldLines = null;
			String s = "";

			firstIndex = c.GetFirstCharIndexOfCurrentLine();
			currentLine = GetLogicalLineIndex(c, firstIndex);
			oldLines = c.Lines;
			// The last line has nothing below it, so the method stops there.
			if (currentLine >= (oldLines.Length - 1))
			{
				return;
			}

			s = oldLines[currentLine + 1];
			oldLines[currentLine + 1] = oldLines[currentLine];
			oldLines[currentLine] = s;
			c.Lines = oldLines;
			// Example: ["a","bb","c"] with the caret on "a" becomes ["bb","a","c"]; the start is
			// 2+2 = 4 and the length 1, so "a" stays selected on its new line.
			c.Select(oldLines.Take(currentLine + 1).Sum(l => l.Length + Environment.NewLine.Length), oldLines[currentLine + 1].Length);
		}

		// remove line from text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveLine(ref TextBox c, Object text)
		{
			var s = "";

			try
			{
				// Tạo một danh sách mới để chứa các dòng

				List<string> lines = new List<string>();

				// Lặp qua các dòng trong TextBox

				foreach (string line in c.Lines)
				{
					s = line;

					// The match ignores case and surrounding whitespace, and every matching line
					// is dropped, not just the first. A non-string text fails the cast and is
					// reported through the catch.
					if (s.ToLower().Trim() == ((String)text).ToLower().Trim())
					{
						continue;
					}

					// Thêm dòng vào danh sách

					lines.Add(s);
				}

				// Cập nhật TextBox
				c.Lines = lines.ToArray();
			}
			catch (Exception er)
			{
				ShowError(LookupString(389828) + er.Message);
			}
		}

		// remove list of lines from text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveLines(ref TextBox c, List<string> list)
		{
			try
			{
				// Each call rewrites the whole Lines array, so removing n values rewrites the
				// control n times; errors inside RemoveLine are already caught there.
				foreach (var s in list)
				{
					RemoveLine(ref c, s);
				}
			}
			catch (Exception er)
			{
				ErrorReporting.ErrorLogger.ShowError(global::Resources.ResourceLookup.GetString(389866) + er.Message);
			}
		}

		// add item to text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertLine(object c /* object add*/, ref TextBox ctr/* control input*/, object tag)
		{
			String[] lines = null;

			// FilterLines casts its argument to string[], so the single value is wrapped in a
			// one-element array.
			lines = new String[1];
			lines[0] = (String)c;
			FilterLines(lines, ref ctr, tag);
		}

		// add list item to text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertLines(List<string> str_list, ref TextBox ctr/* control input*/, object tag)
		{
			// A null or empty list or a null TextBox is a silent no-op.
			if (str_list != null)
			{
				if (str_list.Count > 0)
				{
					if (ctr != null)
					{
						FilterLines(str_list.ToArray(), ref ctr, tag);
					}
				}
			}
		}

		// add item to text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLine(ref TextBox ctr/* control input*/, Object line, bool allowDublicated)
		{
			// An empty box gets the value as its whole Text, so no blank first line is kept in
			// front of it.
			if (ctr.Text.Length == 0)
			{
				ctr.Text = (String)line;
				return;
			}

			List<string> list = new List<string>();
			list.AddRange(ctr.Lines);

			// The duplicate check is exact and case-sensitive; "A" and "a" both get added.
			if (allowDublicated == true || !list.Contains((string)line))
			{
				list.Add((string)line);
				ctr.Lines = list.ToArray();
			}
		}

		// add multi array item to text box

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MergeLines(ref TextBox c /* text box */, List<string> lines /* add items */, bool allowDublicated/* dublicated */)
		{
			if (lines == null)
			{
				return;
			}
			if (c == null)
			{
				return;
			}

			// Lines already in the box are kept as they are, including any duplicates among them.
			List<string> oldLines = new List<string>();
			oldLines.AddRange(c.Lines);
			if (allowDublicated == true)
			{
				oldLines.AddRange(lines);
			}
			else
			{
				// Because oldLines grows inside the loop, repeats within the incoming list are
				// also dropped, not only those already in the box.
				foreach (String s in lines)
				{
					if (!oldLines.Contains(s))
					{
						oldLines.Add(s);
					}
				}
			}
			c.Lines = oldLines.ToArray();
		}
        
        // add item to text box, not item is dublicated

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FilterLines(Object lines, ref TextBox ctr/* control input*/, Object tag)
		{
			try
			{
				List<string> list = new List<string>();
				String temp = "";
				Boolean next = false;
				List<string> olds = new List<string>();

				// Existing lines are rebuilt without blank lines and without lines that start with
				// one resource prefix, so every call can also shrink the box.
				if (ctr.Lines.Length > 0)
				{
					for (Int32 l = 0; l < ctr.Lines.Length; l++)
					{
						String s = ctr.Lines[l];

						if (s.Length == 0)
						{
							continue;
						}
						if (s.StartsWith((String)LookupString(95704)))
						{
							continue;
						}

						list.Add(s);
					}
				}

				// An empty tag is replaced by a default resource value before parsing; a null tag
				// passes the cast and is not replaced.
				if ((String)tag == "")
				{
					tag = LookupString(19698);
				}

				next = false;
				// ParseTags returns the allowed keys and sets next; when next is true the key
				// filter below is skipped entirely.
				olds = TextUtilities.TagParser.ParseTags(tag, ref next);

				for (Int32 l = 0; l < ((String[])lines).Length; l++)
				{
					temp = ((String[])lines)[l];

					// New lines that start with this prefix are never added.
					if (temp.StartsWith((String)LookupString(95686)))
					{
						continue;
					}

					String key = "";

					key = (String)GetItemValue(temp);

					if (key.Length == 0)
					{
						continue;
					}
					if (next == false)
					{
						// Keys are lowercased before lookup, so the parsed key list is matched
						// against lowercase keys.
						if (!olds.Contains(key.ToLower()))
						{
							continue;
						}
					}
					// Duplicate check is exact and case-sensitive against lines kept so far, so
					// repeats in the incoming array are also dropped.
					if (list.Contains(temp))
					{
						continue;
					}

					list.Add(temp);
				}

				ctr.Lines = list.ToArray();
			}
			catch (Exception er)
			{
				// Any exception, including a non-array lines argument, is shown to the user and
				// the box is left as it was.
				ShowError(LookupString(389904) + er.Message);
			}
		}
        
        // number lines at the beginning

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RenumberLines(ref TextBox c)
		{
			Int32 sr = 1;
			List<string> items = new List<string>();

			foreach (object item in c.Lines)
			{
				String a = "";

				// Each line first goes through ReplaceText with the two resource strings before it
				// is given a new prefix.
				a = (String)ReplaceText(item, LookupString(3132), LookupString(3138));

				// Only non-blank lines are numbered and only they advance sr, so "x", "", "y"
				// receive numbers 1 and 2 and the blank line stays as it is.
				if (a.Trim().Length > 0)
				{
					a = (String)LookupString(3132) + sr.ToString() + (String)LookupString(3138) + a;
					sr++;
				}

				items.Add(a);
			}

			c.Lines = items.ToArray();
		}

		// remove line numbers at the beginning

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReplaceInLines(ref TextBox c)
		{
			List<string> items = new List<string>();

			foreach (object item in c.Lines)
			{
				String a = "";

				a = item.ToString();
				// Applies the same ReplaceText call that RenumberLines makes before it prefixes a
				// line, but adds no new number.
				a = (String)ReplaceText(a, LookupString(3132), LookupString(3138));
				items.Add(a);
			}

			c.Lines = items.ToArray();
		}
        
        // method to support [drag] [drop]
        // controls

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnDragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; other data leaves Effect unchanged and the cursor as
			// it is.
			if (false == e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				return;
			}

			// The hand cursor is set on the parent form; OnDragDrop puts back the default cursor.
			e.Effect = DragDropEffects.All;
			(sender as Control).FindForm().Cursor = Cursors.Hand;
		}

		// drop from drag

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnDragDrop(object sender, DragEventArgs e)
		{
			TextBox ctr = sender as TextBox;
			String[] files = null;
			String id = "";

			// The cursor is reset before the paths are handled, so it is restored even if adding
			// them fails later.
			ctr.FindForm().Cursor = Cursors.Default;

			files = (String[])e.Data.GetData(DataFormats.FileDrop);

			// The control's Tag becomes the filter tag for FilterLines; with no Tag an empty
			// string is used, which FilterLines replaces with its default.
			if (ctr.Tag != null)
			{
				id = ctr.Tag.ToString();
			}
			else
			{
				id = "";
			}

			AddDroppedItems(ref ctr, id, files);
		}
        
        // drag from file 

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddDroppedItems(ref TextBox c/* control*/, Object tag/* tag */, Object dragItems/* dropped paths */)
		{
			List<string> list = new List<string>();
			String[] items_to_add = null;
			var item_s = "";

			items_to_add = (String[])dragItems;

			for (Int32 i = 0; i < items_to_add.Length; i++)
			{
				item_s = items_to_add[i];

				// Existing files are collected and added together after the loop, so their lines
				// come after any lines added for directories.
				if (System.IO.File.Exists(item_s))
				{
					list.Add(item_s);
					continue;
				}

				// On a single-line box with no tag, a non-file path replaces the whole Text; with
				// several such paths the last one wins.
				if (((String)tag).Length == 0 && c.Multiline == false)
				{
					c.Text = item_s;
					continue;
				}

				// A tag containing this resource string also makes the path replace the Text
				// instead of being expanded.
				if (((String)tag).IndexOf((String)LookupString(389922)) != -1)
				{
					c.Text = item_s;
					continue;
				}

				// Anything else is listed with FileTools.ListFiles, and the result is filtered and
				// added right away, once for each path.
				List<string> olds = FileUtilities.FileTools.ListFiles(item_s, false, "");
				FilterLines(olds.ToArray(), ref c, tag);
			}

			// The collected file paths pass through FilterLines in one call, so tag filtering and
			// duplicate checks apply to them as well.
			if (list.Count > 0)
			{
				FilterLines(list.ToArray(), ref c, tag);
			}
		}
    }
}

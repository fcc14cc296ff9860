/*
 * Provides WinForms helpers for several tasks: picking one file with a dialog that remembers the
 * last folder, placing a popup beside an anchor control or inside the primary screen, moving,
 * copying, inserting, removing and reordering list box items, and finding the combo box item
 * numerically nearest a value. The public methods reach most framework members through small
 * static wrappers that take object and cast it, so a wrong argument type surfaces as an
 * InvalidCastException inside a wrapper. The only shared state is
 * Interop2.AppSettings.KY_LastSelPath, which the file dialog reads as its fallback starting folder
 * and rewrites after each confirmed pick.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace UiHelpers
{
	internal partial class ControlHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ShowOpenFileDialog(object title, object fileType, object filter, object initialDirectory)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Single selection keeps FileName to exactly one path, which the folder-saving step
			// below relies on.
			SetMultiselect(dialog, false);
			SetDialogTitle(dialog, title);
			// Any failure while choosing the start folder is swallowed, so a null initialDirectory
			// (whose length lookup throws) or an unusable path just leaves the dialog on its
			// default folder.
			try {
				if (GetStringLength(initialDirectory) > 0) {
					SetInitialDirectory(dialog, initialDirectory);
				} else {
					SetInitialDirectory(dialog, GetLastSelectedPath());
				}
			} catch {
			}

			// Filter precedence is an explicit filter, then one built from fileType, then a
			// localized default. Both arguments must be non-null strings here, because these
			// length checks run outside any try.
			if (GetStringLength(filter) > 0) {
				SetFilter(dialog, filter);
			} else if (GetStringLength(fileType) > 0) {
				// The six pieces alternate the caller's fileType with localized fragments and are
				// joined in this order into one filter string.
				string[] parts = new string[6];
				parts[0] = (string)fileType;
				parts[1] = (string)LoadString(144754);
				parts[2] = (string)fileType;
				parts[3] = (string)LoadString(89230);
				parts[4] = (string)fileType;
				parts[5] = (string)LoadString(89240);
				SetFilter(dialog, ConcatStrings(parts));
			} else {
				SetFilter(dialog, LoadString(144762));
			}

			// Cancel returns an empty string and leaves the remembered folder unchanged.
			if (ShowCommonDialog(dialog) != DialogResult.OK) {
				return "";
			}

			// Keeps only the folder part of the chosen path: for "C:\data\a.txt" the last
			// backslash is at 7, and Remove(7) leaves "C:\data". With no backslash, Remove(-1)
			// throws and the catch keeps the old setting.
			try {
				SetLastSelectedPath(TrimFromIndex(GetFileName(dialog), FindLastIndexOfChar(GetFileName(dialog), '\\')));
			} catch {
			}

			return (string)GetFileName(dialog);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string PickFileName(object title, object fileType, object filter)
		{
			// The empty initialDirectory makes the dialog fall back to the remembered folder.
			return (string)ShowOpenFileDialogCore(title, fileType, filter, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AlignPopupToControl(object popup, object anchor)
		{
			// The working area is the primary screen without areas such as the taskbar, and it
			// bounds both the side test and the final clamp.
			Rectangle widthArea = GetWorkingArea(GetPrimaryScreen());
			int screenWidth = widthArea.Width;
			Rectangle heightArea = GetWorkingArea(GetPrimaryScreen());
			int screenHeight = heightArea.Height;

			if (anchor != null) {
				// Free room on each side is measured from the anchor's edges, and only the roomier
				// side is tried, with ties going right. Example: width 1920, anchor left 1500 and
				// width 300 give right 120 and left 1500, so a 400-wide popup goes to left 1100,
				// top-aligned with the anchor.
				int spaceLeft = GetLeft(anchor);
				int spaceRight = screenWidth - GetLeft(anchor) - GetWidth(anchor);
				if (spaceRight >= spaceLeft) {
					if (spaceRight >= GetWidth(popup)) {
						SetTop(popup, GetTop(anchor));
						// The right-side placement leaves a 3-pixel gap; the left-side one sits
						// flush against the anchor.
						SetLeft(popup, GetLeft(anchor) + GetWidth(anchor) + 3);
						return;
					}
				} else if (spaceLeft >= GetWidth(popup)) {
					SetTop(popup, GetTop(anchor));
					SetLeft(popup, GetLeft(anchor) - GetWidth(popup));
					return;
				}
			}

			// Fallback when there is no anchor or the roomier side is too narrow: the popup keeps
			// its own position, clamped to at least 0 and at most width-100 and height-200. For
			// example, top 1000 on a 1080-high area becomes 880.
			SetLeft(popup, Maximum(0, GetLeft(popup)));
			SetTop(popup, Maximum(0, GetTop(popup)));
			SetLeft(popup, Minimum(GetLeft(popup), screenWidth - 100));
			SetTop(popup, Minimum(GetTop(popup), screenHeight - 200));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveSelectedItemToOtherList(ListBox source, ListBox target)
		{
			// Nothing happens without a selection, and the target receives the item's ToString
			// text, not the original object.
			int index = GetSelectedIndex(source);
			if (index < 0) {
				return;
			}

			string text = GetItemAt(GetItems(source), index).ToString();
			RemoveItemAt(GetItems(source), index);
			// Reselects the same index only when more than index+1 items remain. Removing index 2
			// of 5 leaves 4 > 3 and selects the former next item, but removing index 3 of 5 leaves
			// 4 > 4 false, and no selection is set.
			if (GetItemCount(GetItems(source)) > index + 1) {
				SetSelectedIndex(source, index);
			}

			AddItem(GetItems(target), text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CopyMatchingItems(ListBox source, ListBox target, bool allowDuplicates, bool removeFromSource)
		{
			int index = GetSelectedIndex(source);
			if (index < 0) {
				return;
			}

			string text = GetItemAt(GetItems(source), index).ToString();
			// After removal the selection moves to the item that took its place, or back one if
			// the last item went. With 3 items and index 2, the count becomes 2 ≤ 2 and index 1 is
			// selected; removing the only item sets -1, which clears the selection.
			if (removeFromSource) {
				RemoveItemAt(GetItems(source), index);
				if (GetItemCount(GetItems(source)) <= index) {
					SetSelectedIndex(source, index - 1);
				} else {
					SetSelectedIndex(source, index);
				}
			}

			// The duplicate test compares ToString text with ordinal, case-sensitive equality.
			// Removal above has already happened, so a rejected duplicate still leaves the source.
			if (!allowDuplicates) {
				for (int i = 0; i < GetItemCount(GetItems(target)); i++) {
					string existing = GetItemAt(GetItems(target), i).ToString();
					if (AreStringsEqual(existing, text)) {
						return;
					}
				}
			}

			AddItem(GetItems(target), text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InsertUniqueItem(ListBox list, string text, bool allowDuplicates, int position)
		{
			// Same duplicate rule as the copy helper: an existing equal text makes the call a
			// no-op.
			if (!allowDuplicates) {
				for (int index = 0; index < GetItemCount(GetItems(list)); index++) {
					string existing = GetItemAt(GetItems(list), index).ToString();
					if (AreStringsEqual(existing, text)) {
						return;
					}
				}
			}

			// Position -1 appends. Positions at or past the count are clamped to count-1, so the
			// text goes before the last item: with 3 items, position 5 becomes 2, and an empty
			// list gives 0. Other negative positions reach Insert, which throws.
			if (position != -1) {
				if (GetItemCount(GetItems(list)) <= position) {
					position = Maximum(0, GetItemCount(GetItems(list)) - 1);
				}

				InsertItemAt(GetItems(list), position, text);
			} else {
				AddItem(GetItems(list), text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveItemsByText(ListBox list, string text)
		{
			// First tries the collection's own Contains and Remove, which use object equality and
			// drop the first match. If no element equals the string, the loop compares ToString
			// text from the end and removes only the last match, so one item at most is removed
			// per call.
			if (ContainsItem(GetItems(list), text)) {
				RemoveItem(GetItems(list), text);
				return;
			}

			for (int index = GetItemCount(GetItems(list)) - 1; index >= 0; index--) {
				if (AreStringsEqual(GetItemAt(GetItems(list), index).ToString(), text)) {
					RemoveItemAt(GetItems(list), index);
					return;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveSelectedItems(ListBox list, bool moveUp)
		{
			// A move is a remove followed by a reinsert at the neighbouring index, then a
			// reselect. Example: moving index 2 down in 5 items reinserts at 3. The first and last
			// items cannot move past the ends, and the moved item comes back as its text.
			int index = GetSelectedIndex(list);
			if (index < 0) {
				return;
			}

			string text = GetItemAt(GetItems(list), index).ToString();
			if (moveUp) {
				if (index == 0) {
					return;
				}

				RemoveItemAt(GetItems(list), index);
				index--;
			} else {
				if (index == GetItemCount(GetItems(list)) - 1) {
					return;
				}

				RemoveItemAt(GetItems(list), index);
				index++;
			}

			InsertItemAt(GetItems(list), index, text);
			SetSelectedIndex(list, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int RemoveItemsAndGetIndex(ListBox list, bool moveUp)
		{
			// Same move as MoveSelectedItems but without setting the selection. It returns the
			// item's new index, -1 when nothing is selected, or the unchanged index at either end.
			int index = GetSelectedIndex(list);
			if (index < 0) {
				return -1;
			}

			string text = GetItemAt(GetItems(list), index).ToString();
			if (moveUp) {
				if (index == 0) {
					return 0;
				}

				RemoveItemAt(GetItems(list), index);
				index--;
			} else {
				if (index == GetItemCount(GetItems(list)) - 1) {
					return index;
				}

				RemoveItemAt(GetItems(list), index);
				index++;
			}

			InsertItemAt(GetItems(list), index, text);
			return index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int FindClosestNumericItem(ComboBox combo, string value)
		{
			// The 1000 start threshold means items 1000 or more away are never chosen, and -1 is
			// returned. Ties keep the earlier item. Example: value "12" against "10", "15", "13"
			// gives 2, 3, 1 and returns 2.
			int closestIndex = -1;
			double smallestDifference = 1000.0;
			// value is parsed outside the loop's try, so an unparseable value throws to the
			// caller, while bad item texts are only skipped.
			double target = ParseDouble(value);
			for (int index = 0; index < GetComboItemCount(GetComboItems(combo)); index++) {
				try {
					string text = (string)TrimString(GetComboItemAt(GetComboItems(combo), index).ToString());
					if (GetStringLength(text) != 0) {
						double itemValue = ParseDouble(text);
						double difference = AbsoluteValue(target - itemValue);
						if (difference < smallestDifference) {
							smallestDifference = difference;
							closestIndex = index;
						}
					}
				} catch (Exception) {
				}
			}

			return closestIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ControlHelper()
		{
			// Each new instance runs this bootstrap call, separately from the type-wide one in the
			// static constructor.
			InitializeLibrary();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ControlHelper()
		{
			// Runs once before the type's first use, including before any static helper call.
			InitializeStaticState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object dialog, bool value)
		{
			((OpenFileDialog)dialog).Multiselect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object dialog, object title)
		{
			((FileDialog)dialog).Title = (string)title;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			// Throws for null, and for a non-string argument through the cast.
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object path)
		{
			((FileDialog)dialog).InitialDirectory = (string)path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath()
		{
			// This setting is shared state, read as the dialog's fallback start folder.
			return Interop2.AppSettings.KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadString(int id)
		{
			return Localization.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowCommonDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimFromIndex(object text, int startIndex)
		{
			// Keeps the characters before startIndex, and throws when startIndex is negative or
			// past the end.
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object path)
		{
			// Written only after a confirmed pick, with the folder part of the chosen path.
			Interop2.AppSettings.KY_LastSelPath = (string)path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ShowOpenFileDialogCore(object title, object fileType, object filter, object initialDirectory)
		{
			return ShowOpenFileDialog(title, fileType, filter, initialDirectory);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetWorkingArea(object screen)
		{
			return ((Screen)screen).WorkingArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLeft(object control)
		{
			return ((Control)control).Left;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWidth(object control)
		{
			return ((Control)control).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTop(object control)
		{
			return ((Control)control).Top;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTop(object control, int value)
		{
			((Control)control).Top = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeft(object control, int value)
		{
			((Control)control).Left = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int Maximum(int first, int second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int Minimum(int first, int second)
		{
			return Math.Min(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object control)
		{
			// ListControl covers both ListBox and ComboBox; -1 means no selection.
			return ((ListControl)control).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object list)
		{
			return ((ListBox)list).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object items, int index)
		{
			return ((ListBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveItemAt(object items, int index)
		{
			((ListBox.ObjectCollection)items).RemoveAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(object items)
		{
			return ((ListBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object control, int index)
		{
			((ListControl)control).SelectedIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddItem(object items, object item)
		{
			// Returns the index where the item was added.
			return ((ListBox.ObjectCollection)items).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Ordinal, case-sensitive comparison; two nulls count as equal.
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertItemAt(object items, int index, object item)
		{
			((ListBox.ObjectCollection)items).Insert(index, item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsItem(object items, object item)
		{
			return ((ListBox.ObjectCollection)items).Contains(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveItem(object items, object item)
		{
			((ListBox.ObjectCollection)items).Remove(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object combo)
		{
			return ((ComboBox)combo).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItemAt(object items, int index)
		{
			return ((ComboBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboItemCount(object items)
		{
			return ((ComboBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary()
		{
			Startup.Bootstrapper.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticState()
		{
			Diagnostics2.Bootstrapper.Initialize();
		}
	}
}

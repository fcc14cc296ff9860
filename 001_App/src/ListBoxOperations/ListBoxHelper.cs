/*
 * Manipulates the items of WinForms ListBox controls. It extracts item texts, moves or copies the
 * selected item between boxes, inserts without duplicates, removes items by text, shifts one or
 * several selected items up or down, deletes the selection, and fills a box from dropped paths or
 * folder listings. The instance methods take the boxes as arguments and keep no state of their
 * own. All work goes through the thin static helpers at the end, each of which casts an object
 * argument to a ListBox, ListControl, collection or string and forwards one call. Moved or
 * reinserted items are read back through ToString, so a non-string item becomes its text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ListBoxOperations {
    internal class ListBoxHelper {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> ExtractItemTexts(ref ListBox listBox, bool toUpper, bool toLower, bool includeEmpty) {
            // Builds a new list on each call, so changes to the result never touch the box. When
            // both toUpper and toLower are set, toUpper wins because it is tested first.
            List<string> texts = new List<string>();
            for(int i = 0; i < listBox.Items.Count; i++) {
                string text = listBox.Items[i].ToString();
                // Empty texts are dropped unless includeEmpty is set; whitespace-only texts are
                // not empty and are always kept.
                if(text.Length != 0 || includeEmpty) {
                    if(toUpper) {
                        texts.Add(text.ToUpper());
                    } else if(toLower) {
                        texts.Add(text.ToLower());
                    } else {
                        texts.Add(text);
                    }
                }
            }
            return texts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MoveSelectedItems(ListBox source, ListBox target) {
            // A negative index means nothing is selected, and the method then does nothing.
            int index = GetSelectedIndex(source);
            if(index < 0) {
                return;
            }
            // The text is captured before removal because the index no longer points at the item
            // afterwards.
            string text = GetItemAt(GetItemsCollection(source), index).ToString();
            RemoveItemAt(GetItemsCollection(source), index);
            // The same index is reselected only when more than index + 1 items remain. For
            // example, removing index 2 from five items leaves four, and 4 > 3 reselects index 2.
            // Removing index 3 from five leaves four, 4 > 4 fails, and the selection is left as
            // the control sets it.
            if(GetItemCount(GetItemsCollection(source)) > index + 1) {
                SetSelectedIndex(source, index);
            }
            // Always appends to the end of the target, with no duplicate check.
            AddItem(GetItemsCollection(target), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TransferMatchingItems(ListBox source, ListBox target, bool allowDuplicates, bool removeFromSource) {
            int index = GetSelectedIndex(source);
            if(index < 0) {
                return;
            }
            string text = GetItemAt(GetItemsCollection(source), index).ToString();
            // Removal happens before the duplicate check. With removeFromSource set and
            // allowDuplicates clear, an item the target already holds leaves the source without
            // being added again.
            if(removeFromSource) {
                RemoveItemAt(GetItemsCollection(source), index);
                // Keeps the selection on the item that slid into the removed slot, or on the new
                // last item. For example, removing index 2 of three items leaves two, so index 1
                // is selected. Removing the only item sets -1, which clears the selection.
                if(GetItemCount(GetItemsCollection(source)) > index) {
                    SetSelectedIndex(source, index);
                } else {
                    SetSelectedIndex(source, index - 1);
                }
            }
            if(!allowDuplicates) {
                // Ordinal text comparison against every target item; the first match ends the
                // method without adding.
                for(int i = 0; i < GetItemCount(GetItemsCollection(target)); i++) {
                    string existing = GetItemAt(GetItemsCollection(target), i).ToString();
                    if(AreStringsEqual(existing, text)) {
                        return;
                    }
                }
            }
            AddItem(GetItemsCollection(target), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertUniqueItem(ListBox listBox, string text, bool allowDuplicates, int index) {
            // The same ordinal text check as in TransferMatchingItems, so a duplicate is silently
            // ignored.
            if(!allowDuplicates) {
                for(int i = 0; i < GetItemCount(GetItemsCollection(listBox)); i++) {
                    string existing = GetItemAt(GetItemsCollection(listBox), i).ToString();
                    if(AreStringsEqual(existing, text)) {
                        return;
                    }
                }
            }
            // An index of -1 means append.
            if(index == -1) {
                AddItem(GetItemsCollection(listBox), text);
                return;
            }
            // An in-range index inserts there and shifts later items down.
            if(GetItemCount(GetItemsCollection(listBox)) > index) {
                InsertItem(GetItemsCollection(listBox), index, text);
            } else {
                // An index at or past the end inserts before the current last item, not after it.
                // For example, with three items and index 5, the text goes to position 2. If the
                // box is empty, count - 1 is -1, so the text is appended instead.
                index = GetItemCount(GetItemsCollection(listBox)) - 1;
                if(index == -1) {
                    AddItem(GetItemsCollection(listBox), text);
                } else {
                    InsertItem(GetItemsCollection(listBox), index, text);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveItemByText(ListBox listBox, string text) {
            // First tries object equality through the collection, which matches items stored as
            // the same string value.
            if(ContainsItem(GetItemsCollection(listBox), text)) {
                RemoveItem(GetItemsCollection(listBox), text);
                return;
            }
            // Falls back to comparing each item's ToString text, scanning from the end, so only
            // the last matching item is removed.
            for(int i = GetItemCount(GetItemsCollection(listBox)) - 1; i >= 0; i--) {
                if(AreStringsEqual(GetItemAt(GetItemsCollection(listBox), i).ToString(), text)) {
                    RemoveItemAt(GetItemsCollection(listBox), i);
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReorderItems(ListBox listBox, bool moveUp) {
            int index = GetSelectedIndex(listBox);
            if(index < 0) {
                return;
            }
            // Moves the item by removing it and reinserting it one slot over. The index adjusts
            // after the removal, so it points at the neighbour's former position.
            string text = GetItemAt(GetItemsCollection(listBox), index).ToString();
            if(moveUp) {
                // An item already at the top, or at the bottom when moving down, stays where it is
                // and the method returns early.
                if(index == 0) {
                    return;
                }
                RemoveItemAt(GetItemsCollection(listBox), index);
                index--;
            } else {
                if(index == GetItemCount(GetItemsCollection(listBox)) - 1) {
                    return;
                }
                RemoveItemAt(GetItemsCollection(listBox), index);
                index++;
            }
            InsertItem(GetItemsCollection(listBox), index, text);
            // Reselects the moved item so repeated calls keep moving the same entry.
            SetSelectedIndex(listBox, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FindItemIndex(ListBox listBox, bool moveUp) {
            int index = GetSelectedIndex(listBox);
            if(index < 0) {
                return -1;
            }
            string text = GetItemAt(GetItemsCollection(listBox), index).ToString();
            if(moveUp) {
                if(index == 0) {
                    return 0;
                }
                RemoveItemAt(GetItemsCollection(listBox), index);
                index--;
            } else {
                if(index == GetItemCount(GetItemsCollection(listBox)) - 1) {
                    return index;
                }
                RemoveItemAt(GetItemsCollection(listBox), index);
                index++;
            }
            InsertItem(GetItemsCollection(listBox), index, text);
            return index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShiftSelectedItems(ListBox listBox, bool moveUp) {
            // indices collects the entries that can move, and edges collects those already at the
            // edge they would move toward.
            List<int> indices = new List<int>();
            List<int> edges = new List<int>();
            IEnumerator enumerator = (IEnumerator)GetSelectedIndexEnumerator(GetSelectedIndices(listBox));
            try {
                while(MoveEnumeratorNext(enumerator)) {
                    int index = (int)GetEnumeratorCurrent(enumerator);
                    if(index < 0) {
                        continue;
                    }
                    // Skips indexes beyond the item count. An index equal to the count is not
                    // caught here.
                    if(index > GetItemCount(GetItemsCollection(listBox))) {
                        continue;
                    }
                    // Entries already at the edge they would move toward stay put and are reselected
                    // below.
                    if(moveUp) {
                        if(index == 0) {
                            edges.Add(index);
                            continue;
                        }
                    } else if(index == GetItemCount(GetItemsCollection(listBox)) - 1) {
                        edges.Add(index);
                        continue;
                    }
                    indices.Add(index);
                }
            } finally {
                // The enumerator is disposed only if it implements IDisposable.
                IDisposable disposable = enumerator as IDisposable;
                if(disposable != null) {
                    DisposeObject(disposable);
                }
            }
            // After the ascending sort, upward moves run lowest index first and downward moves are
            // reversed to run highest first. Each entry therefore steps into a slot whose final
            // owner has already been recorded.
            if(GetIntListCount(indices) >= 2) {
                SortIntList(indices);
                if(moveUp) {
                    if(indices[0] > indices[GetIntListCount(indices) - 1]) {
                        ReverseIntList(indices);
                    }
                } else if(indices[0] < indices[GetIntListCount(indices) - 1]) {
                    ReverseIntList(indices);
                }
            }
            // Starts from the edge entries, whose positions are final. An entry refuses to move
            // onto any index already listed here.
            List<int> newIndices = new List<int>(edges);
            foreach(int selected in indices) {
                int index = selected;
                string text = GetItemAt(GetItemsCollection(listBox), index).ToString();
                if(moveUp) {
                    // A move is blocked when the neighbour slot holds an entry that is already
                    // placed. For example, with 0 and 1 selected and moving up, 0 is an edge, so 1
                    // finds 0 taken and stays. With 2 and 3 selected, 2 moves to 1, then 3 finds 2
                    // free and moves to 2.
                    if(index != 0 && !newIndices.Contains(index - 1)) {
                        RemoveItemAt(GetItemsCollection(listBox), index);
                        index--;
                        InsertItem(GetItemsCollection(listBox), index, text);
                    }
                } else if(index != GetItemCount(GetItemsCollection(listBox)) - 1 && !newIndices.Contains(index + 1)) {
                    RemoveItemAt(GetItemsCollection(listBox), index);
                    index++;
                    InsertItem(GetItemsCollection(listBox), index, text);
                }
                // Records the final index whether or not the entry moved, so later entries in the
                // loop respect it.
                newIndices.Add(index);
            }
            // The selection is rebuilt from the recorded indexes by adding the items found there.
            ClearSelection(listBox);
            foreach(int index in newIndices) {
                try {
                    // Any exception while reselecting one entry is swallowed so the remaining
                    // entries are still reselected.
                    AddSelectedItem(GetSelectedItems(listBox), GetItemAt(GetItemsCollection(listBox), index));
                } catch {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DeleteSelectedItems(ref ListBox listBox) {
            // Returns at once when nothing is selected.
            if(GetSelectedCount(GetSelectedItems(listBox)) <= 0) {
                return;
            }
            int count = GetSelectedCount(GetSelectedItems(listBox));
            // Walks the selection from its last element. Each removal shrinks SelectedItems, so
            // reading from the end keeps index remaining - 1 valid.
            for(int remaining = count; remaining > 0; remaining--) {
                object item = GetSelectedItemAt(GetSelectedItems(listBox), remaining - 1);
                // Remove takes the first item equal to the selected object.
                RemoveItem(GetItemsCollection(listBox), item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDroppedFiles(ref ListBox listBox, object filterText, object droppedPaths) {
            // droppedPaths must be a string array, or the cast throws.
            string[] paths = (string[])droppedPaths;
            for(int i = 0; i < paths.Length; i++) {
                string path = paths[i];
                // An existing file is passed as a one-element entry list. Any other path, such as
                // a folder, is passed as the folder argument to be listed.
                if(FileExists(path)) {
                    string[] single = new string[1];
                    single[0] = path;
                    AddUniqueEntries(null, single, ref listBox, filterText);
                } else {
                    AddUniqueEntries(path, null, ref listBox, filterText);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddUniqueEntries(object folder, object entries, ref ListBox listBox, object filterText) {
            List<string> filters = new List<string>();
            // Filters may be separated by an ASCII comma or a full-width comma.
            char[] separators = new char[2];
            separators[0] = ',';
            separators[1] = '，';
            // Split keeps empty pieces, so an empty filter text yields one empty element rather
            // than an empty array.
            filters.AddRange((IEnumerable<string>)SplitString(filterText, separators));
            bool useFilter = true;
            // Filtering is turned off when the filters include the string stored under resource
            // 19698.
            if(filters.Contains((string)LookupString(19698))) {
                useFilter = false;
            }
            if(GetStringListCount(filters) == 0) {
                useFilter = false;
            }
            List<string> found = new List<string>();
            // An explicit entry list takes precedence. The folder is listed only when entries is
            // null and the folder is not the empty string.
            if(entries != null) {
                found.AddRange((IEnumerable<string>)entries);
            } else if(AreNotEqual(folder, "")) {
                found = FileUtilities.FileTools.ListFilesFiltered(folder, false, "", "");
                // The listing is copied into an array because the loop below reads entries as a
                // string array.
                entries = ToArrayCopy(found);
            }
            // Neither entries nor a non-empty folder was given, so there is nothing to add.
            if(entries == null) {
                return;
            }
            string[] items = (string[])entries;
            for(int i = 0; i < items.Length; i++) {
                string item = items[i];
                // Entries starting with the resource 95686 prefix are skipped entirely.
                if(StartsWithText(item, LookupString(95686))) {
                    continue;
                }
                // Entries starting with the resource 95692 prefix bypass both the filter and the
                // duplicate check and are always appended.
                if(StartsWithText(item, LookupString(95692))) {
                    AddItem(GetItemsCollection(listBox), item);
                    continue;
                }
                if(useFilter) {
                    // The filter compares the text from GetDisplayText, taken as is and
                    // lowercased, against filters kept exactly as typed.
                    string name = (string)GetDisplayText(item);
                    if(!filters.Contains(name) && !filters.Contains((string)ToLowerText(name))) {
                        continue;
                    }
                }
                // Entries the box already holds by object equality are not added twice.
                if(!ContainsItem(GetItemsCollection(listBox), item)) {
                    AddItem(GetItemsCollection(listBox), item);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountMatchingItems(object folder, bool firstFlag, bool secondFlag, ref ListBox listBox, object context) {
            // The listing comes from YkabohZaggB; a null result is reported to the caller as -1.
            List<string> files = FileTools.FileHelper.YkabohZaggB("", folder, firstFlag, secondFlag, "");
            if(files == null) {
                return -1;
            }
            // When the box holds exactly one item and that item starts with the resource 95704
            // prefix, the box is cleared before files are added.
            if(GetItemCount(GetItemsCollection(listBox)) == 1) {
                if(StartsWithText(GetItemAt(GetItemsCollection(listBox), 0).ToString(), LookupString(95704))) {
                    ClearItems(GetItemsCollection(listBox));
                }
            }
            int added = 0;
            // Returns only the count of files newly added, skipping any the box already contains,
            // so 0 means no new entries.
            foreach(string file in files) {
                if(ContainsItem(GetItemsCollection(listBox), file)) {
                    continue;
                }
                AddItem(GetItemsCollection(listBox), file);
                added++;
            }
            return added;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object listControl) {
            return ((ListControl)listControl).SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsCollection(object listBox) {
            return ((ListBox)listBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object items, int index) {
            return ((ListBox.ObjectCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveItemAt(object items, int index) {
            ((ListBox.ObjectCollection)items).RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items) {
            return ((ListBox.ObjectCollection)items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object listControl, int index) {
            ((ListControl)listControl).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddItem(object items, object item) {
            return ((ListBox.ObjectCollection)items).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second) {
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertItem(object items, int index, object item) {
            ((ListBox.ObjectCollection)items).Insert(index, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsItem(object items, object item) {
            return ((ListBox.ObjectCollection)items).Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveItem(object items, object item) {
            ((ListBox.ObjectCollection)items).Remove(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedIndices(object listBox) {
            return ((ListBox)listBox).SelectedIndices;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedIndexEnumerator(object indices) {
            return ((ListBox.SelectedIndexCollection)indices).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator) {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object enumerator) {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable) {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list) {
            return ((List<int>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortIntList(object list) {
            ((List<int>)list).Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseIntList(object list) {
            ((List<int>)list).Reverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelection(object listBox) {
            ((ListBox)listBox).ClearSelected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object listBox) {
            return ((ListBox)listBox).SelectedItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedItem(object selectedItems, object item) {
            ((ListBox.SelectedObjectCollection)selectedItems).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedCount(object selectedItems) {
            return ((ListBox.SelectedObjectCollection)selectedItems).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItemAt(object selectedItems, int index) {
            return ((ListBox.SelectedObjectCollection)selectedItems)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) {
            return System.IO.File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators) {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id) {
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list) {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreNotEqual(object first, object second) {
            return (string)first != (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToArrayCopy(object list) {
            return ((List<string>)list).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix) {
            return ((string)text).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayText(object path) {
            return FileUtilities.FileTools.GetTrailingName(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text) {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItems(object items) {
            ((ListBox.ObjectCollection)items).Clear();
        }
    }
}

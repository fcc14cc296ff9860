/*
 * Keeps a history of texts entered in a combo box, stored as UTF-8 lines in the file named by
 * lastOutput, with the control's Tag handed to FormatValue before each read of that file.
 * BindHistory fills the box from the file, adds a headerText entry if it is missing, and hooks the
 * Leave event. On each leave, OnComboLeave reloads the file, moves the entered text to the top of
 * both the list and the box, and saves it. Choosing headerText instead empties the file and
 * removes the stored entries from the box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Text;

namespace ComboHistory {
  internal class HistoryComboBox : SessionText.SessionBuilder {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal HistoryComboBox() {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool BindHistory(ComboBox comboBox) {
      FormatValue(GetTag(comboBox));
      List<string> history = TextFileTools.TextHelpers2.ReadAllLines(lastOutput, GetEncoding(), false);
      // A file holding one empty line adds no items, so the box gets no blank entry; an empty list
      // adds nothing either.
      if (GetCount(history) != 1 || !StringEquals(history[0], "")) {
        AddItems(GetItems(comboBox), ListToArray(history));
      }
      // headerText goes after the history items, and only if it is not there already.
      if (!ItemsContain(GetItems(comboBox), headerText)) {
        AddItem(GetItems(comboBox), headerText);
      }
      AddLeaveHandler(comboBox, new EventHandler(OnComboLeave));
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnComboLeave(object sender, EventArgs e) {
      string text = (string)GetText(sender as Control);
      // Empty text and footerText are never recorded.
      if (GetLength(text) == 0) return;
      if (StringEquals(text, footerText)) return;
      FormatValue(GetTag(sender as Control));
      List<string> history = TextFileTools.TextHelpers2.ReadAllLines(lastOutput, GetEncoding(), true);
      // headerText acts as a clear command: the file is overwritten with an empty string, then
      // each stored entry still in the box is removed, and headerText itself stays.
      if (StringEquals(text, headerText)) {
        // This is an exact type match, so a class derived from ComboBox skips the item updates.
        if (sender.GetType() != typeof(ComboBox)) return;
        ComboBox combo = (ComboBox)sender;
        StoreValue(lastOutput, "", GetEncoding());
        foreach (string item in history) {
          if (!ItemsContain(GetItems(combo), item)) continue;
          RemoveItem(GetItems(combo), item);
        }
        return;
      }
      if (history.Contains(text)) {
        // Text already at the top returns early, so the file is not rewritten.
        if (GetCount(history) >= 1 && StringEquals(history[0], text)) return;
        history.Remove(text);
        // Removing the matching item clears the box's text, so the text is put back.
        if (sender.GetType() == typeof(ComboBox)) { RemoveItem(GetItems(sender), text); ((ComboBox)sender).Text = text; }
      }
      // For example, with history ["b","a"], leaving with "a" gives ["a","b"], and leaving with
      // "c" gives ["c","b","a"].
      history.Insert(0, text);
      if (sender.GetType() == typeof(ComboBox)) {
        ComboBox combo = (ComboBox)sender;
        InsertItem(GetItems(combo), 0, text);
      }
      // The whole list is written back over the file.
      TextFileTools.TextHelpers2.WriteLines(lastOutput, history, GetEncoding());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HistoryComboBox() {
      // Runs once, before the type is first used.
      EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
    }

    /// <summary>
    /// From here down, each helper casts its object arguments, so a wrong type throws
    /// InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTag(object c) {
      return ((Control)c).Tag;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEncoding() {
      return Encoding.UTF8;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCount(object c) {
      return ((List<string>)c).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StringEquals(object c, object d) {
      // Casting to string makes == compare by value, and two nulls count as equal.
      return (string)c == (string)d;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItems(object c) {
      return ((ComboBox)c).Items;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ListToArray(object c) {
      return ((List<string>)c).ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddItems(object c, object d) {
      ((ComboBox.ObjectCollection)c).AddRange((object[])d);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ItemsContain(object c, object d) {
      return ((ComboBox.ObjectCollection)c).Contains(d);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int AddItem(object c, object d) {
      return ((ComboBox.ObjectCollection)c).Add(d);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddLeaveHandler(object c, object d) {
      ((Control)c).Leave += (EventHandler)d;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetText(object c) {
      return ((Control)c).Text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetLength(object c) {
      return ((string)c).Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StoreValue(object c, object d, object e) {
      return TextFileTools.TextHelpers2.WriteTextWithEncoding(c, d, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RemoveItem(object c, object d) {
      ((ComboBox.ObjectCollection)c).Remove(d);
    }

    /// <summary>
    /// OnComboLeave inserts at index 0, which keeps the newest text first in the box.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InsertItem(object c, int d, object e) {
      ((ComboBox.ObjectCollection)c).Insert(d, e);
    }
  }
}

/*
 * Wraps a SolidWorks drawing note in a NoteItem snapshot. The constructor copies the note's text,
 * name, linked text and position, then sets flags once for owner type, placement inside a window,
 * registration and foreign links. IsEligible combines those flags. Static helpers search a list of
 * snapshots by text and measure the distance between two snapshots. The remaining static members
 * are thin object-typed wrappers over string, list, math and message-box calls.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolidWorksNotes
{
  internal partial class NoteItem
  {
    private static object linkPattern = NoteItem.GetResourceString(369334);
    internal static double baseTolerance = 0.0;
    internal static double zeroOffset = 0.0;
    private static object pendingSource = null;
    internal static object defaultLinkedText = "";
    internal object Name;
    internal double X;
    internal double Y;
    internal bool IsNoteAnnotation;
    internal object Text;
    internal object LinkedText;
    internal bool HasForeignLink;
    internal bool IsVisible;
    internal bool IsRegistered;
    internal bool IsEligible;

    internal static void SetPendingSource(object source)
    {
      NoteItem.pendingSource = source;
    }

    /// <summary>
    /// Returns the first note in list order whose Text or LinkedText equals the search text, or
    /// null when none matches. The same resource string is removed from both sides before
    /// comparing. registeredOnly keeps only registered notes and unregisteredOnly keeps only
    /// unregistered ones, so setting both excludes every note. The search text and each tested
    /// note's strings must be non-null strings.
    /// </summary>
    internal static NoteItem FindNoteByText(
      List<NoteItem> notes,
      object text,
      bool registeredOnly,
      bool unregisteredOnly)
    {
      text = (text as string).Replace(StringResources.StringTable.GetString(4592), "");
      using (List<NoteItem>.Enumerator enumerator = notes.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          NoteItem note = enumerator.Current;
          if ((!registeredOnly || note.IsRegistered) && (!unregisteredOnly || !note.IsRegistered))
          {
            string str1 = (note.Text as string).Replace(StringResources.StringTable.GetString(4592), "");
            string str2 = text as string;
            if (str1 == str2 || (note.LinkedText as string).Replace(StringResources.StringTable.GetString(4592), "") == str2)
              return note;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Euclidean distance between two NoteItem positions: for (0,0) and (3,4) it gives sqrt(9+16) =
    /// 5.
    /// </summary>
    internal static double GetDistance(object first, object second)
    {
      double dx = (first as NoteItem).X - (second as NoteItem).X;
      double dy = (first as NoteItem).Y - (second as NoteItem).Y;
      return NoteItem.SquareRoot(dx * dx + dy * dy);
    }

    internal NoteItem(Note note)
    {
      this.Name = "";
      this.Text = "";
      this.LinkedText = "";
      this.Text = note.GetText();
      this.Name = note.GetName();
      this.LinkedText = note.PropertyLinkedText;
      SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation) note.GetAnnotation();
      // Only the first two elements of the position array are kept, as X and Y.
      double[] numArray = (double[]) annotation.GetPosition();
      this.X = numArray[0];
      this.Y = numArray[1];
      this.IsNoteAnnotation = NoteItem.GetOwnerType(annotation) == 2;
      // The X window is relative to baseTolerance: with its initial 0.0, a note counts as visible
      // when X is strictly between -0.19 and -0.01 and Y is strictly between 0.01 and 0.07.
      double minX = NoteItem.baseTolerance - 0.19;
      double maxX = NoteItem.baseTolerance - 0.01;
      if (this.X > minX && this.X < maxX && this.Y > 0.01 && this.Y < 0.07)
        this.IsVisible = true;
      // ArrayList.Contains compares the cleaned linked text with the registered items by value
      // equality.
      this.IsRegistered = NoteItem.ListContains(NoteItem.GetItems(), NoteItem.ReplaceText(this.LinkedText, NoteItem.GetResourceString(4592), ""));
      if (NoteItem.StartsWithText(this.LinkedText, NoteItem.GetResourceString(369326)))
        this.HasForeignLink = true;
      // The link also counts as foreign when the linked text neither equals nor contains the note
      // text: linked text "AB" with text "B" passes, while linked text "A" with text "B" is
      // flagged.
      if (NoteItem.NotEqualText(this.LinkedText, this.Text) && NoteItem.IndexOfText(this.LinkedText, this.Text) == -1)
        this.HasForeignLink = true;
      this.IsEligible = this.IsNoteAnnotation && this.IsVisible && !this.IsRegistered && !this.HasForeignLink;
    }

    internal static int GetTextLength(object text)
    {
      return (text as string).Length;
    }

    internal static DialogResult ShowMessage(object message)
    {
      return MessageBox.Show((string) message);
    }

    internal static object GetNewLine()
    {
      return System.Environment.NewLine;
    }

    internal static object GetResourceString(int id)
    {
      return StringResources.StringTable.GetString(id);
    }

    internal static object ReplaceText(object text, object oldValue, object newValue)
    {
      return (text as string).Replace(oldValue as string, newValue as string);
    }

    internal static object SplitText(object text, object separators)
    {
      // Separators must be a char array; anything else becomes null, which String.Split treats as
      // splitting on white space.
      return (text as string).Split(separators as char[]);
    }

    internal static object TrimText(object text)
    {
      return (text as string).Trim();
    }

    internal static object GetItems()
    {
      return GetRegisteredItems();
    }

    internal static bool ListContains(object list, object item)
    {
      return (list as ArrayList).Contains(item);
    }

    internal static int ListAdd(object list, object item)
    {
      return (list as ArrayList).Add(item);
    }

    internal static double SquareRoot(double value)
    {
      return System.Math.Sqrt(value);
    }

    internal static int GetOwnerType(object annotation)
    {
      return (annotation as SolidWorks.Interop.sldworks.IAnnotation).OwnerType;
    }

    internal static bool StartsWithText(object text, object prefix)
    {
      return (text as string).StartsWith(prefix as string);
    }

    internal static bool NotEqualText(object first, object second)
    {
      return (first as string) != (second as string);
    }

    internal static int IndexOfText(object text, object value)
    {
      return (text as string).IndexOf(value as string);
    }
  }
}

/*
 * Holds the form's click handlers, its dispose and static-constructor logic, and a long run of
 * static one-line helpers that each cast an object argument to a Windows Forms, System.IO or
 * SolidWorks interop type and read, set or call a single member. Because the helpers take object,
 * a wrong runtime type throws InvalidCastException inside the helper rather than at the call site.
 * Several helpers only forward to AppSettings, DocumentService, ObjectReleaser, UiHelpers or
 * DrawingViewProvider. Some are used in sequence: enumerate with MoveToNextItem then
 * GetCurrentItem, walk features with GetFirstFeature then GetNextFeatureItem, and configure a file
 * dialog before ShowFileDialog.
 */
using APLxxAvTDduYo1Gjf8E;
using d9JemP3DFRv9NG0dAQG;
using mcK6N5DDEllFmrlWya2;
using Microsoft.VisualBasic.CompilerServices;
using NopIgavaeJH7ONPrS6h;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using WinFormsHelpers;
using xD65DVL2YmD9gKI1d1;
using zyvF9MQ6i8MAbfQdIPT;
using sldworks = SolidWorks.Interop.sldworks;

namespace ComponentExport
{
    internal partial class DrawingLayoutForm : Form
    {
        /// <summary>
        /// Opens DimensionLayoutForm modally, passing 2 to its constructor. Only an OK result
        /// changes footerBox: the value from ReadItemSourceValue, the resource string for id 16614
        /// and Environment.NewLine go to ReplaceText, and its result becomes the footer text.
        /// Cancel or closing the dialog leaves the footer as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleLinkClicked(object c, LinkLabelLinkClickedEventArgs d)
        {
            DrawingDimensionTools.DimensionLayoutForm e = new DrawingDimensionTools.DimensionLayoutForm(2);
            if (ShowFormDialog(e) == DialogResult.OK)
            {
                SetControlText(footerBox, ReplaceText(ReadItemSourceValue(e), BoxInt(16614), GetNewLine()));
            }
        }

        /// <summary>
        /// Shows an ExportOptionsDialog modally and ignores the DialogResult, so this form does
        /// nothing with the dialog's outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleOpenSettingsClick(object c, EventArgs d)
        {
            Rhx2RDQe3Z0nRjEshP3.ExportOptionsDialog e = new Rhx2RDQe3Z0nRjEshP3.ExportOptionsDialog();
            ShowFormDialog(e);
        }

        /// <summary>
        /// Has an empty body, so a click wired to it changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleNoOpClick(object c, EventArgs d)
        {
        }

        /// <summary>
        /// Follows the Dispose(bool) pattern: c is true on an explicit Dispose and false during
        /// finalization. LyLwXDM1SSL is disposed only in the true case and only when it is not
        /// null. DisposeForm then receives the form and the same flag on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && LyLwXDM1SSL != null)
            {
                DisposeObject(LyLwXDM1SSL);
            }
            DisposeForm(this, c);
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is built or any static member is
        /// used, so RunBootstrap has finished before any helper below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DrawingLayoutForm()
        {
            RunBootstrap();
        }

        /// <summary>
        /// Forwards to StartupHelper.wyRleUtzVsyjD with no arguments and no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            StartupHelper.wyRleUtzVsyjD();
        }

        /// <summary>
        /// Despite its name, this boxes nothing: it returns ResourceLoader.GetString for the id c,
        /// as HandleLinkClicked does with 16614.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxInt(int c)
        {
            return ResourceLoader.GetString(c);
        }

        /// <summary>
        /// DateTime.Now is local time, not UTC, so values shift with the machine's time zone and
        /// daylight saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the constant true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTrueFlag()
        {
            return true;
        }

        /// <summary>
        /// Returns the constant false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFalseFlag()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object c, bool d)
        {
            ((ToolStripItem)c).Visible = d;
        }

        /// <summary>
        /// Passes both values unchanged to AppSettings.VN91WZc4Mun and returns its int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object c, object d)
        {
            return AppSettings.VN91WZc4Mun(c, d);
        }

        /// <summary>
        /// Passes both values and the flag e unchanged to AppSettings.gqd1WKY7mJR.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValuesWithCase(object c, object d, bool e)
        {
            return AppSettings.gqd1WKY7mJR(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        /// <summary>
        /// Converts c to a string first and then to an int with Visual Basic conversion rules, so
        /// "42" yields 42. Text that is not numeric makes Conversions.ToInteger throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInteger(object c)
        {
            return Conversions.ToInteger(Conversions.ToString(c));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object c, bool d)
        {
            ((ToolStripMenuItem)c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        /// <summary>
        /// Forwards c to ObjectReleaser.wTmbKpeSNLL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject2(object c)
        {
            ObjectReleaser.wTmbKpeSNLL(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c)
        {
            return ((ToolStripDropDownItem)c).DropDownItems;
        }

        /// <summary>
        /// Returns a non-generic IEnumerator over an ArrangedElementCollection. MoveToNextItem must
        /// return true before GetCurrentItem may read a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutEnumerator(object c)
        {
            return ((ArrangedElementCollection)c).GetEnumerator();
        }

        /// <summary>
        /// Reads IEnumerator.Current, which is valid only after MoveToNextItem has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object c)
        {
            return ((ToolStripItem)c).Tag;
        }

        /// <summary>
        /// Calls ToString on c, so a null argument throws NullReferenceException rather than giving
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return c.ToString().Length;
        }

        /// <summary>
        /// Casts both values to string and uses string equality, which compares characters
        /// ordinally and with case. Two nulls are equal, but null and "" are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            return ((string)c == (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemForeColor(object c, Color d)
        {
            ((ToolStripItem)c).ForeColor = d;
        }

        /// <summary>
        /// Advances the enumerator. A false result means the collection is exhausted and Current
        /// must not be read again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Casts to IDisposable and disposes. Dispose uses this for LyLwXDM1SSL, and a null
        /// argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object c)
        {
            return ((ListBox)c).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object c)
        {
            return ((ListBox.ObjectCollection)c).Count;
        }

        /// <summary>
        /// Appends d and returns the zero-based index where it was stored. In a sorted ListBox that
        /// index is its sorted position, not necessarily the last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddListItem(object c, object d)
        {
            return ((ListBox.ObjectCollection)c).Add(d);
        }

        /// <summary>
        /// Returns the Form that contains the control, or null when it is not placed on one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        /// <summary>
        /// Despite its name, forwards c and d to DocumentService.SetTopMost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabledState(object c, bool d)
        {
            DocumentService.SetTopMost(c, d);
        }

        /// <summary>
        /// The value is cast to string, so any non-string object throws InvalidCastException. Null
        /// passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        /// <summary>
        /// Forwards both values to AppSettings.SaveControlStates and returns its bool unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object d)
        {
            return AppSettings.SaveControlStates(c, d);
        }

        /// <summary>
        /// Forwards both values to AppSettings.USj1Wx2YhpP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameValue(object c, object d)
        {
            return AppSettings.USj1Wx2YhpP(c, d);
        }

        /// <summary>
        /// Returns whatever DocumentService.gE4w6HOs7la supplies. GetActiveDocument casts its own
        /// input to ISldWorks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedInstance()
        {
            return DocumentService.gE4w6HOs7la();
        }

        /// <summary>
        /// ISldWorks.ActiveDoc is null when no document is active in SolidWorks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument(object c)
        {
            return ((sldworks.ISldWorks)c).ActiveDoc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPath(object c)
        {
            return ((sldworks.IModelDoc2)c).GetPathName();
        }

        /// <summary>
        /// Calls IModelDoc2.GetType, which returns the SolidWorks document type code (part,
        /// assembly or drawing), not Object.GetType. The int return type shows which one is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object c)
        {
            return ((sldworks.IModelDoc2)c).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        /// <summary>
        /// List.ToArray copies the strings into a new array, so later changes to the list do not
        /// reach the returned array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return ((List<string>)c).ToArray();
        }

        /// <summary>
        /// Despite its name, forwards all three values to UiHelpers.PickSingleFile and returns its
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMemberByName(object c, object d, object e)
        {
            return UiHelpers.PickSingleFile(c, d, e);
        }

        /// <summary>
        /// Forwards c to DrawingViewProvider.drDbrVYKui.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveObject(object c)
        {
            return DrawingViewProvider.drDbrVYKui(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentPath(object c)
        {
            return ((sldworks.IComponent2)c).GetPathName();
        }

        /// <summary>
        /// Together with GetRootComponent and GetChildComponents, this reaches an assembly's
        /// component tree: active configuration, then its root component, then each component's
        /// children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveConfig(object c)
        {
            return ((sldworks.IModelDoc2)c).GetActiveConfiguration();
        }

        /// <summary>
        /// d is passed as the Resolve argument of GetRootComponent3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootComponent(object c, bool d)
        {
            return ((sldworks.IConfiguration)c).GetRootComponent3(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildComponents(object c)
        {
            return ((sldworks.IComponent2)c).GetChildren();
        }

        /// <summary>
        /// The cast throws for anything but a List&lt;string&gt;, including the array returned by
        /// ToStringArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        /// <summary>
        /// Feature traversal starts here. Each following feature comes from GetNextFeatureItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstFeature(object c)
        {
            return ((sldworks.IModelDoc2)c).FirstFeature();
        }

        /// <summary>
        /// GetTypeName2 gives the feature's internal type name, which is separate from the
        /// user-visible name read by GetFeatureName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureTypeName(object c)
        {
            return ((sldworks.IFeature)c).GetTypeName2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureName(object c)
        {
            return ((sldworks.IFeature)c).Name;
        }

        /// <summary>
        /// GetSpecificFeature2 returns the type-specific object behind the feature. Its kind
        /// depends on the feature's type name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecificFeature(object c)
        {
            return ((sldworks.IFeature)c).GetSpecificFeature2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentTitle(object c)
        {
            return ((sldworks.IModelDoc2)c).GetTitle();
        }

        /// <summary>
        /// Casts d to string and hands it to ISldWorks.CloseDoc, which closes the open document
        /// with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDocumentByName(object c, object d)
        {
            ((sldworks.ISldWorks)c).CloseDoc((string)d);
        }

        /// <summary>
        /// Returns the feature after c, or null after the last one, which ends a walk begun with
        /// GetFirstFeature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextFeatureItem(object c)
        {
            return ((sldworks.IFeature)c).GetNextFeature();
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("a", null) gives "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        /// <summary>
        /// Despite its name, forwards c to ObjectReleaser.Release. This method makes no file system
        /// call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            ObjectReleaser.Release(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDropDownMenu(object c)
        {
            ((ToolStripDropDownItem)c).HideDropDown();
        }

        /// <summary>
        /// With Multiselect true, GetSelectedFileNames returns every chosen path and
        /// GetSelectedFileName returns only the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelectEnabled(object c, bool d)
        {
            ((OpenFileDialog)c).Multiselect = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object c, object d)
        {
            ((FileDialog)c).Title = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object c, object d)
        {
            ((FileDialog)c).Filter = (string)d;
        }

        /// <summary>
        /// Reads the shared AppSettings.KY_LastSelPath that SetLastSelectedPath writes. Passing it
        /// to SetInitialDirectory lets a later dialog start in the last folder used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath()
        {
            return AppSettings.KY_LastSelPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object c, object d)
        {
            ((FileDialog)c).InitialDirectory = (string)d;
        }

        /// <summary>
        /// Shows the dialog modally. FileName and FileNames carry a selection only when the result
        /// is OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object c)
        {
            return ((CommonDialog)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileNames(object c)
        {
            return ((FileDialog)c).FileNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileName(object c)
        {
            return ((FileDialog)c).FileName;
        }

        /// <summary>
        /// LastIndexOf returns -1 when the character is absent. Passing that -1 to RemoveCharsFrom
        /// makes String.Remove throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindLastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        /// <summary>
        /// String.Remove(d) keeps the first d characters. With C:\a\b.txt and 4, the index of its
        /// last backslash, the result is C:\a.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveCharsFrom(object c, int d)
        {
            return Conversions.ToString(((string)c).Remove(d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object c)
        {
            AppSettings.KY_LastSelPath = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenDropDownMenu(object c)
        {
            ((ToolStripDropDownItem)c).ShowDropDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDragData(object c)
        {
            return ((DragEventArgs)c).Data;
        }

        /// <summary>
        /// d is the format name, and e is the autoConvert flag, which also accepts data that can be
        /// converted to that format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasDataOfFormat(object c, object d, bool e)
        {
            return ((IDataObject)c).GetDataPresent((string)d, e);
        }

        /// <summary>
        /// Setting Effect to None refuses the drop. The value set here also decides the cursor
        /// shown while dragging.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object c, DragDropEffects d)
        {
            ((DragEventArgs)c).Effect = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object c, object d)
        {
            ((Control)c).Cursor = (Cursor)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// GetData returns null when no data in format d is present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataByFormat(object c, object d)
        {
            return ((IDataObject)c).GetData((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object c)
        {
            return ((KeyEventArgs)c).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        /// <summary>
        /// Returns -1 when nothing is selected, which GetItemAt and SetItemAt would reject as an
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object c)
        {
            return ((ListControl)c).SelectedIndex;
        }

        /// <summary>
        /// The index must be from 0 to Count-1, otherwise ArgumentOutOfRangeException is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object c, int d)
        {
            return ((ListBox.ObjectCollection)c)[d];
        }

        /// <summary>
        /// String.StartsWith(string) compares with the current culture, so results can differ from
        /// an ordinal prefix check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        /// <summary>
        /// Keeps the text from index d onward: ("Prefix:value", 7) gives "value". A d equal to the
        /// length gives "", and a larger d throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        /// <summary>
        /// Replaces the item at d in place without changing Count, under the same index range as
        /// GetItemAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemAt(object c, int d, object e)
        {
            ((ListBox.ObjectCollection)c)[d] = e;
        }

        /// <summary>
        /// Shows the form modally and returns, once it closes, the DialogResult the form set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form)c).ShowDialog();
        }

        /// <summary>
        /// Of the MessageBox helpers, only this one sets buttons and an icon, and its result tells
        /// which button was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithButtons(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
        {
            return MessageBox.Show((string)c, (string)d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((CheckBox)c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        /// <summary>
        /// Returns AppSettings.GetExecutableFolder passed through RuntimeHelpers.GetObjectValue,
        /// which copies a boxed value type and returns a reference unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue()
        {
            return RuntimeHelpers.GetObjectValue(AppSettings.GetExecutableFolder());
        }

        /// <summary>
        /// File.Exists returns false, rather than throwing, for null, empty or malformed paths and
        /// for directories.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        /// <summary>
        /// Environment.NewLine is "\r\n" on Windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithTitle(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }

        /// <summary>
        /// Path.GetDirectoryName drops the last segment, so C:\a\b.txt gives C:\a. A root such as
        /// C:\ gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object c)
        {
            return Path.GetDirectoryName((string)c);
        }

        /// <summary>
        /// Despite its name, forwards its four arguments to UiHelpers.ShowOpenFileDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMemberWithTarget(object c, object d, object e, object o)
        {
            return UiHelpers.ShowOpenFileDialog(c, d, e, o);
        }

        /// <summary>
        /// ToLower uses the current culture, and c.ToString throws on null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return c.ToString().ToLower();
        }

        /// <summary>
        /// Returns the negation of AreStringsEqual, with the same ordinal, case-sensitive
        /// comparison and null handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }
    }
}

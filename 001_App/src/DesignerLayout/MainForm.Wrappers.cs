/*
 * Static helpers that wrap single WinForms, string, registry, file, settings and collection
 * operations behind loosely typed object parameters, so callers can pass untyped values and get
 * untyped results. Each helper casts its arguments to the expected type and performs one member
 * access or call. A wrong type throws InvalidCastException, and a null control or collection
 * throws when its member is used. The static constructor runs a startup sequence once before the
 * class is first used. Some helpers are meant to be used in pairs: an enumerator, graphics or
 * registry key created by one helper is used or released by another.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.IO;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Microsoft.Win32;
using swtoolbar;

namespace DesignerLayout
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// The runtime runs this once, before the first instance or static member of MainForm is
        /// used. InvokeStartup runs before environment setup. If either call throws, the type fails
        /// with TypeInitializationException and stays unusable for the rest of the process.
        /// </summary>
        static MainForm()
        {
            InvokeStartup();
            InitializeApp();
        }

        internal static void InitializeApp()
        {
            AppStartup.EnvironmentSetup.Initialize();
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// The result is boxed as object, so callers cast it back to string before using string
        /// members.
        /// </summary>
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }
        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }
        internal static Rectangle GetClientRectangle(object c)
        {
            return ((Control)c).ClientRectangle;
        }
        internal static void SetFormIcon(object c, object d)
        {
            ((Form)c).Icon = (Icon)d;
        }
        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        internal static void SetItemVisible(object c, bool d)
        {
            ((ToolStripItem)c).Visible = d;
        }
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        /// <summary>
        /// A null operand is treated as an empty string by string concatenation, so ("a", null)
        /// yields "a" rather than throwing.
        /// </summary>
        internal static object ConcatStrings(object c, object d)
        {
            return (string)c + (string)d;
        }
        /// <summary>
        /// Returns whatever GetExecutableFolder supplies from DialogService.ConnectionProvider.
        /// </summary>
        internal static object GetStoredData()
        {
            return DialogService.ConnectionProvider.GetExecutableFolder();
        }
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }
        /// <summary>
        /// The first argument is the message body and the second is the window caption. The
        /// DialogResult tells which button closed the box.
        /// </summary>
        internal static DialogResult ShowMessage(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }
        internal static DialogResult ShowAlert(object c)
        {
            return MessageBox.Show((string)c);
        }
        internal static void ExitApplication()
        {
            Application.Exit();
        }
        /// <summary>
        /// The returned Graphics belongs to the caller and should be released through DisposeObject
        /// once the DPI values have been read.
        /// </summary>
        internal static object CreateControlGraphics(object c)
        {
            return ((Control)c).CreateGraphics();
        }
        internal static float GetDpiX(object c)
        {
            return ((Graphics)c).DpiX;
        }
        internal static float GetDpiY(object c)
        {
            return ((Graphics)c).DpiY;
        }
        internal static object GetExecutingAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }
        internal static object GetAssemblyLocation(object c)
        {
            return ((System.Reflection.Assembly)c).Location;
        }
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        internal static void SetDialogTitle(object c, object d)
        {
            ((System.Windows.Forms.FileDialog)c).Title = (string)d;
        }
        internal static void SetMultiselect(object c, bool d)
        {
            ((System.Windows.Forms.OpenFileDialog)c).Multiselect = d;
        }
        /// <summary>
        /// The filter must be pairs of description and pattern separated by '|', such as
        /// "Parts|*.sldprt". An odd number of segments makes FileDialog throw ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object c, object d)
        {
            ((System.Windows.Forms.FileDialog)c).Filter = (string)d;
        }
        internal static DialogResult ShowCommonDialog(object c)
        {
            return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
        }
        internal static object GetDialogFileName(object c)
        {
            // When Multiselect is on, this holds only the first selected file.
            return ((System.Windows.Forms.FileDialog)c).FileName;
        }
        /// <summary>
        /// Returns null when the subkey is absent. The key opens read-only, so writing to it
        /// through SetRegistryValue fails with UnauthorizedAccessException.
        /// </summary>
        internal static object OpenRegistrySubKey(object c, object d)
        {
            return ((RegistryKey)c).OpenSubKey((string)d);
        }
        /// <summary>
        /// Opens the subkey if it exists and creates it otherwise. The key comes back writable, so
        /// it is the one to pass to SetRegistryValue.
        /// </summary>
        internal static object CreateRegistrySubKey(object c, object d)
        {
            return ((RegistryKey)c).CreateSubKey((string)d);
        }
        /// <summary>
        /// A missing value name yields null, not an exception.
        /// </summary>
        internal static object GetRegistryValue(object c, object d)
        {
            return ((RegistryKey)c).GetValue((string)d);
        }
        internal static bool StringsDiffer(object c, object d)
        {
            return (string)c != (string)d;
        }
        /// <summary>
        /// The value object must match the given RegistryValueKind. For example, a string passed
        /// with DWord throws ArgumentException.
        /// </summary>
        internal static void SetRegistryValue(object c, object d, object e, RegistryValueKind f)
        {
            ((RegistryKey)c).SetValue((string)d, e, f);
        }
        /// <summary>
        /// Hands the object to ComObjectReleaser.Report and does nothing else here.
        /// </summary>
        internal static void ReleaseHandle(object c)
        {
            ComHelpers.ComObjectReleaser.Report(c);
        }
        internal static object GetItemTag(object c)
        {
            return ((ToolStripItem)c).Tag;
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for null, rounds a double to the nearest even integer, and
        /// throws when given a tag that cannot be converted.
        /// </summary>
        internal static int ConvertToInt(object c)
        {
            return Convert.ToInt32(c);
        }
        internal static void BringControlToFront(object c)
        {
            ((Control)c).BringToFront();
        }
        internal static void SetFormBorderStyle(object c, FormBorderStyle d)
        {
            ((Form)c).FormBorderStyle = d;
        }
        /// <summary>
        /// Takes a start index and a length, not an end index. Any range past the string's end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstring(object c, int d, int e)
        {
            return ((string)c).Substring(d, e);
        }
        internal static void SetFormSize(object c, Size d)
        {
            ((Form)c).Size = d;
        }
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }
        internal static int GetElementCount(object c)
        {
            return ((Control.ControlCollection)c).Count;
        }
        /// <summary>
        /// The index must lie in 0..Count-1, where Count comes from GetElementCount.
        /// </summary>
        internal static object GetControlAt(object c, int d)
        {
            return ((Control.ControlCollection)c)[d];
        }
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }
        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }
        internal static bool StringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }
        internal static void SetFormLocation(object c, Point d)
        {
            ((Form)c).Location = d;
        }
        internal static void SetControlVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }
        internal static void CloseForm(object c)
        {
            ((Form)c).Close();
        }
        internal static void DisposeComponent(object c)
        {
            ((System.ComponentModel.Component)c).Dispose();
        }
        /// <summary>
        /// The value can combine flags when several buttons are pressed.
        /// </summary>
        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs)c).Button;
        }
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
        internal static int GetMouseX(object c)
        {
            return ((MouseEventArgs)c).X;
        }
        internal static int GetMouseY(object c)
        {
            return ((MouseEventArgs)c).Y;
        }
        internal static object GetParentControl(object c)
        {
            return ((Control)c).Parent;
        }
        internal static Size GetControlSize(object c)
        {
            return ((Control)c).Size;
        }
        internal static Point GetControlLocation(object c)
        {
            return ((Control)c).Location;
        }
        internal static object GetControlCursor(object c)
        {
            return ((Control)c).Cursor;
        }
        internal static object GetSizeAllCursor()
        {
            return Cursors.SizeAll;
        }
        /// <summary>
        /// Compares using Cursor's equality operator, which callers test against SizeAll or Default
        /// to track whether a drag cursor is active.
        /// </summary>
        internal static bool CursorsEqual(object c, object d)
        {
            return (Cursor)c == (Cursor)d;
        }
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        internal static void SetControlCursor(object c, object d)
        {
            ((Control)c).Cursor = (Cursor)d;
        }
        /// <summary>
        /// Returns the same value as GetControlWidth, and GetHeightOfControl matches
        /// GetControlHeight.
        /// </summary>
        internal static int GetWidthOfControl(object c)
        {
            return ((Control)c).Width;
        }
        internal static int GetHeightOfControl(object c)
        {
            return ((Control)c).Height;
        }
        internal static void SetControlLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }
        internal static void SendControlToBack(object c)
        {
            ((Control)c).SendToBack();
        }
        /// <summary>
        /// The point is in the parent's client coordinates. The result is null when no child lies
        /// under it.
        /// </summary>
        internal static object GetChildAtPoint2(object c, Point d)
        {
            return ((Control)c).GetChildAtPoint(d);
        }
        /// <summary>
        /// Converting an int to Int32 returns the same value unchanged.
        /// </summary>
        internal static int ToInt32Value(int c)
        {
            return Convert.ToInt32(c);
        }
        internal static Color GetBackColor(object c)
        {
            return ((Control)c).BackColor;
        }
        /// <summary>
        /// Alpha is fixed at 255. Each component must be 0 to 255, or Color.FromArgb throws
        /// ArgumentException.
        /// </summary>
        internal static Color MakeColorFromRgb(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }
        /// <summary>
        /// On the UI thread this stops painting and input for the whole delay, in milliseconds.
        /// </summary>
        internal static void SleepThread(int c)
        {
            Thread.Sleep(c);
        }
        internal static void RefreshControl(object c)
        {
            ((Control)c).Refresh();
        }
        /// <summary>
        /// Use with MoveToNextElement, which must return true before each GetCurrentElement read,
        /// as the IEnumerator contract requires.
        /// </summary>
        internal static object GetElementEnumerator(object c)
        {
            return ((Control.ControlCollection)c).GetEnumerator();
        }
        internal static object GetCurrentElement(object c)
        {
            return ((IEnumerator)c).Current;
        }
        internal static int GetControlLeft(object c)
        {
            return ((Control)c).Left;
        }
        internal static int GetControlTop(object c)
        {
            return ((Control)c).Top;
        }
        /// <summary>
        /// Null entries in the array count as empty strings, so {"a", null, "b"} gives "ab".
        /// </summary>
        internal static object JoinStrings(object c)
        {
            return string.Concat((string[])c);
        }
        internal static bool MoveToNextElement(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }
        internal static object GetDefaultSettings()
        {
            return global::swtoolbar.Properties.Settings.Default;
        }
        /// <summary>
        /// Writes the current user-scoped values of the settings object from GetDefaultSettings so
        /// they persist across runs.
        /// </summary>
        internal static void SaveSettings(object c)
        {
            ((global::System.Configuration.SettingsBase)c).Save();
        }
        /// <summary>
        /// A null separator array splits on whitespace. Adjacent separators produce empty entries,
        /// which ParseInt turns into 0.
        /// </summary>
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }
        /// <summary>
        /// Null becomes 0. Non-numeric text throws FormatException, and numbers outside the Int32
        /// range throw OverflowException.
        /// </summary>
        internal static int ParseInt(object c)
        {
            return Convert.ToInt32((string)c);
        }
        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key, so callers check TableHasKey
        /// first.
        /// </summary>
        internal static void AddToTable(object c, object d, object e)
        {
            ((Hashtable)c).Add(d, e);
        }
        internal static bool TableHasKey(object c, object d)
        {
            return ((Hashtable)c).ContainsKey(d);
        }
        /// <summary>
        /// A missing key gives null rather than an exception.
        /// </summary>
        internal static object GetTableValue(object c, object d)
        {
            return ((Hashtable)c)[d];
        }
        /// <summary>
        /// With the flag true, the search also descends into nested child controls. An array is
        /// returned even when nothing matches.
        /// </summary>
        internal static object FindControlsByName(object c, object d, bool e)
        {
            return ((System.Windows.Forms.Control.ControlCollection)c).Find((string)d, e);
        }
    }
}
